/*
 * Builds the package trees for a KVDT accounting export: start and end records (ADT0, ADT9), the
 * CON0 and CON9 headers, the BESA service-place header and one record per schein of four kinds.
 * Each schein parser first runs ParseCommonPackages, which fills the patient (3000), schein
 * (4000), treatment (5000), diagnosis (6000) and permanent-diagnosis (3670) groups into the same
 * package, then sets the record type and adds fields for that schein kind. Nesting comes from
 * passing a NewPackage result back in as the parent. Cost-center and configuration data come from
 * the inherited CurrentCostCenter and CurrentAccountingConfig. PRAX and RVSA yield null.
 */
using System.Collections.Generic;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Security;
using System;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parser methods for the assembly of XDT packages with patient data related to the
    /// presence of the eHelath card (eGK).
    /// </summary>
    internal class ParserMethod22009
        : AbstractParserMethod
    {
        /// <summary>Signs whether or not the patient data are readed from a eHealth card</summary>
        private const string _EgkFlag = "1";

        /// <summary>Signs whether or not the patient data are readed from a KV card</summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Creates an instance of <see cref="ParserMethod22009"/> to translate Billings data
        /// according to the EFT-standard.
        /// </summary>
        /// <param name="config">Configurations for the billings</param>
        /// <param name="costCenter">Cost center of the billings</param>
        public ParserMethod22009(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        # region Common

        /// <summary>
        /// Parses an end-of-data record
        /// </summary>
        /// <returns>Parsed data</returns>
        internal override PackageData ParseAdt9()
        {
            // The end-of-data record carries only its type, so the caller gets a package marked
            // AdtNine with no fields.
            return new PackageData()
            {
                Type = PackageDataType.AdtNine
            };
        }

        /// <summary>
        /// Parses a start of data record
        /// </summary>
        /// <param name="adt0Info">Collection of request parameter</param>
        /// <returns>Parsed data</returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // The start record is built from the request parameters in a fixed call sequence, and
            // optional fields are skipped rather than written empty.
            PackageData data = new PackageData();
            data.Type = PackageDataType.Adt;

            NewPackage(data, FieldKey.IdentificationNoAccounting, adt0Info.KbvNumber);
            NewPackage(data, FieldKey.DestEncoding, adt0Info.FK9212);           // defines the charset of the file, so it must be a fix position
            // The addressee is not taken from adt0Info but computed by the inherited
            // GetEmpfaenger9102FromBSNR helper.
            NewPackage(data, FieldKey.Addressee, this.GetEmpfaenger9102FromBSNR());
            NewPackage(data, FieldKey.PracticeBSNR, adt0Info.Fk0102);
            NewPackage(data, FieldKey.FaxTransmittionNumber, adt0Info.Fk0121);
            NewPackage(data, FieldKey.PracticeName, adt0Info.Fk0122);
            NewPackage(data, FieldKey.PracticeStreet, adt0Info.Fk0123);
            NewPackage(data, FieldKey.PracticePostCode, adt0Info.Fk0124);
            // City and telephone are added only when they hold text; both null and empty strings
            // skip the field.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(data, FieldKey.PracticeCity, adt0Info.Fk0125);       // must be given if not postal box is provided
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(data, FieldKey.PracticeTelephoneNumber, adt0Info.Fk0111);
            }
            NewPackage(data, FieldKey.HTModems, adt0Info.Fk0126);
            NewPackage(data, FieldKey.Encoding, adt0Info.Fk0127);
            NewPackage(data, FieldKey.Communication, adt0Info.Fk0128);
            NewPackage(data, FieldKey.CSide, adt0Info.Fk0129);
            NewPackage(data, FieldKey.field0130, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(data, FieldKey.field0131, adt0Info.Fk0131);
            }
            NewPackage(data, FieldKey.PracticeLocation, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(data, FieldKey.TargetAgency, adt0Info.Fk0132);
            }
            // The creation date is the server's current date, formatted with the invariant culture
            // as two-digit day, two-digit month and four-digit year with no separators, so
            // regional settings do not change it.
            NewPackage(data, FieldKey.CreationDate, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter comes from the accounting configuration through its own ToString, not
            // from adt0Info.
            NewPackage(data, FieldKey.Quarter, CurrentAccountingConfig.Quartal.ToString());
            // FK9250 is passed through without the emptiness check used for Fk0131 and Fk0132
            // above.
            NewPackage(data, FieldKey.FK9250, adt0Info.FK9250);
            return data;
        }

        /// <summary>
        /// Parses Accounting begin header (CON0) 
        /// </summary>
        /// <param name="containedPackages">Packages contained in CON0</param>
        /// <param name="destEncodingSign">Used encodign sign</param>
        /// <returns>Parsed data</returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // CON0 holds three fields: the current date in ddMMyyyy form, and the charset sign and
            // contained-package list, which the caller passes in and which are written unchanged.
            PackageData conBeginData = new PackageData();
            conBeginData.Type = PackageDataType.Con;
            NewPackage(conBeginData, FieldKey.UtcCreationDateBMP, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(conBeginData, FieldKey.PackageCharsetEncoding, destEncodingSign);
            NewPackage(conBeginData, FieldKey.ContainedPackages, containedPackages);
            return conBeginData;
        }

        /// <summary>
        /// Parses Accounting end header (CON9)
        /// </summary>
        /// <returns>Parsed data</returns>
        internal override PackageData ParseCon9()
        {
            // Like ParseAdt9, CON9 carries only its type and no fields.
            return new PackageData()
            {
                Type = PackageDataType.ConNine,
            };
        }

        /// <summary>
        /// Parses well medical practice header (PRAX) (eGK)
        /// </summary>
        /// <returns>Parsed data</returns>
        internal override PackageData ParsePrax()
        {
            // Returns null, so this class builds no PRAX package and callers receive null instead
            // of one.
            return null;
        }

        /// <summary>
        /// Parses the begin date for the requested period (BESA)
        /// </summary>
        /// <param name="scheine">Scheins containing the start and
        /// end date referring the period for which information is requested</param>
        /// <returns>Parsed data</returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // BESA describes the service place. Its identification, name, address and contact
            // fields come from the current cost center, and the physician numbers come from
            // CommonParserMethods.ParseLANRs.
            PackageData data = new PackageData();
            data.Type = PackageDataType.Beginn;

            NewPackage(data, FieldKey.IdentificationNumberService, CurrentCostCenter.BSNR);
            NewPackage(data, FieldKey.ServicePlaceName, CurrentCostCenter.Name);
            // The shared helper writes its LANR fields into the same package, so they fall between
            // the name and the street fields in the call sequence.
            CommonParserMethods.ParseLANRs(data, scheine, CurrentAccountingConfig);
            // Street and house number are joined with one space into a single field, so
            // "Lindenweg" and "4" give "Lindenweg 4".
            NewPackage(data, FieldKey.ServicePlaceStreet, string.Format("{0} {1}", CurrentCostCenter.Street, CurrentCostCenter.HouseNumber));
            NewPackage(data, FieldKey.ServicePlacePostcode, CurrentCostCenter.PostCode);
            NewPackage(data, FieldKey.ServicePlaceCity, CurrentCostCenter.City);
            NewPackage(data, FieldKey.TelefonNumber, CurrentCostCenter.Phone);
            // Fax and email are optional and added only when non-empty, while the phone number is
            // always passed through.
            if (!string.IsNullOrEmpty(CurrentCostCenter.Fax))
            {
                NewPackage(data, FieldKey.TelefaxNumber, CurrentCostCenter.Fax);
            }
            if (!string.IsNullOrEmpty(CurrentCostCenter.Email))
            {
                NewPackage(data, FieldKey.EmailAddress, CurrentCostCenter.Email);
            }
            return data;
        }

        /// <summary>
        /// Parses the end date for the requested period (RVSA)
        /// </summary>
        /// <param name="scheine">Scheins containing the start and
        /// end date refering the period for which information is requested</param>
        /// <returns>Parsed data</returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // RVSA also returns null, whatever scheins are passed in, so no end-period package is
            // built here.
            return null;
        }

        /// <summary>
        /// Parses LANRs used for Scheins declared with flag computer significant
        /// </summary>
        /// <param name="besaData">Target data</param>
        /// <param name="scheine">Scheins to be parsed</param>
        [Obsolete("Please use CommonParserMethods.ParseLANRs instead!")]
        protected void ParseLANRs(PackageData besaData, List<KVKScheinContainer> scheine)
        {
            // Passes the same arguments to the inherited ParseLANRs0212. Unlike the shared helper,
            // it gets no accounting configuration.
            ParseLANRs0212(besaData, scheine);
        }
        #endregion

        #region Schein Normal & Notfall

        /// <summary>
        /// Parses the data of an emergency treatment notice
        /// </summary>
        /// <param name="container">Container with the data</param>
        /// <returns>Parsed data</returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // Every schein parser follows the same steps: create the package, fill the shared
            // groups through ParseCommonPackages, set the record type, then add the fields for its
            // schein kind.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.NotfallBehandlung;

            // Precondition: container.Schein must be a NotfallSchein. The as-cast yields null for
            // any other type, and the next property access would then throw.
            NotfallSchein notfallSchein = container.Schein as NotfallSchein;
            // The emergency cause FK4243 is the only field added beyond the common groups.
            NewPackage(scheinData, FieldKey.CauseOfEmergency, notfallSchein.FK4243);

            return scheinData;
        }
        
        /// <summary>
        /// Parses the data of an medical treatment notice
        /// </summary>
        /// <param name="container">Container with the data</param>
        /// <returns>Parsed data</returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Begruendung;
            // As in Parse0104, the cast result is used without a null check, so container.Schein
            // must be a BelegaerztlicheBehandlung.
            BelegaerztlicheBehandlung belegSchein = container.Schein as BelegaerztlicheBehandlung;

            // The certificate entry date is the schein's creation date in ddMMyyyy form.
            NewPackage(scheinData, FieldKey.EntryDateOfDoctorsCertificate, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));           
            // The delivery day is written only when the patient record holds one.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // For the FrmUltraSo subgroup, every treatment reason is written, including empty
            // ones, and the referring-doctor pair is always written. All other subgroups drop
            // empty reasons and write the pair only when a LANR is present.
            if (belegSchein.FK4239 == ScheinUntergruppe.FrmUltraSo)
            {
                foreach (string treatmentReason in belegSchein.FK4209)
                {
                    NewPackage(scheinData, FieldKey.TreatmentReason, treatmentReason);
                }
                // The inner call returns the LANR package and the BSNR is added beneath it, so the
                // BSNR becomes a child of the LANR rather than a sibling.
                NewPackage(NewPackage(scheinData, FieldKey.ReferringDoctorLANR, belegSchein.FK4218), FieldKey.ReferringDoctorBSNR, belegSchein.FK4242);
            }
            else
            {
                foreach (string treatmentReason in belegSchein.FK4209)
                {
                    if (!string.IsNullOrEmpty(treatmentReason))
                    {
                        NewPackage(scheinData, FieldKey.TreatmentReason, treatmentReason);
                    }
                }

                if (!string.IsNullOrEmpty(belegSchein.FK4218))
                {
                    NewPackage(NewPackage(scheinData,FieldKey.ReferringDoctorLANR,belegSchein.FK4218), FieldKey.ReferringDoctorBSNR,belegSchein.FK4242);
                }
            }

            // Each voiding period becomes one 16-character value: the start date in ddMMyyyy
            // followed directly by the end date in ddMMyyyy, with no separator.
            foreach (FK4233 fk4233 in belegSchein.FK4233)
            {
                NewPackage(scheinData, FieldKey.VoidingTimeStamp,  fk4233.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +fk4233.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            return scheinData;
        }

        /// <summary>
        /// Parses the data of a refferral
        /// </summary>
        /// <param name="container">Container with the data</param>
        /// <returns>Parsed Data</returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Ueberweisung;

            // The entry date is written before the cast, so it is present even when the schein is
            // not an Ueberweisung.
            NewPackage(scheinData, FieldKey.EntryDateOfDoctorsCertificate, container.Schein.CreationDate.ToString("ddMMyyyy",CultureInfo.InvariantCulture));

            Ueberweisung ueberweisungsSchein = container.Schein as Ueberweisung;
            // Unlike Parse0103, a failed cast is tolerated here. The validity range needs both
            // FK4125Von and FK4125Bis, so a schein with only one end gets no range field.
            if (ueberweisungsSchein != null)
            {
                if (ueberweisungsSchein.FK4125Von.HasValue)
                {
                    if (ueberweisungsSchein.FK4125Bis.HasValue)
                    {
                        // The value is the start date followed by the end date, each in ddMMyyyy,
                        // giving 16 characters.
                        NewPackage(scheinData, FieldKey.VaildationStartAndEnddate, ueberweisungsSchein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ueberweisungsSchein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // When the schein is not an Ueberweisung, the record ends here with only the common
            // groups, the entry date and the optional delivery day.
            if (ueberweisungsSchein == null)
            {
                return scheinData;
            }

            // Null or empty reasons are skipped, and each non-empty entry becomes its own
            // TreatmentReason field in list order.
            foreach (string treatmentReason in ueberweisungsSchein.FK4209)
            {
                if (!string.IsNullOrEmpty(treatmentReason))
                {
                    NewPackage(scheinData, FieldKey.TreatmentReason, treatmentReason);
                }
            }
            // A referring LANR takes precedence. When FK4218 is set, the LANR is written with the
            // BSNR nested under it. Otherwise FK4219 is written as the referring doctor id,
            // without an emptiness check.
            if (!string.IsNullOrEmpty(ueberweisungsSchein.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.ReferringDoctorLANR, ueberweisungsSchein.FK4218), FieldKey.ReferringDoctorBSNR, ueberweisungsSchein.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.ReferringDoctorId, ueberweisungsSchein.FK4219);
            }
            if (!string.IsNullOrEmpty(ueberweisungsSchein.FK4220))
            {
                NewPackage(scheinData, FieldKey.AlternativeReferringDoctorId, ueberweisungsSchein.FK4220);
            }
            // The referral kind, the referring referral number and FK4229 are written only for the
            // Radiologie and Labor subgroups.
            if (ueberweisungsSchein.FK4239 == ScheinUntergruppe.Radiologie || ueberweisungsSchein.FK4239 == ScheinUntergruppe.Labor)
            {
                // Three referral kinds are mapped: RadiologieMitDoppelkontrastuntersXdt to "4",
                // MRT to "1" and CT to "2". Any other value writes no RefferalKind field.
                switch (ueberweisungsSchein.FK4221)
                {
                    case UeberweisungsArt.RadiologieMitDoppelkontrastuntersXdt:
                        NewPackage(scheinData, FieldKey.RefferalKind, "4");
                        break;
                    case UeberweisungsArt.MRT:
                        NewPackage(scheinData, FieldKey.RefferalKind, "1");
                        break;
                    case UeberweisungsArt.CT:
                        NewPackage(scheinData, FieldKey.RefferalKind, "2");
                        break;
                }
                if (!string.IsNullOrEmpty(ueberweisungsSchein.FK4217))
                {
                    // The initiating doctor's LANR FK4241 is nested beneath the referring referral
                    // number package. Both are skipped when FK4217 is empty.
                    NewPackage(NewPackage(scheinData, FieldKey.ReferringReferralNumber, ueberweisungsSchein.FK4217), FieldKey.InitiatingDoctorLANR, ueberweisungsSchein.FK4241);
                }
                if (!string.IsNullOrEmpty(ueberweisungsSchein.FK4229))
                {
                    NewPackage(scheinData, FieldKey.ReferredIdentificationNumber, ueberweisungsSchein.FK4229);
                }
            }

            // FK4234 turns on the psychotherapy block, which is built from the FK4235 rulings.
            if (ueberweisungsSchein.FK4234)
            {
                ParsePsychoTherapy(ueberweisungsSchein.FK4235, scheinData);
            }

            return scheinData;
        }

        /// <summary>
        /// Parses the data of an ambulant treatment
        /// </summary>
        /// <param name="container">Container with the data</param>
        /// <returns>Parsed data</returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Behandlung;

            NewPackage(scheinData, FieldKey.EntryDateOfDoctorsCertificate, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // The cast may fail. In that case the range and the two flags below are skipped, while
            // the entry date and delivery day are still written.
            AmbulanteBehandlung ambulanteBehandlungsSchein = container.Schein as AmbulanteBehandlung;
            if (ambulanteBehandlungsSchein != null)
            {
                // Both ends of the range must be present. The checks run in the opposite order to
                // Parse0102 but give the same result.
                if (ambulanteBehandlungsSchein.FK4125Bis.HasValue)
                {
                    if (ambulanteBehandlungsSchein.FK4125Von.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.VaildationStartAndEnddate, ambulanteBehandlungsSchein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ambulanteBehandlungsSchein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Each flag check repeats the null test because the earlier block does not return
            // early.
            if (ambulanteBehandlungsSchein != null && ambulanteBehandlungsSchein.FK4234)
            {
                ParsePsychoTherapy(ambulanteBehandlungsSchein.FK4235, scheinData);
            }
            if (ambulanteBehandlungsSchein != null && ambulanteBehandlungsSchein.FK4236)
            {
                // When FK4236 is set, the supplementary-services field gets the fixed value "1";
                // when it is false, nothing is written.
                NewPackage(scheinData, FieldKey.SupplementaryServicesAfter6MonthFree, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Common parse method for psycho therapy request description and accounting relevant data  
        /// </summary>
        /// <param name="anerkennungsBescheidDatums">Rulings to be accounted and reported</param>
        /// <param name="scheinData">Base package containing the ruling and reporting forms information</param>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // The indicator package with value "1" is always created, even for an empty ruling
            // list, and every ruling is nested beneath it.
            SubPackageData psychoPackage = NewPackage(scheinData, FieldKey.PsychoTherapyIndicator, "1");
            foreach (FK4235 fk4235 in anerkennungsBescheidDatums)
            {
                // Each ruling date becomes an AuthorizationDate child of the indicator, in
                // ddMMyyyy form.
                SubPackageData anerkennungsBescheidPackage = NewPackage(psychoPackage,
                                                                        FieldKey.AuthorizationDate, fk4235.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                if (fk4235.FK4247.HasValue)
                {
                    // The accounting-enabled date FK4247 is optional and nested one level deeper,
                    // under its own ruling.
                    NewPackage(anerkennungsBescheidPackage, FieldKey.AccountingEnabled, fk4235.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
                // The inherited ParseBewilligteLeistung receives the ruling and its package, so
                // whatever it adds sits under this ruling.
                ParseBewilligteLeistung(fk4235, anerkennungsBescheidPackage);
            }
        }

        /// <summary>
        /// COmmon parser methods for packages FK3000, FK4000, FK5000, FK6000 and FK3670
        /// </summary>
        /// <param name="container">Container with needed data</param>
        /// <param name="scheinData">Base package</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // All five groups write into the caller's scheinData before the caller sets its Type
            // and adds its schein-specific fields.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);  
            Parse5000(container, scheinData);
            Parse6000(container, scheinData);        
            Parse3670(container, scheinData);
        }

        /// <summary>
        /// Parse action for FK3670 (COMMON ACCOUNTING INFORMATION)
        /// </summary>
        /// <param name="container">Container with needed data</param>
        /// <param name="scheinData">Base package</param>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            // Each permanent diagnosis gets one PermanentIcdId package holding FK3673 from the
            // linked PermanentDiagnosis, and all of its details become children of that package.
            foreach (PermanentScheinDiagnosis permanentDiagnose in container.PermanentDiagnoses)
            {
                SubPackageData permanentDiagnoseDataPackage =
                    NewPackage(scheinData, FieldKey.PermanentIcdId, permanentDiagnose.PermanentDiagnosis.FK3673);

                // Confidence is written for every permanent diagnosis. Unlike Parse6000, there is
                // no None or defined-value check.
                NewPackage(permanentDiagnoseDataPackage, FieldKey.PermanentDiagnosisConfidence,
                           DiagnosticSurenessToString(permanentDiagnose.FK3674));
                // Side localization is skipped when it is None and converted by the inherited
                // helper otherwise.
                if (permanentDiagnose.FK3675 != SideLocalization.None) //Seitenlokalisation FMT
                {
                    NewPackage(permanentDiagnoseDataPackage, FieldKey.PermanentDiagnosisSideLocalization,
                               SideLocalizationToString(permanentDiagnose.FK3675));
                }

                // Null or empty supplement texts are skipped. Texts longer than 60 characters are
                // split into consecutive pieces of at most 60 characters, each written as its own
                // field.
                foreach (string supplementDiangnose in permanentDiagnose.FK3676)
                {
                    if (!string.IsNullOrEmpty(supplementDiangnose))
                    {
                        if (supplementDiangnose.Length > 60)
                        {
                            // Worked example: a 130-character text gives pieces of 60, 60 and 10
                            // characters. After the third Substring the remainder is empty and the
                            // loop stops.
                            string substitute = supplementDiangnose;
                            while (!string.IsNullOrEmpty(substitute))
                            {
                                // counter is the length of the next piece: the remainder's length,
                                // capped at 60.
                                int counter = substitute.Length;
                                if (counter > 60)
                                {
                                    counter = 60;
                                }
                                NewPackage(permanentDiagnoseDataPackage, FieldKey.PermanentDiagnosedDescription,
                                           substitute.Substring(0, counter));
                                // Substring(counter, Length - counter) drops the piece just
                                // written. For a 10-character remainder it yields an empty string,
                                // which ends the loop.
                                substitute = substitute.Substring(counter, substitute.Length - counter);
                            }
                        }
                        else
                        {
                            NewPackage(permanentDiagnoseDataPackage, FieldKey.PermanentDiagnosedDescription,
                                       supplementDiangnose);
                        }
                    }
                }

                // FK3677 follows the same skip and split rule, but its pieces are written as
                // long-description fields.
                foreach (string supplementDiangnose in permanentDiagnose.FK3677)
                {
                    if (!string.IsNullOrEmpty(supplementDiangnose))
                    {
                        if (supplementDiangnose.Length > 60)
                        {
                            string substitute = supplementDiangnose;
                            while (!string.IsNullOrEmpty(substitute))
                            {
                                int counter = substitute.Length;
                                if (counter > 60)
                                {
                                    counter = 60;
                                }
                                NewPackage(permanentDiagnoseDataPackage, FieldKey.PermanentDiagnosedLongDescription,
                                           substitute.Substring(0, counter));
                                substitute = substitute.Substring(counter, substitute.Length - counter);
                            }
                        }
                        else
                        {
                            NewPackage(permanentDiagnoseDataPackage, FieldKey.PermanentDiagnosedLongDescription,
                                       supplementDiangnose);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parse actions for FK6000 (QUARTER ACCOUNTING INFORMATION)
        /// </summary>
        /// <param name="container">Container with needed data</param>
        /// <param name="scheinData">Base package</param>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            // Each diagnosis becomes an IcdId package holding FK6001, read through
            // CustomDiagnosis.Diagnosis, and its details nest under it.
            foreach (ScheinDiagnosis diagnose in container.Diagnoses)
            {
                SubPackageData diagnoseDataPackage = NewPackage(scheinData, FieldKey.IcdId,
                    diagnose.CustomDiagnosis.Diagnosis.FK6001);
                // Confidence is written only when FK6003 is not None and is a named member of
                // DiagnosticSureness, so an integer value without a named member is skipped rather
                // than converted.
                if (diagnose.FK6003 != DiagnosticSureness.None && Enum.IsDefined(typeof (DiagnosticSureness), diagnose.FK6003))
                //Sicherheit FMT
                {
                    NewPackage(diagnoseDataPackage, FieldKey.DiagnosisConfidence,
                        DiagnosticSurenessToString(diagnose.FK6003));
                }
                if (diagnose.FK6004 != SideLocalization.None) //Seitenlokalisation FMT
                {
                    NewPackage(diagnoseDataPackage, FieldKey.DiagnosisSideLocalization,
                               SideLocalizationToString(diagnose.FK6004));
                }

                // FK6006 uses the same null/empty skip and 60-character split as Parse3670. For
                // example, a 61-character text becomes pieces of 60 and 1.
                foreach (string supplementDiangnose in diagnose.FK6006)
                {
                    if (!string.IsNullOrEmpty(supplementDiangnose))
                    {
                        if (supplementDiangnose.Length > 60)
                        {
                            string substitute = supplementDiangnose;
                            while (!string.IsNullOrEmpty(substitute))
                            {
                                int counter = substitute.Length;
                                if (counter > 60)
                                {
                                    counter = 60;
                                }
                                NewPackage(diagnoseDataPackage, FieldKey.DiagnosedDescription,
                                           substitute.Substring(0, counter));
                                substitute = substitute.Substring(counter, substitute.Length - counter);
                            }
                        }
                        else
                        {
                            NewPackage(diagnoseDataPackage, FieldKey.DiagnosedDescription,
                                       supplementDiangnose);
                        }
                    }
                }

                // FK6008 is split the same way, and its pieces go into DiagnosedLongDescription
                // fields.
                foreach (string supplementDiangnose in diagnose.FK6008)
                {
                    if (!string.IsNullOrEmpty(supplementDiangnose))
                    {
                        if (supplementDiangnose.Length > 60)
                        {
                            string substitute = supplementDiangnose;
                            while (!string.IsNullOrEmpty(substitute))
                            {
                                int counter = substitute.Length;
                                if (counter > 60)
                                {
                                    counter = 60;
                                }
                                NewPackage(diagnoseDataPackage, FieldKey.DiagnosedLongDescription,
                                           substitute.Substring(0, counter));
                                substitute = substitute.Substring(counter, substitute.Length - counter);
                            }
                        }
                        else
                        {
                            NewPackage(diagnoseDataPackage, FieldKey.DiagnosedLongDescription,
                                       supplementDiangnose);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parse actions for FK5000 (TREATMENT DATA)
        /// </summary>
        /// <param name="container">Container with needed data</param>
        /// <param name="scheinData">Base package</param>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            //parse 5000
            foreach (PatientVisit treatmentDate in container.Leistung.Keys)
            {
                // Services are grouped by visit. Each key of container.Leistung becomes one
                // TreatmentDate package dated from VisitStarts in ddMMyyyy, and its services are
                // nested under it.
                SubPackageData treatmentDataPackage =
                    NewPackage(scheinData, FieldKey.TreatmentDate, treatmentDate.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                foreach (Leistung treatment in container.Leistung[treatmentDate])
                {
                    // Each service is an ArticleNumber package holding FK5001, and all of its
                    // additional fields nest under it.
                    SubPackageData insertTreatmentPackage = NewPackage(treatmentDataPackage,
                                                                       FieldKey.ArticleNumber, treatment.FK5001);

                    // Quantities from 2 to 99 are written padded to two digits, so 5 becomes "05"
                    // and 12 stays "12". A quantity of 1 or less, or 100 or more, writes no
                    // PerformanceTimes field.
                    if (treatment.Quantity > 1 && treatment.Quantity < 100)
                    {
                        NewPackage(insertTreatmentPackage,
                            FieldKey.PerformanceTimes,  
                            treatment.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    #region parse zusatzangabe

                    // These four packages are built detached, with a null parent, while the
                    // additions are scanned, and attached after the loop. If an addition kind
                    // occurs more than once, only the last one is kept, because each case
                    // overwrites its variable.
                    SubPackageData subPackageKomplikationenKomorbiditaeten = null;
                    SubPackageData subPackageKomplikationenKomorbiditaetenUrsachen = null;
                    SubPackageData subPackageKomplikationenKomorbiditaetenHauptdiagnose = null;
                    SubPackageData subPackageKomplikationenKomorbiditaetenUrsachenHauptdiagnose = null;

                    // EVQZ group numbers and positions are collected first and paired by
                    // GroupPosition once every addition has been read.
                    var evqzGroups = new List<LeistungsZusatz>();
                    var notEvqzPositions = new List<LeistungsZusatz>();

                    // Most additions map one-to-one to a field under the service package, with
                    // Zusatztext as the value. Additions of a kind with no case here are ignored.
                    foreach (LeistungsZusatz addition in treatment.Zusatzangaben)
                    {
                        switch (addition.Zusatzangabe)
                        {
                            case GnrZusatzangabe.S4500_EXTERNE_ANFORDERUNGSNUMMER_DACHTR:
                                NewPackage(insertTreatmentPackage, FieldKey.RequestNumber_ExternalRequestNumber, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_BERUECKSICHTIGUNG_DES_BEWILLIGUNGSBESO:
                                NewPackage(insertTreatmentPackage, FieldKey.TakeApprovalDecisionIntoAccount, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_ZEITEN_FUER_MEHRZEITZUSCHLAEGE:
                                NewPackage(insertTreatmentPackage, FieldKey.TimesMultiTimeAllowance, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_MULTIPLIKATOR_BEI_KILOMETERPAUSCHALEN:
                                // Mileage multipliers are left out for psychotherapy scheins.
                                if (container.Schein.ScheinType != ScheinType.Psychotherapie)
                                {
                                    NewPackage(insertTreatmentPackage, FieldKey.MultipliersForMileage, addition.Zusatztext);
                                }
                                break;

                            case GnrZusatzangabe.S4500_ZONENKENNZEICHEN:
                                NewPackage(insertTreatmentPackage, FieldKey.ZoneIndicator, addition.Zusatztext);
                                break;
                            case GnrZusatzangabe.S4500_ART_DER_LEISTUNG:
                                NewPackage(insertTreatmentPackage, FieldKey.TypeOfService, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_ANZAHL_VON_KILOMETER:
                                NewPackage(insertTreatmentPackage, FieldKey.NumberOfKilometersSwapped, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_ENTFERNUNG_FREMDEINRICHTUNG:
                                NewPackage(insertTreatmentPackage,
                                           FieldKey.DistanceExtraAssociates, addition.Zusatztext);
                                break;
                            case GnrZusatzangabe.S4500_ZEITLIMIT_FUER_MEHRZEITZUSCHLAEGE_ERR:
                                NewPackage(insertTreatmentPackage,
                                           FieldKey.TimeLimitForMultiTimeAddition, addition.Zusatztext);
                                break;
                            case GnrZusatzangabe.S4500_ZAHLWEISE_KILOMETERPAUSCHALE:
                                NewPackage(insertTreatmentPackage,
                                           FieldKey.PaymentTypeForMileage, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_KOMPLIKATIONEN_ODER_KOMORBIDITAETEN:
                                // Created without a parent. It reaches the output only through the
                                // attach step after the loop.
                                subPackageKomplikationenKomorbiditaeten = NewPackage(null,
                                                                                     FieldKey.QualificationComplications_Comorbidities,
                                                                                     addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_URSACHEN_DER_KOMPLIKATIONEN_ODER_KOMOR_UB1:
                                // Also built unattached, and only nested later under the
                                // diagnosis-cause package.
                                subPackageKomplikationenKomorbiditaetenUrsachen =
                                    NewPackage(null,
                                               FieldKey.
                                                   ComplicationsComorbidities_Causes_MainDiagnosis,
                                               addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_VERSCHLUESSELUNG:
                                NewPackage(insertTreatmentPackage, FieldKey.CodingIndicator, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_INDIKATOR_EINER_PRUIFUNGSVEREINBARUNG:
                                NewPackage(insertTreatmentPackage, FieldKey.InspectionAgreement, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_INDIKATOR_VOM_LEISTUNGSERBRINIGERS_SEL:
                                NewPackage(insertTreatmentPackage, FieldKey.PerformerIndicatorSelf, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_EBM_BEGRIFFE:
                                NewPackage(insertTreatmentPackage, FieldKey.EbmTerms, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_GROUP_NUMER_FOR_EVQZ:
                                // The group is collected rather than written, so it can be paired
                                // with its positions after the loop.
                                evqzGroups.Add(addition);
                                break;

                            case GnrZusatzangabe.S4500_INDIKATOR_FUER_MEHRZEITZUSCHLAEGE:
                                NewPackage(insertTreatmentPackage, FieldKey.IndicatorMultiTimeAllowance, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_ZAHLWEISE_FUER_FAHRTKOSTENENTSCHAEDIG:
                                NewPackage(insertTreatmentPackage, FieldKey.PaymentTypeFarePayment, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_ORTSZUSCHLAGSZIFFER:
                                // The local addition number is left-padded with zeros to three
                                // characters, so "7" becomes "007"; longer texts are unchanged.
                                NewPackage(insertTreatmentPackage,
                                           FieldKey.LocalAddition, addition.Zusatztext.PadLeft(3, '0'));
                                break;

                            case GnrZusatzangabe.S4500_KENNZEICHEN_DER_ART_DER_RECHNUNGSLEIST:
                                NewPackage(insertTreatmentPackage, FieldKey.IndicatorBillingType, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_ART_DER_DURCHGEFUEHRTEN_THERAPEUTISCHEN:
                                NewPackage(insertTreatmentPackage,
                                           FieldKey.TherapeuticTreatment, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_AUSZEICHNUNG_IM_LEISTUNGSTEXT:
                                NewPackage(insertTreatmentPackage, FieldKey.MarkInPerformanceText, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_ART_DER_URSACHEN_DER_DIAGNOSE:
                                subPackageKomplikationenKomorbiditaetenHauptdiagnose =
                                    NewPackage(null, FieldKey.TypeOfCausesOfTheDiagnosis, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_GROUP_POSITION_FOR_EVQZ:
                                // Positions are held until the loop ends, so they can be matched
                                // to groups whatever order the additions appear in.
                                notEvqzPositions.Add(addition);
                                break;

                            case GnrZusatzangabe.S4500_KENNZEICHEN_FUER_DEN_BEZUG_ZUR_LEISTUNG:
                                // The reference-to-service flag is not written for emergency
                                // scheins.
                                if (container.Schein.ScheinType != ScheinType.NotfallBehandlung)
                                {
                                    NewPackage(insertTreatmentPackage, FieldKey.FlagForTheReferenceToTheService, addition.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.S4500_URSACHEN_DER_DIAGNOSE_UB1:
                                subPackageKomplikationenKomorbiditaetenUrsachenHauptdiagnose =
                                    NewPackage(null,
                                               FieldKey.CauseOfDiagnosis, addition.Zusatztext);
                                break;

                            case GnrZusatzangabe.S4500_ZAHLBETRAG_DES_GEBUEHRENRAHMEN:
                                NewPackage(insertTreatmentPackage, FieldKey.PayAmountOfFeeFrame, addition.Zusatztext);
                                break;
                        }
                    }
                    // The main-diagnosis cause-type package is attached to the service whenever it
                    // exists, whether or not a complications package was built.
                    if (subPackageKomplikationenKomorbiditaetenHauptdiagnose != null)
                    {
                        insertTreatmentPackage.SubPackages.AddLast(subPackageKomplikationenKomorbiditaetenHauptdiagnose);
                    }
                    // The complications package is attached under the main-diagnosis cause-type
                    // package, not under the service. This relies on a
                    // S4500_ART_DER_URSACHEN_DER_DIAGNOSE addition being present for the same
                    // service, and is left out when that addition is missing.
                    if (subPackageKomplikationenKomorbiditaeten != null && subPackageKomplikationenKomorbiditaetenHauptdiagnose != null)
                    {
                        subPackageKomplikationenKomorbiditaetenHauptdiagnose.
                            SubPackages.
                            AddLast(
                                subPackageKomplikationenKomorbiditaeten);
                    }
                    // The cause-of-diagnosis package is attached to the service on its own
                    // whenever it exists.
                    if (subPackageKomplikationenKomorbiditaetenUrsachenHauptdiagnose != null)
                    {
                        insertTreatmentPackage.SubPackages.AddLast(
                            subPackageKomplikationenKomorbiditaetenUrsachenHauptdiagnose);
                    }
                    // The complications-cause package is nested under the main-diagnosis cause
                    // package. It is attached only when a S4500_URSACHEN_DER_DIAGNOSE_UB1 addition
                    // is present for the same service.
                    if (subPackageKomplikationenKomorbiditaetenUrsachen != null && subPackageKomplikationenKomorbiditaetenUrsachenHauptdiagnose != null)
                    {
                        subPackageKomplikationenKomorbiditaetenUrsachenHauptdiagnose.
                            SubPackages.
                            AddLast(
                                subPackageKomplikationenKomorbiditaetenUrsachen);
                    }

                    // Each group writes a NumberOfGroup package and then takes, as its child, the
                    // first still-unused position with the same GroupPosition. A group with no
                    // match gets no position, and positions that no group claims are never
                    // written.
                    foreach (LeistungsZusatz evqzGroup in evqzGroups)
                    {
                        SubPackageData evqzGroupPackage = NewPackage(insertTreatmentPackage, FieldKey.NumberOfGroup, evqzGroup.Zusatztext);

                        for (int i = 0; i < notEvqzPositions.Count; i++)
                        {
                            if (evqzGroup.GroupPosition == notEvqzPositions[i].GroupPosition)
                            {
                                NewPackage(evqzGroupPackage, FieldKey.PositionNumberForEVGZ, notEvqzPositions[i].Zusatztext);
                                // Example: groups G1 and G2 and positions P1 and P2 all with
                                // GroupPosition 1 give G1→P1 and G2→P2, because P1 is removed
                                // before G2 searches. The break right after RemoveAt stops the
                                // loop from going on over shifted indices.
                                notEvqzPositions.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    #endregion zusatz

                    // After the additions, every service gets the cost center's BSNR and the
                    // service's own LANR as the responsible physician.
                    NewPackage(insertTreatmentPackage,
                               FieldKey.ResponsiblePhysicianBsnr, CurrentCostCenter.BSNR);

                    NewPackage(insertTreatmentPackage, FieldKey.ResponsiblePhysicianLanr, treatment.Lanr);
                }
            }
        }

        /// <summary>
        /// Parse actions for FK4000 (SCHEIN INFORMATION)
        /// </summary>
        /// <param name="container">Container with needed data</param>
        /// <param name="scheinData">Base package</param>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // The quarter identification is FK4101 formatted with the invariant culture.
            NewPackage(scheinData, FieldKey.QuarterIdentification, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.InsurantNumberVR, container.KVK.VKNR);
            // Patient status is derived from FK4106, the same value that Parse3000 uses to choose
            // between the substitute postcode and the regular one.
            NewPackage(scheinData, FieldKey.PatientStatus, KtabToString(container.Schein.FK4106));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData,FieldKey.ValidationNumberCardReader, container.KVK.ReaderApprovalNumber);
            }
            // LastRead and ValidUntil are cast to DateTime after a null check. The last-read date
            // uses ddMMyyyy, but validity keeps only the month and two-digit year, as MMyy.
            if (container.KVK.LastRead != null)
            {
                NewPackage(scheinData, FieldKey.DateOfTheLastReadDerVK,
                           ((DateTime) container.KVK.LastRead).ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.DateOfExpireOfTheInsuredPerson,
                           ((DateTime) container.KVK.ValidUntil).ToString("MMyy", CultureInfo.InvariantCulture));
            }
            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.StatusOfInsuredPerson, container.KVK.OldVersichertenstatus);
            }
            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.InformationSupplementStatus, container.KVK.Statusergaenzung);
            }
            string k0370 = container.KVK.IK;
            if (!string.IsNullOrEmpty(k0370) && k0370.Length > 7)
            {//vk.0370 muß 7-stellig sein
                // IK values longer than 7 characters lose their first two characters, so a 9-digit
                // IK becomes its last 7 digits. Values of 7 characters or fewer pass unchanged.
                k0370 = k0370.Substring(2);
            }

            // Kostentraeger is written even when the IK is null or empty, because the trim above
            // applies only to longer values.
            NewPackage(scheinData, FieldKey.Kostentraeger, k0370);

            // Fee schedule FK4121 and accounting area FK4122 are converted to text by inherited
            // helpers.
            NewPackage(scheinData, FieldKey.Sgb, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Sgv, AbrechnungsGebietToString(container.Schein.FK4122));


            // The person group is written only when it is assigned, that is, not NichtZugeordnet.
            if (container.Schein.FK4123 != PersonenKreis.NichtZugeordnet)
            {
                NewPackage(scheinData, FieldKey.Type, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.InsurantsRefundId, container.Schein.FK4124);
            }
            // The accident flag is written as "1" only when FK4202 is true; otherwise no field
            // appears.
            if (container.Schein.FK4202)
            {
                //Unfallfolge FMT 
                NewPackage(scheinData,FieldKey.IndicatorAccidentRsc, "1");
            }

            // The schein subgroup is always written, converted from FK4239.
            NewPackage(scheinData, FieldKey.ScheinUntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Parse actions for FK3000 (PATIENT INFORMATION)
        /// </summary>
        /// <param name="container">Container with needed data</param>
        /// <param name="scheinData">Base package</param>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            // The ScheinId, not a card membership number, is written as the FK3000InsuranceNumber
            // field.
            string insuranceNumber = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Membership IDs must be 6 to 12 digits, or exactly one letter followed by 9 digits.
            // The pattern is anchored at both ends, so any extra characters fail.
            const string kvkMembershipFormat = @"^(\d{6,12}|[A-Za-z]{1}\d{9})$";

            KVK kvk = container.KVK;
            NewPackage(scheinData, FieldKey.PaymentIdentificationNumberPatient,
                             container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
                NewPackage(scheinData, FieldKey.FK3000InsuranceNumber, insuranceNumber);
                // The eGK flag is set when a card type is recorded, or when WOP equals _EgkKV even
                // without a card type.
                if (kvk.CardType != KVKCardType.None || (container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV)))
                {
                    NewPackage(scheinData, FieldKey.EgkFlag, _EgkFlag);
                }
                if (!string.IsNullOrEmpty(kvk.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.NameAffix, kvk.NameAffix);
                }
                // Name and first name are written without emptiness checks, unlike the name affix
                // and title.
                NewPackage(scheinData, FieldKey.Name, kvk.Name);
                NewPackage(scheinData, FieldKey.FirstName, kvk.FirstName);
                // Dots are removed from the birth date, so text in the dd.MM.yyyy layout becomes
                // ddMMyyyy.
                NewPackage(scheinData, FieldKey.DayOfBirth, kvk.DateOfBirth.Replace(".", string.Empty));

                if (!string.IsNullOrEmpty(kvk.Title))
                {
                    NewPackage(scheinData, FieldKey.AcademicTitle, kvk.Title);
                }
                if (!string.IsNullOrEmpty(kvk.MembershipID))
                {
                    // A non-empty membership ID that fails the pattern throws a plain Exception
                    // with a message formatted from SR.InvalidKvkMembershipFormat, which stops
                    // this schein's parse. An empty ID is simply omitted.
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, kvkMembershipFormat))
                    {
                        NewPackage(scheinData, FieldKey.InsurancePermissionCard, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(
                            string.Format(SR.InvalidKvkMembershipFormat, FieldKey.InsurancePermissionCard));
                    }
                }
                if (!string.IsNullOrEmpty(kvk.Street))
                {
                    NewPackage(scheinData, FieldKey.Street, kvk.Street);
                }
                if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) &&
                    container.Schein.FK4106 == Ktab.HauptkostenTraeger)
                {//Wohnort ausgegeben wird FK3096 plus FK3070 beim HKT
                    // The substitute postcode is used only when it is non-empty and FK4106 is
                    // HauptkostenTraeger. Otherwise ZipCode is written without an emptiness check.
                    NewPackage(scheinData, FieldKey.Postcode, kvk.ZipCodeSubstitute);
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postcode, kvk.ZipCode);
                }
                if (!string.IsNullOrEmpty(kvk.WLC))
                {
                    NewPackage(scheinData, FieldKey.CityCode, kvk.WLC);
                }
                if (!string.IsNullOrEmpty(kvk.City))
                {
                    NewPackage(scheinData, FieldKey.City, kvk.City); //Wohnortbezeichnung FMT
                }

                // Only three insurant types write a co-payment status: Befreit as "1",
                // Dauerbefreit as "3" and ChronischKrank as "5". Any other type writes nothing.
                switch (kvk.InsurantType)
                {
                        //Zuzahlungsstati FMT
                    case InsurantTypes.Befreit:
                        NewPackage(scheinData, FieldKey.InvestmentLocation,
                            "1");
                        break;

                    case InsurantTypes.Dauerbefreit:
                        NewPackage(scheinData, FieldKey.InvestmentLocation,
                            "3");
                        break;

                    case InsurantTypes.ChronischKrank:
                        NewPackage(scheinData, FieldKey.InvestmentLocation,
                            "5");
                        break;
                }

                switch (container.Patient.Gender) //Geschlechtsangaben FMT
                {
                    // Gender is coded as Maennlich "2", Weiblich "1" and Unbekannt "0". Any other
                    // GenderDef value writes no gender field.
                    case GenderDef.Maennlich:
                        NewPackage(scheinData, FieldKey.Gender,
                            "2");
                        break;

                    case GenderDef.Weiblich:
                        NewPackage(scheinData, FieldKey.Gender,
                            "1");
                        break;

                    case GenderDef.Unbekannt:
                        NewPackage(scheinData, FieldKey.Gender,
                            "0");
                        break;

                }
                // WOP is written only when it is exactly two characters long; null or any other
                // length is skipped.
                if (container.KVK.WOP != null &&
                    container.KVK.WOP.Length == 2)
                {
                    NewPackage(scheinData, FieldKey.LocationInformationNomenclaturePhysician, container.KVK.WOP);
                }

                // The insurance holder block is skipped when no holder is set. Each of its fields
                // is written only when non-empty, and the birth date loses its dots as for the
                // patient.
                if (container.Schein.InsuranceHolder != null)
                {
                    InsuranceHolder payer = container.Schein.InsuranceHolder;

                    if (!string.IsNullOrEmpty(payer.NameAffix))
                    {
                        NewPackage(scheinData, FieldKey.FK3003_NameAffix, payer.NameAffix);
                    }
                    if (!string.IsNullOrEmpty(payer.Name))
                    {
                        NewPackage(scheinData, FieldKey.FK3010_LastName, payer.Name);
                    }
                    if (!string.IsNullOrEmpty(payer.FirstName))
                    {
                        NewPackage(scheinData, FieldKey.FK3011_FirstName, payer.FirstName);
                    }
                    if (!string.IsNullOrEmpty(payer.BirthDate))
                    {
                        NewPackage(scheinData, FieldKey.FK3012_DateOfBirth, payer.BirthDate.Replace(".", string.Empty));
                    }

                    if (!string.IsNullOrEmpty(payer.Title))
                    {
                        NewPackage(scheinData, FieldKey.FK3015_AcademicTitle, payer.Title);
                    }
                    if (!string.IsNullOrEmpty(payer.Address))
                    {
                        NewPackage(scheinData, FieldKey.FK3014_Address, payer.Address);
                    }
                    if (!string.IsNullOrEmpty(payer.ZipCode))
                    {
                        NewPackage(scheinData, FieldKey.FK3016_ZipCode, payer.ZipCode);
                    }
                    if (!string.IsNullOrEmpty(payer.City))
                    {
                        NewPackage(scheinData, FieldKey.FK3018_City, payer.City);
                    }
                }
        }
    }
    #endregion
}
