/*
 * Builds the packages of a KVDT 3.20 accounting file as PackageData trees of field-keyed values.
 * The sources are the accounting config, the cost center and the patient, card, schein, service
 * and diagnosis data held in each KVKScheinContainer. The header and trailer methods (ADT0/ADT9,
 * CON0/CON9) and BESA fill fields from their arguments and from the CurrentAccountingConfig and
 * CurrentCostCenter state passed to the base constructor. Each Parse01xx method first runs
 * ParseCommonPackages, then sets the package type, then appends fields specific to that schein
 * type. Fields are added in call order, and nested values are built by passing the SubPackageData
 * returned by NewPackage as the parent of the next call. Reordering calls therefore changes both
 * field order and nesting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Der Parser <c>ParserMethod32010</c> ist für das Aufspalten von
    /// Abrechnungsscheinen im KVDT 3.20 in ihre Einzelbestandteile zuständig.
    /// </summary>
    internal class ParserMethod32010 : AbstractParserMethod
    {
        #region Constants

        /// <summary>
        /// Value written as EGKIndicator by Parse3000 when the card is not of type R, or when the
        /// WOP equals _EgkKV.
        /// </summary>
        private const string _EgkFlag = "1";
        /// <summary>
        /// WOP value that makes Parse3000 set the EGK indicator even for a card of type R.
        /// </summary>
        private const string _EgkKV = "00";

        #endregion Constants

        #region Construction and Destruction

        /// <summary>
        /// The config and cost center go to the base class and are read back here as
        /// CurrentAccountingConfig and CurrentCostCenter by ParseAdt0, ParseBesa and Parse5000.
        /// </summary>
        public ParserMethod32010(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        #endregion Construction and Destruction

        #region Internal Methods

        /// <summary>
        /// The ADT9 trailer carries no fields here; only its type is set.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData { Type = PackageDataType.Adt9 };
        }

        /// <summary>
        /// Copies the header values from adt0Info in a fixed order. The receiver, creation date and
        /// quarter are taken from other sources.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData adt0Data = new PackageData(){Type = PackageDataType.Adt0};

            NewPackage(adt0Data, FieldKey.VersionKbvStc, adt0Info.KbvNumber);
            NewPackage(adt0Data, FieldKey.EncodingIndicatorAcPr, adt0Info.FK9212);
            // The receiver is worked out by the base class from the practice number, not taken
            // from adt0Info.
            NewPackage(adt0Data, FieldKey.Receiver, GetEmpfaenger9102FromBSNR());
            NewPackage(adt0Data, FieldKey.Filler, adt0Info.Fk0102);
            NewPackage(adt0Data, FieldKey.SenderType, adt0Info.Fk0121);
            NewPackage(adt0Data, FieldKey.SenderId, adt0Info.Fk0122);
            NewPackage(adt0Data, FieldKey.AccountingSoftware, adt0Info.Fk0123);
            NewPackage(adt0Data, FieldKey.SoftwareManufacturer, adt0Info.Fk0124);
            // Only this and the other IsNullOrEmpty-guarded values are optional; every other
            // adt0Info value is passed to NewPackage even when it is null or empty.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125)) NewPackage(adt0Data, FieldKey.SoftwareName, adt0Info.Fk0125);
            if (!string.IsNullOrEmpty(adt0Info.Fk0111)) NewPackage(adt0Data, FieldKey.LabJob, adt0Info.Fk0111);
            NewPackage(adt0Data, FieldKey.SoftwareVersion, adt0Info.Fk0126);
            NewPackage(adt0Data, FieldKey.InsuranceType, adt0Info.Fk0127);
            NewPackage(adt0Data, FieldKey.SoftwareVersionDate, adt0Info.Fk0128);
            NewPackage(adt0Data, FieldKey.InterpretationRule, adt0Info.Fk0129);
            NewPackage(adt0Data, FieldKey.RecordVersion, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131)) NewPackage(adt0Data, FieldKey.SoftwareCompatibility, adt0Info.Fk0131);
            NewPackage(adt0Data, FieldKey.LineEndFormat, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132)) NewPackage(adt0Data, FieldKey.CheckSum, adt0Info.Fk0132);

            // Uses the server's current local date as day, month and four-digit year with no
            // separators, so the 7th of January gives "0701" followed by the year.
            NewPackage(adt0Data, FieldKey.FileCreationDate, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter is written using whatever Quartal.ToString() produces for the configured
            // accounting quarter.
            NewPackage(adt0Data, FieldKey.FK9211, CurrentAccountingConfig.Quartal.ToString());
            NewPackage(adt0Data, FieldKey.MaSOffen, adt0Info.FK9250);

            return adt0Data;
        }

        /// <summary>
        /// Builds the CON0 package from today's date and the two strings the caller supplies,
        /// without checking them.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData con0Data = new PackageData {Type = PackageDataType.Con0};

            NewPackage(con0Data, FieldKey.BatchCreationDate, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(con0Data, FieldKey.EncodingIndicatorRecipient, destEncodingSign);
            NewPackage(con0Data, FieldKey.ContainedPackages, containedPackages);

            return con0Data;
        }

        /// <summary>
        /// The CON9 trailer, like ADT9, carries only its type.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.Con9 };
        }

        /// <summary>
        /// Produces no practice package for this format version; the result is null.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Writes the cost center's identity and contact data. The LANR fields from
        /// CommonParserMethods.ParseLANRs are placed between the name and the street, matching the
        /// call order.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData besaData = new PackageData();
            besaData.Type = PackageDataType.Besa;

            NewPackage(besaData, FieldKey.CostCenterBsnr, CurrentCostCenter.BSNR);
            NewPackage(besaData, FieldKey.CostCenterName1, CurrentCostCenter.Name);

            CommonParserMethods.ParseLANRs(besaData, scheine, CurrentAccountingConfig);

            // Street and house number are joined with one space, so "A" and "12" give "A 12". An
            // empty house number leaves a trailing space.
            NewPackage(besaData, FieldKey.CostCenterStreet, string.Format("{0} {1}", CurrentCostCenter.Street,
                                                                          CurrentCostCenter.HouseNumber));
            NewPackage(besaData, FieldKey.CostCenterPostCode, CurrentCostCenter.PostCode);
            NewPackage(besaData, FieldKey.CostCenterCity, CurrentCostCenter.City);
            NewPackage(besaData, FieldKey.CostCenterPhone, CurrentCostCenter.Phone);
            // Fax and email are optional and skipped when empty, while phone, post code and city
            // are always written.
            if (!string.IsNullOrEmpty(CurrentCostCenter.Fax))
                NewPackage(besaData, FieldKey.CostCenterFax, CurrentCostCenter.Fax);
            if (!string.IsNullOrEmpty(CurrentCostCenter.Email))
                NewPackage(besaData, FieldKey.CostCenterEmail, CurrentCostCenter.Email);

            return besaData;
        }

        /// <summary>
        /// Produces no RVSA package for this format version; the result is null.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            return null;
        }

        /// <summary>
        /// LEGACY
        /// Use <see cref="CommonParserMethods.ParseLANRs"/>
        /// </summary>
        [Obsolete("Please use CommonParserMethods.ParseLANRs instead!")]
        protected void ParseLANRs(PackageData besaData, List<KVKScheinContainer> scheine)
        {
            // Delegates unchanged to the base class's ParseLANRs0212.
            ParseLANRs0212(besaData, scheine);
        }

        /// <summary>
        /// Emergency schein: the common patient, schein, service and diagnosis fields come first,
        /// then the type, then the emergency-only fields, which are added only when the schein is a
        /// NotfallSchein.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData currentSchein = new PackageData();

            ParseCommonPackages(container, currentSchein);

            currentSchein.Type = PackageDataType.Schein0104;

            NotfallSchein notfallSchein = container.Schein as NotfallSchein;
            // The period is written only when both the start and end dates are set, as two
            // ddMMyyyy dates joined into one 16-character value; a start date alone writes
            // nothing.
            if (notfallSchein != null)
                if (notfallSchein.FK4125Von.HasValue)
                    if (notfallSchein.FK4125Bis.HasValue)
                        NewPackage(currentSchein, FieldKey.CommunityDiagnosisPeriod,
                                   string.Format("{0}{1}",
                                                 notfallSchein.FK4125Von.Value.ToString("ddMMyyyy",
                                                                                         CultureInfo.InvariantCulture),
                                                 notfallSchein.FK4125Bis.Value.ToString("ddMMyyyy",
                                                                                         CultureInfo.InvariantCulture)
                                       ));

            // The supplementary documentation is written for every NotfallSchein, even when FK4243
            // is empty.
            if (notfallSchein != null)
                NewPackage(currentSchein, FieldKey.SuppDocumentation, notfallSchein.FK4243);

            return currentSchein;
        }

        /// <summary>
        /// Inpatient attending-physician schein: the treatment date is the schein's creation date,
        /// and the ICD handling depends on the schein subgroup.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData currentSchein = new PackageData();

            ParseCommonPackages(container, currentSchein);

            currentSchein.Type = PackageDataType.Schein0103;

            BelegaerztlicheBehandlung schein = container.Schein as BelegaerztlicheBehandlung;
            NewPackage(currentSchein, FieldKey.TreatmentDate, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The delivery day comes from the patient record and is written only when set.
            if(container.Patient.DayOfDelivery.HasValue)
                NewPackage(currentSchein, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // For a BG schein, every FK4209 entry is written, empty ones included, and the ICD
            // version with its VK value is always written. The other branch skips empty ICDs and
            // writes the version only when FK4218 is not empty.
            if (schein.FK4239 == ScheinUntergruppe.BGSchein)
            {
                foreach (string icd in schein.FK4209)
                {
                    NewPackage(currentSchein, FieldKey.ICD, icd);
                    
                }
                // The inner call returns the ICDVersion sub-package, so ICDVK is nested under it
                // rather than under the schein.
                NewPackage(NewPackage(currentSchein, FieldKey.ICDVersion, schein.FK4218), FieldKey.ICDVK, schein.FK4242);
            }
            else
            {
                foreach (string icd in schein.FK4209)
                {
                    if (!string.IsNullOrEmpty(icd))
                    {
                        NewPackage(currentSchein, FieldKey.ICD, icd);
                    }
                }
                if(!string.IsNullOrEmpty(schein.FK4218))
                    NewPackage(NewPackage(currentSchein, FieldKey.ICDVersion, schein.FK4218), FieldKey.ICDVK, schein.FK4242);

            }

            // Each FK4233 entry becomes one continuous-treatment value of start date followed by
            // end date, 16 digits in all.
            foreach (FK4233 fk4233 in schein.FK4233)
            {
               NewPackage( currentSchein,  FieldKey.ContinousTreatmentPeriod, 
                    fk4233.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
                    + fk4233.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            return currentSchein;
        }

        /// <summary>
        /// Referral schein: common fields, treatment date, optional period and delivery day. The
        /// ICD, referral and psychotherapy fields are added only when the schein really is an
        /// Ueberweisung.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData currentSchein = new PackageData();

            ParseCommonPackages(container, currentSchein);

            currentSchein.Type = PackageDataType.Schein0102;

            NewPackage(currentSchein, FieldKey.TreatmentDate, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            Ueberweisung schein = container.Schein as Ueberweisung;
            // As in Parse0104, the period requires both dates and is written as one 16-character
            // value.
            if (schein != null && schein.FK4125Von.HasValue)
                if (schein.FK4125Bis.HasValue)
                    NewPackage(currentSchein, FieldKey.CommunityDiagnosisPeriod,
                               string.Format("{0}{1}",
                                             schein.FK4125Von.Value.ToString("ddMMyyyy",
                                                                             CultureInfo.InvariantCulture),
                                             schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));

            if (container.Patient.DayOfDelivery.HasValue)
                NewPackage(currentSchein, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // Without an Ueberweisung the method stops here, so no ICD, referral flag or
            // psychotherapy data is emitted.
            if (schein == null)
                return currentSchein;
            foreach (string icd in schein.FK4209)
            {
                if (!string.IsNullOrEmpty(icd))
                {
                    NewPackage(currentSchein, FieldKey.ICD, icd);
                }
            }
            // Either the ICD version with its nested VK value is written, or, when no version is
            // given, the textual representation FK4219 is written instead, even if that text is
            // empty.
            if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(NewPackage(currentSchein, FieldKey.ICDVersion, schein.FK4218), FieldKey.ICDVK, schein.FK4242);
            }
            else
            {
                NewPackage(currentSchein, FieldKey.ICDTextualRepresentation, schein.FK4219);
            }
            if (!string.IsNullOrEmpty(schein.FK4220))
                NewPackage(currentSchein, FieldKey.ICDAdditionalKV, schein.FK4220);

            // Referral kind and the additional ICD data are written only for the Auftrag and
            // Pneumologisch subgroups.
            if (schein.FK4239 == ScheinUntergruppe.Auftrag || schein.FK4239 == ScheinUntergruppe.Pneumologisch)
            {
                // Maps the referral kind to a code: Konsil gives "4", Ultraschall gives "1" and
                // Einweisung gives "2". Any other kind writes no referral flag.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.Konsil:
                        NewPackage(currentSchein, FieldKey.ReferralFlag, "4");
                        break;
                    case UeberweisungsArt.Ultraschall:
                        NewPackage(currentSchein, FieldKey.ReferralFlag, "1");
                        break;
                    case UeberweisungsArt.Einweisung:
                        NewPackage(currentSchein, FieldKey.ReferralFlag, "2");
                        break;
                }
                if (!string.IsNullOrEmpty(schein.FK4217))
                {
                    // As with the main ICD, the additional VK value is nested under the additional
                    // ICD version sub-package.
                    NewPackage(NewPackage(currentSchein, FieldKey.ICDVersionAdditionalKV, schein.FK4217),
                               FieldKey.ICDVKAdditional, schein.FK4241);
                }
                if (!string.IsNullOrEmpty(schein.FK4229))
                {
                    NewPackage(currentSchein, FieldKey.AdditionalDocumentation, schein.FK4229);
                }
            }

            // FK4234 switches on the psychotherapy block, built from the FK4235 approval dates.
            if (schein.FK4234)
                ParsePsychoTherapy(((Ueberweisung)schein).FK4235, currentSchein);

            return currentSchein;
        }

        /// <summary>
        /// Outpatient schein: common fields, treatment date from the schein's creation date, then
        /// period, delivery day, psychotherapy and self-payer flag. The last three are skipped when
        /// the schein is not an AmbulanteBehandlung.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData schein = new PackageData();

            ParseCommonPackages(container, schein);

            schein.Type = PackageDataType.Schein0101;

            NewPackage(schein, FieldKey.TreatmentDate, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            AmbulanteBehandlung ambulanteBehandlung = container.Schein as AmbulanteBehandlung;
            // Both dates must be set; the value is start date then end date, 16 digits.
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4125Bis.HasValue)
                if (ambulanteBehandlung.FK4125Von.HasValue)
                    NewPackage(schein, FieldKey.CommunityDiagnosisPeriod,
                               string.Format("{0}{1}",
                                             ambulanteBehandlung.FK4125Von.Value.ToString("ddMMyyyy",
                                                                                          CultureInfo.InvariantCulture),
                                             ambulanteBehandlung.FK4125Bis.Value.ToString("ddMMyyyy",
                                                                                          CultureInfo.InvariantCulture)
                                   ));
            if (container.Patient.DayOfDelivery.HasValue)
                NewPackage(schein, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4234)
                ParsePsychoTherapy(ambulanteBehandlung.FK4235, schein);

            // A set FK4236 adds the self-payer flag "1"; when it is not set, nothing is written.
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4236)
                NewPackage(schein, FieldKey.SelfPayer, "1");

            return schein;
        }

        /// <summary>
        /// Writes the delegation flag "1" first, even when the list is empty, and nests one
        /// authorization date under it for each FK4235 entry.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData surogateData = NewPackage(scheinData, FieldKey.DelegationFlag, "1");
            foreach (FK4235 datum in anerkennungsBescheidDatums)
            {
                SubPackageData specificAudhorizationData = NewPackage(surogateData, FieldKey.AuthorizationDate,
                                                                      datum.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                // The quarter authorization date is optional and nested under its own
                // authorization date.
                if (datum.FK4247.HasValue)
                    NewPackage(specificAudhorizationData, FieldKey.QuarterAuthorizationDate,
                               datum.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                // The base class adds the approved services for this approval date under the same
                // authorization sub-package.
                this.ParseBewilligteLeistung(datum, specificAudhorizationData);
            }
        }

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Shared body of every schein: patient and card data, schein data, services, treatment
        /// diagnoses, then permanent diagnoses. This call order is the order these blocks appear in
        /// the package.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData schein)
        {
            Parse3000(container, schein);

            Parse4000(container, schein);

            Parse5000(container, schein);

            Parse6000(container, schein);

            Parse3670(container, schein);
        }

        /// <summary>
        /// One DiagnoseText sub-package per permanent diagnosis. Under it go the sureness (always),
        /// the side (unless NA) and the two free-text lists, cut into parts of at most 60
        /// characters.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData schein)
        {
            foreach (PermanentScheinDiagnosis permanentScheinDiagnosis in container.PermanentDiagnoses)
            {
                SubPackageData packageDiagnosis0201 = NewPackage(schein, FieldKey.DiagnoseText,
                                                                 permanentScheinDiagnosis.PermanentDiagnosis.FK3673);
                NewPackage(packageDiagnosis0201, FieldKey.DiagnosticAuthenticity,
                           DiagnosticSurenessToString(permanentScheinDiagnosis.FK3674));
                if (permanentScheinDiagnosis.FK3675 != SideLocalization.NA)
                    NewPackage(packageDiagnosis0201, FieldKey.ReferenceLocation,
                               SideLocalizationToString(permanentScheinDiagnosis.FK3675));
                foreach (string text in permanentScheinDiagnosis.FK3676)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Texts longer than 60 characters are written as several TextDiagnosis1
                        // entries; 130 characters, for example, give parts of 60, 60 and 10.
                        if (text.Length > 60)
                        {
                            string textInChunk = text;
                            while (!string.IsNullOrEmpty(textInChunk))
                            {
                                int chunklength = textInChunk.Length;

                                if (chunklength > 60)
                                {
                                    chunklength = 60;
                                }

                                NewPackage(packageDiagnosis0201, FieldKey.TextDiagnosis1,
                                           textInChunk.Substring(0, chunklength));
                                // Keeps the remainder after the written part; the loop ends once
                                // the remainder is empty.
                                textInChunk = textInChunk.Substring(chunklength, textInChunk.Length - chunklength);
                            }
                        }
                        else
                        {
                            NewPackage(packageDiagnosis0201, FieldKey.TextDiagnosis1, text);
                        }
                    }
                }

                // The second text list is split the same way but written as TextDiagnosis2, again
                // skipping empty entries.
                foreach (string text in permanentScheinDiagnosis.FK3677)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        if (text.Length > 60)
                        {
                            string textInChunk = text;
                            while (!string.IsNullOrEmpty(textInChunk))
                            {
                                int chunklength = textInChunk.Length;

                                if (chunklength > 60)
                                {
                                    chunklength = 60;
                                }

                                NewPackage(packageDiagnosis0201, FieldKey.TextDiagnosis2,
                                           textInChunk.Substring(0, chunklength));
                                textInChunk = textInChunk.Substring(chunklength, textInChunk.Length - chunklength);
                            }
                        }
                        else
                        {
                            NewPackage(packageDiagnosis0201, FieldKey.TextDiagnosis2, text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One TreatmentDiagnosis sub-package per schein diagnosis, keyed by its FK6001 code, with
        /// sureness, side and two free-text lists nested under it.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData schein)
        {
            foreach (ScheinDiagnosis scheinDiagnosis in container.Diagnoses)
            {
                SubPackageData packageTreatment0201 = NewPackage(schein, FieldKey.TreatmentDiagnosis,
                                                                 scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
                // Sureness is written only for a defined enum value other than NotApplicable; an
                // integer cast outside the enum's range is skipped rather than converted.
                if (scheinDiagnosis.FK6003 != DiagnosticSureness.NotApplicable && Enum.IsDefined(typeof(DiagnosticSureness), scheinDiagnosis.FK6003))
                {
                    NewPackage(packageTreatment0201, FieldKey.DiagnosticAuthenticity,
                               DiagnosticSurenessToString(scheinDiagnosis.FK6003));
                }
               
                if (scheinDiagnosis.FK6004 != SideLocalization.NA)
                    NewPackage(packageTreatment0201, FieldKey.ReferenceLocation,
                               SideLocalizationToString(scheinDiagnosis.FK6004));
                foreach (string text in scheinDiagnosis.FK6006)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Same 60-character splitting as in Parse3670; a 61-character text gives
                        // one entry of 60 and one of 1.
                        if (text.Length > 60)
                        {
                            string textInChunk = text;
                            while (!string.IsNullOrEmpty(textInChunk))
                            {
                                int chunklength = textInChunk.Length;

                                if (chunklength > 60)
                                {
                                    chunklength = 60;
                                }

                                NewPackage(packageTreatment0201, FieldKey.TextDiagnosis, textInChunk.Substring(0, chunklength));
                                textInChunk = textInChunk.Substring(chunklength, textInChunk.Length - chunklength);
                            }
                        }
                        else
                        {
                            NewPackage(packageTreatment0201, FieldKey.TextDiagnosis, text);
                        }
                    }
                }
                // The FK6008 texts are split the same way and written as TextDiagnosisQuartal
                // entries.
                foreach (string text in scheinDiagnosis.FK6008)
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        if (text.Length > 60)
                        {
                            string textInChunk = text;
                            while (!string.IsNullOrEmpty(textInChunk))
                            {
                                int chunklength = textInChunk.Length;

                                if (chunklength > 60)
                                {
                                    chunklength = 60;
                                }

                                NewPackage(packageTreatment0201, FieldKey.TextDiagnosisQuartal, textInChunk.Substring(0, chunklength));
                                textInChunk = textInChunk.Substring(chunklength, textInChunk.Length - chunklength);
                            }
                        }
                        else
                        {
                            NewPackage(packageTreatment0201, FieldKey.TextDiagnosisQuartal, text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups services by visit: each visit's start date becomes a TreatmentDateAdt
        /// sub-package, and each service of that visit is nested under it along with its
        /// supplementary entries.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData schein)
        {
            foreach (PatientVisit patientVisit in container.Leistung.Keys)
            {
                SubPackageData packageTreatment0201 = NewPackage(schein, FieldKey.TreatmentDateAdt,
                                                                 patientVisit.VisitStarts.ToString("ddMMyyyy",
                                                                                                   CultureInfo.
                                                                                                       InvariantCulture));
                foreach (Leistung leistung in container.Leistung[patientVisit])
                {
                    SubPackageData state0201 = NewPackage(packageTreatment0201, FieldKey.Service, leistung.FK5001);
                    // A quantity is written only from 2 to 99, padded to two digits, so 5 gives
                    // "05". A quantity of 1, or of 100 and above, writes nothing.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(state0201, FieldKey.ServiceQuantity,
                                   leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // Group entries are held here and attached after all supplements are read.
                    // Only the last entry of each group kind is kept, because a later one
                    // overwrites the variable.
                    SubPackageData lastDiagnosisGroup = null;
                    SubPackageData lastDoseGroup = null;
                    SubPackageData lastFreeGroup = null;
                    SubPackageData lastFreeGroup2 = null;
                    List<LeistungsZusatz> referenceRelations = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> referenceMembers = new List<LeistungsZusatz>();

                    foreach (LeistungsZusatz leistungsZusatz in leistung.Zusatzangaben)
                    {
                        switch (leistungsZusatz.Zusatzangabe)
                        {
                            case Keytabs.GnrZusatzangabe.A25:
                                NewPackage(state0201, FieldKey.SpecialNarcosis, leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A9:
                                NewPackage(state0201, FieldKey.ReplacementRefunding, leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A36:
                                NewPackage(state0201, FieldKey.ZipCodeRequiredList1, leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A17:
                                // For a schein of type Q10GebuehrenbefreiungBeantragt, the A17
                                // value is dropped.
                                if(container.Schein.ScheinType != ScheinType.Q10GebuehrenbefreiungBeantragt)
                                NewPackage(state0201, FieldKey.QuarterTreatmentsIntensive, leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A18:
                                NewPackage(state0201, FieldKey.QuarterTreatmentOthers, leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A8:
                                NewPackage(state0201, FieldKey.CheckupJudgement, leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A26:
                                NewPackage(state0201, FieldKey.QuarterFlagNoTreatment, leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A19:
                                NewPackage(state0201, FieldKey.QuarterMultipleDays, leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A37:
                                NewPackage(state0201, FieldKey.QuarterFlagFirstHotelDay, leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A23:
                                NewPackage(state0201, FieldKey.QuarterFirstDialysisTreatment,
                                           leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A21:
                                // Created with a null parent, like the other group entries, and
                                // attached below only when a diagnosis group exists.
                                lastDoseGroup = NewPackage(null, FieldKey.PainfulTreatmentDoseGroup,
                                                            leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A43:
                                lastFreeGroup2 = NewPackage(null, FieldKey.FreeTextFieldGroup2, 
                                                            leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A38:
                                NewPackage(state0201, FieldKey.QuarterPremedicate, leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A12:
                                NewPackage(state0201, FieldKey.QuarterFlagSplitTreatment,
                                           leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A16:
                                NewPackage(state0201, FieldKey.KvQuarterCheckLevel,
                                           leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A34:
                                NewPackage(state0201, FieldKey.QuarterBillingToolDiagnose,
                                           leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A13:
                                // The region is left-padded with zeros to three characters, so "7"
                                // gives "007"; longer values pass unchanged.
                                NewPackage(state0201, FieldKey.ServiceRegion, leistungsZusatz.Zusatztext.PadLeft(3,'0'));
                                break;
                            case Keytabs.GnrZusatzangabe.A11:
                                NewPackage(state0201, FieldKey.ServiceAmount, leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A2:
                                NewPackage(state0201, FieldKey.CheckupFlag, leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A20:
                                lastDiagnosisGroup = NewPackage(null, FieldKey.DiagnosisGroup,
                                                                 leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A42:
                                lastFreeGroup = NewPackage(null, FieldKey.FreeTextFieldGroup,
                                                            leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A35:
                                // Reference relations and their members are collected and paired
                                // only after the loop, so their relative order in Zusatzangaben
                                // does not matter.
                                referenceRelations.Add(leistungsZusatz);
                                break;
                            case Keytabs.GnrZusatzangabe.A15:
                                NewPackage(state0201, FieldKey.QuarterLivingOrPsETreatmentSGBXI,
                                           leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A24:
                                NewPackage(state0201, FieldKey.QuarterProcedureTime,
                                           leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A6:
                                NewPackage(state0201, FieldKey.QuarterDiagnose,
                                           leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A41:
                                referenceMembers.Add(leistungsZusatz);
                                break;
                            case Keytabs.GnrZusatzangabe.A40:
                                NewPackage(state0201, FieldKey.FirstReferenceLanr,
                                           leistungsZusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.A44:
                                NewPackage(state0201, FieldKey.DosageGroupAmount,
                                           leistungsZusatz.Zusatztext);
                                break;
                        }
                    }

                    // The diagnosis group goes under the service, and the dose group under the
                    // diagnosis group. A dose group without a diagnosis group is not attached
                    // anywhere.
                    if (lastDiagnosisGroup != null)
                        state0201.SubPackages.AddLast(lastDiagnosisGroup);
                    if(lastDoseGroup != null && lastDiagnosisGroup != null)
                        lastDiagnosisGroup.SubPackages.AddLast(lastDoseGroup);
                    // The free-text group is attached the same way: the second free-text group is
                    // nested only when the first exists.
                    if (lastFreeGroup != null)
                        state0201.SubPackages.AddLast(lastFreeGroup);
                    if(lastFreeGroup2 != null && lastFreeGroup != null)
                        lastFreeGroup.SubPackages.AddLast(lastFreeGroup2);
                    // Each A35 entry becomes a ReferenceRelation. The first A41 entry with the
                    // same GroupPosition is nested under it and removed from the list so it cannot
                    // be paired twice. A41 entries that match nothing are not written.
                    foreach (LeistungsZusatz reference in referenceRelations)
                    {
                        SubPackageData lastReferenceRelation = NewPackage(state0201,
                                                                           FieldKey.ReferenceRelation,
                                                                           reference.Zusatztext);
                        for (int i = 0; i < referenceMembers.Count; i++)
                        {
                            if(reference.GroupPosition == referenceMembers[i].GroupPosition)
                            {
                                NewPackage(lastReferenceRelation, FieldKey.ReferenceData,
                                                   referenceMembers[i].Zusatztext);
                                referenceMembers.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // Every service ends with the performing practice and physician; the practice
                    // number is always the current cost center's, whatever the service.
                    NewPackage(state0201, FieldKey.PerformingCostCenterBSNR, CurrentCostCenter.BSNR);
                    NewPackage(state0201, FieldKey.PerformingLanr, leistung.Lanr);
                }


            }
        }

        /// <summary>
        /// Writes the schein-level data: number, card status, schein type, card-reading details,
        /// cost carrier and the schein classifications.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData schein)
        {
            NewPackage(schein, FieldKey.PatientNumberType, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(schein, FieldKey.PatientStatus, container.KVK.VKNR);
            NewPackage(schein, FieldKey.ScheinType, KtabToString(container.Schein.FK4106));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
                NewPackage(schein, FieldKey.DevicePermitNumber, container.KVK.ReaderApprovalNumber);
            // The read date is written only when the card has a recorded last-read date.
            if (container.KVK.LastRead.HasValue)
                NewPackage(schein, FieldKey.DateOfRead, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                //we only need MMyy as of 04-2012
            if (container.KVK.ValidUntil.HasValue)
                NewPackage(schein, FieldKey.VersicherungsartGueltigbis, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            // Old insurance status and status supplement are optional and skipped when empty.
            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
                NewPackage(schein, FieldKey.VersichertenStatus, container.KVK.OldVersichertenstatus);
            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
                NewPackage(schein, FieldKey.StatusErg, container.KVK.Statusergaenzung);
            string costCarrierNumber = container.KVK.IK;
            // A cost-carrier IK longer than 7 characters loses its first two characters, whatever
            // they are, so 9 characters become 7. Shorter values, empty ones and null are passed
            // on unchanged.
            if (!string.IsNullOrEmpty(costCarrierNumber) && costCarrierNumber.Length > 7)
            {
                costCarrierNumber = costCarrierNumber.Substring(2); //remove prepended '10' for ik
            }
            NewPackage(schein, FieldKey.CostCarrierType, costCarrierNumber);

            NewPackage(schein, FieldKey.ScheinClassification, GebOrdToString(container.Schein.FK4121));
            NewPackage(schein, FieldKey.AbrechnungsgebietClassification,
                       AbrechnungsGebietToString(container.Schein.FK4122));
            // The person-group classification is left out when it is None.
            if (container.Schein.FK4123 != PersonenKreis.None)
                NewPackage(schein, FieldKey.PersonenkreisClassification,
                           PersonenKreisToString(container.Schein.FK4123));
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
                NewPackage(schein, FieldKey.WOPClassification, container.Schein.FK4124);
            // FK4202 set writes "1"; unset writes nothing.
            if (container.Schein.FK4202)
                NewPackage(schein, FieldKey.QuarterReduceChargeValueRegistered, "1");
            // The schein subgroup is written for every schein, including ones whose other data is
            // empty.
            NewPackage(schein, FieldKey.ScheinSubGroup, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Writes patient and card identity: record keys, EGK indicator, names, birth date,
        /// membership number, address, insurance status, sex, WOP, and the insurance holder when
        /// there is one.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData schein)
        {
            KVK kvk = container.KVK;

            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            // Accepts 6 to 12 digits, or one letter followed by exactly 9 digits, so "A123456789"
            // matches and "12345" does not.
            string membershipIdRegex = @"^(\d{6,12}|[A-Za-z]{1}\d{9})$";

            NewPackage(schein, FieldKey.ScheinKeyPatient,
                       container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewPackage(schein, FieldKey.ScheinKeySchein, scheinId);
            // Flag set for any card type other than R, and for an R card whose WOP equals _EgkKV.
            if (kvk.CardType != KVKCardType.R || (container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV)))
            {
                NewPackage(schein, FieldKey.EGKIndicator, _EgkFlag); 
            }
            if (!string.IsNullOrEmpty(kvk.NameAffix))
                NewPackage(schein, FieldKey.NameAffix, kvk.NameAffix);
            NewPackage(schein, FieldKey.Lastname, kvk.Name);
            NewPackage(schein, FieldKey.Firstname, kvk.FirstName);
            // Dots are removed from the birth date, so dd.MM.yyyy becomes ddMMyyyy. The value is
            // otherwise used as stored.
            NewPackage(schein, FieldKey.PatientBirthday, kvk.DateOfBirth.Replace(".", string.Empty));
            if (!string.IsNullOrEmpty(kvk.Title))
                NewPackage(schein, FieldKey.PatientTitle, kvk.Title);
            // An empty membership number is skipped. A non-empty one that fails the pattern
            // throws, which stops building this schein altogether.
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, membershipIdRegex))
                {
                    NewPackage(schein, FieldKey.PatientEnrollmentNumber, kvk.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, FieldKey.PatientEnrollmentNumber));
                }
            }
            if (!string.IsNullOrEmpty(kvk.Street))
                NewPackage(schein, FieldKey.PatientStreet, kvk.Street);
            // The substitute postal code is used only for schein type Service and only when it is
            // non-empty. Otherwise the card's postal code is written, even if empty.
            if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.Service)
                NewPackage(schein, FieldKey.PatientZipCode, kvk.ZipCodeSubstitute);
            else
                NewPackage(schein, FieldKey.PatientZipCode, kvk.ZipCode);
            if (!string.IsNullOrEmpty(kvk.WLC))
                NewPackage(schein, FieldKey.PatientLineIndicator, kvk.WLC);
            if (!string.IsNullOrEmpty(kvk.City))
                NewPackage(schein, FieldKey.PatientCity, kvk.City);
            // Member gives "1", family member "3", pensioner type R "5". Any other insurant type
            // writes no status.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.M:
                    NewPackage(schein, FieldKey.PatientInsuranceStatus, "1");
                    break;
                case InsurantTypes.F:
                    NewPackage(schein, FieldKey.PatientInsuranceStatus, "3");
                    break;
                case InsurantTypes.R:
                    NewPackage(schein, FieldKey.PatientInsuranceStatus, "5");
                    break;
            }
            // Female gives "2", male "1", unknown "0"; other values write no sex field.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(schein, FieldKey.PatientSex, "2");
                    break;
                case GenderDef.Male:
                    NewPackage(schein, FieldKey.PatientSex, "1");
                    break;
                case GenderDef.Unknown:
                    NewPackage(schein, FieldKey.PatientSex, "0");
                    break;
            }
            // The WOP is written only when it is exactly two characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(schein, FieldKey.ScheinKeyWopkv, container.KVK.WOP);
            }

            // Insurance holder data is optional as a whole, and each of its fields is written only
            // when non-empty; the birth date loses its dots like the patient's.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder holder = container.Schein.InsuranceHolder;
                if (!string.IsNullOrEmpty(holder.NameAffix))
                    NewPackage(schein, FieldKey.NameAffix2, holder.NameAffix);
                if (!string.IsNullOrEmpty(holder.Name))
                    NewPackage(schein, FieldKey.Lastname2, holder.Name);
                if (!string.IsNullOrEmpty(holder.FirstName))
                    NewPackage(schein, FieldKey.Firstname2, holder.FirstName);
                if (!string.IsNullOrEmpty(holder.BirthDate))
                    NewPackage(schein, FieldKey.Birthday2, holder.BirthDate.Replace(".", string.Empty));
                if (!string.IsNullOrEmpty(holder.Title))
                    NewPackage(schein, FieldKey.Title2, holder.Title);
                if (!string.IsNullOrEmpty(holder.Address))
                    NewPackage(schein, FieldKey.Adress2, holder.Address);
                if (!string.IsNullOrEmpty(holder.ZipCode))
                    NewPackage(schein, FieldKey.PostCode2, holder.ZipCode);
                if (!string.IsNullOrEmpty(holder.City))
                    NewPackage(schein, FieldKey.City2, holder.City);
            }
        }

        #endregion Private Methods
    }
}
