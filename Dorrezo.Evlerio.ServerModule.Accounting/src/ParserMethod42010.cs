/*
 * Builds the KVDT billing export records for one cost center. It turns practice, card,
 * treatment-case, service and diagnosis data into PackageData trees of field records. Each Parse
 * method creates a package of one type and appends field records through NewPackage in a fixed
 * order, because the written output follows the order in which records are added. The four
 * treatment-case parsers first run ParseCommonPackages, which writes patient, case, service and
 * diagnosis data in that order. They then add the fields for their own case type. Dates are
 * written as day, month and four-digit year with no separators, using the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Maps each package type to its field records. Every record is added with NewPackage. A record
    /// returned by NewPackage can take child records, so calls are chained where one field must
    /// nest under another. Two methods return null instead of a package.
    /// </summary>
    internal class ParserMethod42010 : AbstractParserMethod
    {
        /// <summary>
        /// Value written to Versichertenkartenart when Parse3000 decides that the card counts as
        /// this card kind.
        /// </summary>
        private const string _EgkFlag = "1";
        /// <summary>
        /// A WOP value equal to this two-character code also makes Parse3000 write the card-kind
        /// flag, even when the card type is Nospecific.
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Only passes the accounting configuration and cost center on to the base class. Nothing
        /// else is set up here.
        /// </summary>
        public ParserMethod42010(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
        {

        }

        /// <summary>
        /// The closing package needs no fields of its own, so only its type is set.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData { Type = PackageDataType.ADT9 };
        }

        /// <summary>
        /// Builds the header package. Most fields are copied from adt0Info as they stand, in the
        /// order the records must appear. The optional name-affix and status-supplement fields are
        /// added only when they are non-empty, so they are left out completely rather than written
        /// blank.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var package = new PackageData();
            package.Type = PackageDataType.ADT0;
            NewPackage(package, FieldKey.KbvSatzartversion, adt0Info.KbvNumber);
            NewPackage(package, FieldKey.EmpfangseinrichtungOderKostenstellenZurDatenannahme, adt0Info.FK9212);
            // The receiver field is not taken from adt0Info. A base-class helper derives it from
            // the BSNR.
            NewPackage(package, FieldKey.KbvEmpfaenger, GetEmpfaenger9102FromBSNR());
            NewPackage(package, FieldKey.UserCenter, adt0Info.Fk0102);
            NewPackage(package, FieldKey.KasseBezeichnung, adt0Info.Fk0121);
            NewPackage(package, FieldKey.Ktab, adt0Info.Fk0122);
            NewPackage(package, FieldKey.VersichertenUndGruppenNummer, adt0Info.Fk0123);
            NewPackage(package, FieldKey.VersichertenartTextual, adt0Info.Fk0124);
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
                NewPackage(package, FieldKey.StatusErgaenzung, adt0Info.Fk0125);
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
                NewPackage(package, FieldKey.Namenzusatz0111, adt0Info.Fk0111);
            NewPackage(package, FieldKey.PatienteName, adt0Info.Fk0126);
            NewPackage(package, FieldKey.Vorname0127, adt0Info.Fk0127);
            NewPackage(package, FieldKey.TitelAkademischerGrad, adt0Info.Fk0128);
            NewPackage(package, FieldKey.Geburtsdatum0129, adt0Info.Fk0129);
            NewPackage(package, FieldKey.Geschlecht0130, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
                NewPackage(package, FieldKey.Namenzusatz0131, adt0Info.Fk0131);
            NewPackage(package, FieldKey.Kassenart, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
                NewPackage(package, FieldKey.Namenzusatz0132, adt0Info.Fk0132);
            // This field is filled with today's date in ddMMyyyy form, not with a version string,
            // so its value changes with the day of export.
            NewPackage(package, FieldKey.KvdtSoftwareVersion, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter is taken from the accounting configuration rather than from adt0Info,
            // using the default ToString of Quartal.
            NewPackage(package, FieldKey.Quartal, CurrentAccountingConfig.Quartal.ToString());
            NewPackage(package, FieldKey.Codepage, adt0Info.FK9250);
            return package;
        }

        /// <summary>
        /// Builds the container header: today's date, then the encoding sign given by the caller,
        /// then the list of contained packages, all passed through unchanged.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            var package = new PackageData { Type = PackageDataType.CON0 };
            NewPackage(package, FieldKey.NachrichtenDatum, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(package, FieldKey.Version, destEncodingSign);
            NewPackage(package, FieldKey.EnthalteneNachrichten, containedPackages);
            return package;
        }

        /// <summary>
        /// Like ParseAdt9, the container trailer carries only its type.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.CON9 };
        }

        /// <summary>
        /// Returns null instead of building a package.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Builds the practice package from the current cost center. The LANR records are added
        /// after the practice name and before the address, so the helper call must stay at this
        /// point in the order.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var package = new PackageData();
            package.Type = PackageDataType.BESA;
            NewPackage(package, FieldKey.BsnrEmpfaenger, CurrentCostCenter.BSNR);
            NewPackage(package, FieldKey.PraxisName, CurrentCostCenter.Name);
            CommonParserMethods.ParseLANRs(package, scheine, CurrentAccountingConfig);
            // Street and house number are joined into one field with a single space. A missing
            // part still leaves the space in place.
            NewPackage(package, FieldKey.StrasseNr, string.Format("{0} {1}", CurrentCostCenter.Street, CurrentCostCenter.HouseNumber));
            NewPackage(package, FieldKey.PraxisPostleitzahl, CurrentCostCenter.PostCode);
            NewPackage(package, FieldKey.Ortsname, CurrentCostCenter.City);
            NewPackage(package, FieldKey.Telefon, CurrentCostCenter.Phone);
            // Fax and e-mail are optional and are written only when present. Phone is always
            // written, even if it is empty.
            if (!string.IsNullOrEmpty(CurrentCostCenter.Fax))
                NewPackage(package, FieldKey.Fax, CurrentCostCenter.Fax);
            if (!string.IsNullOrEmpty(CurrentCostCenter.Email))
                NewPackage(package, FieldKey.Email, CurrentCostCenter.Email);
            return package;
        }

        /// <summary>
        /// Returns null instead of building a package, whatever the scheine list holds.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            return null;
        }

        [Obsolete("Please use CommonParserMethods.ParseLANRs instead!")]
        protected void ParseLANRs(PackageData besaData, List<KVKScheinContainer> scheine)
        {
            ParseLANRs0212(besaData, scheine);
        }

        /// <summary>
        /// Builds an emergency-case package. The common records come first. The case-specific ones
        /// are added only when the schein is a NotfallSchein; for any other schein only the common
        /// records are written.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            var package = new PackageData();
            // ParseCommonPackages fills the package before Type is set. The type is assigned
            // afterwards and does not affect which records are added.
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.S0104;
            var notfallSchein = container.Schein as NotfallSchein;
            if (notfallSchein != null)
            {
                // The period is written only when both ends are set. It is one 16-character value:
                // the start date followed directly by the end date.
                if (notfallSchein.FK4125Von != null && notfallSchein.FK4125Bis != null)
                    NewPackage(package, FieldKey.ZeitraumBehandlungsScheinart04, notfallSchein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + notfallSchein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // Unlike the period, the accident-cause field is written for every NotfallSchein,
            // whether or not FK4243 holds a value.
            if (notfallSchein != null)
                NewPackage(package, FieldKey.UnfallUrsacheUnbekannterUnfall, notfallSchein.FK4243);
            return package;
        }

        /// <summary>
        /// Builds a package for an inpatient attending-physician case. The schein is read as
        /// BelegaerztlicheBehandlung and its fields are used directly after the cast.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.S0103;
            var belegarztScheinContainer = container.Schein as BelegaerztlicheBehandlung;
            // The treatment start is the creation date of the schein.
            NewPackage(package, FieldKey.BehandlungBegann, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            if (container.Patient.DayOfDelivery != null)
                NewPackage(package, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // For the DGdT subgroup every FK4209 entry is written, empty ones included, and the
            // dialysis record pair is always added. The other branch filters out empty entries and
            // adds the dialysis pair only when FK4218 has a value.
            if (belegarztScheinContainer.FK4239 == ScheinUntergruppe.DGdT)
            {
                foreach (var überweisung in belegarztScheinContainer.FK4209)
                {
                    NewPackage(package, FieldKey.Ueberweisung, überweisung);
                }
                // The inner NewPackage returns the DialysePadNummer record, so the LANR becomes a
                // child of that record and not a sibling on the package.
                NewPackage(NewPackage(package, FieldKey.DialysePadNummer, belegarztScheinContainer.FK4218), FieldKey.DialyseLanr, belegarztScheinContainer.FK4242);
            }
            else
            {
                foreach (var überweisung in belegarztScheinContainer.FK4209)
                {
                    if (!string.IsNullOrEmpty(überweisung))
                    {
                        NewPackage(package, FieldKey.Ueberweisung, überweisung);
                    }
                }

                if (!string.IsNullOrEmpty(belegarztScheinContainer.FK4218))
                {
                    NewPackage(NewPackage(package, FieldKey.DialysePadNummer, belegarztScheinContainer.FK4218), FieldKey.DialyseLanr, belegarztScheinContainer.FK4242);
                }
            }

            // Each incapacity period becomes one 16-character record, with the from date followed
            // directly by the to date.
            foreach (FK4233 arbeitsunfähigkeitszeitraum in belegarztScheinContainer.FK4233)
            {
                NewPackage(package, FieldKey.Arbeitsunfaehigkeitszeitraum, arbeitsunfähigkeitszeitraum.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + arbeitsunfähigkeitszeitraum.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            return package;
        }

        /// <summary>
        /// Builds a referral-case package. The treatment start and the delivery date are written
        /// for any schein. The referral fields are added only when the schein is an Ueberweisung.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.S0102;
            NewPackage(package, FieldKey.BehandlungBegann, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            var ueberweisung = container.Schein as Ueberweisung;

            // As in the other case types, the 16-character period is written only when both dates
            // are present.
            if (ueberweisung != null && ueberweisung.FK4125Von != null && ueberweisung.FK4125Bis != null)
            {
                NewPackage(package, FieldKey.ZeitraumBehandlungsScheinart04, ueberweisung.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ueberweisung.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (!(container.Patient.DayOfDelivery == null))
                NewPackage(package, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // Any other schein ends here with only the common records, the treatment start, the
            // optional period and the optional delivery date.
            if (ueberweisung == null)
            {
                return package;
            }
            foreach (string überweisung in ueberweisung.FK4209)
            {
                if (!string.IsNullOrEmpty(überweisung))
                {
                    NewPackage(package, FieldKey.Ueberweisung, überweisung);
                }
            }
            // Dialysis data and the cost-bearer field exclude each other. When FK4218 is set, the
            // dialysis number and its nested LANR are written. Otherwise FK4219 is written as
            // Kostentraeger.
            if (!string.IsNullOrEmpty(ueberweisung.FK4218))
            {
                NewPackage(NewPackage(package, FieldKey.DialysePadNummer, ueberweisung.FK4218), FieldKey.DialyseLanr, ueberweisung.FK4242);
            }
            else
            {
                NewPackage(package, FieldKey.Kostentraeger, ueberweisung.FK4219);
            }

            if (!string.IsNullOrEmpty(ueberweisung.FK4220))
            {
                NewPackage(package, FieldKey.Zuzahlungsstatus, ueberweisung.FK4220);
            }

            // Referral type, deviating specialty and the count of psychotherapy measures are
            // written only for the two psychotherapy subgroups, with or without an application.
            if (ueberweisung.FK4239 == ScheinUntergruppe.PsyThVKQualifikationOhneAntrag || ueberweisung.FK4239 == ScheinUntergruppe.PsyThVKQualifikationMitAntrag)
            {
                // The referral type becomes a one-digit code: next-higher care level gives 4,
                // outpatient gives 1, inpatient facility gives 2. Any other value writes no
                // referral-type record.
                switch (ueberweisung.FK4221)
                {
                    case UeberweisungsArt.WieterbehandlungAnNaechstHoeherenVersorgungsStufe:
                        NewPackage(package, FieldKey.Ueberweisungsart, "4");
                        break;
                    case UeberweisungsArt.AmbulanteWeiterbehandlung:
                        NewPackage(package, FieldKey.Ueberweisungsart, "1");
                        break;
                    case UeberweisungsArt.WeiterbehandlungInStationaerEinrichtung:
                        NewPackage(package, FieldKey.Ueberweisungsart, "2");
                        break;
                }

                if (!string.IsNullOrEmpty(ueberweisung.FK4217))
                {
                    // The specialty description is nested under the deviating-specialty record.
                    // The pair is written only when FK4217 is non-empty.
                    NewPackage(NewPackage(package, FieldKey.AbweichendesFachgebiet, ueberweisung.FK4217), FieldKey.AbweichendeFachgebietsBezeichnung, ueberweisung.FK4241);
                }

                if (!string.IsNullOrEmpty(ueberweisung.FK4229))
                    NewPackage(package, FieldKey.AnzahlPsychotherapeutischerMassnahmen, ueberweisung.FK4229);

            }

            // The recognition-notice block depends only on FK4234, whatever the subgroup is.
            if (ueberweisung.FK4234)
            {
                ParsePsychoTherapy(ueberweisung.FK4235, package);
            }

            return package;
        }

        /// <summary>
        /// Builds an outpatient-case package. If the schein is not an AmbulanteBehandlung, only the
        /// common records, the treatment start and the optional delivery date are written.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.S0101;
            NewPackage(package, FieldKey.BehandlungBegann, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            var ambulanteBehandlung = container.Schein as AmbulanteBehandlung;

            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4125Bis != null && ambulanteBehandlung.FK4125Von != null)
            {
                NewPackage(package, FieldKey.ZeitraumBehandlungsScheinart04, ambulanteBehandlung.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ambulanteBehandlung.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(package, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Each of the two flags below is checked on its own. A case can get the psychotherapy
            // block, the attending-physician marker "1", both, or neither.
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4234)
            {
                ParsePsychoTherapy(ambulanteBehandlung.FK4235, package);
            }

            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4236)
            {
                NewPackage(package, FieldKey.BelegaerztlicheBehandlung, "1");
            }

            return package;
        }

        /// <summary>
        /// Writes the recognition-notice block. The parent record with value "1" is written even
        /// when the list is empty. Under it, each notice date gets its own child record, which in
        /// turn holds the optional extension date and the approved services.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psychPackage = NewPackage(scheinData, FieldKey.AnerkennungBescheid, "1");
            foreach (var d in anerkennungsBescheidDatums)
            {
                SubPackageData anerkennungsDatumPackage = NewPackage(psychPackage, FieldKey.AnerkennungBescheidDatum, d.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                if (d.FK4247 != null)
                    NewPackage(anerkennungsDatumPackage, FieldKey.AnerkennungBescheidVerlaengerung, d.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                // ParseBewilligteLeistung receives the date record as its parent, so the approved
                // services of one notice stay grouped under that notice's date.
                ParseBewilligteLeistung(d, anerkennungsDatumPackage);
            }
        }

        /// <summary>
        /// Fixes the order of the shared case records: patient and card data, case data, services,
        /// diagnoses, then permanent diagnoses. Changing the call order changes the order of the
        /// written records.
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
        /// Writes each permanent diagnosis as a key record. Its sureness, optional side, text and
        /// exception lines are nested under that record.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (var permanentDiagnosis in container.PermanentDiagnoses)
            {
                var permanentPackage = NewPackage(scheinData, FieldKey.DauerDiagnoseSchluessel, permanentDiagnosis.PermanentDiagnosis.FK3673);
                // Sureness is always written here. Side localisation is skipped when it is 0, and
                // Parse6000 applies a stricter check to sureness.
                NewPackage(permanentPackage, FieldKey.DauerDiagnoseSicherheit, DiagnosticSurenessToString(permanentDiagnosis.FK3674));
                if (permanentDiagnosis.FK3675 != 0)
                {
                    NewPackage(permanentPackage, FieldKey.DauerDiagnoseSeitenLokalisation, SideLocalizationToString(permanentDiagnosis.FK3675));
                }

                foreach (string text in permanentDiagnosis.FK3676)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Texts over 60 characters are cut into consecutive 60-character records,
                        // with the remainder last. A 130-character text gives records of 60, 60
                        // and 10 characters. A text of exactly 60 goes to the else branch as one
                        // record. Empty entries are skipped.
                        if (text.Length > 60)
                        {
                            string temp = text;
                            while (!string.IsNullOrEmpty(temp))
                            {
                                int length = temp.Length;
                                if (length > 60)
                                {
                                    length = 60;
                                }
                                NewPackage(permanentPackage, FieldKey.DauerDiagnoseTextUeber59, temp.Substring(0, length));
                                // Takes the rest after the piece just written. When the last piece
                                // used up the string, temp becomes empty and the loop stops.
                                temp = temp.Substring(length, temp.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(permanentPackage, FieldKey.DauerDiagnoseTextUeber59, text);
                        }
                    }
                }

                foreach (string exceptionText in permanentDiagnosis.FK3677)
                {
                    if (!string.IsNullOrEmpty(exceptionText))
                    {
                        // Exception texts are split into 60-character records the same way as the
                        // texts above.
                        if (exceptionText.Length > 60)
                        {
                            string temp = exceptionText;
                            while (!string.IsNullOrEmpty(temp))
                            {
                                int length = temp.Length;
                                if (length > 60)
                                {
                                    length = 60;
                                }
                                NewPackage(permanentPackage, FieldKey.DauerDiagnoseLbKz, temp.Substring(0, length));
                                temp = temp.Substring(length, temp.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(permanentPackage, FieldKey.DauerDiagnoseLbKz, exceptionText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes each case diagnosis as a key record, taken from the diagnosis behind
        /// CustomDiagnosis. Sureness, side, explanation and exception lines are nested under it.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (var diagnose in container.Diagnoses)
            {
                var diagnosePackage = NewPackage(scheinData, FieldKey.DiagnoseschluesselNeu356, diagnose.CustomDiagnosis.Diagnosis.FK6001);
                // Sureness is written only when it is non-zero and is a defined DiagnosticSureness
                // member. Any other numeric value stored in the enum field is left out rather than
                // converted.
                if (diagnose.FK6003 != 0 && Enum.IsDefined(typeof(DiagnosticSureness), diagnose.FK6003))
                {
                    NewPackage(diagnosePackage, FieldKey.DiagnoseSicherheit, DiagnosticSurenessToString(diagnose.FK6003));
                }

                if (diagnose.FK6004 != 0)
                {
                    NewPackage(diagnosePackage, FieldKey.DiagnoseSeitenlokalisation, SideLocalizationToString(diagnose.FK6004));
                }

                foreach (string explanationText in diagnose.FK6006)
                {
                    if (!string.IsNullOrEmpty(explanationText))
                    {
                        // Explanation texts over 60 characters become several records. For
                        // example, 75 characters give one record of 60 and one of 15. Empty texts
                        // are skipped.
                        if (explanationText.Length > 60)
                        {
                            string temp = explanationText;
                            while (!string.IsNullOrEmpty(temp))
                            {
                                int length = temp.Length;
                                if (length > 60)
                                {
                                    length = 60;
                                }
                                NewPackage(diagnosePackage, FieldKey.DiagnoseTextUeber59, temp.Substring(0, length));
                                temp = temp.Substring(length, temp.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(diagnosePackage, FieldKey.DiagnoseTextUeber59, explanationText);
                        }
                    }
                }

                foreach (string exceptionText in diagnose.FK6008)
                {
                    if (!string.IsNullOrEmpty(exceptionText))
                    {
                        // Exception texts are split into 60-character records in the same way.
                        if (exceptionText.Length > 60)
                        {
                            string temp = exceptionText;
                            while (!string.IsNullOrEmpty(temp))
                            {
                                int length = temp.Length;
                                if (length > 60)
                                {
                                    length = 60;
                                }
                                NewPackage(diagnosePackage, FieldKey.DiagnoseLbKz, temp.Substring(0, length));
                                temp = temp.Substring(length, temp.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(diagnosePackage, FieldKey.DiagnoseLbKz, exceptionText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For every patient visit, writes a service-day record and nests each of its services
        /// under it. Each service then gets its add-on fields and finally the BSNR and LANR of the
        /// performing partner.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit patientVisit in container.Leistung.Keys)
            {
                var leistungTagPackage = NewPackage(scheinData, FieldKey.Leistungstag, patientVisit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                foreach (Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung leistung in container.Leistung[patientVisit])
                {
                    var leistungPackage = NewPackage(leistungTagPackage, FieldKey.LeistungGebuehrenordnungsPosition, leistung.FK5001);
                    // The frequency is written only for quantities from 2 to 99, padded to two
                    // digits, so 5 becomes "05". A quantity of 1 or of 100 and more writes no
                    // frequency record.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(leistungPackage, FieldKey.DurchfuehrungsHaeufigkeit, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These add-ons are built with no parent and attached only after the loop, so
                    // they get a fixed order and nesting whatever order the add-ons come in. If
                    // one service has two add-ons of the same kind, the later one replaces the
                    // earlier.
                    SubPackageData respManagementPackage = null, operationPackage = null, laengePackage = null, inbetriebnahmePackage = null, hoehePackage = null, anaesthesiePackage = null;
                    // IPS score position numbers and their texts are collected apart and paired
                    // after the loop by GroupPosition.
                    var ipsPackageDataList1 = new List<LeistungsZusatz>();
                    var ipsPackageDataList2 = new List<LeistungsZusatz>();
                    foreach (var zusatz in leistung.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.MengeInkontinenzhilf5025:
                                NewPackage(leistungPackage, FieldKey.LeistungMengenAngabeMenge, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.MengenAngabeGeräteNummer5009:
                                NewPackage(leistungPackage, FieldKey.LeistungMengenAngabeGeraeteNummer, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.MengenangabeStärke5036:
                                NewPackage(leistungPackage, FieldKey.LeistungMengenAngabeKarat, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GesamteVolumen5017:
                                // The total-volume add-on is dropped for a BVSprechstundenbedarf
                                // schein and written for every other schein type.
                                if (container.Schein.ScheinType != ScheinType.BVSprechstundenbedarf)
                                {
                                    NewPackage(leistungPackage, FieldKey.LeistungGesamtInsulin, zusatz.Zusatztext);
                                }

                                break;
                            case GnrZusatzangabe.DosierleistungInGl5018:
                                NewPackage(leistungPackage, FieldKey.LeistungDosGlu, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.MengenAngabeEbeneAusgabe5008:
                                NewPackage(leistungPackage, FieldKey.LeistungMengenangabeEbene, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.MengenangabeTurbitaet5026:
                                NewPackage(leistungPackage, FieldKey.LeistungMengenangabTurbitaeth, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.DosierleistungInLosW5019:
                                NewPackage(leistungPackage, FieldKey.DosierleistungInLswl, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.MengenangabeGewicht5037:
                                NewPackage(leistungPackage, FieldKey.LeistungMengenAngaben, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.KennzeichenZuschuss5023:
                                NewPackage(leistungPackage, FieldKey.LeistungKennzeichenZuschuss, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.InbetriebnahmePauschaleDatum5021:
                                inbetriebnahmePackage = NewPackage(null, FieldKey.LStInbetriebnahmePaushaleDatum, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.MengenangabeSchluesselNr5043:
                                anaesthesiePackage = NewPackage(null, FieldKey.LeistungSchluesselNr, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SchluesselNrMengenangabe5038:
                                NewPackage(leistungPackage, FieldKey.LStSchluesselNrMengenAngabe, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Hilfsmittelpositionsnummer5012:
                                respManagementPackage =
                                    NewPackage(null, FieldKey.LeistungHilfsmittelpositionsnummer, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Bezeichnungsnummer5011:
                                operationPackage = NewPackage(null, FieldKey.LeistungBezeichnungsnummer, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.AnzahlAnzuwendenderKalkulationsBeispiele5016:
                                NewPackage(leistungPackage, FieldKey.LStAnzahlKalkulationsBeispiele, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.MengenangabeJoules5034:
                                NewPackage(leistungPackage, FieldKey.LStMengenangabeJoules, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.IpsScorePositionNr5035:
                                ipsPackageDataList1.Add(zusatz);
                                break;
                            case GnrZusatzangabe.MengenAngabeFlächenProzent5015:
                                NewPackage(leistungPackage, FieldKey.LeistungMengenAngabeFlaechenProzent, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.HilfmittelAnzahl5024:
                                NewPackage(leistungPackage, FieldKey.LeitungHilfsmittelAnzahl, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LeistungNummer5013:
                                // The service number is left-padded with zeros to three
                                // characters, so "7" becomes "007". Longer values stay as they
                                // are.
                                NewPackage(leistungPackage, FieldKey.LeistungNr, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.MengenangabeTagessatz5006:
                                NewPackage(leistungPackage, FieldKey.LeistungMengenangaben, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.MatNrNeueVersorgung5002:
                                NewPackage(leistungPackage, FieldKey.MaterialNrNeuversorgung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Laenge5020:
                                laengePackage = NewPackage(null, FieldKey.LeistungLaenge, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.IpsScorePositionText:
                                ipsPackageDataList2.Add(zusatz);
                                break;
                            case GnrZusatzangabe.MengenangabeObjektivbeschreibung:
                                NewPackage(leistungPackage, FieldKey.LeistungMengenAbgabeObjekt, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.HoeheCm:
                                hoehePackage = NewPackage(null, FieldKey.LeistungHoehe, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Interleukin6Einheiten5044:
                                NewPackage(leistungPackage, FieldKey.LeistungIl6Einheiten, zusatz.Zusatztext);
                                break;
                        }
                    }

                    // The detached records are attached in this order: aid position number,
                    // length, height, then the IPS pairs. The record types that need a parent are
                    // nested beneath their parents.
                    if (respManagementPackage != null)
                    {
                        leistungPackage.SubPackages.AddLast(respManagementPackage);
                    }

                    if (operationPackage != null && respManagementPackage != null)
                    {
                        // The Bezeichnungsnummer is split into 60-character pieces and nested
                        // under the Hilfsmittelpositionsnummer record, not the service. Without a
                        // 5012 add-on on the same service it is left out.
                        foreach (var n in SplitSubPackageDataInChunks(operationPackage, 60))
                        {
                            respManagementPackage.SubPackages.AddLast(n);
                        }
                    }

                    if (laengePackage != null)
                    {
                        leistungPackage.SubPackages.AddLast(laengePackage);
                    }

                    // The commissioning-date record nests under the length record, so it is left
                    // out without a length add-on on the same service.
                    if (inbetriebnahmePackage != null && laengePackage != null)
                    {
                        laengePackage.SubPackages.AddLast(inbetriebnahmePackage);
                    }

                    if (hoehePackage != null)
                    {
                        leistungPackage.SubPackages.AddLast(hoehePackage);
                    }

                    // The key-number record nests under the height record, so it is left out
                    // without a height add-on on the same service.
                    if (anaesthesiePackage != null && hoehePackage != null)
                    {
                        hoehePackage.SubPackages.AddLast(anaesthesiePackage);
                    }

                    // Each position number takes the first remaining text with the same
                    // GroupPosition. That text is removed so no other number can use it. Texts
                    // that match no number are never written.
                    foreach (var o in ipsPackageDataList1)
                    {
                        var packageData = NewPackage(leistungPackage, FieldKey.LStIpsScorePositionNrNeu, o.Zusatztext);
                        for (int i = 0; i < ipsPackageDataList2.Count; i++)
                        {
                            if (o.GroupPosition == ipsPackageDataList2[i].GroupPosition)
                            {
                                NewPackage(packageData, FieldKey.IpsScorePositionText, ipsPackageDataList2[i].Zusatztext);
                                ipsPackageDataList2.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // The partner BSNR and LANR come last on every service, after all add-on
                    // records.
                    NewPackage(leistungPackage, FieldKey.LeistungBsnrTerminPartner, CurrentCostCenter.BSNR);
                    NewPackage(leistungPackage, FieldKey.LeistungLanrTerminPartner, leistung.Lanr);
                }
            }
        }
        /// <summary>
        /// Writes the case data: schein number, VKNR, card kind and the optional card-reading
        /// fields. Then come the institution code, fee schedule, billing area, optional
        /// other-insurer and tariff fields, the doctor-info flag and the subgroup.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.Scheinnummer, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Scheinbehandlungsfall, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.Kartenart, KtabToString(container.Schein.FK4106));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
                NewPackage(scheinData, FieldKey.Versicherungsnummer, container.KVK.ReaderApprovalNumber);
            if (container.KVK.LastRead != null)
                NewPackage(scheinData, FieldKey.Leseersatz, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The validity date is shortened to month and two-digit year (MMyy) instead of the
            // full date used elsewhere.
            if (container.KVK.ValidUntil != null)
                NewPackage(scheinData, FieldKey.GueltigBis, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
                NewPackage(scheinData, FieldKey.Statusergaenzung, container.KVK.OldVersichertenstatus);
            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
                NewPackage(scheinData, FieldKey.LeseerstatzErgaenzung, container.KVK.Statusergaenzung);
            // IK values longer than 7 characters lose their first two characters. "123456789" is
            // written as "3456789". Shorter values, and null or empty ones, are written unchanged.
            string iknr = container.KVK.IK;
            if (!string.IsNullOrEmpty(iknr) && iknr.Length > 7)
                iknr = iknr.Substring(2);
            NewPackage(scheinData, FieldKey.Iknr, iknr);
            NewPackage(scheinData, FieldKey.GebuehrenOrdungsKz, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));
            // The other-insurer group is written only when it is not 0. The tariff field is
            // written only when it is non-empty.
            if (container.Schein.FK4123 != 0)
                NewPackage(scheinData, FieldKey.PersonenKreisFremdeKasse, PersonenKreisToString(container.Schein.FK4123));
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
                NewPackage(scheinData, FieldKey.TarifZulässig, container.Schein.FK4124);
            if (container.Schein.FK4202)
                NewPackage(scheinData, FieldKey.AbDatArztInfo, "1");
            NewPackage(scheinData, FieldKey.ScheinUntergruppeKV, ScheinSubGroupToString(container.Schein.FK4239));
        }
        /// <summary>
        /// Writes the patient and card data for the case, then the insurance holder when the schein
        /// has one. A membership ID in the wrong form stops the whole case by throwing instead of
        /// writing the field.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Accepts either 6 to 12 digits, or one letter followed by exactly nine digits.
            // "A123456789" matches. "AB12345678" does not.
            var kvkNumberRegex = @"^(\d{6,12}|[A-Za-z]{1}\d{9})$";
            NewPackage(scheinData, FieldKey.Patientennummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            // The card-number field holds the schein ID, not a number taken from the card.
            NewPackage(scheinData, FieldKey.Kartennummer, scheinId);
            if (kvk.CardType != KVKCardType.Nospecific || (kvk.WOP != null && kvk.WOP.Equals(_EgkKV)))
                NewPackage(scheinData, FieldKey.Versichertenkartenart, _EgkFlag);
            if (!string.IsNullOrEmpty(kvk.NameAffix))
                NewPackage(scheinData, FieldKey.Namenzusatz, kvk.NameAffix);
            NewPackage(scheinData, FieldKey.Nachname, kvk.Name);
            NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName);
            // The dots are removed from the stored birth date. A dotted day.month.year value turns
            // into one run of digits.
            NewPackage(scheinData, FieldKey.Geburtsdatum, kvk.DateOfBirth.Replace(".", string.Empty));
            if (!string.IsNullOrEmpty(kvk.Title))
                NewPackage(scheinData, FieldKey.Titel, kvk.Title);
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                // An invalid membership ID throws with a message naming the Versichertennummer
                // field. An empty ID is not checked and simply writes no record.
                if (Regex.IsMatch(kvk.MembershipID, kvkNumberRegex))
                    NewPackage(scheinData, FieldKey.Versichertennummer, kvk.MembershipID);
                else
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, FieldKey.Versichertennummer));
            }
            if (!string.IsNullOrEmpty(kvk.Street))
                NewPackage(scheinData, FieldKey.Strasse, kvk.Street);
            // The substitute postcode is used only when it is set and the card kind is the
            // cost-bearer ID from the insurance card. In every other case ZipCode is written, even
            // if it is empty.
            if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.KostenträgerkennungAusDerVersichertenkarte)
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCodeSubstitute);
            else
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);
            if (!string.IsNullOrEmpty(kvk.WLC))
                NewPackage(scheinData, FieldKey.Wohnsitzlaendercode, kvk.WLC);
            if (!string.IsNullOrEmpty(kvk.City))
                NewPackage(scheinData, FieldKey.Ort, kvk.City);
            // Insurant type becomes a status digit: member gives 1, family member gives 3, other
            // entitled person gives 5. Any other type writes no status record.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.Status, "1");
                    break;
                case InsurantTypes.Angehoeriger:
                    NewPackage(scheinData, FieldKey.Status, "3");
                    break;
                case InsurantTypes.SonstigeBerechtigte:
                    NewPackage(scheinData, FieldKey.Status, "5");
                    break;

            }
            // Gender is written as 2 for female, 1 for male and 0 for unknown. Any other value
            // writes no gender record.
            switch (container.Patient.Gender)
            {
                case GenderDef.FEMALE:
                    NewPackage(scheinData, FieldKey.Geschlecht, "2");
                    break;
                case GenderDef.MALE:
                    NewPackage(scheinData, FieldKey.Geschlecht, "1");
                    break;
                case GenderDef.UNKNOWN:
                    NewPackage(scheinData, FieldKey.Geschlecht, "0");
                    break;

            }
            // WOP is written only when it has exactly two characters. Null or any other length is
            // skipped.
            if (kvk.WOP != null && kvk.WOP.Length == 2)
                NewPackage(scheinData, FieldKey.Wop, kvk.WOP);


            // Every holder field is optional and is written only when non-empty. The holder's
            // birth date has its dots removed in the same way as the patient's.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder holder = container.Schein.InsuranceHolder;
                if (!string.IsNullOrEmpty(holder.NameAffix))
                    NewPackage(scheinData, FieldKey.VsNamenzusatz, holder.NameAffix);
                if (!string.IsNullOrEmpty(holder.Name))
                    NewPackage(scheinData, FieldKey.VsNachname, holder.Name);
                if (!string.IsNullOrEmpty(holder.FirstName))
                    NewPackage(scheinData, FieldKey.VsVorname, holder.FirstName);
                if (!string.IsNullOrEmpty(holder.BirthDate))
                    NewPackage(scheinData, FieldKey.VsGeburtsdatum, holder.BirthDate.Replace(".", string.Empty));
                if (!string.IsNullOrEmpty(holder.Title))
                    NewPackage(scheinData, FieldKey.VsTitel, holder.Title);
                if (!string.IsNullOrEmpty(holder.Address))
                    NewPackage(scheinData, FieldKey.VsStrasse, holder.Address);
                if (!string.IsNullOrEmpty(holder.ZipCode))
                    NewPackage(scheinData, FieldKey.VsPlz, holder.ZipCode);
                if (!string.IsNullOrEmpty(holder.City))
                    NewPackage(scheinData, FieldKey.VsOrt, holder.City);
            }
        }


    }
}
