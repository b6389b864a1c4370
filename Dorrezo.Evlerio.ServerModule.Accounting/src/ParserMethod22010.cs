/*
 * Turns accounting data into PackageData trees, one per record: start and end markers for the
 * whole transfer and for a container, a practice summary built from the current cost center, and
 * one record per Schein kind (0101 to 0104). Every value is appended through NewPackage, which
 * either adds a field under a parent and returns the new SubPackageData for further nesting, or,
 * when given null as parent, builds a loose node that is attached later. All four Schein parsers
 * first run ParseCommonPackages, so patient, Schein, service and diagnosis fields come before the
 * fields specific to each Schein kind. Dates are written with the invariant culture as day, month
 * and four-digit year with no separators, and text longer than 60 characters is split into several
 * entries of the same field.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// methodrandkey 22010
    /// </summary>
    internal class ParserMethod22010 : AbstractParserMethod
    {
        /// <summary>
        /// Written as the value of the EGK field in Parse3000 whenever that flag is emitted.
        /// </summary>
        private const string _EgkFlag = "1";
        /// <summary>
        /// Compared with the KVK WOP value in Parse3000; a WOP equal to this constant triggers the
        /// EGK flag even when CardType is 0.
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Keeps no state of its own; the configuration and cost center go straight to the base
        /// constructor.
        /// </summary>
        public ParserMethod22010(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {

        }

        /// <summary>
        /// End marker of the transfer: a PackageData typed End that carries no fields.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData { Type = PackageDataType.End };
        }

        /// <summary>
        /// Builds the Start record of the transfer from adt0Info plus values computed here. Fields
        /// are added in the order of the calls below. Fk0125, Fk0111, Fk0131 and Fk0132 are written
        /// only when non-empty, while every other field is written even when its value is null or
        /// empty. The recipient comes from GetEmpfaenger9102FromBSNR, the date is today's date, and
        /// the quarter comes from the accounting configuration.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var packageData = new PackageData();
            packageData.Type = PackageDataType.Start;

            NewPackage(packageData, FieldKey.KVBezeichnung, adt0Info.KbvNumber);
            NewPackage(packageData, FieldKey.SoftwareAnbieter, adt0Info.FK9212);
            // The recipient is not taken from adt0Info; it is computed by the base-class helper
            // GetEmpfaenger9102FromBSNR.
            NewPackage(packageData, FieldKey.Empfaenger, GetEmpfaenger9102FromBSNR());
            NewPackage(packageData, FieldKey.Datentraegertyp, adt0Info.Fk0102);
            NewPackage(packageData,FieldKey.Datentraegersatzzweck, adt0Info.Fk0121);
            NewPackage(packageData,FieldKey.KVDT, adt0Info.Fk0122);
            NewPackage(packageData, FieldKey.Name, adt0Info.Fk0123);
            NewPackage(packageData, FieldKey.Weg, adt0Info.Fk0124);
            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(packageData, FieldKey.Schluessel, adt0Info.Fk0125);
            }
            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(packageData, FieldKey.Autor, adt0Info.Fk0111);
            }
			NewPackage(packageData, FieldKey.Empfang, adt0Info.Fk0126);
			NewPackage(packageData, FieldKey.Absender, adt0Info.Fk0127);
			NewPackage(packageData, FieldKey.TraegerName, adt0Info.Fk0128);
			NewPackage(packageData, FieldKey.TraegerStrasse, adt0Info.Fk0129);
            NewPackage(packageData, FieldKey.TraegerPlzOrt, adt0Info.Fk0130);
            
            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(packageData, FieldKey.TraegerTelefon, adt0Info.Fk0131);
            }
            NewPackage(packageData, FieldKey.Vorred, adt0Info.Fk0103);
            if (!String.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(packageData, FieldKey.TraegerEmail, adt0Info.Fk0132);
            }
            
            // Uses the machine's current date at the moment of the call, so output produced
            // shortly before and shortly after midnight carries different dates.
            NewPackage(packageData, FieldKey.Datum8008, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // Quartal is turned into text with its default ToString, with no culture or format
            // given.
            NewPackage(packageData, FieldKey.Quartal, CurrentAccountingConfig.Quartal.ToString());
            NewPackage(packageData, FieldKey.Verschluesselung, adt0Info.FK9250);
            return packageData;
        }

        /// <summary>
        /// Opens a container: a BeginContainer record holding today's date, the character set sign
        /// and the packages-contained value, each passed through unchanged.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
 	 	    PackageData packageData = new PackageData { Type = PackageDataType.BeginContainer };

            NewPackage(packageData, FieldKey.Datum8310, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(packageData, FieldKey.Zeichensatz, destEncodingSign);
            NewPackage(packageData, FieldKey.Verarbeitung, containedPackages);
            return packageData;
        }

        /// <summary>
        /// End marker of a container, typed EndContainer and carrying no fields.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.EndContainer };
        }

        internal override PackageData ParsePrax()
        {
            //Wird bei 22010 nicht verwendet
            return null;
        }

        /// <summary>
        /// Builds the BillingSummary record entirely from CurrentCostCenter plus the LANR entries
        /// that CommonParserMethods.ParseLANRs adds from the given Scheine. Phone is always
        /// written; fax and email only when non-empty.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var packageData = new PackageData();
            packageData.Type = PackageDataType.BillingSummary;
            NewPackage(packageData, FieldKey.Betriebsstaettennummer, CurrentCostCenter.BSNR);
            NewPackage(packageData, FieldKey.Ggrvp, CurrentCostCenter.Name);
            // The LANR fields are inserted between the cost center name and the address, so moving
            // this call changes where they appear in the record.
            CommonParserMethods.ParseLANRs(packageData, scheine, CurrentAccountingConfig);
            // Street and house number are joined with one space, so "Main Street" and "5" become
            // "Main Street 5"; an empty house number still leaves the trailing space.
            NewPackage(packageData, FieldKey.Behandler, (string.Format("{0} {1}", CurrentCostCenter.Street, CurrentCostCenter.HouseNumber)));
            NewPackage(packageData, FieldKey.PLZ, CurrentCostCenter.PostCode);
            NewPackage(packageData, FieldKey.Behandlungsort, CurrentCostCenter.City);
            NewPackage(packageData, FieldKey.Telefon, CurrentCostCenter.Phone);
            if (!String.IsNullOrEmpty(CurrentCostCenter.Fax))
            {
                NewPackage(packageData, FieldKey.Telefax, CurrentCostCenter.Fax);
            }
            if (!String.IsNullOrEmpty(CurrentCostCenter.Email))
            {
                NewPackage(packageData, FieldKey.Email, CurrentCostCenter.Email);
            }
            return packageData;
        }

        /// <summary>
        /// Gives no record for this method key, in the same way as ParsePrax.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
		    return null;
        }

        /// <summary>
        /// Marked obsolete and only forwards to the base-class ParseLANRs0212. ParseBesa in this
        /// class calls CommonParserMethods.ParseLANRs instead.
        /// </summary>
        [Obsolete("Please use CommonParserMethods.ParseLANRs instead!")]
        protected void ParseLANRs(PackageData besaData, List<KVKScheinContainer> scheine)
        {
            ParseLANRs0212(besaData, scheine);
        }


        #region Parse0104
        /// <summary>
        /// Builds a Schein0104 record: the shared patient, service and diagnosis fields, then the
        /// treatment period and referral field when the Schein is a NotfallSchein. For any other
        /// Schein type only the shared fields are written.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
    
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0104;

            // The "as" cast gives null for other Schein types, and both following blocks check for
            // that before reading any field.
            NotfallSchein schein = container.Schein as NotfallSchein;
            if (schein != null)
            {
                // The period is written only when both ends are set; the two dates are joined into
                // one 16-character value, start date first.
                if (schein.FK4125Von.HasValue)
                {
                    if (schein.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.Behandlungsfall, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (schein != null)
                NewPackage(scheinData, FieldKey.Ueberweisung, schein.FK4243);
            return scheinData;
        }
        #endregion

        #region Parse0103
        /// <summary>
        /// Builds a Schein0103 record. It adds the Schein creation date and the optional delivery
        /// date, then indication keys and the surgery entry. Their handling depends on whether
        /// FK4239 is InvOpPraeInAnschlOP. Last comes one planned-treatment period per FK4233 entry.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
    
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0103;


            BelegaerztlicheBehandlung schein = container.Schein as BelegaerztlicheBehandlung;
            NewPackage(scheinData, FieldKey.Scheindatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.EntbindungsDatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // For InvOpPraeInAnschlOP every indication key is written, even empty ones, and the
            // Eingriff entry is always created. In the other branch empty keys are skipped and
            // Eingriff appears only when FK4218 has text.
            if (schein.FK4239 == ScheinUntergruppe.InvOpPraeInAnschlOP)
            {
                foreach (string indikationssch in schein.FK4209)
                {
                    NewPackage(scheinData, FieldKey.Indikationsschluessel, indikationssch);

                }
                // The inner call returns the Eingriff node, so the laterality FK4242 is nested
                // under the surgery entry rather than added to the record.
                NewPackage(NewPackage(scheinData, FieldKey.Eingriff, schein.FK4218), FieldKey.Laterale, schein.FK4242);
            }
            else
            {
                foreach (string indikationssch in schein.FK4209)
                {
                    if (!string.IsNullOrEmpty(indikationssch))
                    {
                        NewPackage(scheinData, FieldKey.Indikationsschluessel, indikationssch);

                    }
                }
                if (!string.IsNullOrEmpty(schein.FK4218))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.Eingriff, schein.FK4218), FieldKey.Laterale, schein.FK4242);
                }
            }
            
            // Each FK4233 term gives one entry made of its start date followed by its end date;
            // both are plain dates with no null check.
            foreach (FK4233 term in schein.FK4233)
            {
                NewPackage(scheinData, FieldKey.VorraussichtlicheBehandlung, term.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + term.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            return scheinData;
        }
        #endregion

        #region Parse0102
        /// <summary>
        /// Builds a Schein0102 record. Shared fields, creation date, treatment period and delivery
        /// date are written for any Schein type. The referral-specific part (indications, surgery
        /// or diagnosis text, Ziffernwahl text, referral kind, therapy recommendation and
        /// psychotherapy) follows only when the Schein is an Ueberweisung.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0102;
            NewPackage(scheinData, FieldKey.Scheindatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            
            Ueberweisung schein = container.Schein as Ueberweisung;
            if (schein != null)
            {
                if (schein.FK4125Von.HasValue)
				{
					if (schein.FK4125Bis.HasValue)
					{
						NewPackage(scheinData, FieldKey.Behandlungsfall, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
					}
				}
            }

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.EntbindungsDatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // A Schein that is not an Ueberweisung ends the record here, after the fields every
            // Schein kind gets.
            if (schein == null)
            {
                return scheinData;
            }

            foreach (string indikationssch in schein.FK4209)
            {
                if (!string.IsNullOrEmpty(indikationssch))
                {
                    NewPackage(scheinData, FieldKey.Indikationsschluessel, indikationssch);
                }
            }

            // Surgery and diagnosis text are alternatives: Eingriff (with FK4242 nested under it)
            // when FK4218 has text, otherwise FK4219 is written as DiagnoseText even if it is
            // empty.
            if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.Eingriff, schein.FK4218), FieldKey.Laterale, schein.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.DiagnoseText, schein.FK4219);
            }

            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                NewPackage(scheinData, FieldKey.ZiffernwahlLeistungBeschreibung, schein.FK4220);
            }


            // Referral kind, therapy recommendation and FK4229 are written only for the subgroups
            // InvInstNonKh and DiagInst.
            if (schein.FK4239 == ScheinUntergruppe.InvInstNonKh || schein.FK4239 == ScheinUntergruppe.DiagInst)
            {
                // Maps the referral kind to a code: Konsultation to "4", Stationärem_Belegarzt to
                // "1", StationäreMitbehandlung to "2". Any other value adds no Überweisungsart
                // field.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.Konsultation:
                        NewPackage(scheinData, FieldKey.Überweisungsart, "4");
                        break;
                    case UeberweisungsArt.Stationärem_Belegarzt:
                        NewPackage(scheinData, FieldKey.Überweisungsart, "1");
                        break;
                    case UeberweisungsArt.StationäreMitbehandlung:
                        NewPackage(scheinData, FieldKey.Überweisungsart, "2");
                        break;
                }

                if (!string.IsNullOrEmpty(schein.FK4217))
                {
                    // Laterality FK4241 is nested under the therapy recommendation node, and both
                    // are skipped when FK4217 is empty.
                    NewPackage(NewPackage(scheinData, FieldKey.Therapieempfehlung, schein.FK4217), FieldKey.TherapieempfehlungLaterale, schein.FK4241);
                }

                if (!string.IsNullOrEmpty(schein.FK4229))
                {
                    NewPackage(scheinData, FieldKey.AmbulanteOperationenDurchfuehrbar, schein.FK4229);
                }
            }

            // When FK4234 is set, the FK4235 entries are written through ParsePsychoTherapy below.
            if (schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            return scheinData;
        }

        #endregion

        #region Parse0101
        /// <summary>
        /// Builds a Schein0101 record: shared fields, creation date, treatment period and delivery
        /// date. For an AmbulanteBehandlung it also adds the psychotherapy block and the
        /// Psychotherapie flag.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0101;
			NewPackage(scheinData, FieldKey.Scheindatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            AmbulanteBehandlung schein = container.Schein as AmbulanteBehandlung;

			if (schein != null)
			{
				// The period needs both FK4125Bis and FK4125Von; checking Bis first gives the same
				// result as the other parsers, which check Von first.
				if (schein.FK4125Bis.HasValue)
				{
					if (schein.FK4125Von.HasValue)
					{
						NewPackage(scheinData, FieldKey.Behandlungsfall, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
					}
				}
			}

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.EntbindungsDatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            
            if (schein != null && schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            // FK4236 is independent of FK4234, so a Schein can carry both the psychotherapy block
            // and this flag.
            if (schein != null && schein.FK4236)
            {
                NewPackage(scheinData, FieldKey.Psychotherapie, "1");
            }
            return scheinData;
        }
        #endregion

        /// <summary>
        /// Writes one PsychotherapieUmwandlung node with value "1", even when the list is empty.
        /// Each FK4235 entry becomes a child holding its acknowledgement date, an optional
        /// objection date, and the approved services that ParseBewilligteLeistung adds under that
        /// same child.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData trans = NewPackage(scheinData, FieldKey.PsychotherapieUmwandlung, "1");
            foreach (FK4235 creates in anerkennungsBescheidDatums)
            {
                // The child node returned here is the parent for both the objection date and the
                // approved services of this entry.
                SubPackageData subPack = NewPackage(trans, FieldKey.PsychotherapieAnerkennungsdatum, creates.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                if (creates.FK4247.HasValue)
                {
                    NewPackage(subPack, FieldKey.PsychotherapieWiderspruchsdatum, creates.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
                ParseBewilligteLeistung(creates, subPack);
            }
        }

        #region Common

        /// <summary>
        /// Fixed order of the shared sections for every Schein kind: patient and card data, Schein
        /// and insurer data, services per visit, diagnoses, then permanent diagnoses. Reordering
        /// these calls reorders the fields in every Schein record.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData);
            Parse3670(container, scheinData);
        }


        /// <summary>
        /// Writes one DauerdiagnoseSchluessel node per permanent diagnosis. Beneath it go the
        /// sureness, which is always written, side localisation unless None, and the FK3676 and
        /// FK3677 texts. Empty texts are skipped, and texts over 60 characters are split into
        /// several lines.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PermanentScheinDiagnosis diag in container.PermanentDiagnoses)
            {
                SubPackageData subP = NewPackage(scheinData, FieldKey.DauerdiagnoseSchluessel, diag.PermanentDiagnosis.FK3673);
                NewPackage(subP, FieldKey.DiagnosePC, DiagnosticSurenessToString(diag.FK3674));
                if (diag.FK3675 != SideLocalization.None)
                {
                    NewPackage(subP, FieldKey.DauerdiagnoseSeitenlokalisation, SideLocalizationToString(diag.FK3675));
                }

                foreach (string text in diag.FK3676)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Splits long text into chunks of at most 60 characters, each written as
                        // its own entry of the same field. A 130-character text gives entries of
                        // 60, 60 and 10 characters; a text of exactly 60 characters takes the else
                        // branch as one entry.
                        if (text.Length > 60)
                        {
                            string completeTextShort = text;
                            while (!string.IsNullOrEmpty(completeTextShort))
                            {
                                int length = completeTextShort.Length;
                                if (length > 60)
                                {
                                    length = 60;
                                }

                                NewPackage(subP, FieldKey.DiagnoseErgebniszeile, completeTextShort.Substring(0, length));
                                // Drops the chunk just written; the loop ends once the remainder
                                // is empty, so the last chunk may be shorter than 60.
                                completeTextShort = completeTextShort.Substring(length, completeTextShort.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(subP, FieldKey.DiagnoseErgebniszeile, text);
                        }
                    }
                }

                // Same 60-character splitting as above, applied to the FK3677 texts under the
                // DiagnoseErlaeuterung field.
                foreach (var text in diag.FK3677)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        if (text.Length > 60)
                        {
                            string completeTextFull = text;
                            while (!string.IsNullOrEmpty(completeTextFull))
                            {
                                int length = completeTextFull.Length;
                                if (length > 60)
                                {
                                    length = 60;
                                }

                                NewPackage(subP, FieldKey.DiagnoseErlaeuterung, completeTextFull.Substring(0, length));
                                completeTextFull = completeTextFull.Substring(length, completeTextFull.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(subP, FieldKey.DiagnoseErlaeuterung, text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one Diagnoseschluesseltraeger node per Schein diagnosis, with optional sureness
        /// and side localisation. The FK6006 and FK6008 texts go beneath it, split into pieces of
        /// at most 60 characters.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                SubPackageData subP = NewPackage(scheinData, FieldKey.Diagnoseschluesseltraeger, diag.CustomDiagnosis.Diagnosis.FK6001);
                // Sureness is written only when it is not None and is a declared
                // DiagnosticSureness member. A numeric value cast into the enum but not declared
                // produces no field instead of being passed to DiagnosticSurenessToString.
                if (diag.FK6003 != DiagnosticSureness.None && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                {
                    NewPackage(subP, FieldKey.DiagnoseSicherheit, DiagnosticSurenessToString(diag.FK6003));
                }
                if (diag.FK6004 != SideLocalization.None)
                {
                    NewPackage(subP, FieldKey.DiagnoseSeitenlokalisation, SideLocalizationToString(diag.FK6004));
                }

                foreach (var text in diag.FK6006)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        // A 61-character text becomes two entries of 60 and 1 characters; texts of
                        // 60 characters or fewer stay whole.
                        if (text.Length > 60)
                        {
                            string completeTextShort = text;
                            while (!string.IsNullOrEmpty(completeTextShort))
                            {
                                int length = completeTextShort.Length;
                                if (length > 60)
                                {
                                    length = 60;
                                }

                                NewPackage(subP, FieldKey.DiagnoseErgebnistext, completeTextShort.Substring(0, length));
                                completeTextShort = completeTextShort.Substring(length, completeTextShort.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(subP, FieldKey.DiagnoseErgebnistext, text);
                        }
                    }
                }

                foreach (string text in diag.FK6008)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        // FK6008 texts use the same 60-character split, under the
                        // DiagnoseErgebniserlaeuterung field.
                        if (text.Length > 60)
                        {
                            string completeTextFull = text;
                            while (!string.IsNullOrEmpty(completeTextFull))
                            {
                                int length = completeTextFull.Length;
                                if (length > 60)
                                {
                                    length = 60;
                                }

                                NewPackage(subP, FieldKey.DiagnoseErgebniserlaeuterung, completeTextFull.Substring(0, length));
                                completeTextFull = completeTextFull.Substring(length, completeTextFull.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(subP, FieldKey.DiagnoseErgebniserlaeuterung, text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each visit in container.Leistung, writes a date node and nests each service of that
        /// visit under it. A service holds its number, an optional quantity, its additional
        /// entries, linked MPV licence numbers, and finally the BSNR of CurrentCostCenter and the
        /// service's own LANR.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData leistungenByVisit = NewPackage(scheinData, FieldKey.DatumLeistungserbringung, visit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                foreach (Leistung leistung in container.Leistung[visit])
                {
                    SubPackageData xdtLeistung = NewPackage(leistungenByVisit, FieldKey.Leistungsnummer, leistung.FK5001);
                    // The count is written only for quantities 2 to 99, padded to two digits, so 5
                    // becomes "05". A quantity of 1 writes nothing, and 100 or more is silently
                    // left out.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(xdtLeistung, FieldKey.AbrechnungAnzahl, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }
                    // These four nodes are built detached (parent null) while the additional
                    // entries are scanned, and attached only after the loop. If the same kind
                    // appears more than once, only the last one is kept.
                    SubPackageData xdtRequestingPhysician = null;
                    SubPackageData xdtExtention = null;
                    SubPackageData xdtGraphSubGroup = null;
                    SubPackageData xdtGraphSubTyp = null;
                    // MPV group positions and licence numbers are gathered first and paired after
                    // the loop, because a licence can appear before or after its group position.
                    var parentGroupsInfo = new List<LeistungsZusatz>();
                    var childGroups = new List<LeistungsZusatz>();
                    foreach (LeistungsZusatz leistungsZusatz in leistung.Zusatzangaben)
                    {
                        switch (leistungsZusatz.Zusatzangabe)
                        {
                            //INT: GnrZusatzangabe7 Erweiter
                            case GnrZusatzangabe.IntExtention :
                                NewPackage(xdtLeistung, FieldKey.LeistungErweiterung, leistungsZusatz.Zusatztext);
                                break;
                            // KRY: Hausarztkennzeichen
                            case GnrZusatzangabe.FamilyDoctorSymbol:
                                NewPackage(xdtLeistung, FieldKey.KryHausarztkennzeichen, leistungsZusatz.Zusatztext);
                                break;
                            // GNR: Anaesthesiezuschlag
                            case GnrZusatzangabe.Anaesthesia:
                                NewPackage(xdtLeistung, FieldKey.GnrAnaesthesiesurchlag, leistungsZusatz.Zusatztext);
                                break;
                            // HPU: Notfallpatient Ja/Nein
                            case GnrZusatzangabe.NotfallJaNein:
                                // For Schein type Vaskulaer the Ja/Nein emergency entry is
                                // dropped; the NotfallStufe entry below has no such condition.
                                if (container.Schein.ScheinType != ScheinType.Vaskulaer)
                                {
                                    NewPackage(xdtLeistung, FieldKey.HpuNotfallpatient, leistungsZusatz.Zusatztext);
                                }
                                break;
                            // HPU: Notfallpatient Stufe
                            case GnrZusatzangabe.NotfallStufe:
                                NewPackage(xdtLeistung, FieldKey.HpuNotfallpatientStufe, leistungsZusatz.Zusatztext);
                                break;
                            // KVG: Zuweisungskennzeichen
                            case GnrZusatzangabe.OrderSign:
                                NewPackage(xdtLeistung, FieldKey.KvgZuweisungKennzeichen, leistungsZusatz.Zusatztext);
                                break;
                            // GNR: Leistungsvariante
                            case GnrZusatzangabe.Variation:
                                NewPackage(xdtLeistung, FieldKey.GnrLeistungsvariante, leistungsZusatz.Zusatztext);
                                break;
                            // MPV: ZYTO Kennzeichen
                            case GnrZusatzangabe.Cytology:
                                NewPackage(xdtLeistung, FieldKey.MpvZytoKennzeichen, leistungsZusatz.Zusatztext);
                                break;
                            // MPV: Anforderer GNR
                            case GnrZusatzangabe.OrderFromGnr:
                                NewPackage(xdtLeistung, FieldKey.MpvAnfordererGnr, leistungsZusatz.Zusatztext);
                                break;
                            // KRY: Uebernehmender Arzt 
                            case GnrZusatzangabe.ReceivingPhysician:
                                NewPackage(xdtLeistung, FieldKey.KryTeilnehmerNummerUebernehmenderArzt, leistungsZusatz.Zusatztext);
                                break;
                            // KRY: Ueberweisungskennzeichen 
                            case GnrZusatzangabe.TransferSign:
                                NewPackage(xdtLeistung, FieldKey.KryUeberweisungKennzeichen, leistungsZusatz.Zusatztext);
                                break;
                            // GNR: OP-Kennzeichen
                            case GnrZusatzangabe.OpIdentification:
                                NewPackage(xdtLeistung, FieldKey.GnrOpKennzeichen, leistungsZusatz.Zusatztext);
                                break;
                            // KRY: Schwangerschaftsvertretung
                            case GnrZusatzangabe.PregenacyRepresentation:
                                NewPackage(xdtLeistung, FieldKey.KrySchwangerschaftsvertretung, leistungsZusatz.Zusatztext);
							    break;
							// KRY: VBG Kennzeichen
							case GnrZusatzangabe.VbgSign:
								NewPackage(xdtLeistung, FieldKey.KryVBGKennzeichen, leistungsZusatz.Zusatztext);
							    break;
                            // HPU: Notfall
                            case GnrZusatzangabe.Emergency:
                                NewPackage(xdtLeistung, FieldKey.HpuNotfall, leistungsZusatz.Zusatztext);
							    break;
                            //GNR: Arzt/GOÄ
                            case GnrZusatzangabe.MedicalFeeSchedule:
                                NewPackage(xdtLeistung, FieldKey.GnrArztGoä, leistungsZusatz.Zusatztext);
                                break;
                            // LAB: Arzt/GOÄ
                            case GnrZusatzangabe.LabMedicalFeeSchedule:
                                // Left-padded with zeros to at least three characters, so "7"
                                // becomes "007"; longer text is kept as is.
                                NewPackage(xdtLeistung, FieldKey.LabArztGoä, leistungsZusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            // MPA: MPV-Position-Group
                            case GnrZusatzangabe.MpvPositionGroup:
                                NewPackage(xdtLeistung, FieldKey.MpvPositionGroup, leistungsZusatz.Zusatztext);
                                break;
                            // MPA: Anforderernnummer GNR
                            case GnrZusatzangabe.RequestingPhysician:
                                // Kept detached; it is attached only beneath a KfrFeldNummer node,
                                // never directly to the service.
                                xdtRequestingPhysician = NewPackage(null, FieldKey.MpvAnfordererNummerGnr, leistungsZusatz.Zusatztext);
                                break;
                            // BFU: BFU-Element
                            case GnrZusatzangabe.GraphGroup:
                                // The BFU element is attached to the service after the loop; a
                                // BfuSubTyp node can be nested under it only when this element is
                                // present.
                                xdtGraphSubGroup = NewPackage(null, FieldKey.BfuElement, leistungsZusatz.Zusatztext);
                                break;
                            // BFU: SubTyp
                            case GnrZusatzangabe.GraphSubTyp:
                                xdtGraphSubTyp = NewPackage(null, FieldKey.BfuSubTyp, leistungsZusatz.Zusatztext);
                                break;
                            // KVG: Haeufigkeit
                            case GnrZusatzangabe.FrequencyOrder:
                                NewPackage(xdtLeistung, FieldKey.KvgHaeufigkeit, leistungsZusatz.Zusatztext);
                                break;
                            // KFR: Koordination Feld Nummer AO-Art
                            case GnrZusatzangabe.KfrFeldNummerAoArt:
                                NewPackage(xdtLeistung, FieldKey.KfrFeldNummerAuftragsart, leistungsZusatz.Zusatztext);
                                break;
                            //KFR: Koordination Feld Nummer
                            case GnrZusatzangabe.KfrFeldNumber:
                                // Becomes the parent for the requesting physician number after the
                                // loop.
                                xdtExtention = NewPackage(null, FieldKey.KfrFeldNummer, leistungsZusatz.Zusatztext);
                                break;
                            // MPV-LizenzNummer
                            case GnrZusatzangabe.MpvLicenceNumber:
                                childGroups.Add(leistungsZusatz);
                                break;
                            // MPV: MPV-Position
                            case GnrZusatzangabe.MpvPosition:
                                NewPackage(xdtLeistung, FieldKey.MpvPosition, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ParentGroupPosition:
                                parentGroupsInfo.Add(leistungsZusatz);
                                break;
                            case GnrZusatzangabe.KomplexGnrRefNr:
                                NewPackage(xdtLeistung, FieldKey.GnrKomplexReferenznummer, leistungsZusatz.Zusatztext);
                                break;                        
                        }
                    }

      
                    // Detached nodes are appended after all the entries added directly during the
                    // loop, so they come last among the additional entries of the service.
                    if (xdtExtention != null)
                    {
                        xdtLeistung.SubPackages.AddLast(xdtExtention);
                    }

                    // A requesting physician number without a KfrFeldNummer is not written
                    // anywhere.
                    if (xdtRequestingPhysician != null && xdtExtention != null)
                    {
                        xdtExtention.SubPackages.AddLast(xdtRequestingPhysician);
                    }

                    if (xdtGraphSubGroup != null)
                    {
                        xdtLeistung.SubPackages.AddLast(xdtGraphSubGroup);
                    }

                    // A BfuSubTyp without a BfuElement is likewise not written.
                    if (xdtGraphSubTyp != null && xdtGraphSubGroup != null)
                    {
                        xdtGraphSubGroup.SubPackages.AddLast(xdtGraphSubTyp);
                    }

                    // Each group position node takes the first licence entry with the same
                    // GroupPosition, and that entry is removed so it cannot be paired again. For
                    // example, positions 1 and 2 with licences at positions 2 and 2: position 1
                    // gets none, position 2 gets the first, and the second licence is never
                    // written.
                    foreach (var leistungsZusatz in parentGroupsInfo)
                    {
                        SubPackageData parentGroupPosition = NewPackage(xdtLeistung, FieldKey.MpvBilledPositionsequenceNumber, leistungsZusatz.Zusatztext);
                        for (int i = 0; i < childGroups.Count; i++)
                        {
                            if (leistungsZusatz.GroupPosition == childGroups[i].GroupPosition)
                            {
                                NewPackage(parentGroupPosition, FieldKey.MpvLicenseNumber, childGroups[i].Zusatztext);
                                childGroups.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // BSNR and LANR close every service entry, after all additional entries and
                    // group positions.
                    NewPackage(xdtLeistung, FieldKey.LeistungserbringerBSNR, CurrentCostCenter.BSNR);
                    NewPackage(xdtLeistung, FieldKey.LeistungserbringerLANR, leistung.Lanr);
                }
            }
        }

        /// <summary>
        /// Writes the Schein and insurance card fields: subtype, VKNR, cost-unit area, optional
        /// reader approval number, card read date and validity, status values, the shortened IK,
        /// fee schedule, billing area, optional person group and old insurance number, the accident
        /// flag and the Schein subgroup.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.ScheinUnterart, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VKNR, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.KostentraegerAbrechnungsbereich, KtabToString(container.Schein.FK4106));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.Zulassungsnummer, container.KVK.ReaderApprovalNumber);
            }
            if (container.KVK.LastRead.HasValue)
            {
                NewPackage(scheinData, FieldKey.KVKabgelesen, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (container.KVK.ValidUntil.HasValue)
            {
                // Validity is written as month and two-digit year only, without the day.
                NewPackage(scheinData, FieldKey.KVKgültigbis, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }

            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.VersStatus10000, container.KVK.OldVersichertenstatus);
            }

            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.Erweiterter_Status, container.KVK.Statusergaenzung);
            }

            string shortIk = container.KVK.IK;
            // An IK longer than seven characters loses its first two characters, so the
            // 9-character "123456789" is written as "3456789". Values of seven or fewer
            // characters, as well as null or empty ones, are written unchanged.
            if (!string.IsNullOrEmpty(shortIk) && shortIk.Length > 7)
            {
                shortIk = shortIk.Substring(2);
            }
            NewPackage(scheinData, FieldKey.IknrKostentraeger, shortIk);
            NewPackage(scheinData, FieldKey.Gebuehrenordnung, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));
            // Missing_Definition means no person group, so the field is left out instead of being
            // converted.
            if (container.Schein.FK4123 != PersonenKreis.Missing_Definition)
            {
                NewPackage(scheinData, FieldKey.Personenkreis, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.VersichertenNummerAlt, container.Schein.FK4124);
            }
            // The accident field exists only when FK4202 is true; false writes nothing rather than
            // "0".
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.Unfall, "1");
            }
            NewPackage(scheinData, FieldKey.ScheinUntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Writes patient number, Schein id, the EGK flag, the card holder's personal and address
        /// data, insurant type, gender and WOP. When the Schein has an InsuranceHolder, that
        /// person's details follow, each only when non-empty. The membership number must pass a
        /// format check; failing it aborts with an exception.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            // Accepts 6 to 12 digits, or exactly one letter followed by nine digits. "A123456789"
            // and "123456" pass; "12345" or "AB12345678" do not.
            const string kvkNumberReg = @"^(\d{6,12}|[A-Za-z]{1}\d{9})$";

            NewPackage(scheinData, FieldKey.Patienten_Nr, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Schein_ID, scheinId);
            // The EGK flag is set when the card type is anything other than 0, or when WOP equals
            // _EgkKV.
            if (kvk.CardType != 0 || (container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV)))
            {
                NewPackage(scheinData, FieldKey.EGK, _EgkFlag);
            }

            if (!string.IsNullOrEmpty(kvk.NameAffix))
            {
                NewPackage(scheinData, FieldKey.Namenszusatz_K, kvk.NameAffix);
            }
            NewPackage(scheinData, FieldKey.Name_K, kvk.Name);
            NewPackage(scheinData, FieldKey.Vorname_K, kvk.FirstName);
            // Dots are stripped from the birth date string, so a dotted day.month.year value
            // becomes eight digits. A null DateOfBirth is not checked here.
            NewPackage(scheinData, FieldKey.Geburtsdatum_K, kvk.DateOfBirth.Replace(".", string.Empty));

            if (!string.IsNullOrEmpty(kvk.Title))
            {
                NewPackage(scheinData, FieldKey.Titel_K, kvk.Title);
            }
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (Regex.IsMatch(kvk.MembershipID, kvkNumberReg))
                {
                    NewPackage(scheinData, FieldKey.Vers_Nr_K, kvk.MembershipID);
                }
                else
                {
                    // An invalid membership number stops the whole record with an exception naming
                    // the field key. An empty number is simply left out.
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, FieldKey.Vers_Nr_K));
                }
            }
            if (!string.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.Str_K, kvk.Street);
            }
            // The substitute postcode is used only when it has text and the cost-unit area is
            // Ersatzverfahren. Otherwise the regular ZipCode is written, even when it is empty.
            if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && (container.Schein.FK4106 == Ktab.Ersatzverfahren))
            {
                NewPackage(scheinData, FieldKey.Plz_K, kvk.ZipCodeSubstitute); //Kvk_plz_ersatz
            }
            else
            {
                NewPackage(scheinData, FieldKey.Plz_K, kvk.ZipCode);
            }
            if (!string.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.WohnortLaenderschluessel_K, kvk.WLC);
            }
            if (!string.IsNullOrEmpty(kvk.City))
            {
                NewPackage(scheinData, FieldKey.Ort_K, kvk.City);
            }

            // Mitglied maps to "1", Familienversichert to "3" and Rentner to "5"; any other
            // insurant type writes no Versichertenart field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.Versichertenart_K, "1");
                    break;
                case InsurantTypes.Familienversichert:
                    NewPackage(scheinData, FieldKey.Versichertenart_K, "3");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.Versichertenart_K, "5");
                    break;
            }

            // Gender codes: männlich "2", weiblich "1", unbekannt "0"; other GenderDef values
            // produce no gender field.
            switch (container.Patient.Gender)
            {
                case GenderDef.männlich:
                    NewPackage(scheinData, FieldKey.GeschlechtDesVersichertenERI, "2");
                    break;
                case GenderDef.weiblich:
                    NewPackage(scheinData, FieldKey.GeschlechtDesVersichertenERI, "1");
                    break;
                case GenderDef.unbekannt:
                    NewPackage(scheinData, FieldKey.GeschlechtDesVersichertenERI, "0");
                    break;
            }

            // WOP is written only when it is exactly two characters long; other lengths are left
            // out without an error.
            if ((container.KVK.WOP != null) && (container.KVK.WOP.Length == 2))
            {
                NewPackage(scheinData, FieldKey.Wop_K, container.KVK.WOP);
            }

            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder ih = container.Schein.InsuranceHolder;
                if (!string.IsNullOrEmpty(ih.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.Namenszusatz_V, ih.NameAffix);
                }
                if (!string.IsNullOrEmpty(ih.Name))
                {
                    NewPackage(scheinData, FieldKey.Name_V, ih.Name);
                }
                if (!string.IsNullOrEmpty(ih.FirstName))
                {
                    NewPackage(scheinData, FieldKey.Vorname_V, ih.FirstName);
                }
                if (!string.IsNullOrEmpty(ih.BirthDate))
                {
                    // Dots are removed from the holder's birth date in the same way as for the
                    // card holder.
                    NewPackage(scheinData, FieldKey.Geburtsdatum_V, ih.BirthDate.Replace(".", string.Empty));
                }
                if (!string.IsNullOrEmpty(ih.Title))
                {
                    NewPackage(scheinData, FieldKey.Titel_V, ih.Title);
                }
                if (!string.IsNullOrEmpty(ih.Address))
                {
                    NewPackage(scheinData, FieldKey.Adresse_V, ih.Address);
                }
                if (!string.IsNullOrEmpty(ih.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.Postleitzahl_V, ih.ZipCode);
                }
                if (!string.IsNullOrEmpty(ih.City))
                {
                    NewPackage(scheinData, FieldKey.Ort_V, ih.City);
                }
            }
        }
        #endregion
    }
}
