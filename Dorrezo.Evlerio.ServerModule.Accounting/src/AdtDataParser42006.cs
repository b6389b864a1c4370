/*
 * Builds the package records of an accounting data delivery from patient, slip, practice and
 * configuration data. Every Parse method creates a PackageData, sets its Type and fills it through
 * NewPackage, which takes a parent, a FieldKey and a string value and returns the new entry, so
 * that entry can in turn be the parent of nested fields. The start and end markers carry no
 * fields. The header, package-list and practice records take their values from the arguments,
 * CurrentAccountingConfig and CurrentCostCenter. The four slip methods first run
 * ParseCommonPackages for patient, insurance, service and diagnosis fields, then append the fields
 * of their own slip type.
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
    /// The ADT data parser_4.20.06
    /// delivery of data to the medical cash desk (ADT-data)
    /// Version:14.08.2025
    /// </summary>
    internal class AdtDataParser42006 : AbstractParserMethod
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdtDataParser42006"/> class.
        /// </summary>
        /// <param name="config">The configuration.</param>
        /// <param name="costCenter">The cost center.</param>
        public AdtDataParser42006(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// Begin of data delivery
        /// </summary>
        /// <returns>package with package type 9</returns>
        internal override PackageData ParseAdt9()
        {
            // The marker is only a type with no fields attached, so there is nothing here that
            // depends on configuration, cost center or input data.
            return new PackageData
            {
                Type = PackageDataType.Adt9,
            };
        }
        
        /// <summary>
        /// Parses the ADT0 (//data delivery).
        /// </summary>
        /// <param name="adt0Info">The ADT0 information.</param>
        /// <returns>The package data container for the ADT0-Package</returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Header fields are added in the order of the calls below, so moving a call also moves
            // the field within the written header.
            PackageData adt0PackageData = new PackageData();
            adt0PackageData.Type = PackageDataType.Adt0;

            // Most header values come straight from adt0Info and go to NewPackage without any
            // check, so empty or null values are passed on as they are.
            NewPackage(
                adt0PackageData,
                FieldKey.Fk0098KvBereichNr,
                adt0Info.KbvNumber);

            NewPackage(
                adt0PackageData,
                FieldKey.Fk9212VersionNr,
                adt0Info.FK9212);

            // The receiver is the one header value not read from adt0Info; it is produced by
            // GetEmpfaenger9102FromBSNR, so it follows the object's own state rather than the
            // argument.
            NewPackage(
                adt0PackageData,
                FieldKey.Fk9102Empfaenger,
                GetEmpfaenger9102FromBSNR());

            NewPackage(
                adt0PackageData,
                FieldKey.Fk0102Absender,
                adt0Info.Fk0102);

            NewPackage(
                adt0PackageData,
                FieldKey.Fk0121Titel,
                adt0Info.Fk0121);

            NewPackage(
                adt0PackageData,
                FieldKey.Fk0122Nachname,
                adt0Info.Fk0122);

            NewPackage(
                adt0PackageData,
                FieldKey.Fk0123Vorname,
                adt0Info.Fk0123);

            NewPackage(
                adt0PackageData,
                FieldKey.Fk0124Strasse,
                adt0Info.Fk0124);

            // Postcode, 0111, 0131 and 0132 are the only header fields skipped when null or empty;
            // every other header field is handed to NewPackage in any case.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(
                    adt0PackageData,
                    FieldKey.Fk0125Postleitzahl,
                    adt0Info.Fk0125);
            }

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(
                    adt0PackageData,
                    FieldKey.Fk0111VbAe,
                    adt0Info.Fk0111);
            }

            // City follows 0111, so when both optional fields are present the sequence is street,
            // postcode, 0111 and then city.
            NewPackage(
                adt0PackageData,
                FieldKey.Fk0126Ort,
                adt0Info.Fk0126);

            NewPackage(
                adt0PackageData,
                FieldKey.Fk0127Telefon,
                adt0Info.Fk0127);

            NewPackage(
                adt0PackageData,
                FieldKey.Fk0128Telefax,
                adt0Info.Fk0128);

            NewPackage(
                adt0PackageData,
                FieldKey.Fk0129Email,
                adt0Info.Fk0129);

            NewPackage(
                adt0PackageData,
                FieldKey.Fk0130Akt,
                adt0Info.Fk0130);

            // Like the postcode, this entry is left out entirely when its value is null or empty,
            // instead of being written with no text.
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(
                    adt0PackageData,
                    FieldKey.Fk0131Nacht,
                    adt0Info.Fk0131);
            }

            NewPackage(
                adt0PackageData,
                FieldKey.Fk0103Verfahren,
                adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(
                    adt0PackageData,
                    FieldKey.Fk0132Ln,
                    adt0Info.Fk0132);
            }

            // The creation date is the local date at the time of the call, written as two-digit
            // day, two-digit month and four-digit year with no separators, using invariant culture
            // so the result does not depend on the server's regional settings.
            NewPackage(
                adt0PackageData,
                FieldKey.Fk6200ErstelldatumKdt0,
                DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // The quarter is taken from the accounting configuration and turned into text by its
            // own ToString, so its exact format is decided by that type and not here.
            NewPackage(
                adt0PackageData,
                FieldKey.Fk6204Quartal,
                CurrentAccountingConfig.Quartal.ToString());

            return adt0PackageData;
        }

        /// <summary>
        /// Parses the CON0 (//list of transmitted data)..
        /// </summary>
        /// <param name="destEncodingSign">The destination encoding sign.</param>
        /// <param name="containedPackages">The contained packages.</param>
        /// <returns>The package data container for the CON0-Package</returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // The package list record holds only a creation date, the target character set sign
            // and the package list; both string arguments are written verbatim, so the caller must
            // supply them already in final form.
            PackageData con0PackageData = new PackageData();
            con0PackageData.Type = PackageDataType.Con0;

            // Same date rule as the header: today's local date as ddMMyyyy, so header and list
            // created on the same day carry the same value.
            NewPackage(
                con0PackageData,
                FieldKey.Fk6206ErstellDatKdt0,
                DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            NewPackage(
                con0PackageData,
                FieldKey.Fk6208ZielZeichenSatz,
                destEncodingSign);

            NewPackage(
                con0PackageData,
                FieldKey.Fk6211PaketListe,
                containedPackages);

            return con0PackageData;
        }

        /// <summary>
        /// End of the data delivery
        /// </summary>
        /// <returns>package with package type 37</returns>
        internal override PackageData ParseCon9()
        {
            // End marker counterpart of the start marker: only the type is set, no fields.
            return new PackageData
            {
                Type = PackageDataType.Con9,
            };
        }

        /// <summary>
        /// Parses the PRAX (//practice information).
        /// </summary>
        /// <returns>The package data container for the PRAX-Package</returns>
        internal override PackageData ParsePrax()
        {
            // Practice data comes entirely from CurrentCostCenter and its Organisation, which is
            // dereferenced for street, postcode and city, so the cost center must carry an
            // Organisation when this runs.
            PackageData praxData = new PackageData();
            praxData.Type = PackageDataType.Prax;

            NewPackage(
                praxData,
                FieldKey.Fk6300Bsnr,
                CurrentCostCenter.BSNR);

            // The practice type value is produced by PraxisType rather than read from the cost
            // center directly.
            NewPackage(
                praxData,
                FieldKey.Fk6301XKennz,
                PraxisType());
            
            NewPackage(
                praxData,
                FieldKey.Fk6310NameDerPraxis,
                CurrentCostCenter.Name);

            NewPackage(
                praxData,
                FieldKey.Fk6320StrDerPraxis,
                CurrentCostCenter.Organisation.Street);

            NewPackage(
                praxData,
                FieldKey.Fk6333Plz,
                CurrentCostCenter.Organisation.Postcode);

            NewPackage(
                praxData,
                FieldKey.Fk6334Ort,
                CurrentCostCenter.Organisation.City);

            NewPackage(
                praxData,
                FieldKey.Fk6331Telefon,
                CurrentCostCenter.Phone);

            // Fax and email are the only optional practice fields; a null or empty value leaves
            // the field out, while BSNR, name, address and phone are always passed to NewPackage.
            if (!string.IsNullOrEmpty(CurrentCostCenter.Fax))
            {
                NewPackage(
                    praxData,
                    FieldKey.Fk6332Telefax,
                    CurrentCostCenter.Fax);
            }

            if (!string.IsNullOrEmpty(CurrentCostCenter.Email))
            {
                NewPackage(
                    praxData,
                    FieldKey.Fk6335Email,
                    CurrentCostCenter.Email);
            }

            return praxData;
        }

        /// <summary>
        /// Parse die Begin der Sammelabrechnung (//Sammelbutton, Anfang)..
        /// </summary>
        /// <param name="scheine">The scheine.</param>
        /// <returns>The package data container for the BESA-Package or null</returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // not supported by xKM
            return null;
        }

        /// <summary>
        /// Parse das Ende der Sammelabrechnung (//Sammelbutton, Anfang)..
        /// </summary>
        /// <param name="scheine">The scheine.</param>
        /// <returns>The package data container for the RVSA-Package or null</returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // not supported by xKM
            return null;
        }

        /// <summary>
        /// Parses the Package with the departure and destination type 0104 (//emergency ticket).
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns>The package data container for the 0104-Package</returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // Common fields are written before the type is assigned; ParseCommonPackages does not
            // read Type, so this order has no effect on the content.
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Sas0104;

            // The slip is read as a NotfallSchein and only its FK4243 value is added after the
            // common fields, under the emergency cause key.
            NotfallSchein notfallSchein = container.Schein as NotfallSchein;

            NewPackage(
                scheinData,
                FieldKey.Fk4243Notfallursache,
                notfallSchein.FK4243);

            return scheinData;
        }
        
        /// <summary>
        /// Parses the Package with the departure and destination type 0103 (//medical treatment - documentation).
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns>The package data container for the 0103-Package</returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // The slip-specific fields of this type follow the common block: treatment date,
            // delivery day, settlement abbreviations, special site and date ranges.
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Sas0103;

            // The slip is taken as BelegaerztlicheBehandlung and its FK4209, FK4218 and FK4233
            // values are read below without a further type check.
            BelegaerztlicheBehandlung schein = container.Schein as BelegaerztlicheBehandlung;

            // The treatment date is the slip's creation date in ddMMyyyy form, not the date of any
            // visit.
            NewPackage(
                scheinData,
                FieldKey.Fk4249DatumFuerDieBehandlung,
                container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // The delivery day is written only when the patient has one; a null value adds no
            // entry.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4263DatumTag,
                    container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Each non-empty entry of FK4209 becomes its own field; null and empty entries are
            // skipped, while duplicates are written once per occurrence.
            foreach (string ar in schein.FK4209)
            {
                if (!string.IsNullOrEmpty(ar))
                {
                    NewPackage(
                        scheinData,
                        FieldKey.Fk4266Abrechnungskuerzel,
                        ar);
                }
            }

            if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4273BesondereBetriebsstaette,
                    schein.FK4218);
            }

            // Each FK4233 range produces one 16-character value: the from date as ddMMyyyy
            // directly followed by the to date as ddMMyyyy, with no separator between them.
            foreach (FK4233 ar in schein.FK4233)
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4284Gebuehrenordnungsposition,
                    ar.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ar.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            return scheinData;
        }

        /// <summary>
        /// Parses the Package with the departure and destination type 0102 (//medical treatment - referral).
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns>The package data container for the 0102-Package</returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);

            // After the common fields this type adds the treatment date, an optional date range,
            // the delivery day and, for an Ueberweisung slip, several optional referral fields.
            scheinData.Type = PackageDataType.Sas0102;

            NewPackage(
                scheinData,
                FieldKey.Fk4249DatumFuerDieBehandlung,
                container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // Unlike the 0103 and 0104 methods, the cast result is checked: a slip of another type
            // still receives common fields, treatment date and delivery day, then leaves at the
            // early return below.
            Ueberweisung schein = container.Schein as Ueberweisung;
            
            if (schein != null)
            {
                // The date range is written only when both FK4125Von and FK4125Bis have values; if
                // only one end is set, no range field appears at all.
                if (schein.FK4125Von.HasValue)
                {
                    if (schein.FK4125Bis.HasValue)
                    {
                        // The value joins both dates as ddMMyyyy without a separator, giving 16
                        // characters with the from date first.
                        NewPackage(
                            scheinData,
                            FieldKey.Fk4261VaDatum,
                            schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            // The delivery day is added before the slip-type check, so it appears even when the
            // slip is not an Ueberweisung.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4263DatumTag,
                    container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Everything after this point reads referral-only data, so a slip of another type ends
            // here with just the fields added so far.
            if (schein == null)
            {
                return scheinData;
            }

            // Non-empty FK4209 entries each become a separate settlement abbreviation field; null
            // and empty entries are skipped.
            foreach (var fk4209 in schein.FK4209)
            {
                if (!string.IsNullOrEmpty(fk4209))
                {
                    NewPackage(
                        scheinData,
                        FieldKey.Fk4266Abrechnungskuerzel,
                        fk4209);
                }
            }

            // FK4217, FK4218, FK4219, FK4220 and FK4229 are each optional and are written only
            // when non-empty, in this fixed order.
            if (!string.IsNullOrEmpty(schein.FK4217))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4272Widerspruchskennzeichen,
                    schein.FK4217);
            }

            if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4273BesondereBetriebsstaette,
                    schein.FK4218);
            }

            if (!string.IsNullOrEmpty(schein.FK4219))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4274TiefseefischUeberweisung,
                    schein.FK4219);
            }

            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4275KFOverfahrenBegruendung,
                    schein.FK4220);
            }

            // The 4276 code is only set for the FrauenarztUeberweisung subgroup. MitBestimmungen
            // gives 4, ZytologischeUntersuchungNachPapTest gives 1, MammografieScreening gives 2
            // and FrauenarztUeberweisung gives 3; any other FK4221 value writes nothing.
            if (schein.FK4239 == ScheinUntergruppe.FrauenarztUeberweisung)
            {
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.MitBestimmungen:
                        NewPackage(
                            scheinData,
                            FieldKey.Fk4276KfoScheinart,
                            "4");
                        break;
                    case UeberweisungsArt.ZytologischeUntersuchungNachPapTest:
                        NewPackage(
                            scheinData,
                            FieldKey.Fk4276KfoScheinart,
                            "1");
                        break;
                    case UeberweisungsArt.MammografieScreening:
                        NewPackage(
                            scheinData,
                            FieldKey.Fk4276KfoScheinart,
                            "2");
                        break;
                    case UeberweisungsArt.FrauenarztUeberweisung:
                        NewPackage(
                            scheinData,
                            FieldKey.Fk4276KfoScheinart,
                            "3");
                        break;
                }
            }

            if (!string.IsNullOrEmpty(schein.FK4229))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4282PutzBefunde,
                    schein.FK4229);
            }

            // When the FK4234 flag is set, ParsePsychoTherapy0102 appends its fields into the same
            // record, after every other field of this slip.
            if (schein.FK4234)
            {
                ParsePsychoTherapy0102(schein, scheinData);
            }
            
            return scheinData;
        }

        /// <summary>
        /// Parses the Package with the departure and destination type 0101 (//medical treatment - primary).
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns>The package data container for the 0101-Package</returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Primary treatment slips get the common block, the treatment date, an optional date
            // range, the delivery day and two flag-driven fields.
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Sas0101;

            NewPackage(
                scheinData,
                FieldKey.Fk4249DatumFuerDieBehandlung,
                container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // The cast may yield null; there is no early return here, so each later step that
            // reads the slip checks for null on its own.
            AmbulanteBehandlung schein = container.Schein as AmbulanteBehandlung;
            
            if (schein != null)
            {
                // Both bounds must be present; the test checks the end first, but the written
                // value still puts the from date before the to date, 16 characters in ddMMyyyy
                // form.
                if (schein.FK4125Bis != null)
                {
                    if (schein.FK4125Von != null)
                    {
                        NewPackage(
                            scheinData,
                            FieldKey.Fk4261VaDatum,
                            schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            // The delivery day depends only on the patient, so it is written whatever the slip
            // type.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4263DatumTag,
                    container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // A set FK4234 flag makes ParsePsychoTherapy0101 add its fields to this record before
            // the emergency-service field.
            if (schein != null && schein.FK4234)
            {
                ParsePsychoTherapy0101(schein, scheinData);
            }

            // The FK4236 flag is turned into the fixed value "1"; when it is false, no field is
            // written.
            if (schein != null && schein.FK4236)
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4269NotfalldienstVereinbarung,
                    "1");
            }

            return scheinData;
        }
        
        #region private methods

        /// <summary>
        /// Parses the common packages.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The shared block is written in a fixed order: patient (3000), insurance (4000),
            // services (5000), individual diagnoses (6000) and permanent diagnoses (3670). Every
            // slip type gets this block before its own fields.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData);
            Parse3670(container, scheinData);
        }

        /// <summary>
        /// Parses the Package with type 3670 (//fixed diagnosis).
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            // Each permanent diagnosis becomes a top-level entry keyed by its text, and its
            // details are nested beneath that entry rather than in the slip record.
            foreach (var diag in container.PermanentDiagnoses)
            {
                var scheinDiagnosesData = NewPackage(
                    scheinData,
                    FieldKey.Fk3673DiagnoseText,
                    diag.PermanentDiagnosis.FK3673);

                // Sureness is always written here; Parse6000, by contrast, skips undefined values
                // and the no-sureness value.
                NewPackage(
                    scheinDiagnosesData,
                    FieldKey.Fk3674DiagnoseSicherheit,
                    DiagnosticSurenessToString(diag.FK3674));

                // The side is left out when the diagnosis has no reference to a body side.
                if (diag.FK3675 != SideLocalization.NoReferenceToBodySide)
                {
                    NewPackage(
                        scheinDiagnosesData,
                        FieldKey.Fk3675DiagnoseSeite,
                        SideLocalizationToString(diag.FK3675));
                }

                // Non-empty additions from FK3676 and FK3677 each become their own nested entry;
                // null or empty strings are skipped.
                foreach (string fk3690 in diag.FK3676)
                {
                    if (!string.IsNullOrEmpty(fk3690))
                    {
                        NewPackage(
                            scheinDiagnosesData,
                            FieldKey.Fk3676DiagnoseZusatz1,
                            fk3690);
                    }
                }

                foreach (string fk3691 in diag.FK3677)
                {
                    if (!string.IsNullOrEmpty(fk3691))
                    {
                        NewPackage(
                            scheinDiagnosesData,
                            FieldKey.Fk3677DiagnoseZusatz2,
                            fk3691);
                    }
                }
            }
        }

        /// <summary>
        /// Parses the Package with type 6000 (//Individual diagnoses).
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            // Each diagnosis becomes a top-level entry keyed by FK6001 of its custom diagnosis,
            // and its details are nested under that entry.
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                var diagPackage = NewPackage(
                    scheinData,
                    FieldKey.Fk6001SchlThesa,
                    diag.CustomDiagnosis.Diagnosis.FK6001);

                // Sureness is written only when it is not NO_DIAGNOSTIC_SURENESS and is a defined
                // member of the enum, so an integer cast to DiagnosticSureness that names no
                // member is dropped.
                if (diag.FK6003 != DiagnosticSureness.NO_DIAGNOSTIC_SURENESS && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                {
                    NewPackage(
                        diagPackage,
                        FieldKey.Fk6003DiagnosticSureness,
                        DiagnosticSurenessToString(diag.FK6003));
                }

                // As with permanent diagnoses, no side entry is written when there is no reference
                // to a body side.
                if (diag.FK6004 != SideLocalization.NoReferenceToBodySide)
                {
                    NewPackage(
                        diagPackage,       
                        FieldKey.Fk6004SideLocalization,
                        SideLocalizationToString(diag.FK6004));
                }

                // Non-empty FK6006 and FK6008 strings each become their own nested entry; null and
                // empty ones are skipped.
                foreach (string diagFK6006 in diag.FK6006)
                {
                    if (!string.IsNullOrEmpty(diagFK6006))
                    {
                        NewPackage(
                            diagPackage,         
                            FieldKey.Fk6006Zusatz1,
                            diagFK6006);
                    }
                }

                foreach (string diagFK6008 in diag.FK6008)
                {
                    if (!string.IsNullOrEmpty(diagFK6008))
                    {
                        NewPackage(
                            diagPackage,     
                            FieldKey.Fk6008Zusatz2,
                            diagFK6008);
                    }
                }
            }
        }

        /// <summary>
        /// Parses the package type 5000 (//individual Services).
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private static void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Each visit becomes an entry holding its start date as ddMMyyyy, and its services are
            // nested beneath it in the enumeration order of container.Leistung.
            foreach (KeyValuePair<PatientVisit, List<Leistung>> kvp in container.Leistung)
            {
                SubPackageData patientVisit = NewPackage(
                    scheinData,
                    FieldKey.Fk5009PatientVisit,
                    kvp.Key.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                // Einzelleistung
                foreach (var leistung in kvp.Value)
                {
                    // Each service is nested under its visit and keyed with its FK5001 value; its
                    // details become children of this entry.
                    SubPackageData leistungPackage = NewPackage(
                        patientVisit,
                        FieldKey.Fk5019Icd10,
                        leistung.FK5001);

                    // Menge
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        // Quantity is written only for 2 to 99: a quantity of 1 or less writes
                        // nothing, and 100 or more is dropped rather than shortened. The text is
                        // padded to two digits, so 7 becomes "07" and 42 stays "42".
                        NewPackage(
                            leistungPackage,
                            FieldKey.Fk5025Menge,
                            (leistung.Quantity).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These hold the accident and time-measurement entries, which are created
                    // without a parent and attached after the loop. If a service has several
                    // additions of either type, each later one replaces the earlier and only the
                    // last is kept.
                    SubPackageData subPackage1 = null;
                    SubPackageData subPackage2 = null;
                    // Time sums and pause minutes are collected instead of written at once, so
                    // that they can be paired by GroupPosition after all additions have been seen.
                    var addTimeSums = new List<LeistungsZusatz>();
                    var addTimeEinheit = new List<LeistungsZusatz>();
                    // Additions are handled in their list order, and most are appended to the
                    // service directly. Addition types not listed in the switch are ignored
                    // without notice.
                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            // Anzahl
                            case GnrZusatzangabe.OccurenceAmount:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5060PackageCount,
                                    zusatz.Zusatztext);
                                break;

                            // Ersetzt Leistung
                            case GnrZusatzangabe.ReplacesService:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5046SubstituteGnr,
                                    zusatz.Zusatztext);
                                break;

                            // Behandlungsfall
                            case GnrZusatzangabe.TreatmentCase:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5072TreatCaseGroup,
                                    zusatz.Zusatztext);
                                break;

                            // Gebietsabrechnung
                            case GnrZusatzangabe.Genusage:
                                // The billing area is not written for ambulant slips and is
                                // written for all other slip types.
                                if (container.Schein.ScheinType != ScheinType.Ambulant)
                                {
                                    NewPackage(
                                        leistungPackage,
                                        FieldKey.Fk5057BillingArea,
                                        zusatz.Zusatztext);
                                }

                                break;

                            // Weitere Zuordnung
                            case GnrZusatzangabe.AdditionalMapping:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5058AdditionalMapping,
                                    zusatz.Zusatztext);
                                break;

                            // Indikationstext
                            case GnrZusatzangabe.IndicationText:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5045Icd,
                                    zusatz.Zusatztext);
                                break;

                            // Stichtag
                            case GnrZusatzangabe.Deadline:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5071BillingDate,
                                    zusatz.Zusatztext);
                                break;

                            // Sprache
                            case GnrZusatzangabe.Language:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5047Language,
                                    zusatz.Zusatztext);
                                break;

                            // Analogbewertung
                            case GnrZusatzangabe.Analogvaluation:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5035Analogvaluation,
                                    zusatz.Zusatztext);
                                break;

                            // Promillegrenze
                            case GnrZusatzangabe.Promillborder:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5073PromillBdr,
                                    zusatz.Zusatztext);
                                break;

                            // Zusammenhang mit Unfall
                            case GnrZusatzangabe.RelatedWithAccident:
                                // The accident entry gets no parent here; where it ends up is
                                // decided after the loop.
                                subPackage1 = NewPackage(
                                    null,
                                    FieldKey.Fk5065WithAccident,
                                    zusatz.Zusatztext);
                                break;

                            // Regelinformation als Text
                            case GnrZusatzangabe.RuleInformationAsText:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5074RuleInfo,
                                    zusatz.Zusatztext);
                                break;

                            // Pos-Nr im Behandlungsfall
                            case GnrZusatzangabe.PosInTreatment:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5048TreatCasePosString,
                                    zusatz.Zusatztext);
                                break;
                                
                            case GnrZusatzangabe.OperatingLocation:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5068OperationRegion,
                                    zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.BillingPercentage:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5063AbrechStrich,
                                    zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.AdditionalFactorsDescription:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5067AdditionalFactorDescription,
                                    zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.SpecialCostInformation:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5061SpecialCostDescription,
                                    zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.TimeSumAnzahl:
                                // The count is left-padded to three digits, so "5" becomes "005"
                                // and "12" becomes "012"; text of three or more characters stays
                                // unchanged.
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5054TimeSumCount,
                                    zusatz.Zusatztext.PadLeft(3, '0'));
                                break;

                            case GnrZusatzangabe.TimeSum:
                                // Time sums are not written here; they are emitted after the loop,
                                // each with its matching pause value.
                                addTimeSums.Add(zusatz);
                                break;

                            // AM
                            case GnrZusatzangabe.AdditionalTimeFactorAmount:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5052AdditionalTimeCount,
                                    zusatz.Zusatztext);
                                break;

                            // GO
                            case GnrZusatzangabe.PosNumber:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5044GoPosNumber,
                                    zusatz.Zusatztext);
                                break;

                            // EM
                            case GnrZusatzangabe.TimeMeasurement:
                                // The time-measurement entry gets no parent here and is appended
                                // to the service only after the loop, so it follows all directly
                                // written additions.
                                subPackage2 = NewPackage(
                                    null,
                                    FieldKey.Fk5053AdditionalTimeMeasurement,
                                    zusatz.Zusatztext);
                                break;

                            // DA
                            case GnrZusatzangabe.StartHour:
                                NewPackage(
                                    leistungPackage,
                                    FieldKey.Fk5055StartHour,
                                    zusatz.Zusatztext);
                                break;

                            // PN
                            case GnrZusatzangabe.PauseMinutes:
                                // Pause values are written only as children of a time sum with the
                                // same GroupPosition.
                                addTimeEinheit.Add(zusatz);
                                break;

                            case GnrZusatzangabe.DebtorNumber:
                                // The debtor number is skipped for emergency slips and written for
                                // every other slip type.
                                if (container.Schein.ScheinType != ScheinType.Notfall)
                                {
                                    NewPackage(
                                        leistungPackage,
                                        FieldKey.Fk5075DebitorNumber,
                                        zusatz.Zusatztext);
                                }

                                break;
                        }
                    }

                    // Appending after the loop places the time-measurement entry behind all
                    // additions that were written directly under the service.
                    if (subPackage2 != null)
                    {
                        leistungPackage.SubPackages.AddLast(subPackage2);
                    }

                    // The accident entry is nested under the time-measurement entry, not under the
                    // service. Without a time-measurement addition on the same service the
                    // accident entry is not written.
                    if (subPackage1 != null && subPackage2 != null)
                    {
                        subPackage2.SubPackages.AddLast(subPackage1);
                    }

                    // Each collected time sum becomes its own entry after the time-measurement
                    // entry and gets at most one child: the first remaining pause value with the
                    // same GroupPosition.
                    foreach (LeistungsZusatz zusatz in addTimeSums)
                    {
                        var t = NewPackage(
                            leistungPackage,
                            FieldKey.Fk5064TimeSumType,
                            zusatz.Zusatztext);

                        for (int i = 0; i < addTimeEinheit.Count; i++)
                        {
                            if (zusatz.GroupPosition == addTimeEinheit[i].GroupPosition)
                            {
                                NewPackage(
                                    t,
                                    FieldKey.Fk5076TimeSumSum,
                                    addTimeEinheit[i].Zusatztext);
                                // Removing the matched pause value means no pause is used twice.
                                // With two time sums and one pause value all in group 1, only the
                                // first sum gets a child; pause values with no matching sum are
                                // never written.
                                addTimeEinheit.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses the package type 4000 (//insuree - esi).
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // The insurance block starts with the insurance-type number, the insurance number and
            // the cost-bearer type; all three are passed on without a check.
            NewPackage(
                scheinData,
                FieldKey.Fk4101VersichertenartNummer,
                container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

            NewPackage(
                scheinData,
                FieldKey.Fk4111Versichertennummer,
                container.KVK.VKNR);

            NewPackage(
                scheinData,
                FieldKey.Fk4106Kostentraegertyp,
                KtabToString(container.Schein.FK4106));

            // The reader approval number, last-read date, card validity, old status and status
            // addition are each optional and skipped when null or empty.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4110Lesebestaetigung,
                    container.KVK.ReaderApprovalNumber);
            }

            if (container.KVK.LastRead != null)
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4244EingelesenAm,
                    container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (container.KVK.ValidUntil != null)
            {
                // Card validity is reduced to four digits, the month followed by the last two
                // digits of the year, unlike the ddMMyyyy dates used elsewhere.
                NewPackage(
                    scheinData,
                    FieldKey.Fk4135KartegueltigkeitBis,
                    container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }

            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4131Versichertenstatus,
                    container.KVK.OldVersichertenstatus);
            }

            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4305Statusergaenzung,
                    container.KVK.Statusergaenzung);
            }

            // An identifier longer than seven characters loses its first two characters, so a
            // nine-character value becomes seven. A value of seven characters or fewer, or one
            // that is null or empty, passes through unchanged.
            string destIk = container.KVK.IK;
            if (!string.IsNullOrEmpty(destIk) && destIk.Length > 7)
            {
                // remove first two chars ("YY") from destination ik
                destIk = destIk.Substring(2);
            }

            // The identifier is passed to NewPackage even when it is null or empty.
            NewPackage(
                scheinData,
                FieldKey.Fk4133KostentraegerKennung,
                destIk);

            // Fee schedule, billing area, person group and subgroup are enum values that are
            // turned into text by their own conversion helpers before being written.
            NewPackage(
                scheinData,
                FieldKey.Fk4114Gebuehrenordnung,
                GebOrdToString(container.Schein.FK4121));

            NewPackage(
                scheinData,
                FieldKey.Fk4115Abrechnungsgebiet,
                AbrechnungsGebietToString(container.Schein.FK4122));

            // A person group of zero is treated as unset and no field is written for it.
            if (container.Schein.FK4123 != 0)
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4119Personenkreis,
                    PersonenKreisToString(container.Schein.FK4123));
            }

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4129Hebammenbezirk,
                    container.Schein.FK4124);
            }

            // The FK4202 flag is turned into the fixed value "1"; when it is false, no field is
            // written.
            if (container.Schein.FK4202)
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4213Belastung,
                    "1");
            }

            // The subgroup is always written, as the last field of the insurance block.
            NewPackage(
                scheinData,
                FieldKey.Fk4242ScheinUnterGruppe,
                ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Parses the package type 3000 (//insuree - general).
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            // Patient master data comes mainly from the card data (KVK), while number, case number
            // and gender come from the patient and the slip.
            KVK kvk = container.KVK;
            // The slip's ScheinId, formatted with invariant culture, serves as the case number, so
            // every slip of a patient gets its own value.
            var visitID = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            NewPackage(
                scheinData,
                FieldKey.Fk3004PatId,
                container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));

            NewPackage(
                scheinData,
                FieldKey.Fk3000PatientenFallnummer,
                visitID);

            if (!string.IsNullOrEmpty(kvk.NameAffix))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk3011NameAddition,
                    kvk.NameAffix);
            }

            NewPackage(
                scheinData,
                FieldKey.Fk3010Name,
                kvk.Name);

            NewPackage(
                scheinData,
                FieldKey.Fk3012Vorname,
                kvk.FirstName);

            // Dots are removed from the birth date, so a value shaped DD.MM.YYYY becomes DDMMYYYY;
            // other separators stay. DateOfBirth is used without a null check.
            NewPackage(
                scheinData,
                FieldKey.Fk3003Geburtsdatum,
                kvk.DateOfBirth.Replace(".", string.Empty));

            if (!string.IsNullOrEmpty(kvk.Title))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk3013Titel,
                    kvk.Title);
            }

            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk3015MitgliedsNr,
                    kvk.MembershipID);
            }

            if (!string.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk3008Strasse,
                    kvk.Street);
            }

            // The substitute postcode is used only when it is non-empty and the cost bearer is
            // statutory health insurance; otherwise the regular ZipCode is written, even if empty.
            // Either way exactly one postcode entry is written.
            if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.GesetzlicheKrankenversicherung)
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk3006Postleitzahl,
                    kvk.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk3006Postleitzahl,
                    kvk.ZipCode);
            }

            if (!string.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk3330WohnortWohnsitzKennz,
                    kvk.WLC);
            }

            if (!string.IsNullOrEmpty(kvk.City))
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk3007Wohnort,
                    kvk.City);
            }

            // CompensationsBenefit maps to "1", Shared to "3" and Free to "5"; any other insurant
            // type writes no field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.CompensationsBenefit:
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3002VersichertenArt,
                        "1");
                    break;

                case InsurantTypes.Shared:
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3002VersichertenArt,
                        "3");
                    break;

                case InsurantTypes.Free:
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3002VersichertenArt,
                        "5");
                    break;
            }

            // WomanGender maps to "2", ManGender to "1" and UnknownGender to "0"; any other value
            // writes no field.
            switch (container.Patient.Gender)
            {
                case GenderDef.WomanGender:
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3010Geschlecht,
                        "2");
                    break;
                case GenderDef.ManGender:
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3010Geschlecht,
                        "1");
                    break;
                case GenderDef.UnknownGender:
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3010Geschlecht,
                        "0");
                    break;
            }

            // The WOP value is written only when it has exactly two characters; null, shorter or
            // longer values are dropped.
            if (kvk.WOP != null && kvk.WOP.Length == 2)
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk3330StaatsangehoerigkeitKennz,
                    kvk.WOP);
            }

            // The insurance-holder fields are written only when a holder is attached to the slip,
            // and each of them is skipped on its own when null or empty.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder insuranceHolder = container.Schein.InsuranceHolder;

                if (!string.IsNullOrEmpty(insuranceHolder.NameAffix))
                {
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3021NameAddition,
                        insuranceHolder.NameAffix);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.Name))
                {
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3022Name,
                        insuranceHolder.Name);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.FirstName))
                {
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3023FirstName,
                        insuranceHolder.FirstName);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.BirthDate))
                {
                    // As with the patient's birth date, dots are stripped, so a DD.MM.YYYY value
                    // is written as DDMMYYYY.
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3018BirthDate,
                        insuranceHolder.BirthDate.Replace(".", string.Empty));
                }

                if (!string.IsNullOrEmpty(insuranceHolder.Title))
                {
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3019Titel,
                        insuranceHolder.Title);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.Address))
                {
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3020Strasse,
                        insuranceHolder.Address);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.ZipCode))
                {
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3026PostalCode,
                        insuranceHolder.ZipCode);
                }

                if (!string.IsNullOrEmpty(insuranceHolder.City))
                {
                    NewPackage(
                        scheinData,
                        FieldKey.Fk3027city,
                        insuranceHolder.City);
                }
            }
        }
        #endregion

    }
}
