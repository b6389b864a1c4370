/*
 * Builds KVDT package trees from a practice's accounting data: header and trailer packages (ADT 0
 * and 9, CON 0 and 9, BES A) and one package per Schein of kind 0101 to 0104. Each Schein method
 * first calls ParseCommonPackages, which adds patient and card data, Schein attributes, services
 * grouped by visit, and diagnoses, always in that order, and only then sets the package type and
 * adds the fields of its own Schein kind. Every field goes through the base helpers NewPackage or
 * NewOptionalPackage, and the sub-package they return can be the parent of nested fields. Dates
 * are written as ddMMyyyy with the invariant culture, and free-text diagnosis notes are cut into
 * rows of at most 60 characters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using System.ComponentModel;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parser method implementation for KVDT version 1.2011
    /// </summary>
    internal class ParserMethod12011 : AbstractParserMethod
    {
        /// <summary>
        /// Literal flag value written both for the card-type field in Parse3000 and for the
        /// demonstration-case field in Parse4000.
        /// </summary>
        private const string _EgkFlag = "1";
        /// <summary>
        /// WOP value that, in Parse3000, makes the card-type flag appear even when the card type is
        /// Undefined.
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="config">Accounting module configuration data including reference number, so sequence number, ...</param>
        /// <param name="costCenter">Current cost center</param>
        public ParserMethod12011(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// Parse ADT "9", no KTABs rendered
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            // The trailer package has a type but no fields.
            return new PackageData { Type = PackageDataType.Patientenundbehandlungsfalldaten };
        }

        /// <summary>
        /// Parse ADT "0" with KTABS
        /// </summary>
        /// <param name="adt0Info">Base data for ADT "0"</param>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Header package; fields are added in a fixed order, so moving a call changes where
            // that field appears in the output.
            PackageData adtPackage = new PackageData { Type = PackageDataType.InformationenAusdemPraxisverwaltungssystemAnDieKostentraegerabrechnungsstellen };
            NewPackage(adtPackage, FieldKey.KbvNummer, adt0Info.KbvNumber);
            // The recipient value is not taken from adt0Info but is derived by a base-class
            // helper.
            NewPackage(adtPackage, FieldKey.EmpfaengerKostentraeger, GetEmpfaenger9102FromBSNR());

            // Add subpackages from Ktabs
            NewPackage(adtPackage, FieldKey.Fk1000, adt0Info.FK9212);
            NewPackage(adtPackage, FieldKey.AbrechenbarePraxis, adt0Info.Fk0102);
            NewPackage(adtPackage, FieldKey.Abrechnungsgebiet, adt0Info.Fk0121);
            NewPackage(adtPackage, FieldKey.AnzahlDigitalerBildbefundeMitGnr, adt0Info.Fk0122);
            NewPackage(adtPackage, FieldKey.AnzahlDigitalerBildbefundeOhneGnr, adt0Info.Fk0123);
            NewPackage(adtPackage, FieldKey.AnzahlAnlagen, adt0Info.Fk0124);
            // Written only when it has a value, unlike its neighbours, which are passed on
            // unchanged even if empty.
            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(adtPackage, FieldKey.AnzahlPapierbildbefundeOhneGnrUndAnlagenkennung, adt0Info.Fk0125);
            }
            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(adtPackage, FieldKey.Ueberweisung, adt0Info.Fk0111);
            }
            NewPackage(adtPackage, FieldKey.DiagnosentraegerabrechnungUndZusatzausbildung, adt0Info.Fk0126);
            NewPackage(adtPackage, FieldKey.AnzahlWiederholerubermittlungenUndNnvorlage, adt0Info.Fk0127);
            NewPackage(adtPackage, FieldKey.Jugenzahnheilkunde, adt0Info.Fk0128);
            NewPackage(adtPackage, FieldKey.AnzUeberweisungsscheine, adt0Info.Fk0129);
            NewPackage(adtPackage, FieldKey.AnzBelegeArbeitsunfall1A, adt0Info.Fk0130);
            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(adtPackage, FieldKey.AnzBelegeArbeitsunfall2A, adt0Info.Fk0131);
            }
            NewPackage(adtPackage, FieldKey.ModellvorhabenArt13SGBVAmbulan, adt0Info.Fk0103);
            if (!String.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(adtPackage, FieldKey.HausarztkennzeichenArt13SGBVAmbulant, adt0Info.Fk0132);
            }
            //--- subpackages from Ktabs

            NewPackage(adtPackage, FieldKey.Datum, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter comes from the accounting configuration given to the constructor, not
            // from adt0Info.
            NewPackage(adtPackage, FieldKey.BehandlungsquartalKvdt, CurrentAccountingConfig.Quartal.ToString());

            // Passed to NewOptionalPackage rather than NewPackage, unlike the fields above.
            NewOptionalPackage(adtPackage, FieldKey.IdentifikationsnummerMDKAUffaelligkeit, adt0Info.FK9250);

            return adtPackage;
        }

        /// <summary>
        /// Parse CON "0"
        /// </summary>
        /// <param name="destEncodingSign">Kommunikationssymbol fuer die verwendete Kodierung des KVDT-Satzes</param>
        /// <param name="containedPackages">String of all contained package-ids of the KVDT-Set</param>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // Reference-file header: creation date, the encoding symbol and the list of package
            // ids, in that order.
            PackageData conPackage = new PackageData { Type = PackageDataType.VerweisdateiAnKassenaerztlicheVereinigungEnthaltendeVerteilerinformationFuerDieVerwaltungseinheitenIstbuchungsdatei };
            NewPackage(conPackage, FieldKey.Erstellungsdatum, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(conPackage, FieldKey.Kommunikationssymbol, destEncodingSign);
            // containedPackages is written as one field value exactly as given by the caller.
            NewPackage(conPackage, FieldKey.ImPaketEnthaltendePaketID, containedPackages);
            return conPackage;
        }

        /// <summary>
        /// Parse CON "9"
        /// </summary>
        internal override PackageData ParseCon9()
        {
            // Trailer of the reference file; it carries no fields.
            return new PackageData { Type = PackageDataType.EndeDerVerweisdateiAnKassenaerztlicheVereinigungEnthaltendeVerteilerinformation };
        }

        /// <summary>
        /// Empty impl.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            // This version writes no practice package and returns null instead of a package
            // object.
            return null;
        }

        /// <summary>
        /// Parse BES "A"
        /// </summary>
        /// <param name="scheine">all active charging relevant scheine</param>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData besaPackage = new PackageData { Type = PackageDataType.InformationsteilAbrechnungskostentraegerBesondereVersorgungVersorgungForm };
            // All fields are filled by the base-class helper from the given Scheine; the third
            // argument is passed as null.
            ParseBSNRs0201(besaPackage, scheine, null);
            return besaPackage;
        }

        /// <summary>
        /// Empty impl.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // This version writes no package of this kind and returns null.
            return null;
        }

        /// <summary>
        /// Parse 0104-Package
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // The common fields are added before the type is set; the type assignment only labels
            // the already filled package.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.ScheinabrechnungdatenNotfall;

            // The cast yields null for any other Schein class; then only the common fields are
            // written.
            NotfallSchein schein = container.Schein as NotfallSchein;
            if (schein != null)
            {
                // The validity range is written only when both ends are set, as one 16-character
                // value: the from-date in ddMMyyyy followed by the to-date.
                if (schein.FK4125Von.HasValue && schein.FK4125Bis.HasValue)
                {
                    NewPackage(scheinData, FieldKey.GueltigkeitsdauerVonBis, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
                    + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }
            if (schein != null)
            {
                // The accident field goes through NewOptionalPackage, while the referral flag
                // FK4243 is always written when the Schein is of this kind.
                NewOptionalPackage(scheinData, FieldKey.UnfallEntschaedigungsregelung, schein.FK4126);
                NewPackage(scheinData, FieldKey.Ueberweisungsscheinkennung, schein.FK4243);
            }

            return scheinData;
        }

        /// <summary>
        /// Parse 0103-Package
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // Same order as the other Schein methods: common fields first, then the type, then the
            // kind-specific fields.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.ScheinabrechnungdatenBelegaerztlicheBehandlung;

            // The as-cast result is used without a null check below, so this method expects
            // container.Schein to be of this class.
            BelegaerztlicheBehandlung schein = container.Schein as BelegaerztlicheBehandlung;
            // The treatment day is the Schein's creation date in ddMMyyyy.
            NewPackage(scheinData, FieldKey.Behandlungstag, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.UnfallEntschaedigungsregelung, schein.FK4126);
            // The delivery day of the patient is added only when one is set.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // For this subgroup every FK4209 entry is written, empty ones included, and the
            // hospital field with its nested hospital doctor number is written unconditionally.
            if (schein.FK4239 == ScheinUntergruppe.Krankenhausbehandlung)
            {
                foreach (string fk4209 in schein.FK4209)
                {
                    NewPackage(scheinData, FieldKey.Zuweisung, fk4209);
                }

                // The inner call returns the hospital entry, so the hospital doctor number FK4242
                // becomes its child rather than a sibling.
                NewPackage(NewPackage(scheinData, FieldKey.Krankenhaus, schein.FK4218), FieldKey.KrankenhausarztNummer, schein.FK4242);
            }
            else
            {
                // For all other subgroups empty assignment entries are skipped and the hospital
                // pair is written only when FK4218 has a value.
                foreach (string fk4209 in schein.FK4209)
                {
                    if (!string.IsNullOrEmpty(fk4209))
                    {
                        NewPackage(scheinData, FieldKey.Zuweisung, fk4209);
                    }
                }
                if (!string.IsNullOrEmpty(schein.FK4218))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.Krankenhaus, schein.FK4218), FieldKey.KrankenhausarztNummer, schein.FK4242);
                }
            }

            // Each FK4233 period becomes one entry holding its from-date and to-date back to back
            // as ddMMyyyy, 16 characters in all.
            foreach (FK4233 fk4233 in schein.FK4233)
            {
                NewPackage(scheinData, FieldKey.DurchgefuehrteTapsZahl, fk4233.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            return scheinData;
        }

        /// <summary>
        /// Parse 0102-Package
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // Referral Schein: common fields first, then the type, then referral-specific fields.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.ScheinabrechnungdatenUeberweisung;

            // The treatment day is written even if the Schein is not of the referral class.
            NewPackage(scheinData, FieldKey.Behandlungstag, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            var schein = container.Schein as Ueberweisung;
            if (schein != null)
            {
                if (schein.FK4125Von.HasValue && schein.FK4125Bis.HasValue)
                {
                    NewPackage(scheinData, FieldKey.GueltigkeitsdauerVonBis, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
                    + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }
            // Only the accident field depends on the cast here; the delivery day below is written
            // for any Schein class.
            if (schein != null)
                NewOptionalPackage(scheinData, FieldKey.UnfallEntschaedigungsregelung, schein.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // Without a referral Schein the package holds the common fields, the treatment day and
            // possibly the delivery day.
            if (schein == null)
            {
                return scheinData;
            }
            foreach (string fk4209 in schein.FK4209)
            {
                // Empty assignment entries are skipped so no empty Zuweisung fields are produced.
                if (!string.IsNullOrEmpty(fk4209))
                {
                    NewPackage(scheinData, FieldKey.Zuweisung, fk4209);
                }
            }

            // Either the hospital pair (hospital with nested doctor number) or the practice
            // opening hours is written, never both.
            if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.Krankenhaus, schein.FK4218), FieldKey.KrankenhausarztNummer, schein.FK4242);
            }
            else
            {
                // In this branch FK4219 is written even if it is empty.
                NewPackage(scheinData, FieldKey.OEffnungszeitenPraxen, schein.FK4219);
            }

            // The appointment date FK4220 is already a string and is copied without reformatting.
            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                NewPackage(scheinData, FieldKey.Termindatum, schein.FK4220);
            }
            // The fields in this block are added only for the two hospital subgroups; for any
            // other FK4239 value they are all skipped.
            if (schein.FK4239 == ScheinUntergruppe.AufweckauftragKrankenhausNichtEstationaer || schein.FK4239 == ScheinUntergruppe.AufweckauftragKrankenhausEstationaer)
            {
                // Each of the three referral kinds maps to its fixed literal code; any other
                // FK4221 value adds no field.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.Konsil:
                        NewPackage(scheinData, FieldKey.AverbreitungsempfehlungBzwTerminvereinbarung, "4");
                        break;
                    case UeberweisungsArt.NachstationaereVersorgung:
                        NewPackage(scheinData, FieldKey.AverbreitungsempfehlungBzwTerminvereinbarung, "1");
                        break;
                    case UeberweisungsArt.VorstationaereVersorgung:
                        NewPackage(scheinData, FieldKey.AverbreitungsempfehlungBzwTerminvereinbarung, "2");
                        break;
                }
                if (!string.IsNullOrEmpty(schein.FK4217))
                {
                    // The inner call returns the entry for FK4217, so FK4241 is nested below it.
                    NewPackage(NewPackage(scheinData, FieldKey.VerbreitungsorUrlaubsvertreterKrankenhaus, schein.FK4217), FieldKey.UrlaubsvertreterKrankenhausarztNummer, schein.FK4241);
                }
                if (!string.IsNullOrEmpty(schein.FK4229))
                {
                    NewPackage(scheinData, FieldKey.BesonderheitenUeberweisung, schein.FK4229);
                }
            }
            // When FK4234 is set, the approval data from FK4235 is added as a nested block.
            if (schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            return scheinData;
        }

        /// <summary>
        /// Parse 0101-Package
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Outpatient Schein: common fields first, then the type, then the outpatient-specific
            // fields.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.ScheinabrechnungdatenAmbulanteBehandlung;

            // The treatment day is written for any Schein class, before the cast below.
            NewPackage(scheinData, FieldKey.Behandlungstag, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // The cast yields null for other Schein classes; then only the validity range,
            // accident field and the FK4234/FK4236 block are skipped.
            var schein = container.Schein as AmbulanteBehandlung;
            if (schein != null)
            {
                // Both ends must be set; the from-date comes first in the combined 16-character
                // value.
                if (schein.FK4125Bis.HasValue && schein.FK4125Von.HasValue)
                {
                    NewPackage(scheinData, FieldKey.GueltigkeitsdauerVonBis, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
                    + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }

            if (schein != null)
                NewOptionalPackage(scheinData, FieldKey.UnfallEntschaedigungsregelung, schein.FK4126);
            // The delivery day is independent of the Schein class and comes from the patient
            // record.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Same cast as above, repeated; both variables hold the same reference.
            var aSchein = container.Schein as AmbulanteBehandlung;
            if (aSchein != null)
            {
                if (aSchein.FK4234)
                {
                    ParsePsychoTherapy(aSchein.FK4235, scheinData);
                }

                // When FK4236 is set, a fixed value of "1" is written for this field.
                if (aSchein.FK4236)
                {
                    NewPackage(scheinData, FieldKey.SignierteFuehrscheinmaterialien, "1");
                }
            }
            return scheinData;
        }

        /// <summary>
        /// Parse psycho therapy data
        /// </summary>
        /// <param name="anerkennungsBescheidDatums"></param>
        /// <param name="scheinData"></param>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // The approval-present marker is written with value "1" even when the list is empty;
            // each approval entry is nested below it.
            SubPackageData packageTherapie = NewPackage(scheinData, FieldKey.GenehmigungsbescheidVorhanden, "1");

            foreach (FK4235 fk4235 in anerkennungsBescheidDatums)
            {
                // Each FK4235 entry becomes a child keyed by its date value, and its own details
                // are nested under that child.
                SubPackageData packageBewilligung = NewPackage(packageTherapie, FieldKey.WortlautGenehmigung, fk4235.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                // The approval date FK4247 is added only when it has a value.
                if (fk4235.FK4247 != null)
                    NewPackage(packageBewilligung, FieldKey.DatumGenehmigung, fk4235.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                // Base-class helper that adds the approved services of this entry below the
                // approval entry.
                ParseBewilligteLeistung(fk4235, packageBewilligung);
            }
        }

        /// <summary>
        /// Parse package-data for 3000/3670
        /// </summary>
        /// <param name="container"></param>
        /// <param name="scheinData"></param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // Read once from the cost center and passed to both diagnosis methods; when true, only
            // diagnoses flagged as billing-relevant are written, when false all are.
            var aKRAktiv = CurrentCostCenter.AKR_Aktiv;

            // The call order fixes the field order in the package: patient and card data, Schein
            // attributes, services, Schein diagnoses, then permanent diagnoses.
            Parse3000(container, scheinData);

            Parse4000(container, scheinData);

            Parse5000(container, scheinData);

            Parse6000(container, scheinData, aKRAktiv);

            Parse3670(container, scheinData, aKRAktiv);
        }

        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Permanent diagnoses are written after the Schein diagnoses, each with its code
            // FK3673 as the parent field.
            foreach (PermanentScheinDiagnosis permanentScheinDiagnosis in container.PermanentDiagnoses)
            {
                // With the AKR switch off every permanent diagnosis passes; with it on only those
                // with IsAbrechnungsrelevant set.
                if (!AKRAktiv || permanentScheinDiagnosis.IsAbrechnungsrelevant)
                {
                    SubPackageData packageDiagnose = NewPackage(scheinData, FieldKey.DiagnosentraegerabrechnungDiagnose, permanentScheinDiagnosis.PermanentDiagnosis.FK3673);

                    // Unlike Parse6000, the sureness value is written without checking for None or
                    // an undefined enum value.
                    NewPackage(packageDiagnose, FieldKey.DiagnoseLfd, DiagnosticSurenessToString(permanentScheinDiagnosis.FK3674));
                    // Side localization is skipped when it is None.
                    if (permanentScheinDiagnosis.FK3675 != SideLocalization.None)
                    {
                        NewPackage(packageDiagnose, FieldKey.SeitenlokalisationDiagnoseKvdt, SideLocalizationToString(permanentScheinDiagnosis.FK3675));
                    }
                    foreach (string text in permanentScheinDiagnosis.FK3676)
                    {
                        // Empty or null lines are skipped.
                        if (!string.IsNullOrEmpty(text))
                        {
                            // Texts of up to 60 characters are written as one field; longer ones
                            // are cut into rows of 60, e.g. 130 characters give rows of 60, 60 and
                            // 10.
                            if (text.Length > 60)
                            {
                                string leftText = text;
                                while (!string.IsNullOrEmpty(leftText))
                                {
                                    // row is the length of the next chunk, limited to 60, and the
                                    // loop ends when the remainder is empty.
                                    int row = leftText.Length;
                                    if (row > 60)
                                    {
                                        row = 60;
                                    }
                                    NewPackage(packageDiagnose, FieldKey.KlartextReferenzDiagnoseLFDTag, leftText.Substring(0, row));
                                    // Drops the chunk just written; on the last pass this yields
                                    // an empty string and ends the loop.
                                    leftText = leftText.Substring(row, leftText.Length - row);
                                }
                            }
                            else
                            {
                                NewPackage(packageDiagnose, FieldKey.KlartextReferenzDiagnoseLFDTag, text);
                            }
                        }
                    }
                    foreach (string text in permanentScheinDiagnosis.FK3677)
                    {
                        if (!string.IsNullOrEmpty(text))
                        {
                            // Therapy notes use the same 60-character splitting as the free-text
                            // lines above, but under a different field key.
                            if (text.Length > 60)
                            {
                                string leftText = text;
                                while (!string.IsNullOrEmpty(leftText))
                                {
                                    int row = leftText.Length;
                                    if (row > 60)
                                    {
                                        row = 60;
                                    }
                                    NewPackage(packageDiagnose, FieldKey.TherapiehinweisReferenzdiagnoseLFDTag, leftText.Substring(0, row));
                                    leftText = leftText.Substring(row, leftText.Length - row);
                                }
                            }
                            else
                            {
                                NewPackage(packageDiagnose, FieldKey.TherapiehinweisReferenzdiagnoseLFDTag, text);
                            }
                        }
                    }
                }
            }
        }

        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Schein diagnoses come first; each one opens a parent field keyed by its diagnosis
            // code FK6001.
            foreach (ScheinDiagnosis scheinDiagnosis in container.Diagnoses)
            {
                // The same AKR filter as for permanent diagnoses applies.
                if (!AKRAktiv || scheinDiagnosis.IsAbrechnungsrelevant)
                {
                    SubPackageData packageDiagnose = NewPackage(scheinData, FieldKey.DiagnosentraegerabrechnungDiagnose6000, scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001);

                    // The sureness field is written only for a value other than None that is also
                    // a defined member of the enum, so stray numeric values are not converted.
                    if (scheinDiagnosis.FK6003 != DiagnosticSureness.None &&
                        Enum.IsDefined(typeof(DiagnosticSureness), scheinDiagnosis.FK6003))
                    {
                        NewPackage(packageDiagnose, FieldKey.DiagnoseLfdTag6001, DiagnosticSurenessToString(scheinDiagnosis.FK6003));
                    }
                    // No side localization field is written for None.
                    if (scheinDiagnosis.FK6004 != SideLocalization.None)
                    {
                        NewPackage(packageDiagnose, FieldKey.SeitenlokalisationDiagnoseKvdt6001, SideLocalizationToString(scheinDiagnosis.FK6004));
                    }
                    foreach (string text in scheinDiagnosis.FK6006)
                    {
                        if (!string.IsNullOrEmpty(text))
                        {
                            // Free-text lines over 60 characters are cut into 60-character rows in
                            // order; a line of exactly 60 stays whole.
                            if (text.Length > 60)
                            {
                                string leftText = text;
                                while (!string.IsNullOrEmpty(leftText))
                                {
                                    // Chunk length is the rest of the text, limited to 60.
                                    int row = leftText.Length;
                                    if (row > 60)
                                    {
                                        row = 60;
                                    }
                                    NewPackage(packageDiagnose, FieldKey.KlartextReferenzDiagnoseLFDTag6006, leftText.Substring(0, row));
                                    // Advances past the written chunk; the empty remainder ends
                                    // the loop.
                                    leftText = leftText.Substring(row, leftText.Length - row);
                                }
                            }
                            else
                            {
                                NewPackage(packageDiagnose, FieldKey.KlartextReferenzDiagnoseLFDTag6006, text);
                            }
                        }
                    }
                    foreach (string text in scheinDiagnosis.FK6008)
                    {
                        if (!string.IsNullOrEmpty(text))
                        {
                            // Therapy notes follow the same rule: for example 75 characters give a
                            // row of 60 and a row of 15.
                            if (text.Length > 60)
                            {
                                string leftText = text;
                                while (!string.IsNullOrEmpty(leftText))
                                {
                                    int row = leftText.Length;
                                    if (row > 60)
                                    {
                                        row = 60;
                                    }
                                    NewPackage(packageDiagnose, FieldKey.TherapiehinweisReferenzdiagnoseLFDTag6008, leftText.Substring(0, row));
                                    leftText = leftText.Substring(row, leftText.Length - row);
                                }
                            }
                            else
                            {
                                NewPackage(packageDiagnose, FieldKey.TherapiehinweisReferenzdiagnoseLFDTag6008, text);
                            }
                        }
                    }
                }
            }
        }

        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // One service-date field per visit, keyed by the visit start in ddMMyyyy, with that
            // visit's services nested below it.
            foreach (PatientVisit kvDate in container.Leistung.Keys)
            {
                SubPackageData packageLeistungsDatum = NewPackage(scheinData, FieldKey.LeistungsdatumVertragsarzt, kvDate.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                foreach (Leistung leistung in container.Leistung[kvDate])
                {
                    // Each service becomes a child of its visit date, keyed by its fee number
                    // FK5001.
                    SubPackageData packageLeistung = NewPackage(packageLeistungsDatum, FieldKey.Leistung, leistung.FK5001);

                    // The count is written only for quantities from 2 to 99, padded to two digits:
                    // 5 gives "05"; 1 writes nothing, and so do 100 or more.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(packageLeistung, FieldKey.AnzahlDerVonDerLeistungBzwGOAEPositionLeistung, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These entries are created without a parent while scanning and attached
                    // afterwards, so their final order and nesting does not depend on the order of
                    // the add-ons; if an add-on kind occurs more than once, only the last one is
                    // kept.
                    SubPackageData packageWiederholung = null;
                    SubPackageData packageLetzteFrueherkennung = null;
                    SubPackageData packageMenge = null;
                    SubPackageData packageMasseinheit = null;
                    SubPackageData packageSachkosten = null;
                    SubPackageData packageSachkostenBezeichnung = null;
                    // OPS codes and side localizations are collected first and paired after the
                    // loop by GroupPosition.
                    List<LeistungsZusatz> listOpsZusatzangaben = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> listSeitenZusatzangaben = new List<LeistungsZusatz>();
                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Aufnahmedatum:
                                NewPackage(packageLeistung, FieldKey.Aufnahmedatum, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Begruendungstext:
                                NewPackage(packageLeistung, FieldKey.Begruendungstext, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GnrAlsBegruendung:
                                NewPackage(packageLeistung, FieldKey.GnrAlsBegruendung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Besuchsort:
                                // The visit place is left out for emergency Scheine.
                                if (container.Schein.ScheinType != ScheinType.Notfall)
                                {
                                    NewPackage(packageLeistung, FieldKey.Besuchsort, zusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Zone:
                                NewPackage(packageLeistung, FieldKey.ZoneBeiBesuchen, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Doppelkilometer:
                                NewPackage(packageLeistung, FieldKey.Doppelkilometer, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Entlassungsdatum:
                                NewPackage(packageLeistung, FieldKey.Entlassungsdatum, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Erbringungsort:
                                NewPackage(packageLeistung, FieldKey.Erbringungsort, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SchnittNahtZeit:
                                NewPackage(packageLeistung, FieldKey.SchnittNahtZeit, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GoNummernZusatz:
                                NewPackage(packageLeistung, FieldKey.GoNummernZusatz, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.JahrLetzteKrebsfrueherkennung:
                                // Attached below the repeat-examination entry only if one exists;
                                // otherwise it is dropped.
                                packageLetzteFrueherkennung = NewPackage(null, FieldKey.JahrLetzteKrebsfrueherkennung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Masseinheit:
                                // Attached below the quantity entry only if one exists.
                                packageMasseinheit = NewPackage(null, FieldKey.Masseinheit, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Komplikation:
                                NewPackage(packageLeistung, FieldKey.Komplikation, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Sachkosten:
                                // Material cost entries are attached to the service after the
                                // loop, with their description nested below them.
                                packageSachkosten = NewPackage(null, FieldKey.SachkostenInCent, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.NameDesArztes:
                                NewPackage(packageLeistung, FieldKey.NameDesArztes, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OpDatum:
                                NewPackage(packageLeistung, FieldKey.OpDatum, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OpsSchluessel:
                                listOpsZusatzangaben.Add(zusatz);
                                break;
                            case GnrZusatzangabe.Organ:
                                NewPackage(packageLeistung, FieldKey.Organ, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Poststationaer:
                                NewPackage(packageLeistung, FieldKey.PoststationaereLeistung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ProzentDerLeistung:
                                // Percentage is padded to three digits: "50" gives "050".
                                NewPackage(packageLeistung, FieldKey.ProzentDerLeistung, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.SachkostenBezeichnung:
                                packageSachkostenBezeichnung = NewPackage(null, FieldKey.SachkostenBezeichnung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Uhrzeit:
                                NewPackage(packageLeistung, FieldKey.Uhrzeit, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ArtDerUntersuchung:
                                NewPackage(packageLeistung, FieldKey.ArtDerUntersuchung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Wiederholungsuntersuchung:
                                packageWiederholung = NewPackage(null, FieldKey.Wiederholungsuntersuchung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Seitenlokalisation:
                                listSeitenZusatzangaben.Add(zusatz);
                                break;
                            case GnrZusatzangabe.FekPatientennummer:
                                NewPackage(packageLeistung, FieldKey.FekPatientennummer, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Mengenangabe:
                                packageMenge = NewPackage(null, FieldKey.MengenangabeKa, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Preis:
                                NewPackage(packageLeistung, FieldKey.PreisInCent, zusatz.Zusatztext);
                                break;
                        }
                    }

                    // Attach order after the loop: material costs, repeat examination, quantity,
                    // then OPS codes, each only if present.
                    if (packageSachkosten != null)
                    {
                        packageLeistung.SubPackages.AddLast(packageSachkosten);
                    }

                    // The description is attached only when a material cost entry exists and is
                    // split into chunks of 60 by the base helper; each chunk becomes a child of
                    // the cost entry.
                    if (packageSachkostenBezeichnung != null && packageSachkosten != null)
                    {
                        foreach (SubPackageData subPackageData in SplitSubPackageDataInChunks(packageSachkostenBezeichnung, 60))
                        {
                            packageSachkosten.SubPackages.AddLast(subPackageData);
                        }
                    }

                    if (packageWiederholung != null)
                    {
                        packageLeistung.SubPackages.AddLast(packageWiederholung);
                    }

                    // The year of the last screening is nested under the repeat-examination entry
                    // and dropped if there is none.
                    if (packageLetzteFrueherkennung != null && packageWiederholung != null)
                    {
                        packageWiederholung.SubPackages.AddLast(packageLetzteFrueherkennung);
                    }

                    if (packageMenge != null)
                    {
                        packageLeistung.SubPackages.AddLast(packageMenge);
                    }

                    // The unit is nested under the quantity entry and dropped if there is none.
                    if (packageMasseinheit != null && packageMenge != null)
                    {
                        packageMenge.SubPackages.AddLast(packageMasseinheit);
                    }

                    // Each OPS code gets at most one side localization: the first remaining one
                    // with the same GroupPosition, which is then removed so it can't pair with a
                    // later code; side entries with no matching code are never written.
                    foreach (LeistungsZusatz listzusatz in listOpsZusatzangaben)
                    {
                        SubPackageData opsPackage = NewPackage(packageLeistung, FieldKey.OpsSchluessel, listzusatz.Zusatztext);
                        for (int j = 0; j < listSeitenZusatzangaben.Count; j++)
                        {
                            if (listzusatz.GroupPosition == listSeitenZusatzangaben[j].GroupPosition)
                            {
                                NewPackage(opsPackage, FieldKey.SeitenlokalisationOps, listSeitenZusatzangaben[j].Zusatztext);
                                listSeitenZusatzangaben.RemoveAt(j);
                                break;
                            }
                        }
                    }

                    // BSNR
                    string bsnr;

                    // The BSNR of the service is used when it is set; otherwise, also when
                    // AdditionalInfos is null, the cost center's BSNR is written.
                    if (leistung.AdditionalInfos != null)
                    {
                        if (String.IsNullOrEmpty(leistung.AdditionalInfos.Bsnr))
                        {
                            bsnr = CurrentCostCenter.BSNR;
                        }
                        else
                        {
                            bsnr = leistung.AdditionalInfos.Bsnr;
                        }
                    }
                    else
                    {
                        bsnr = CurrentCostCenter.BSNR;
                    }

                    // BSNR and LANR come last under each service, after all add-ons.
                    NewPackage(packageLeistung, FieldKey.Bsnr, bsnr);

                    NewPackage(packageLeistung, FieldKey.Lanr, leistung.Lanr);
                }
            }
        }

        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Schein attributes in fixed order, starting with the Schein kind FK4101 and the
            // insurance card number.
            NewPackage(scheinData, FieldKey.Scheinart, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VersichertenkartennummerKvArt7SgbV, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.Ktabeeplus, KtabToString(container.Schein.FK4106));

            // The reader approval number is written only when present.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.KvkLeserberzugslnrKv, container.KVK.ReaderApprovalNumber);
            }

            if (container.KVK.LastRead.HasValue)
            {
                NewPackage(scheinData, FieldKey.KvkDatumLetztenEinlesung, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (container.KVK.ValidUntil.HasValue)
            {
                // The card's end of validity is written as month and two-digit year, MMyy.
                NewPackage(scheinData, FieldKey.KvkGueltigkeitGuelTageMonate, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }

            // An IK longer than 7 characters loses its first two: "101234567" becomes "1234567";
            // shorter values, null or empty ones are passed on unchanged.
            string kvkIK = container.KVK.IK;
            if (!string.IsNullOrEmpty(kvkIK) && kvkIK.Length > 7)
            {
                kvkIK = kvkIK.Substring(2);
            }
            NewPackage(scheinData, FieldKey.KvkIknr, kvkIK);

            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.KvkVersichertenStatus, container.KVK.OldVersichertenstatus);
            }

            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.KvkStatusergVersichert, container.KVK.Statusergaenzung);
            }

            NewPackage(scheinData, FieldKey.GebuehrenordnungKv, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.AbrechnungsgebietKv, AbrechnungsGebietToString(container.Schein.FK4122));
            // The person group is skipped when it is None.
            if (container.Schein.FK4123 != PersonenKreis.None)
            {
                NewPackage(scheinData, FieldKey.Personenkreis, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.TeilnahmeUndgebuehrennummer, container.Schein.FK4124);
            }

            // When FK4202 is set, the same flag value as for the card type is written.
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.KvkDemonstrationsfall, _EgkFlag);
            }

            // The subgroup is always written last among the Schein attributes.
            NewPackage(scheinData, FieldKey.Scheinuntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
        }

        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            // Patient and Schein numbers use the invariant culture, so no group separators appear.
            string formattedNumber = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Allowed membership ids: 6 to 12 digits, or one letter followed by 9 digits;
            // "A123456789" passes, "12345" fails.
            string membershipIdPattern = @"^(\d{6,12}|[A-Za-z]{1}\d{9})$";

            NewOptionalPackage(scheinData, FieldKey.PatNrMitFuehrendenNullen, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.ScheinNrMitFuehrendenNullen, formattedNumber);

            // The card-type flag is set when the card type is anything but Undefined, or when the
            // WOP equals _EgkKV.
            if (container.KVK.CardType != KVKCardType.Undefined || (container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV)))
            {
                NewPackage(scheinData, FieldKey.CardType, _EgkFlag);
            }
            // Name affix and title are trimmed and written only if something remains after
            // trimming.
            if (!String.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.NameZusatz, kvk.NameAffix.Trim());
            }
            NewPackage(scheinData, FieldKey.NameKvkBerechtigterVorname, kvk.Name);
            NewPackage(scheinData, FieldKey.VorsatznameNachname, kvk.FirstName);
            // Dots are stripped from the birth date, so dd.MM.yyyy becomes ddMMyyyy.
            NewPackage(scheinData, FieldKey.KvkGeburtsdatum, kvk.DateOfBirth.Replace(".", String.Empty));
            if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.KvkAkademischerTitel, kvk.Title.Trim());
            }

            // A non-empty membership id that doesn't match the pattern throws and stops the whole
            // Schein; a null or empty id is skipped.
            if (!String.IsNullOrEmpty(kvk.MembershipID))
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, membershipIdPattern))
                    NewPackage(scheinData, FieldKey.Mitgliedsnummer, kvk.MembershipID);
                else
                    throw new Exception(String.Format(SR.InvalidKvkMembershipFormat, FieldKey.Mitgliedsnummer));
            }

            if (!String.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.Anschrift, kvk.Street);
            }
            // The substitute zip code is used only when present and FK4106 is Ktab.None; in every
            // other case ZipCode is written, even if empty.
            if (!String.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.None)
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);
            }

            if (!String.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.KvkWohnsitzlaendercode, kvk.WLC);
            }
            if (!String.IsNullOrEmpty(kvk.City))
            {
                NewPackage(scheinData, FieldKey.KvkOrt, kvk.City);
            }
            // The WOP is written only when it is exactly two characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.KvkWopcode, container.KVK.WOP);
            }

            // Three insurant types map to fixed literal codes; any other value writes no field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.KostenTraeger:
                    NewPackage(scheinData, FieldKey.KvkVersichertenartDerPersonAllgemeinFuerSva, "1");
                    break;
                case InsurantTypes.KVRegelfall60:
                    NewPackage(scheinData, FieldKey.KvkVersichertenartDerPersonAllgemeinFuerSva, "3");
                    break;
                case InsurantTypes.KVRegelfall70:
                    NewPackage(scheinData, FieldKey.KvkVersichertenartDerPersonAllgemeinFuerSva, "5");
                    break;
            }

            // Each of the three listed genders maps to its literal code; other values write no
            // field.
            switch (container.Patient.Gender)
            {
                case GenderDef.weiblich:
                    NewPackage(scheinData, FieldKey.Geschlecht, "2");
                    break;
                case GenderDef.männlich:
                    NewPackage(scheinData, FieldKey.Geschlecht, "1");
                    break;
                case GenderDef.div:
                    NewPackage(scheinData, FieldKey.Geschlecht, "0");
                    break;
            }

            // Policy holder fields are added only when a holder is attached to the Schein, each
            // only if it has a value.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder insuranceHolder = container.Schein.InsuranceHolder;
                if (!string.IsNullOrEmpty(insuranceHolder.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.KvkNamenszusatzVersicherter, insuranceHolder.NameAffix);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.Name))
                {
                    NewPackage(scheinData, FieldKey.KvkNameVersicherter, insuranceHolder.Name);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.FirstName))
                {
                    NewPackage(scheinData, FieldKey.KvkVornameVersicherter, insuranceHolder.FirstName);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.BirthDate))
                {
                    // Dots are stripped from the holder's birth date as for the patient's.
                    NewPackage(scheinData, FieldKey.KvkGeburtsdatumVersicherter, insuranceHolder.BirthDate.Replace(".", string.Empty));
                }
                if (!string.IsNullOrEmpty(insuranceHolder.Title))
                {
                    NewPackage(scheinData, FieldKey.KvkAkademischerTitelVersicherter, insuranceHolder.Title);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.Address))
                {
                    NewPackage(scheinData, FieldKey.KvkAnschriftVersicherter, insuranceHolder.Address);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.KvkPlzVersicherter, insuranceHolder.ZipCode);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.City))
                {
                    NewPackage(scheinData, FieldKey.KvkOrtVersicherter, insuranceHolder.City);
                }
            }
        }
    }
}
