/*
 * Builds the records of a KVDT accounting transfer as PackageData objects. The frame records
 * (transfer start and end, container start and end, practice master data) are filled from the
 * shared CurrentAccountingConfig and CurrentCostCenter. The Schein records 0101 to 0104 are built
 * from one KVKScheinContainer each. Every Schein parser first runs ParseCommonPackages, which adds
 * patient, card, service, diagnosis and permanent-diagnosis fields. It then sets the record Type
 * and adds the fields that belong only to that Schein kind. Child fields are nested through the
 * SubPackageData that NewPackage returns, and dates are written with the invariant culture so the
 * output does not depend on the thread's culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parsermethode
    /// </summary>
    internal class ParserMethod22008 : AbstractParserMethod
    {
        #region constant / private
        const string _EgkFlag = "1";
        #endregion

        #region public

        /// <summary>
        /// ctor
        /// </summary>
        public ParserMethod22008(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// Parsen des Datensatzes Abschluss einer Datenübertragung
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            // The closing transfer record carries only its type; no fields are added to it.
            PackageData adt9Data = new PackageData { Type = PackageDataType.ADT9 };

            return adt9Data;
        }

        /// <summary>
        /// Parsen des Datensatzes Beginn einer Datenübertragung
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // The header fields are added in a fixed sequence, and each optional field is placed
            // at its own position within that sequence.
            PackageData adt0 = new PackageData
            {
                Type = PackageDataType.ADT0,
            };

            NewPackage(adt0, FieldKey.KbvNummer, adt0Info.KbvNumber);
            NewPackage(adt0, FieldKey.SendeIdentifikation, adt0Info.FK9212);
            // The receiver is the only value here that comes from GetEmpfaenger9102FromBSNR rather
            // than from adt0Info.
            NewPackage(adt0, FieldKey.Empfaenger, GetEmpfaenger9102FromBSNR());
            NewPackage(adt0, FieldKey.Gebtage, adt0Info.Fk0102);
            NewPackage(adt0, FieldKey.Software, adt0Info.Fk0121);
            NewPackage(adt0, FieldKey.Version, adt0Info.Fk0122);
            NewPackage(adt0, FieldKey.Hersteller, adt0Info.Fk0123);
            NewPackage(adt0, FieldKey.Name, adt0Info.Fk0124);

            // Fk0125, Fk0111, Fk0131 and Fk0132 are optional and are written only when non-empty.
            // The other header values are passed to NewPackage whatever they contain.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(adt0, FieldKey.Modul, adt0Info.Fk0125);
            }

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(adt0, FieldKey.WechselJahr, adt0Info.Fk0111);
            }

            NewPackage(adt0, FieldKey.Genericode, adt0Info.Fk0126);
            NewPackage(adt0, FieldKey.GenericodeVersion, adt0Info.Fk0127);
            NewPackage(adt0, FieldKey.ListenGeltungsjahr, adt0Info.Fk0128);
            NewPackage(adt0, FieldKey.ListenGeltungszeit, adt0Info.Fk0129);
            NewPackage(adt0, FieldKey.ListenGeltungsbereich, adt0Info.Fk0130);

            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(adt0, FieldKey.ListenGeltungsbereichVon, adt0Info.Fk0131);
            }

            NewPackage(adt0, FieldKey.IdentifikationQuelle, adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(adt0, FieldKey.GenericodeZusatztabelle, adt0Info.Fk0132);
            }

            // The creation date is the current day on the machine running this code at the time of
            // the call, written as eight digits (day, month, four-digit year) with no separators.
            NewPackage(adt0, FieldKey.ErstellungsdatumAdtDatenpaket, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The billing quarter comes from the shared accounting config, not from adt0Info.
            NewPackage(adt0, FieldKey.Abrechnungsquartal, CurrentAccountingConfig.Quartal.ToString());

            return adt0;
        }

        /// <summary>
        /// Parsen des Datensatzes Container-Anfang
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // The container start record gets the same eight-digit current date as the transfer
            // header. The test flag and the list of contained packages are written exactly as the
            // caller passes them.
            PackageData con0 = new PackageData
            {
                Type = PackageDataType.CON0,
            };
            NewPackage(con0, FieldKey.Erstellungsdatum, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(con0, FieldKey.TestKennzeichen, destEncodingSign);
            NewPackage(con0, FieldKey.ContainerInhalt, containedPackages);
            return con0;
        }

        /// <summary>
        /// Parsen des Datensatzes Container-Ende
        /// </summary>
        internal override PackageData ParseCon9()
        {
            // Like the transfer end record, the container end record carries only its type.
            PackageData con9 = new PackageData
            {
                Type = PackageDataType.CON9,
            };

            return con9;
        }

        /// <summary>
        /// Parsen des Datensatzes Stammdaten einer Arztpraxis
        /// </summary>
        internal override PackageData ParsePrax()
        {
            // The practice record is built only from CurrentCostCenter; nothing in it comes from a
            // patient or Schein.
            PackageData prax = new PackageData
            {
                Type = PackageDataType.PRAX,
            };

            NewPackage(prax, FieldKey.LANR, CurrentCostCenter.BSNR);
            NewPackage(prax, FieldKey.PraxArtKennzeichen, PraxisType());
            NewPackage(prax, FieldKey.PraxisBezeichnung, CurrentCostCenter.Name);
            // Street and HouseNumber are joined with a single space into one field. If either is
            // empty, the value still contains the space.
            NewPackage(prax, FieldKey.PraxisStrasse, string.Format("{0} {1}", CurrentCostCenter.Street, CurrentCostCenter.HouseNumber));

            NewPackage(prax, FieldKey.PraxisPLZ, CurrentCostCenter.PostCode);
            NewPackage(prax, FieldKey.PraxisOrt, CurrentCostCenter.City);
            NewPackage(prax, FieldKey.PraxisTel, CurrentCostCenter.Phone);

            // Fax and Email are written only when present. Phone, PostCode and City are always
            // passed on.
            if (!string.IsNullOrEmpty(CurrentCostCenter.Fax))
            {
                NewPackage(prax, FieldKey.PraxisFax, CurrentCostCenter.Fax);
            }

            if (!string.IsNullOrEmpty(CurrentCostCenter.Email))
            {
                NewPackage(prax, FieldKey.PraxisEmail, CurrentCostCenter.Email);
            }

            return prax;
        }

        /// <summary>
        /// Parsen des Datensatzes Erfassung von Überweisungsschein-Einzelheiten (BESA)
        /// </summary>
        /// <note>nur für Überweisungsscheine</note>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            return null;
        }

        /// <summary>
        /// Parsen des Datensatzes Interne Kontrollliste für Überweisungsscheine (RVSA)
        /// </summary>
        /// <note>nur für Überweisungsscheine</note>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            return null;
        }

        /// <summary>
        /// Parsen des Datensatzes Ende Notfallschein
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // The Type is set only after ParseCommonPackages has added the common fields, so the
            // record is untyped while those fields are added. The record-specific field is
            // appended after them.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.S0104;

            NotfallSchein notfallSchein = container.Schein as NotfallSchein;
            NewPackage(scheinData, FieldKey.WeiterbehandelnderArzt, notfallSchein.FK4243);
            return scheinData;
        }

        /// <summary>
        /// Parsen des Datensatzes Beginn Belegärztliche Behandlung
        /// </summary>
        /// <note>nur für ‚Belegärztliche Behandlung, Belegärztliche Geburtshilfe‘ ‚Belegärztlicher kassenärztlicher Notfall‘</note>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // Same pattern as the emergency Schein: the common fields come first, then the type
            // and the inpatient-specific fields.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.S0103;

            BelegaerztlicheBehandlung belegSchein = container.Schein as BelegaerztlicheBehandlung;

            // The Schein date is the CreationDate of the Schein, written as eight digits in
            // ddMMyyyy form.
            NewPackage(scheinData, FieldKey.Scheindatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The delivery date is written only when the patient has one; a null DayOfDelivery
            // adds no field.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Entbindungsdatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Each non-empty FK4209 entry becomes its own ZeitArt field, in list order. Null or
            // empty entries are skipped, so a list of three with one empty entry yields two
            // fields.
            foreach (string zeitArt in belegSchein.FK4209)
            {
                if (!string.IsNullOrEmpty(zeitArt))
                {
                    NewPackage(scheinData, FieldKey.ZeitArt, zeitArt);
                }
            }

            // The treatment type is optional and is added only when FK4218 holds text.
            if (!string.IsNullOrEmpty(belegSchein.FK4218))
            {
                NewPackage(scheinData, FieldKey.BehandlungsArt, belegSchein.FK4218);
            }

            foreach (FK4233 belSame in belegSchein.FK4233)
            {
                // Each FK4233 range becomes one sixteen-digit value: the eight-digit start date
                // followed directly by the eight-digit end date. Several ranges give several
                // fields.
                NewPackage(scheinData, FieldKey.QuartalMedizin, belSame.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + belSame.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            return scheinData;
        }

        /// <summary>
        /// Parsen des Datensatzes Beginn Überweisungsschein
        /// </summary>
        /// <note>nur für Überweisungsscheine</note>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // The common fields come first, then the type, the Schein date and the
            // referral-specific fields below.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.S0102;

            NewPackage(scheinData, FieldKey.Scheindatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The cast yields null when the Schein is not an Ueberweisung. The checks below depend
            // on that null.
            Ueberweisung ueberweisungSchein = container.Schein as Ueberweisung;
            if (ueberweisungSchein != null)
            {
                // The requested period is written only when both ends are set. A range with only
                // one end adds nothing, and the value is the start and end dates concatenated into
                // sixteen digits.
                if (ueberweisungSchein.FK4125Von != null && ueberweisungSchein.FK4125Bis != null)
                {
                    NewPackage(scheinData, FieldKey.UeberweisungAngefordert, ueberweisungSchein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ueberweisungSchein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }

            // The delivery date is added before the early return below, so it is present even for
            // a Schein that is not an Ueberweisung.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Entbindungsdatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // A Schein that is not an Ueberweisung stops here with only the common fields, the
            // Schein date and the delivery date. Everything below reads members of the cast value.
            if (ueberweisungSchein == null)
            {
                return scheinData;
            }

            // This filters FK4209 entries the same way as in Parse0103: one ZeitArt field per
            // non-empty entry.
            foreach (string zeitArt in ueberweisungSchein.FK4209)
            {
                if (!string.IsNullOrEmpty(zeitArt))
                {
                    NewPackage(scheinData, FieldKey.ZeitArt, zeitArt);
                }
            }

            if (!string.IsNullOrEmpty(ueberweisungSchein.FK4218))
            {
                NewPackage(scheinData, FieldKey.BehandlungsArt, ueberweisungSchein.FK4218);
            }

            // Dringendertermin and UeberweisungsGrund are both optional and depend only on their
            // own text being non-empty.
            if (!string.IsNullOrEmpty(ueberweisungSchein.FK4219))
            {
                NewPackage(scheinData, FieldKey.Dringendertermin, ueberweisungSchein.FK4219);
            }

            if (!string.IsNullOrEmpty(ueberweisungSchein.FK4220))
            {
                NewPackage(scheinData, FieldKey.UeberweisungsGrund, ueberweisungSchein.FK4220);
            }

            // The referral kind, the Betriebsstätten number and the requesting department are
            // written only for the Ueberweisung subgroup. For any other FK4239 value this whole
            // block is skipped.
            if (ueberweisungSchein.FK4239 == ScheinUntergruppe.Ueberweisung)
            {
                // The three known FK4221 values map to the key values 4, 1 and 2. Any other value
                // falls through the switch and writes no UeberweisungsArt field.
                switch (ueberweisungSchein.FK4221)
                {
                    case UeberweisungsArt.VorstellungUeberweisungOderUeberweisungZU:
                        NewPackage(scheinData, FieldKey.UeberweisungsArt, "4");
                        break;
                    case UeberweisungsArt.VorstellungUeberweisungOhneUeberweisungZU:
                        NewPackage(scheinData, FieldKey.UeberweisungsArt, "1");
                        break;
                    case UeberweisungsArt.MitUeberweisungZU:
                        NewPackage(scheinData, FieldKey.UeberweisungsArt, "2");
                        break;
                }

                if (!string.IsNullOrEmpty(ueberweisungSchein.FK4217))
                {
                    NewPackage(scheinData, FieldKey.BetriebsstaettenArztnummer, ueberweisungSchein.FK4217);
                }

                if (!string.IsNullOrEmpty(ueberweisungSchein.FK4229))
                {
                    NewPackage(scheinData, FieldKey.AnforderungsfachabteilungUeberweisschein, ueberweisungSchein.FK4229);
                }
            }

            // FK4234 switches on the psychotherapy fields, which ParsePsychoTherapy builds from
            // FK4235 into the same record after all referral fields.
            if (ueberweisungSchein.FK4234)
            {
                ParsePsychoTherapy(ueberweisungSchein.FK4235, scheinData);
            }

            return scheinData;
        }

        /// <summary>
        /// Parsen des Datensatzes Beginn Ambulante Behandlung
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // This record is built in the same order as the other Schein records: common fields,
            // type, then the fields specific to outpatient treatment.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.S0101;

            NewPackage(scheinData, FieldKey.Scheindatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // Unlike Parse0102, a null cast does not end this method. Each later use of ambSchein
            // tests for null itself, so the delivery date is written for any Schein type.
            AmbulanteBehandlung ambSchein = container.Schein as AmbulanteBehandlung;
            if (ambSchein != null)
            {
                // The requested period needs both ends. The sixteen-digit value is the start date
                // followed by the end date, each in ddMMyyyy form.
                if (ambSchein.FK4125Bis != null && ambSchein.FK4125Von != null)
                {
                    NewPackage(scheinData, FieldKey.UeberweisungAngefordert, ambSchein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ambSchein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Entbindungsdatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Psychotherapy fields are added only for an AmbulanteBehandlung with FK4234 set. They
            // are built from FK4235 by ParsePsychoTherapy.
            if (ambSchein != null && ambSchein.FK4234)
            {
                ParsePsychoTherapy(ambSchein.FK4235, scheinData);
            }

            // 22008
            // Pro ‚Schein zum Zukunftsprozess‘ (ScheinkennzeichenTyp u. =0)
            // ist eine einmalige Schein-Kennzeichnung (Schlüsselwert = 1) möglich.
            if (ambSchein != null && ambSchein.FK4236)
            {
                NewPackage(scheinData, FieldKey.ScheinkennzeichenTyp, "1");
            }

            return scheinData;
        }

        #endregion

        #region private

        /// <summary>
        /// This adds the fields shared by all Schein records, in a fixed order: patient master
        /// data, card and insurance data, services per visit, diagnoses and permanent diagnoses.
        /// The record-specific fields that each caller adds afterwards follow these.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // Parse3000 can throw on a malformed MembershipID. In that case the later steps do not
            // run, and the caller does not get back a record.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData);
            Parse3670(container, scheinData);
        }

        /// <summary>
        /// Writes one DauerDiagnosekode block per permanent diagnosis of the container. Under each
        /// block it nests the sureness flag, an optional side localization and the two text lines,
        /// each line split into pieces of at most 60 characters.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PermanentScheinDiagnosis permanentScheinDiag in container.PermanentDiagnoses)
            {
                // The block is headed by the code FK3673 of the underlying PermanentDiagnosis. All
                // the following fields of this diagnosis are nested under it.
                SubPackageData subPackageData = NewPackage(scheinData, FieldKey.DauerDiagnosekode, permanentScheinDiag.PermanentDiagnosis.FK3673);
                // Unlike Parse6000, the sureness is written for every permanent diagnosis without
                // a check for Keine or for undefined enum values.
                NewPackage(subPackageData, FieldKey.GesichertAusgeschlossenKennzeichen, DiagnosticSurenessToString(permanentScheinDiag.FK3674));

                // The side localization is written only when it is something other than Keine.
                if (permanentScheinDiag.FK3675 != SideLocalization.Keine)
                {
                    NewPackage(subPackageData, FieldKey.SeitenlokalisationDauerdiagnose, SideLocalizationToString(permanentScheinDiag.FK3675));
                }

                // Each non-empty FK3676 text becomes one or more DiagnosekurztextTextzeile1
                // fields. Null or empty entries are skipped.
                foreach (string text in permanentScheinDiag.FK3676)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Only texts longer than 60 characters go through the splitting loop. The
                        // limit is applied to both text lines in this method and in Parse6000.
                        if (text.Length > 60)
                        {
                            string restText = text;

                            // The text is cut into pieces of 60 characters, with a shorter last
                            // piece. For example, a 130-character text gives fields of 60, 60 and
                            // 10 characters, each written as a separate field in order.
                            while (!string.IsNullOrEmpty(restText))
                            {
                                int length = restText.Length;

                                if (length > 60)
                                {
                                    length = 60;
                                }

                                NewPackage(subPackageData, FieldKey.DiagnosekurztextTextzeile1, restText.Substring(0, length));

                                // Drops the piece just written from the front of the text. When
                                // the rest is empty, the loop condition ends the loop.
                                restText = restText.Substring(length, restText.Length - length);
                            }
                        }
                        else
                        {
                            // Texts of at most 60 characters, including exactly 60, are written
                            // unchanged as a single field.
                            NewPackage(subPackageData, FieldKey.DiagnosekurztextTextzeile1, text);
                        }
                    }
                }

                // FK3677 is split exactly like FK3676 above, but into the second text line field.
                foreach (string text in permanentScheinDiag.FK3677)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        if (text.Length > 60)
                        {
                            string restText = text;

                            while (!string.IsNullOrEmpty(restText))
                            {
                                int length = restText.Length;

                                if (length > 60)
                                {
                                    length = 60;
                                }

                                NewPackage(subPackageData, FieldKey.DiagnosekurztextTextzeile2, restText.Substring(0, length));

                                restText = restText.Substring(length, restText.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(subPackageData, FieldKey.DiagnosekurztextTextzeile2, text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one BehandlungsdatenDiagnosekode block per diagnosis of the Schein, with nested
        /// sureness, side localization and two text lines cut into pieces of at most 60 characters.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            // This iterates container.Diagnoses, the diagnoses of the Schein itself. The permanent
            // diagnoses are handled by Parse3670.
            foreach (ScheinDiagnosis permanentScheinDiag in container.Diagnoses)
            {
                // The block is headed by the FK6001 code of the linked CustomDiagnosis.Diagnosis,
                // and all other fields of this diagnosis are nested under it.
                SubPackageData subPackageData = NewPackage(scheinData, FieldKey.BehandlungsdatenDiagnosekode, permanentScheinDiag.CustomDiagnosis.Diagnosis.FK6001);

                // This skips Keine and any numeric value that is not a named member of
                // DiagnosticSureness, so such a value never reaches DiagnosticSurenessToString and
                // no sureness field is written for it.
                if (permanentScheinDiag.FK6003 != DiagnosticSureness.Keine && Enum.IsDefined(typeof(DiagnosticSureness), permanentScheinDiag.FK6003))
                {
                    NewPackage(subPackageData, FieldKey.GesichertAusgeschlossenkennzeichen, DiagnosticSurenessToString(permanentScheinDiag.FK6003));
                }

                // A side localization of Keine adds no field.
                if (permanentScheinDiag.FK6004 != SideLocalization.Keine)
                {
                    NewPackage(subPackageData, FieldKey.Seitenlokalisation, SideLocalizationToString(permanentScheinDiag.FK6004));
                }

                // This uses the same 60-character splitting as Parse3670. For example, a
                // 75-character text becomes one 60-character and one 15-character
                // DiagnoseTextZeile1 field.
                foreach (string text in permanentScheinDiag.FK6006)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        if (text.Length > 60)
                        {
                            string restText = text;

                            while (!string.IsNullOrEmpty(restText))
                            {
                                int length = restText.Length;

                                if (length > 60)
                                {
                                    length = 60;
                                }

                                NewPackage(subPackageData, FieldKey.DiagnoseTextZeile1, restText.Substring(0, length));

                                restText = restText.Substring(length, restText.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(subPackageData, FieldKey.DiagnoseTextZeile1, text);
                        }
                    }
                }

                // FK6008 is split exactly like FK6006 above, but into DiagnoseTextZeile2.
                foreach (string text in permanentScheinDiag.FK6008)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        if (text.Length > 60)
                        {
                            string restText = text;

                            while (!string.IsNullOrEmpty(restText))
                            {
                                int length = restText.Length;

                                if (length > 60)
                                {
                                    length = 60;
                                }

                                NewPackage(subPackageData, FieldKey.DiagnoseTextZeile2, restText.Substring(0, length));

                                restText = restText.Substring(length, restText.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(subPackageData, FieldKey.DiagnoseTextZeile2, text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a tree per Schein: one block per visit day, one block per service under it, and
        /// the additional details of each service under that. Some details are nested further
        /// inside other details, as resolved after the switch.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // This writes one treatment-day block per PatientVisit key, headed by the visit start
            // date in ddMMyyyy form. The blocks follow the order in which container.Leistung
            // returns its keys.
            foreach (PatientVisit dayDict in container.Leistung.Keys)
            {
                SubPackageData behandlungsData = NewPackage(scheinData, FieldKey.LeistungenBehandlungsdatenGebuehrenpositionsnummer, dayDict.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                // All services recorded for this visit are nested under its day block.
                foreach (Leistung leistung in container.Leistung[dayDict])
                {
                    // Each service block is headed by its fee position number FK5001. Every detail
                    // of this service is added beneath it.
                    SubPackageData leistungsBlock = NewPackage(behandlungsData, FieldKey.LeistungenGebuehrenposition, leistung.FK5001);

                    // A count is written only for quantities from 2 to 99, zero-padded to two
                    // digits. For example, 5 becomes "05" and 12 stays "12", while 1, 0, negative
                    // values and 100 or more add no count field.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(leistungsBlock, FieldKey.LeistungenImBehandlungsfallAnzahl, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These four blocks are created inside the switch with null as the parent
                    // argument and attached only after all details have been seen, because where
                    // they go depends on which partner details exist. If a detail type occurs more
                    // than once, the block from the last entry is the one kept.
                    SubPackageData terminBlock = null;
                    SubPackageData keh = null;
                    SubPackageData pkhBlock = null;
                    SubPackageData pkhsBlock = null;

                    // OPS codes and their side localizations arrive as separate entries and are
                    // paired by GroupPosition after the loop. gyrZusaetze collects the OPS entries
                    // and gnrZusaetze the side localizations.
                    List<LeistungsZusatz> gnrZusaetze = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> gyrZusaetze = new List<LeistungsZusatz>();

                    // Each detail is handled according to its Zusatzangabe kind. Kinds not listed
                    // in the switch are ignored.
                    foreach (LeistungsZusatz leistungsZusatz in leistung.Zusatzangaben)
                    {
                        switch (leistungsZusatz.Zusatzangabe)
                        {
                            // Aufnahmedatum
                            case GnrZusatzangabe.GNRZusatzangabeAufnahmedatum:
                                NewPackage(leistungsBlock, FieldKey.LeistungenAufnahmedatum, leistungsZusatz.Zusatztext);
                                break;
                            // Freier Begründungstext
                            case GnrZusatzangabe.GNRZusatzangabeBegruendung:
                                NewPackage(leistungsBlock, FieldKey.LeistungenFreierBegruendungstext, leistungsZusatz.Zusatztext);
                                break;
                            // GNR als Begründung
                            case GnrZusatzangabe.GNRZusatzangabeGnrAlsBegruendung:
                                NewPackage(leistungsBlock, FieldKey.LeistungenGnrAlsBegruendung, leistungsZusatz.Zusatztext);
                                break;
                            // Besuchsort bei Hausbesuchen
                            case GnrZusatzangabe.GNRZusatzangabeBesuchsort:
                                // The visit location is not written for a Belegarztschein, even
                                // when the detail is present.
                                if (container.Schein.ScheinType != ScheinType.Belegarztschein)
                                {
                                    NewPackage(leistungsBlock, FieldKey.LeistungenBesuchsort, leistungsZusatz.Zusatztext);
                                }

                                break;
                            // Zone bei Besuchen
                            case GnrZusatzangabe.GNRZusatzangabeZone:
                                NewPackage(leistungsBlock, FieldKey.LeistungenZoneBeiBesuchen, leistungsZusatz.Zusatztext);
                                break;
                            // Doppelkilometer
                            case GnrZusatzangabe.GNRZusatzangabeDkm:
                                NewPackage(leistungsBlock, FieldKey.LeistungenDoppelkilometer, leistungsZusatz.Zusatztext);
                                break;
                            // Entlassungsdatum
                            case GnrZusatzangabe.GNRZusatzangabeEntlassungsdatum:
                                NewPackage(leistungsBlock, FieldKey.LeistungenEntlassungsdatum, leistungsZusatz.Zusatztext);
                                break;
                            // Erbringungsort / Standort des Gerätes
                            case GnrZusatzangabe.GNRZusatzangabeErbringungsort:
                                NewPackage(leistungsBlock, FieldKey.LeistungenErbringungsort, leistungsZusatz.Zusatztext);
                                break;
                            // Gesamt-Schnitt-Naht-Zeit
                            case GnrZusatzangabe.GNRZusatzangabeSchnittNahtZeit:
                                NewPackage(leistungsBlock, FieldKey.LeistungenGesamtSchnittNahtZeit, leistungsZusatz.Zusatztext);
                                break;
                            // GO-Nummern-Zusatz
                            case GnrZusatzangabe.GNRZusatzangabeGoNummernZusatz:
                                NewPackage(leistungsBlock, FieldKey.LeistungenGoNummernZusatz, leistungsZusatz.Zusatztext);
                                break;
                            // Jahr der letzten Krebsfrüherkennungsuntersuchung
                            case GnrZusatzangabe.GNRZusatzangabeJahrLetzteKrebsfrueherkennung:
                                // The Krebsfrüherkennung year is held back. It is nested under the
                                // Wiederholungsuntersuchung block after the loop.
                                keh = NewPackage(null, FieldKey.LeistungenJahrLetzteKrebsfrueherkennung, leistungsZusatz.Zusatztext);
                                break;
                            // Maßeinheit
                            case GnrZusatzangabe.GNRZusatzangabeMasseinheit:
                                // The Maßeinheit is held back. It is nested under the Mengenangabe
                                // block after the loop.
                                pkhsBlock = NewPackage(null, FieldKey.LeistungenMasseinheit, leistungsZusatz.Zusatztext);
                                break;
                            // Komplikation
                            case GnrZusatzangabe.GNRZusatzangabeKomplikation:
                                NewPackage(leistungsBlock, FieldKey.LeistungenKomplikation, leistungsZusatz.Zusatztext);
                                break;
                            // Sachkosten
                            case GnrZusatzangabe.GNRZusatzangabeSachkosten:
                                NewPackage(leistungsBlock, FieldKey.LeistungenSachkosten, leistungsZusatz.Zusatztext);
                                break;
                            // Name des Arztes
                            case GnrZusatzangabe.GNRZusatzangabeNameArzt:
                                NewPackage(leistungsBlock, FieldKey.LeistungenNameDesArztes, leistungsZusatz.Zusatztext);
                                break;
                            // Datum Operation
                            case GnrZusatzangabe.GNRZusatzangabeDatumOperation:
                                NewPackage(leistungsBlock, FieldKey.LeistungenDatumOperation, leistungsZusatz.Zusatztext);
                                break;
                            // OPS
                            case GnrZusatzangabe.GNRZusatzangabeOps:
                                // OPS entries are collected so that each can be matched with a
                                // side localization from the same group after the loop.
                                gyrZusaetze.Add(leistungsZusatz);
                                break;
                            // Organ
                            case GnrZusatzangabe.GNRZusatzangabeOrgan:
                                NewPackage(leistungsBlock, FieldKey.LeistungenOrgan, leistungsZusatz.Zusatztext);
                                break;
                            // Zusatzkennzeichen poststationär
                            case GnrZusatzangabe.GNRZusatzangabePoststationaer:
                                NewPackage(leistungsBlock, FieldKey.LeistungenPoststationaer, leistungsZusatz.Zusatztext);
                                break;
                            // Prozent der Leistung
                            case GnrZusatzangabe.GNRZusatzangabeProzentLeistung:
                                // The percentage is padded to three digits: "50" becomes "050" and
                                // "5" becomes "005". A text of three or more characters is kept as
                                // it is.
                                NewPackage(leistungsBlock, FieldKey.LeistungenProzentDerLeistung, leistungsZusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            // Sachkosten-Bezeichnung
                            case GnrZusatzangabe.GNRZusatzangabeSachkostenBezeichnung:
                                NewPackage(leistungsBlock, FieldKey.LeistungenSachkostenBezeichnung, leistungsZusatz.Zusatztext);
                                break;
                            // Uhrzeit
                            case GnrZusatzangabe.GNRZusatzangabeUhrzeit:
                                NewPackage(leistungsBlock, FieldKey.LeistungenUmUhrzeit, leistungsZusatz.Zusatztext);
                                break;
                            // Art der Untersuchung
                            case GnrZusatzangabe.GNRZusatzangabeArtUntersuchung:
                                NewPackage(leistungsBlock, FieldKey.LeistungenArtDerUntersuchung, leistungsZusatz.Zusatztext);
                                break;
                            // Wiederholungsuntersuchung
                            case GnrZusatzangabe.GNRZusatzangabeWiederholungsuntersuchung:
                                // The Wiederholungsuntersuchung block is held back because the
                                // Krebsfrüherkennung year may have to be nested inside it.
                                terminBlock = NewPackage(null, FieldKey.LeistungenWiederholungsuntersuchung, leistungsZusatz.Zusatztext);
                                break;
                            // Seitenlokalisation OPS
                            case GnrZusatzangabe.GNRZusatzangabeOpsSeitenlokalisation:
                                // Side localizations are collected and attached to the OPS entry
                                // with the same GroupPosition after the loop.
                                gnrZusaetze.Add(leistungsZusatz);
                                break;
                            // Patientennummer der Früherkennungsdokumentation
                            case GnrZusatzangabe.GNRZusatzangabePatientennummerFek:
                                // The FEK patient number is not written for an
                                // UeberweisungsAndAuftragsschein.
                                if (container.Schein.ScheinType != ScheinType.UeberweisungsAndAuftragsschein)
                                {
                                    NewPackage(leistungsBlock, FieldKey.LeistungenPatientennummerFek, leistungsZusatz.Zusatztext);
                                }

                                break;
                            // Mengenangabe
                            case GnrZusatzangabe.GNRZusatzangabeMengenangabe:
                                // The Mengenangabe block is held back because the Maßeinheit may
                                // have to be nested inside it.
                                pkhBlock = NewPackage(null, FieldKey.LeistungenMengenangabe, leistungsZusatz.Zusatztext);
                                break;
                        }
                    }

                    // The Wiederholungsuntersuchung block goes directly under the service, after
                    // all details that the switch wrote straight into leistungsBlock.
                    if (terminBlock != null)
                    {
                        leistungsBlock.SubPackages.AddLast(terminBlock);
                    }

                    // The Krebsfrüherkennung year nests under the Wiederholungsuntersuchung block.
                    // Without that block the year is not written at all.
                    if (keh != null && terminBlock != null)
                    {
                        terminBlock.SubPackages.AddLast(keh);
                    }

                    // The Mengenangabe block is placed under the service after the
                    // Wiederholungsuntersuchung block.
                    if (pkhBlock != null)
                    {
                        leistungsBlock.SubPackages.AddLast(pkhBlock);
                    }

                    // Likewise, the Maßeinheit nests only under a Mengenangabe block and is not
                    // written when there is none.
                    if (pkhsBlock != null && pkhBlock != null)
                    {
                        pkhBlock.SubPackages.AddLast(pkhsBlock);
                    }

                    // Each OPS entry becomes its own LeistungenOps block under the service, in the
                    // order the OPS entries appeared.
                    foreach (LeistungsZusatz leistungsZusatz in gyrZusaetze)
                    {
                        SubPackageData gyrLeistungsBlock = NewPackage(leistungsBlock, FieldKey.LeistungenOps, leistungsZusatz.Zusatztext);

                        // An OPS entry takes at most one side localization: the first one still in
                        // the list with the same GroupPosition. Side localizations with no
                        // matching OPS entry are never written.
                        for (int i = 0; i < gnrZusaetze.Count; i++)
                        {
                            if (leistungsZusatz.GroupPosition == gnrZusaetze[i].GroupPosition)
                            {
                                NewPackage(gyrLeistungsBlock, FieldKey.LeistungenOpsSeitenlokalisation, gnrZusaetze[i].Zusatztext);

                                // Removing the matched entry keeps it from being used twice. For
                                // example, two OPS entries and two side localizations all in group
                                // 1 pair first with first and second with second.
                                gnrZusaetze.RemoveAt(i);

                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the billing and card fields of the Schein: quarter, insurance number, card kind,
        /// optional card-read data and insurance status, the IK number, fee schedule, billing area
        /// and optional Schein flags, ending with the Scheinuntergruppe.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // The quarter comes from FK4101 of the Schein, not from the accounting config that is
            // used for the transfer header.
            NewPackage(scheinData, FieldKey.Quartal, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VersichertenNummer, container.KVK.VKNR);
            // The card kind is the mapping of FK4106 by KtabToString. The same FK4106 value also
            // decides in Parse3000 whether the substitute postcode is used.
            NewPackage(scheinData, FieldKey.KartenArt, KtabToString(container.Schein.FK4106));

            // The reader approval number, read date, validity, old status and status supplement
            // are each written only when present.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.ZertifizierungsID, container.KVK.ReaderApprovalNumber);
            }

            if (container.KVK.LastRead.HasValue)
            {
                NewPackage(scheinData, FieldKey.LeseDatum, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (container.KVK.ValidUntil.HasValue)
            {
                // Card validity is written as month and two-digit year, four characters. This
                // differs from the eight-character ddMMyyyy dates elsewhere.
                NewPackage(scheinData, FieldKey.KartenGueltigkeit, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }

            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.Versichertenstatus, container.KVK.OldVersichertenstatus);
            }

            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.Statusergaenzung, container.KVK.Statusergaenzung);
            }

            // The IK from the card is passed on as is, except that overlong values are shortened
            // below.
            string iknr = container.KVK.IK;

            // Values longer than seven characters lose their first two characters, so a
            // nine-character IK keeps its last seven. Null, empty and shorter values are written
            // unchanged.
            if (!string.IsNullOrEmpty(iknr) && iknr.Length > 7)
            {
                iknr = iknr.Substring(2);
            }

            NewPackage(scheinData, FieldKey.IKNummerKarte, iknr);
            NewPackage(scheinData, FieldKey.GebuehrenordnungStufe, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));

            // Personenkreis is omitted when it is KeineAngabe. Every other value is mapped by
            // PersonenKreisToString.
            if (container.Schein.FK4123 != PersonenKreis.KeineAngabe)
            {
                NewPackage(scheinData, FieldKey.Personenkreis, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.Wohnort, container.Schein.FK4124);
            }

            // FK4202 is a flag. When it is true the key value "1" is written, and when it is false
            // no field is added.
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.SchlüsselZuzahlung, "1");
            }

            // The Scheinuntergruppe is always written and is the last common field of this group.
            NewPackage(scheinData, FieldKey.Scheinuntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Adds the patient master data from the card data, the patient record and the Schein. It
        /// also adds the master data of the main insured person when the Schein has one, and throws
        /// when the MembershipID does not have a permitted shape.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            // All card-based fields below read from this one KVK object of the container.
            KVK container_KVK = container.KVK;
            // Eindeutiger Scheinidentifier in Integer umwandeln
            string containerScheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // RegEx zur prüfung der Kostenträgernummer gemäss Eckpunktepapier
            string membershipIdMatch = @"^(\d{6,12}|[A-Za-z]{1}\d{9})$";

            // Patientenstammdatensatz
            NewPackage(scheinData, FieldKey.Patientennummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            // The Schein's ScheinId, written as an invariant-culture number, serves as the unique
            // case identifier of this record.
            NewPackage(scheinData, FieldKey.EindeutigerFallIdentifierPatientenbehandlungsfallnummer, containerScheinId);

            // Kartentyp
            if (container_KVK.CardType != KVKCardType.None)
            {
                // Any card type other than None gives the same key value "1"; a card type of None
                // adds no field.
                NewPackage(scheinData, FieldKey.KartenTyp, "1");
            }

            // Namenszusatz
            if (!string.IsNullOrEmpty(container_KVK.NameAffix))
            {
                NewPackage(scheinData, FieldKey.PatientenstammdatenNamenszusatz, container_KVK.NameAffix);
            }

            // Nachname
            NewPackage(scheinData, FieldKey.PatientenstammdatenNachname, container_KVK.Name);

            // Vorname
            NewPackage(scheinData, FieldKey.PatientenstammdatenVorname, container_KVK.FirstName);

            // Geburtsdatum
            NewPackage(scheinData, FieldKey.PatientenstammdatenGeburtsdatum, container_KVK.DateOfBirth.Replace(".", string.Empty));

            // Akadem. Grad
            if (!string.IsNullOrEmpty(container_KVK.Title))
            {
                // The academic title is optional and is written only when non-empty.
                NewPackage(scheinData, FieldKey.PatientenstammdatenStand, container_KVK.Title);
            }

            // Kostenträgerkennung
            if (!string.IsNullOrEmpty(container_KVK.MembershipID))
            {
                // The pattern accepts 6 to 12 digits, or exactly one letter followed by exactly
                // nine digits. For example, "A123456789" and "123456" match, while "12345" and
                // "AB12345678" do not.
                if (Regex.IsMatch(container_KVK.MembershipID, membershipIdMatch))
                {
                    NewPackage(scheinData, FieldKey.PatientenstammdatenKostentraegerkennung, container_KVK.MembershipID);
                }
                else
                {
                    // A non-matching MembershipID aborts the whole record with an exception
                    // instead of leaving the field out. An empty or null MembershipID only skips
                    // the field.
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, FieldKey.PatientenstammdatenKostentraegerkennung));
                }
            }

            // Straße/Nr.
            if (!string.IsNullOrEmpty(container_KVK.Street))
            {
                // The patient's street is optional and is written only when non-empty.
                NewPackage(scheinData, FieldKey.PatientenstammdatenStrasse, container_KVK.Street);
            }

            // PLZ
            if (!string.IsNullOrEmpty(container_KVK.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.Kar)
            {
                // The substitute postcode is used only when it is non-empty and the card kind
                // FK4106 is Ktab.Kar.
                NewPackage(scheinData, FieldKey.PatientenstammdatenPostleitzahl, container_KVK.ZipCodeSubstitute);
            }
            else
            {
                // In every other case ZipCode is written, even when it is empty, so exactly one
                // postcode field is added per record.
                NewPackage(scheinData, FieldKey.PatientenstammdatenPostleitzahl, container_KVK.ZipCode);
            }

            // Wohnortschlüssel
            if (!string.IsNullOrEmpty(container_KVK.WLC))
            {
                // The residence key WLC and the city are each written only when non-empty.
                NewPackage(scheinData, FieldKey.PatientenstammdatenWohnort, container_KVK.WLC);
            }

            // Ort
            if (!string.IsNullOrEmpty(container_KVK.City))
            {
                NewPackage(scheinData, FieldKey.PatientenstammdatenOrt, container_KVK.City);
            }

            // Versichertenart
            switch (container_KVK.InsurantType)
            {
                // The three known insurant types map to "1", "3" and "5". Any other InsurantType
                // value writes no Versichertenart field.
                case InsurantTypes.Member:
                    NewPackage(scheinData, FieldKey.PatientenstammdatenVersichertenart, "1");
                    break;
                case InsurantTypes.FamilyMember:
                    NewPackage(scheinData, FieldKey.PatientenstammdatenVersichertenart, "3");
                    break;
                case InsurantTypes.Pensioner:
                    NewPackage(scheinData, FieldKey.PatientenstammdatenVersichertenart, "5");
                    break;
            }

            // Geschlecht
            switch (container.Patient.Gender)
            {
                // Female maps to "2", male to "1" and diverse to "0". Any other Gender value
                // writes no field.
                case GenderDef.Weiblich:
                    NewPackage(scheinData, FieldKey.PatientenstammdatenGeschlecht, "2");
                    break;
                case GenderDef.Maennlich:
                    NewPackage(scheinData, FieldKey.PatientenstammdatenGeschlecht, "1");
                    break;
                case GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.PatientenstammdatenGeschlecht, "0");
                    break;
            }

            // WOP
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                // WOP is written only when it has exactly two characters; null or any other length
                // adds nothing.
                NewPackage(scheinData, FieldKey.WOP, container.KVK.WOP);
            }

            // Stammdaten des Hauptversicherten
            if (container.Schein.InsuranceHolder != null)
            {
                // The main insured person's data is added only when the Schein has an
                // InsuranceHolder. Each of its fields is also skipped when empty.
                InsuranceHolder insurer = container.Schein.InsuranceHolder;
                // Namenszusatz
                if (!string.IsNullOrEmpty(insurer.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.VersichertenStandAmNamenszusatz, insurer.NameAffix);
                }

                // Name
                if (!string.IsNullOrEmpty(insurer.Name))
                {
                    NewPackage(scheinData, FieldKey.VersichertenStandAmNachname, insurer.Name);
                }

                // Vorname
                if (!string.IsNullOrEmpty(insurer.FirstName))
                {
                    NewPackage(scheinData, FieldKey.VersichertenStandAmVorname, insurer.FirstName);
                }

                // Geburtsdatum
                if (!string.IsNullOrEmpty(insurer.BirthDate))
                {
                    // Dots are stripped from the birth date, so a dotted day.month.year date
                    // becomes one run of digits. The patient's own birth date above is handled the
                    // same way.
                    NewPackage(scheinData, FieldKey.VersichertenStandAmGeburtsdatum, insurer.BirthDate.Replace(".", string.Empty));
                }

                // Akadem. Grad
                if (!string.IsNullOrEmpty(insurer.Title))
                {
                    NewPackage(scheinData, FieldKey.VersichertenStandAmTitelAkadGrad, insurer.Title);
                }

                // Strasse/Nr.
                if (!string.IsNullOrEmpty(insurer.Address))
                {
                    NewPackage(scheinData, FieldKey.VersichertenStandAmStrasse, insurer.Address);
                }

                // PLZ
                if (!string.IsNullOrEmpty(insurer.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.VersichertenStandAmPostleitzahl, insurer.ZipCode);
                }

                // Ort
                if (!string.IsNullOrEmpty(insurer.City))
                {
                    NewPackage(scheinData, FieldKey.VersichertenStandAmOrt, insurer.City);
                }
            }
        }

        #endregion
    }
}
