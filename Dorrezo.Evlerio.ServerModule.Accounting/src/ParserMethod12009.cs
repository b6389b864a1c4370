/*
 * Builds KVDT record trees for an accounting export. The trees are PackageData objects that hold
 * nested SubPackageData fields, made for the container header and trailer (CON0/CON9), the ADT
 * header and trailer (ADT0/ADT9), the practice-site package (BESA) and the scheine of types 0101
 * to 0104. Each schein parser first calls ParseCommonPackages, which appends patient and insurance
 * fields, schein fields, services, diagnoses and permanent diagnoses in that order. The parser
 * then sets the package type and appends its own fields. Fields are written through the base
 * class's NewPackage, so the order of the calls here is the order of the fields. All methods read
 * CurrentCostCenter and CurrentAccountingConfig, which the base class holds.
 */
namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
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

    /// <summary>
    /// The class <see cref="ParserMethod12009"/> implements 
    /// the standard KBV KVDT parser interface methods.
    /// </summary>
    internal class ParserMethod12009 : AbstractParserMethod
    {
        private const string _EgkFlag = "1";
        /// <summary>
        /// WOP value that makes Parse3000 write the FK3004 flag even when the card type is Unknown.
        /// </summary>
        private const string _EgkKV = "00";

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ParserMethod12009"/> class.
        /// </summary>
        /// <param name="config">The global account configuration.
        /// </param>
        /// <param name="costCenter">The wanted cost center.
        /// </param>
        public ParserMethod12009(
            AccountingConfig config, 
            CostCenter costCenter) : 
            base(config, costCenter) 
        { 
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override PackageData ParseAdt9()
        {
            #region Precondition
            #endregion
            // ReSharper disable UseObjectOrCollectionInitializer
            var adt9Data = new PackageData();
            // ADT9 carries only its type and no fields.
            adt9Data.Type = PackageDataType.Adt9;
            #region Postcondition
            #endregion
            return adt9Data;
            // ReSharper restore UseObjectOrCollectionInitializer
        }

        /// <inheritdoc />
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            #region Precondition
            #endregion
            // ReSharper disable UseObjectOrCollectionInitializer
            var adt0Data = new PackageData();
            adt0Data.Type = PackageDataType.Adt0;
            // The ADT0 fields are appended in a fixed sequence, and that sequence is their output
            // order. Fields without an emptiness check are passed to NewPackage even when null or
            // empty.
            NewPackage(adt0Data, FieldKey.KBVNr, adt0Info.KbvNumber);
            NewPackage(adt0Data, FieldKey.FK9212, adt0Info.FK9212);
            // The recipient value comes from the base class's GetEmpfaenger9102FromBSNR, not from
            // adt0Info.
            NewPackage(adt0Data, FieldKey.Empfaenger9102FromBSNR, GetEmpfaenger9102FromBSNR());
            NewPackage(adt0Data, FieldKey.FK0102, adt0Info.Fk0102);
            NewPackage(adt0Data, FieldKey.FK0121, adt0Info.Fk0121);
            NewPackage(adt0Data, FieldKey.FK0122, adt0Info.Fk0122);
            NewPackage(adt0Data, FieldKey.FK0123, adt0Info.Fk0123);
            NewPackage(adt0Data, FieldKey.FK0124, adt0Info.Fk0124);
            // FK0125, FK0111, FK0131 and FK0132 are optional: each is written only when it is
            // non-empty.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(adt0Data, FieldKey.FK0125, adt0Info.Fk0125);
            }

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(adt0Data, FieldKey.FK0111, adt0Info.Fk0111);
            }

            NewPackage(adt0Data, FieldKey.FK0126, adt0Info.Fk0126);
            NewPackage(adt0Data, FieldKey.FK0127, adt0Info.Fk0127);
            NewPackage(adt0Data, FieldKey.FK0128, adt0Info.Fk0128);
            NewPackage(adt0Data, FieldKey.FK0129, adt0Info.Fk0129);
            NewPackage(adt0Data, FieldKey.FK0130, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(adt0Data, FieldKey.FK0131, adt0Info.Fk0131);
            }

            NewPackage(adt0Data, FieldKey.FK0103, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(adt0Data, FieldKey.FK0132, adt0Info.Fk0132);
            }

            // The creation date is always today's date, written as a two-digit day, a two-digit
            // month and a four-digit year with no separators and with invariant culture.
            NewPackage(adt0Data, FieldKey.FK9115, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter is whatever text CurrentAccountingConfig.Quartal's ToString returns; no
            // format is applied here.
            NewPackage(adt0Data, FieldKey.FK9204, CurrentAccountingConfig.Quartal.ToString());

            NewPackage(adt0Data, FieldKey.FK9250, adt0Info.FK9250);
            #region Postcondition
            #endregion
            return adt0Data;
            // ReSharper restore UseObjectOrCollectionInitializer
        }

        /// <inheritdoc />
        internal override PackageData ParseCon0(
            string destEncodingSign, 
            string containedPackages)
        {
            #region Precondition
            #endregion
            // ReSharper disable UseObjectOrCollectionInitializer
            var con0Data = new PackageData();
            // CON0 holds the file version date (today, ddMMyyyy), the target character-set sign
            // and the contained-packages text, all passed in unchanged.
            con0Data.Type = PackageDataType.Con0;
            NewPackage(con0Data, FieldKey.Dateiversionsdatum, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(con0Data, FieldKey.Zeichensatz, destEncodingSign);
            NewPackage(con0Data, FieldKey.ContainedPackages, containedPackages);
            #region Postcondition
            #endregion
            return con0Data;
            // ReSharper restore UseObjectOrCollectionInitializer
        }

        /// <inheritdoc />
        internal override PackageData ParseCon9()
        {
            #region Precondition
            #endregion
            // ReSharper disable UseObjectOrCollectionInitializer
            var con9Data = new PackageData();
            // CON9 carries only its type and no fields.
            con9Data.Type = PackageDataType.Con9;
            #region Postcondition
            #endregion
            return con9Data;
            // ReSharper restore UseObjectOrCollectionInitializer
        }

        /// <inheritdoc />
        internal override PackageData ParsePrax()
        {
            #region Precondition
            #endregion
            // No PRAX package is built, so callers get null from this method.
            PackageData praxData = null;
            #region Postcondition
            #endregion
            return praxData;
        }

        /// <inheritdoc />
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            #region Precondition
            #endregion
            // ReSharper disable UseObjectOrCollectionInitializer
            var besaData = new PackageData();
            // BESA fields come from CurrentCostCenter, and the practice's LANR entries sit between
            // the site name and the street.
            besaData.Type = PackageDataType.Besa;
            NewPackage(besaData, FieldKey.BSNR, CurrentCostCenter.BSNR);
            NewPackage(besaData, FieldKey.Betriebsstaettenname, CurrentCostCenter.Name);
            // The LANR fields are inserted here, so they come right after the site name and before
            // the address fields.
            ParseLANRs(besaData, scheine);
            // Street and house number are joined with one space. For example, "Hauptweg" and "4a"
            // give "Hauptweg 4a". An empty house number leaves a trailing space.
            NewPackage(besaData, FieldKey.Strasse, string.Format("{0} {1}", CurrentCostCenter.Street, CurrentCostCenter.HouseNumber));
            NewPackage(besaData, FieldKey.PLZ, CurrentCostCenter.PostCode);
            NewPackage(besaData, FieldKey.Ort, CurrentCostCenter.City);
            NewPackage(besaData, FieldKey.TelefonnummerVollstaendig, CurrentCostCenter.Phone);
            // Fax and email are optional and are left out when empty. The phone number is always
            // written.
            if (!string.IsNullOrEmpty(CurrentCostCenter.Fax))
            {
                NewPackage(besaData, FieldKey.FaxnummerVollstaendig, CurrentCostCenter.Fax);
            }

            if (!string.IsNullOrEmpty(CurrentCostCenter.Email))
            {
                NewPackage(besaData, FieldKey.EmailAdresse, CurrentCostCenter.Email);
            }

            #region Postcondition
            #endregion
            return besaData;
            // ReSharper restore UseObjectOrCollectionInitializer
        }

        /// <inheritdoc />
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            #region Precondition
            #endregion
            // No RVSA package is built, so the method returns null whatever scheine are passed.
            PackageData rvsaData = null;
            #region Postcondition
            #endregion
            return rvsaData;
        }

        /// <summary>
        /// Translates the <see cref="KVKScheinContainer"/> 
        /// to a <see cref="PackageData"/> data structure.
        /// <para>The translation is done by the used 
        /// KVDT version.</para>
        /// </summary>
        /// <param name="besaData">The BESA package data.
        /// </param>
        /// <param name="scheine">The <see cref="KVKScheinContainer"/> 
        /// collection to translate.
        /// </param>
        protected void ParseLANRs(
            PackageData besaData, 
            List<KVKScheinContainer> scheine)
        {
            // Delegates to the base class's ParseLANRs0212, which does the actual LANR
            // translation.
            ParseLANRs0212(besaData, scheine);
        }

        /// <inheritdoc />
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            #region Precondition
            #endregion
            var scheinData = new PackageData();
            // The common patient, schein, service and diagnosis fields come first; the
            // type-specific fields follow them.
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0104;
            // Precondition: container.Schein must be a NotfallSchein. Otherwise the cast gives
            // null and reading FK4243 throws.
            var schein = container.Schein as NotfallSchein;
            NewPackage(scheinData, FieldKey.FK4243, schein.FK4243);
            #region Postcondition
            #endregion
            return scheinData;
        }

        /// <inheritdoc />
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            #region Precondition
            #endregion
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0103;

            // Precondition: container.Schein must be a BelegaerztlicheBehandlung. Otherwise schein
            // is null and the first access to its members throws.
            var schein = container.Schein as BelegaerztlicheBehandlung;

            // FK4102 is the schein's creation date in ddMMyyyy form.
            NewPackage(
                scheinData, 
                FieldKey.FK4102, 
                container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // FK4206 is written only when the patient has a DayOfDelivery value.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(
                    scheinData, 
                    FieldKey.FK4206, 
                    container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // For an Abrechnungsschein every FK4209 entry is written, empty ones included, and
            // FK4218 with its FK4242 child is always written. For other subgroups, empty FK4209
            // entries are skipped and FK4218/FK4242 appear only when FK4218 is non-empty.
            if (schein.FK4239 == ScheinUntergruppe.Abrechnungsschein)
            {
                foreach (string s in schein.FK4209)
                {
                    NewPackage(scheinData, FieldKey.FK4209, s);
                }

                // The inner NewPackage returns the FK4218 node, so FK4242 is nested as its child
                // rather than added beside it.
                NewPackage(NewPackage(scheinData, FieldKey.FK4218, schein.FK4218), FieldKey.FK4242, schein.FK4242);
            }
            else
            {
                foreach (string s in schein.FK4209)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        NewPackage(scheinData, FieldKey.FK4209, s);
                    }
                }

                if (!string.IsNullOrEmpty(schein.FK4218))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.FK4218, schein.FK4218), FieldKey.FK4242, schein.FK4242);
                }
            }

            // Each FK4233 period becomes one field: the start and end dates as two eight-digit
            // ddMMyyyy strings, joined into sixteen characters.
            foreach (FK4233 datums in schein.FK4233)
            {
                NewPackage(
                    scheinData, 
                    FieldKey.FK4233, 
                    datums.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + 
                    datums.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            #region Postcondition
            #endregion
            return scheinData;
        }

        /// <inheritdoc />
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            #region Precondition
            #endregion
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0102;
            NewPackage(scheinData, FieldKey.FK4102, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // A schein that is not an Ueberweisung gives null here. It still gets FK4102 and the
            // optional FK4206 before the early return below.
            var schein = container.Schein as Ueberweisung;
            if (schein != null)
            {
                // FK4125 is written only when both period bounds are set. It is sixteen
                // characters: the start date and then the end date, each in ddMMyyyy form.
                if (schein.FK4125Von != null && schein.FK4125Bis != null)
                {
                    // ReSharper disable once PossibleInvalidOperationException
                    NewPackage(scheinData, FieldKey.FK4125, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.FK4206, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // A non-Ueberweisung schein stops here, with only the common fields, FK4102 and the
            // optional FK4206.
            if (schein == null)
            {
                return scheinData;
            }

            // Empty or null FK4209 entries are skipped; each other entry becomes its own FK4209
            // field, in list order.
            foreach (var s in schein.FK4209)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    NewPackage(scheinData, FieldKey.FK4209, s);
                }
            }

            // FK4218 (with FK4242 nested under it) and FK4219 exclude each other. When FK4218 is
            // empty, FK4219 is written unconditionally, even if it is empty too.
            if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.FK4218, schein.FK4218), FieldKey.FK4242, schein.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK4219, schein.FK4219);
            }

            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                NewPackage(scheinData, FieldKey.FK4220, schein.FK4220);
            }

            // FK4221, FK4217/FK4241 and FK4229 are written only for the FSF_OEFT and FSF_PRIV
            // subgroups.
            if (schein.FK4239 == ScheinUntergruppe.FSF_OEFT || schein.FK4239 == ScheinUntergruppe.FSF_PRIV)
            {
                // Maps the referral kind to its code: Auskuenfte to "4", ArtUeberweisung to "1",
                // UeberweisungMit to "2". Any other value writes no FK4221.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.Auskuenfte:
                        NewPackage(scheinData, FieldKey.FK4221, "4");
                        break;
                    case UeberweisungsArt.ArtUeberweisung:
                        NewPackage(scheinData, FieldKey.FK4221, "1");
                        break;
                    case UeberweisungsArt.UeberweisungMit:
                        NewPackage(scheinData, FieldKey.FK4221, "2");
                        break;
                }

                if (!string.IsNullOrEmpty(schein.FK4217))
                {
                    // FK4241 is nested under the FK4217 node that the inner call returns.
                    NewPackage(NewPackage(scheinData, FieldKey.FK4217, schein.FK4217), FieldKey.FK4241, schein.FK4241);
                }

                if (!string.IsNullOrEmpty(schein.FK4229))
                {
                    NewPackage(scheinData, FieldKey.FK4229, schein.FK4229);
                }
            }

            // The psychotherapy block is appended last, after all other type-specific fields.
            if (schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            #region Postcondition
            #endregion
            return scheinData;
        }

        /// <inheritdoc />
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            #region Precondition
            #endregion
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0101;
            NewPackage(scheinData, FieldKey.FK4102, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // Unlike Parse0102, this method does not return early when the cast fails. Each later
            // use checks schein for null, so a non-AmbulanteBehandlung schein still gets FK4102
            // and the optional FK4206.
            var schein = container.Schein as AmbulanteBehandlung;
            if (schein != null)
            {
                // FK4125 needs both bounds. Start and end are concatenated as two ddMMyyyy
                // strings, making sixteen characters.
                if (schein.FK4125Bis != null)
                {
                    if (schein.FK4125Von != null)
                    {
                        NewPackage(scheinData, FieldKey.FK4125, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.FK4206, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (schein != null && schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            // FK4236 is a flag: it is written as "1" only when true and left out otherwise.
            if (schein != null && schein.FK4236)
            {
                NewPackage(scheinData, FieldKey.FK4236, "1");
            }

            #region Postcondition
            #endregion
            return scheinData;
        }

        /// <inheritdoc />
        protected override void ParsePsychoTherapy(
            System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums, 
            PackageData scheinData)
        {
            #region Precondition
            #endregion
            // FK4234 "1" is the parent node. Each approval date becomes an FK4235 child, with an
            // optional FK4247 date under it. An empty list yields only the FK4234 node.
            SubPackageData psycho = NewPackage(scheinData, FieldKey.FK4234, "1");
            foreach (var datum in anerkennungsBescheidDatums)
            {
                SubPackageData anerkennung = NewPackage(psycho, FieldKey.FK4235, datum.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                if (datum.FK4247 != null)
                {
                    NewPackage(anerkennung, FieldKey.FK4247, datum.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }

                // The base class's ParseBewilligteLeistung appends the approved services for this
                // date under the same FK4235 node, after any FK4247.
                ParseBewilligteLeistung(datum, anerkennung);
            }

            #region Postcondition
            #endregion
        }

        /// <summary>
        /// Parse all common package elements.
        /// </summary>
        /// <param name="container">The schein container.
        /// </param>
        /// <param name="scheinData">The package data to parse in.
        /// </param>
        private void ParseCommonPackages(
            KVKScheinContainer container, 
            PackageData scheinData)
        {
            // The call order fixes the output order: the 3xxx patient fields, the 4xxx schein
            // fields, the 5xxx services and the 6xxx diagnoses. The 367x permanent diagnoses come
            // last, even though their keys are numbered lower.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData);
            Parse3670(container, scheinData);
        }

        /// <summary>
        /// Parse all packages to 3*** data.
        /// </summary>
        /// <param name="container">The schein container.
        /// </param>
        /// <param name="scheinData">The package data to parse in.
        /// </param>
        private static void Parse3670(
            KVKScheinContainer container, 
            PackageData scheinData)
        {
            // Each permanent diagnosis becomes an FK3673 node carrying its code, with its
            // sureness, side and free texts nested under it.
            foreach (var permDiag in container.PermanentDiagnoses)
            {
                var diagnoseData = NewPackage(scheinData, FieldKey.FK3673, permDiag.PermanentDiagnosis.FK3673);
                // Sureness is always written here, unlike Parse6000, which leaves out Unknown and
                // undefined values.
                NewPackage(diagnoseData, FieldKey.FK3674, DiagnosticSurenessToString(permDiag.FK3674));

                // Side localisation is left out when it is KeinSeitenbezug.
                if (permDiag.FK3675 != SideLocalization.KeinSeitenbezug)
                {
                    NewPackage(diagnoseData, FieldKey.FK3675, SideLocalizationToString(permDiag.FK3675));
                }

                // Free-text lines longer than 60 characters are split into 60-character pieces,
                // each its own FK3676 field. For example, a 130-character text gives pieces of 60,
                // 60 and 10. Null or empty lines are skipped.
                foreach (var freitext1 in permDiag.FK3676)
                {
                    if (!string.IsNullOrEmpty(freitext1))
                    {
                        if (freitext1.Length > 60)
                        {
                            var remaining = freitext1;
                            while (!string.IsNullOrEmpty(remaining))
                            {
                                // The last piece takes whatever is left, so it can be shorter than
                                // 60 characters.
                                var maxLen = remaining.Length > 60 ? 60 : remaining.Length;
                                NewPackage(diagnoseData, FieldKey.FK3676, remaining.Substring(0, maxLen));
                                // Removes the piece just written; the loop ends once nothing is
                                // left.
                                remaining = remaining.Substring(maxLen, remaining.Length - maxLen);
                            }
                        }
                        else
                        {
                            NewPackage(diagnoseData, FieldKey.FK3676, freitext1);            
                        }
                    }
                }

                // The second free-text list uses the same 60-character split, written as FK3677.
                foreach (var freitext2 in permDiag.FK3677)
                {
                    if (!string.IsNullOrEmpty(freitext2))
                    {
                        if (freitext2.Length > 60)
                        {
                            var remaining = freitext2;
                            while (!string.IsNullOrEmpty(remaining))
                            {
                                var maxLen = remaining.Length > 60 ? 60 : remaining.Length;
                                NewPackage(diagnoseData, FieldKey.FK3677, remaining.Substring(0, maxLen));
                                remaining = remaining.Substring(maxLen, remaining.Length - maxLen);
                            }
                        }
                        else
                        {
                            NewPackage(diagnoseData, FieldKey.FK3677, freitext2);            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parse all packages to 6*** data.
        /// </summary>
        /// <param name="container">The schein container.
        /// </param>
        /// <param name="scheinData">The package data to parse in.
        /// </param>
        private static void Parse6000(
            KVKScheinContainer container, 
            PackageData scheinData)
        {
            // Each diagnosis becomes an FK6001 node whose value is the code from
            // diagnose.CustomDiagnosis.Diagnosis. Its qualifiers and free texts are nested under
            // it.
            foreach (var diagnose in container.Diagnoses)
            {
                var diagnoseData = NewPackage(scheinData, FieldKey.FK6001, diagnose.CustomDiagnosis.Diagnosis.FK6001);
                // Sureness is written only when it is not Unknown and is a defined
                // DiagnosticSureness member. An integer cast to the enum that matches no member is
                // dropped.
                if (diagnose.FK6003 != DiagnosticSureness.Unknown && Enum.IsDefined(typeof(DiagnosticSureness), diagnose.FK6003))
                {
                    NewPackage(diagnoseData, FieldKey.FK6003, DiagnosticSurenessToString(diagnose.FK6003));
                }

                // Side localisation is left out when it is KeinSeitenbezug.
                if (diagnose.FK6004 != SideLocalization.KeinSeitenbezug)
                {
                    NewPackage(diagnoseData, FieldKey.FK6004, SideLocalizationToString(diagnose.FK6004));
                }

                // Free text is split into 60-character FK6006 pieces. For example, 75 characters
                // give pieces of 60 and 15. Empty or null lines are skipped.
                foreach (var freitext1 in diagnose.FK6006)
                {
                    if (!string.IsNullOrEmpty(freitext1))
                    {
                        if (freitext1.Length > 60)
                        {
                            var remaining = freitext1;
                            while (!string.IsNullOrEmpty(remaining))
                            {
                                var maxLen = remaining.Length > 60 ? 60 : remaining.Length;
                                NewPackage(diagnoseData, FieldKey.FK6006, remaining.Substring(0, maxLen));
                                remaining = remaining.Substring(maxLen, remaining.Length - maxLen);
                            }
                        }
                        else
                        {
                            NewPackage(diagnoseData, FieldKey.FK6006, freitext1);            
                        }
                    }
                }

                // The second free-text list is split the same way, into FK6008 pieces.
                foreach (var freitext2 in diagnose.FK6008)
                {
                    if (!string.IsNullOrEmpty(freitext2))
                    {
                        if (freitext2.Length > 60)
                        {
                            var remaining = freitext2;
                            while (!string.IsNullOrEmpty(remaining))
                            {
                                var maxLen = remaining.Length > 60 ? 60 : remaining.Length;
                                NewPackage(diagnoseData, FieldKey.FK6008, remaining.Substring(0, maxLen));
                                remaining = remaining.Substring(maxLen, remaining.Length - maxLen);
                            }
                        }
                        else
                        {
                            NewPackage(diagnoseData, FieldKey.FK6008, freitext2);            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parse all packages to 5*** data.
        /// </summary>
        /// <param name="container">The schein container.
        /// </param>
        /// <param name="scheinData">The package data to parse in.
        /// </param>
        private void Parse5000(
            KVKScheinContainer container, 
            PackageData scheinData)
        {
            // Each visit key becomes an FK5000 node holding the visit start date as ddMMyyyy. The
            // services listed under that key are nested beneath it.
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                var visitData = NewPackage(scheinData, FieldKey.FK5000, visit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[visit])
                {
                    // Each service becomes an FK5001 node carrying its fee number; all of its
                    // extra data hangs under this node.
                    var leistungData = NewPackage(visitData, FieldKey.FK5001, leistung.FK5001);
                    // FK5005 is written only for quantities from 2 to 99, padded to two digits: 3
                    // gives "03" and 12 gives "12". A quantity of 1 or of 100 and more writes no
                    // count.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(leistungData, FieldKey.FK5005, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // FK5020, FK5021, FK5042 and FK5043 are built with a null parent inside the
                    // switch and linked in after it. If the same extra kind appears twice, the
                    // later entry replaces the earlier one.
                    SubPackageData fk5020 = null;
                    SubPackageData fk5021 = null;
                    SubPackageData fk5042 = null;
                    SubPackageData fk5043 = null;
                    // These lists hold the TrapaS1 and Anaesverfahren entries, which are paired by
                    // GroupPosition after the switch.
                    List<LeistungsZusatz> trapAngaben = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> anaesAngaben = new List<LeistungsZusatz>();

                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        // Each extra kind maps to its own field key. Kinds without a case here are
                        // dropped silently.
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Mittelzahl:
                                NewPackage(leistungData, FieldKey.FK5025, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.MittelzahlAbwB:
                                NewPackage(leistungData, FieldKey.FK5009, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.VersSchaedenAnzBez:
                                NewPackage(leistungData, FieldKey.FK5036, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.VertretVermerk:
                                // The FK5017 note is left out on Subsequent scheine.
                                if (container.Schein.ScheinType != ScheinType.Subsequent)
                                {
                                    NewPackage(leistungData, FieldKey.FK5017, zusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.OrdPruefVermerk:
                                NewPackage(leistungData, FieldKey.FK5018, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.MittelzahlRoe:
                                NewPackage(leistungData, FieldKey.FK5008, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.VersSchaedenBetrag:
                                NewPackage(leistungData, FieldKey.FK5026, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.FremdBefPrivVermerk:
                                NewPackage(leistungData, FieldKey.FK5019, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Fallzahl:
                                NewPackage(leistungData, FieldKey.FK5037, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Kotfeldnummer:
                                NewPackage(leistungData, FieldKey.FK5023, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ArbAHZHZ:
                                fk5021 = NewPackage((SubPackageData)null, FieldKey.FK5021, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.UebertreterGnr:
                                fk5043 = NewPackage((SubPackageData)null, FieldKey.FK5043, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.WirklKostenFamilie:
                                NewPackage(leistungData, FieldKey.FK5038, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.NierenTxUnterart:
                                NewPackage(leistungData, FieldKey.FK5012, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Strahlenstumpf:
                                NewPackage(leistungData, FieldKey.FK5016, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.PlanIrradFeldanzahl:
                                NewPackage(leistungData, FieldKey.FK5034, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.TrapaS1:
                                trapAngaben.Add(zusatz);
                                break;
                            case GnrZusatzangabe.TagesmedikamentSpezifikation:
                                NewPackage(leistungData, FieldKey.FK5015, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Elementfindung:
                                NewPackage(leistungData, FieldKey.FK5024, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.KhkMultitarifVerschiebung:
                                // FK5013 is padded to three digits, so "7" becomes "007". Longer
                                // text is kept unchanged.
                                NewPackage(leistungData, FieldKey.FK5013, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.PlanIrradFraktionengesamt:
                                NewPackage(leistungData, FieldKey.FK5011, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.PlanIrradGesamtdosis:
                                NewPackage(leistungData, FieldKey.FK5006, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.KhkMultitarifAngefz:
                                NewPackage(leistungData, FieldKey.FK5002, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.BestattungKoerperteil:
                                fk5020 = NewPackage((SubPackageData)null, FieldKey.FK5020, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Anaesverfahren:
                                anaesAngaben.Add(zusatz);
                                break;
                            case GnrZusatzangabe.UrsGoaeDiffr:
                                // FK5040 is left out on FormelFragebogenNormfall scheine.
                                if (container.Schein.ScheinType != ScheinType.FormelFragebogenNormfall)
                                {
                                    NewPackage(leistungData, FieldKey.FK5040, zusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Krueveischluessel:
                                fk5042 = NewPackage((SubPackageData)null, FieldKey.FK5042, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.KeimZahl:
                                NewPackage(leistungData, FieldKey.FK5044, zusatz.Zusatztext);
                                break;
                        }
                    }

                    // The held-back nodes are attached after every directly written field, so they
                    // follow those fields in the output.
                    if (fk5020 != null)
                    {
                        leistungData.SubPackages.AddLast(fk5020);
                    }

                    // FK5021 can only sit under FK5020; without an FK5020 it is discarded.
                    if (fk5021 != null && fk5020 != null)
                    {
                        fk5020.SubPackages.AddLast(fk5021);
                    }

                    if (fk5042 != null)
                    {
                        leistungData.SubPackages.AddLast(fk5042);
                    }

                    // FK5043 can only sit under FK5042; without an FK5042 it is discarded.
                    if (fk5043 != null && fk5042 != null)
                    {
                        fk5042.SubPackages.AddLast(fk5043);
                    }

                    // Each TrapaS1 entry becomes an FK5035 node. The first anaesthesia entry with
                    // the same GroupPosition is nested under it as FK5041. For example, with
                    // TrapaS1 at groups 1 and 2 and anaesthesia at group 2, only the second FK5035
                    // gets a child.
                    foreach (LeistungsZusatz trapa in trapAngaben)
                    {
                        var fk5035 = NewPackage(leistungData, FieldKey.FK5035, trapa.Zusatztext);
                        for (int i = 0; i < anaesAngaben.Count; i++)
                        {
                            if (anaesAngaben[i].GroupPosition == trapa.GroupPosition)
                            {
                                NewPackage(fk5035, FieldKey.FK5041, anaesAngaben[i].Zusatztext);
                                // The matched anaesthesia entry is removed so that a later FK5035
                                // in the same group cannot reuse it. The break right after
                                // RemoveAt keeps the index loop from going on over a shifted list.
                                // Unmatched anaesthesia entries are never written.
                                anaesAngaben.RemoveAt(i);
                                break;
                            }
                        }
                    }
                        
                    // Every service closes with the site's BSNR and then the service's LANR.
                    NewPackage(leistungData, FieldKey.FK5098, CurrentCostCenter.BSNR);
                    NewPackage(leistungData, FieldKey.FK5099, leistung.Lanr);
                }
            }
        }

        /// <summary>
        /// Parse all packages to 4*** data.
        /// </summary>
        /// <param name="container">The schein container.
        /// </param>
        /// <param name="scheinData">The package data to parse in.
        /// </param>
        private static void Parse4000(
            KVKScheinContainer container, 
            PackageData scheinData)
        {
            // FK4101 is written with invariant culture; FK4104 and FK4106 follow unconditionally.
            NewPackage(scheinData, FieldKey.FK4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.FK4104, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.FK4106, KtabToString(container.Schein.FK4106));
            // The card reader approval number, the last-read date and the validity end are each
            // written only when present.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.FK4108, container.KVK.ReaderApprovalNumber);
            }

            if (container.KVK.LastRead != null)
            {
                // ReSharper disable once PossibleInvalidOperationException
                NewPackage(scheinData, FieldKey.FK4109, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (container.KVK.ValidUntil != null)
            {
                // ReSharper disable once PossibleInvalidOperationException
                NewPackage(scheinData, FieldKey.FK4110, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }

            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.FK4112, container.KVK.OldVersichertenstatus);
            }

            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.FK4113, container.KVK.Statusergaenzung);
            }

            // An IK longer than seven characters loses its first two characters, so nine
            // characters become seven and eight become six. A null, empty or short IK is written
            // unchanged.
            string ik = container.KVK.IK;
            if (!string.IsNullOrEmpty(ik) && ik.Length > 7)
            {
                ik = ik.Substring(2);
            }

            NewPackage(scheinData, FieldKey.FK4111, ik);
            NewPackage(scheinData, FieldKey.FK4121, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.FK4122, AbrechnungsGebietToString(container.Schein.FK4122));
            // FK4123 is left out when the group of persons is Unknown.
            if (container.Schein.FK4123 != PersonenKreis.Unknown)
            {
                NewPackage(scheinData, FieldKey.FK4123, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.FK4124, container.Schein.FK4124);
            }

            // FK4202 is a flag: it is written as "1" only when true.
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.FK4202, "1");
            }

            // The schein subgroup is always written last among the 4xxx fields.
            NewPackage(scheinData, FieldKey.FK4239, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Parse all packages to 3*** data.
        /// </summary>
        /// <param name="container">The schein container.
        /// </param>
        /// <param name="scheinData">The package data to parse in.
        /// </param>
        private static void Parse3000(
            KVKScheinContainer container, 
            PackageData scheinData)
        {
            var kvk = container.KVK;
            string scheinNumber = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            // Accepts six to twelve digits, or exactly one letter followed by nine digits. For
            // example, "123456" and "A123456789" match, but "A12345" does not.
            string membershipPattern = @"^(\d{6,12}|[A-Za-z]{1}\d{9})$";

            NewPackage(scheinData, FieldKey.FK3000, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.FK3003, scheinNumber);

            // Egk flag
            if (container.KVK.CardType != KVKCardType.Unknown || (container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV)))
            {
                NewPackage(scheinData, FieldKey.FK3004, "1");
            }

            if (!string.IsNullOrEmpty(kvk.NameAffix))
            {
                NewPackage(scheinData, FieldKey.FK3100, kvk.NameAffix);
            }

            NewPackage(scheinData, FieldKey.FK3101, kvk.Name);
            NewPackage(scheinData, FieldKey.FK3102, kvk.FirstName);
            // Dots are stripped from the birth date, so "dd.mm.yyyy" becomes "ddmmyyyy". Other
            // separators are kept.
            NewPackage(scheinData, FieldKey.FK3103, kvk.DateOfBirth.Replace(".", string.Empty));
            if (!string.IsNullOrEmpty(kvk.Title))
            {
                NewPackage(scheinData, FieldKey.FK3104, kvk.Title);
            }

            // An empty membership ID is left out. A non-empty one that fails the pattern throws,
            // which stops the build of this whole schein.
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, membershipPattern))
                {
                    NewPackage(scheinData, FieldKey.FK3105, kvk.MembershipID);                    
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, FieldKey.FK3105));
                }
            }

            if (!string.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.FK3107, kvk.Street);
            }
            
            // The zip substitute is used only on a Rechnungsschein and only when it is non-empty.
            // Otherwise the regular zip code is written, even when it is empty.
            if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.Rechnungsschein)
            {
                NewPackage(scheinData, FieldKey.FK3112, kvk.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK3112, kvk.ZipCode);
            }

            if (!string.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.FK3114, kvk.WLC);
            }

            if (!string.IsNullOrEmpty(kvk.City))
            {
                NewPackage(scheinData, FieldKey.FK3113, kvk.City);
            }

            // Maps insurant type to FK3108: Mitglied to "1", Familienversicherter to "3", Rentner
            // to "5". Other values write no FK3108.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.FK3108, "1");
                    break;
                case InsurantTypes.Familienversicherter:
                    NewPackage(scheinData, FieldKey.FK3108, "3");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.FK3108, "5");
                    break;
            }

            // Maps gender to FK3110: Female to "2", Male to "1", Unknown to "0". Other values
            // write nothing.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.FK3110, "2");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.FK3110, "1");
                    break;
                case GenderDef.Unknown:
                    NewPackage(scheinData, FieldKey.FK3110, "0");
                    break;
            }

            // The WOP is written only when it is exactly two characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.FK3116, container.KVK.WOP);
            }

            // The insurance holder's fields are each optional and written only when non-empty.
            // Their birth date has its dots removed like the patient's. FK3206 comes before FK3205
            // because the output follows this call order, not the key number.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder insuranceHolder = container.Schein.InsuranceHolder;
                if (!string.IsNullOrEmpty(insuranceHolder.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.FK3200, insuranceHolder.NameAffix);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.Name))
                {
                    NewPackage(scheinData, FieldKey.FK3201, insuranceHolder.Name);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.FirstName))
                {
                    NewPackage(scheinData, FieldKey.FK3202, insuranceHolder.FirstName);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.BirthDate))
                {
                    NewPackage(scheinData, FieldKey.FK3203, insuranceHolder.BirthDate.Replace(".", string.Empty));
                }

                if (!string.IsNullOrEmpty(insuranceHolder.Title))
                {
                    NewPackage(scheinData, FieldKey.FK3206, insuranceHolder.Title);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.Address))
                {
                    NewPackage(scheinData, FieldKey.FK3205, insuranceHolder.Address);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.FK3207, insuranceHolder.ZipCode);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.City))
                {
                    NewPackage(scheinData, FieldKey.FK3209, insuranceHolder.City);
                }
            }
        }

        #endregion Methods
    }
}
