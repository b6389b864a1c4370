/*
 * Builds the XDT package tree for one KVDT accounting export in message version 3.20.07. Each
 * Parse method creates a PackageData of one fixed type and fills it through the inherited
 * NewPackage helper. NewPackage returns a SubPackageData that can itself be used as a parent,
 * which is how fields are nested, for example a diagnosis text under its diagnosis code. ADT0,
 * CON0 and PRAX take their values from Adt0Information, the accounting config and the current cost
 * center. ADT9 and CON9 carry only their type. Each Schein package from 0101 to 0104 first runs
 * ParseCommonPackages (patient and card data, Schein header, services, coded diagnoses, permanent
 * diagnoses, in that order) and then adds the fields of its own Schein type.
 */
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

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// ParserMethod for Message Version 3.20.07
    /// Parent class: <see cref="AbstractParserMethod"/>
    /// </summary>
    internal class ParserMethod32007 : AbstractParserMethod
    {
        /// <summary>
        /// EGK Value
        /// </summary>
        private const string _EgkFlag = "1";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="config">Accounting Config</param>
        /// <param name="costCenter">CostCenter</param>
        public ParserMethod32007(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// generates an ADT package for line 9
        /// </summary>
        /// <returns>return XDTPackage for ADT 9</returns>
        internal override PackageData ParseAdt9()
        {
            // The ADT closing package has no fields of its own; only its type marks it.
            return new PackageData
                   {
                       Type = PackageDataType.Adt9
                   };
        }

        /// <summary>
        /// generates an ADT package for line 0
        /// </summary>
        /// <param name="adt0Info">ADT-Informations</param>
        /// <returns>return XDTPackage for ADT 0</returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Fields are added to packData one NewPackage call at a time. The ADT0 type is set
            // before any field is added.
            PackageData packData = new PackageData();
            packData.Type = PackageDataType.Adt0;

            // The KV number field is filled from the KbvNumber property of the ADT information.
            NewPackage(packData, FieldKey.KvNumber, adt0Info.KbvNumber);

            NewPackage(packData, FieldKey.Fk9212, adt0Info.FK9212);
            // The recipient is not read from adt0Info but computed by the base helper
            // GetEmpfaenger9102FromBSNR.
            NewPackage(packData, FieldKey.Empfaenger9102, GetEmpfaenger9102FromBSNR());
            // Mandatory fields are passed as they are, even when null or empty. Only the fields
            // guarded by an IsNullOrEmpty check below are left out when they have no value.
            NewPackage(packData, FieldKey.ErstellungsdatumAdt, adt0Info.Fk0102);
            NewPackage(packData, FieldKey.BsnrFk0121, adt0Info.Fk0121);
            NewPackage(packData, FieldKey.lanrFk0122, adt0Info.Fk0122);
            NewPackage(packData, FieldKey.Fk0123, adt0Info.Fk0123);
            NewPackage(packData, FieldKey.Fk0124, adt0Info.Fk0124);

            // The doctor abbreviation (Fk0125) is written only when it has text.
            if (false == String.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(packData, FieldKey.ArztKuerzel, adt0Info.Fk0125);
            }

            // Fk0111 is optional in the same way. The ArztName field is not written when it is
            // null or empty.
            if (false == String.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(packData, FieldKey.ArztName, adt0Info.Fk0111);
            }

            NewPackage(packData, FieldKey.Fk0126, adt0Info.Fk0126);
            NewPackage(packData, FieldKey.Fk0127, adt0Info.Fk0127);
            NewPackage(packData, FieldKey.Fk0128, adt0Info.Fk0128);
            NewPackage(packData, FieldKey.Fk0129, adt0Info.Fk0129);
            NewPackage(packData, FieldKey.Fk0130, adt0Info.Fk0130);

            // Fk0131 and, further down, Fk0132 are the other optional header fields. Both are
            // skipped when empty.
            if (false == String.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(packData, FieldKey.Fk0131, adt0Info.Fk0131);
            }

            NewPackage(packData, FieldKey.Fk0103, adt0Info.Fk0103);

            if (false == String.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(packData, FieldKey.Fk0132, adt0Info.Fk0132);
            }

            // The creation field takes the server's current date, not a value from adt0Info. It is
            // formatted as ddMMyyyy with the invariant culture: eight digits with leading zeros
            // and no separators.
            NewPackage(packData, FieldKey.ErstellungsZeit, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter comes from the accounting config and is written with the default
            // ToString of its type.
            NewPackage(packData, FieldKey.Quartal, this.CurrentAccountingConfig.Quartal.ToString());

            return packData;
        }

        /// <summary>
        /// generates an CON package for line 0.
        /// </summary>
        /// <param name="destEncodingSign">Empftextcodierung</param>
        /// <param name="containedPackages">contained packages</param>
        /// <returns>CON 0 XDTPackage</returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // The CON0 opening package carries the creation date, the recipient encoding sign and
            // the contained-package list.
            PackageData packData = new PackageData
            {
                Type = PackageDataType.Con0
            };

            // The creation date is today's server date in the same eight-digit ddMMyyyy format as
            // ParseAdt0 uses.
            NewPackage(packData, FieldKey.DisclaimerCreation, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // destEncodingSign and containedPackages are written unchanged; no check is done on
            // them here.
            NewPackage(packData, FieldKey.RecipientEncoding, destEncodingSign);
            NewPackage(packData, FieldKey.ContainedPackages, containedPackages);

            return packData;
        }

        /// <summary>
        /// generates an CON package for line 9
        /// </summary>
        /// <returns>return XDTPackage for CON 9</returns>
        internal override PackageData ParseCon9()
        {
            // Like ADT9, the CON9 closing package carries only its type.
            return new PackageData
                   {
                       Type = PackageDataType.Con9
                   };
        }

        /// <summary>
        /// generates an PRAX-Package for the current cost center
        /// </summary>
        /// <returns>return XDTPackage for Praxis</returns>
        internal override PackageData ParsePrax()
        {
            // Describes the practice site from CurrentCostCenter. The address parts are read
            // through its Organisation, so a null Organisation throws NullReferenceException.
            PackageData packData = new PackageData();
            packData.Type = PackageDataType.Prax;

            // The BSNR, the practice type from the base helper PraxisType, the name, the street,
            // the post code, the city and the phone are always written, even when empty.
            NewPackage(packData, FieldKey.Bsnr, this.CurrentCostCenter.BSNR);
            NewPackage(packData, FieldKey.PraxisType, PraxisType());
            NewPackage(packData, FieldKey.Betriebsstaettenname, this.CurrentCostCenter.Name);
            NewPackage(packData, FieldKey.Adresse, this.CurrentCostCenter.Organisation.Street);

            NewPackage(packData, FieldKey.PLZ, this.CurrentCostCenter.Organisation.Postcode);
            NewPackage(packData, FieldKey.Ort, this.CurrentCostCenter.Organisation.City);

            NewPackage(packData, FieldKey.Telefon, this.CurrentCostCenter.Phone);

            // Fax and e-mail are the only optional PRAX fields and are skipped when null or empty.
            if (!String.IsNullOrEmpty(this.CurrentCostCenter.Fax))
            {
                NewPackage(packData, FieldKey.Fax, this.CurrentCostCenter.Fax);
            }

            if (!String.IsNullOrEmpty(this.CurrentCostCenter.Email))
            {
                NewPackage(packData, FieldKey.Mail, this.CurrentCostCenter.Email);
            }

            return packData;
        }

        /// <summary>
        /// Generates a BESA-package for a list of scheins
        /// </summary>
        /// <param name="scheine">List of Scheine</param>
        /// <returns>return XDTPackage for BESA</returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // Returns null for any input, so this version's parser produces no BESA package.
            return null;
        }

        /// <summary>
        /// Generates a RVSA-package for a list of scheins
        /// </summary>
        /// <param name="scheine">List of Scheine</param>
        /// <returns>return XDTPackage for RVSA</returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Returns null for any input, so this version's parser produces no RVSA package.
            return null;
        }

        /// <summary>
        /// Generates a 0104-package for a single Schein
        /// </summary>
        /// <param name="container">Schein to parse</param>
        /// <returns>0104 package</returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // Builds an emergency Schein. The shared patient, service and diagnosis fields come
            // first, and the Notfallzuschlag field is added after them.
            PackageData scheinData = new PackageData();

            // ParseCommonPackages does not set Type, so setting the type afterwards still gives
            // the package its 0104 type.
            this.ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0104;

            // container.Schein must be a NotfallSchein. For any other type the as cast yields
            // null, and the next line throws NullReferenceException.
            NotfallSchein schein0104 = container.Schein as NotfallSchein;
            NewPackage(scheinData, FieldKey.Notfallzuschlag, schein0104.FK4243);

            return scheinData;
        }

        /// <summary>
        /// Generates a 0103-package for a single Schein
        /// </summary>
        /// <param name="container">Schein to parse</param>
        /// <returns>0103 package</returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // Builds a Belegarzt Schein: the common fields, then the billing date, the delivery
            // date, specialist group numbers, the Kurationsrate and date ranges.
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0103;

            // container.Schein must be a BelegaerztlicheBehandlung. For any other type schein0103
            // is null, and reading FK4209 below throws.
            BelegaerztlicheBehandlung schein0103 = container.Schein as BelegaerztlicheBehandlung;
            // The billing date is the Schein's creation date in ddMMyyyy form.
            NewPackage(scheinData, FieldKey.Abrechnungsdatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // The delivery date is written only when the patient has one. The same check is made
            // in Parse0101 and Parse0102.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Entbindungsdatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // FK4209 can hold several values. Each non-empty one becomes its own Fachgruppennummer
            // field, and null or empty entries are skipped.
            foreach (string fieldValue in schein0103.FK4209)
            {
                if (!String.IsNullOrEmpty(fieldValue))
                {
                    NewPackage(scheinData, FieldKey.Fachgruppennummer, fieldValue);
                }
            }

            if (!String.IsNullOrEmpty(schein0103.FK4218))
            {
                NewPackage(scheinData, FieldKey.Kurationsrate, schein0103.FK4218);
            }

            // Parse FK 4233
            foreach (FK4233 fK4233 in schein0103.FK4233)
            {
                // Each FK4233 entry becomes one 16-character value: the ddMMyyyy start date
                // followed directly by the ddMMyyyy end date, with no separator.
                NewPackage(scheinData, FieldKey.Datumsbereich, fK4233.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + fK4233.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            return scheinData;
        }

        /// <summary>
        /// Generates a 0102-package for a single Schein
        /// </summary>
        /// <param name="container">Schein to parse</param>
        /// <returns>0102 package</returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // Builds a referral Schein. The as cast below is allowed to fail: a Schein of another
            // type still gets the common fields, the billing date and the delivery date.
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0102;

            NewPackage(scheinData, FieldKey.Abrechnungsdatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // Soft cast. A null result is handled by the null check below and by the early return
            // further down.
            Ueberweisung schein0102 = container.Schein as Ueberweisung;

            // The referral period is written only when both FK4125Von and FK4125Bis are set. It is
            // one value with the start date followed by the end date, each in ddMMyyyy form.
            if (schein0102 != null)
            {
                if (schein0102.FK4125Von != null)
                {
                    if (schein0102.FK4125Bis != null)
                    {
                        NewPackage(scheinData, FieldKey.UeberweisungsweiseUndzeitunkt, schein0102.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein0102.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Entbindungsdatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // For a Schein that is not an Ueberweisung, the method stops here, after the delivery
            // date. None of the referral-only fields below are written.
            if (schein0102 == null)
            {
                return scheinData;
            }

            // Each non-empty FK4209 entry becomes a separate Fachgruppennummer field, as in
            // Parse0103.
            foreach (string fieldValue in schein0102.FK4209)
            {
                if (!String.IsNullOrEmpty(fieldValue))
                {
                    NewPackage(scheinData, FieldKey.Fachgruppennummer, fieldValue);
                }
            }

            // FK4217, FK4218, FK4219, FK4220 and FK4229 are each optional and written unchanged
            // only when they have text.
            if (!String.IsNullOrEmpty(schein0102.FK4217))
            {
                NewPackage(scheinData, FieldKey.AerztlICHBestaetigungDerpsychosomathKompleXbeh, schein0102.FK4217);
            }

            if (!String.IsNullOrEmpty(schein0102.FK4218))
            {
                NewPackage(scheinData, FieldKey.Kurationsrate, schein0102.FK4218);
            }

            if (!String.IsNullOrEmpty(schein0102.FK4219))
            {
                NewPackage(scheinData, FieldKey.PraxisbesonderheitInInteraKtionMitalternativMedizinischenBehandlungsrichtunge, schein0102.FK4219);
            }

            if (!String.IsNullOrEmpty(schein0102.FK4220))
            {
                NewPackage(scheinData, FieldKey.Fahrkostenbescheinigung, schein0102.FK4220);
            }

            // The referral kind is written only for the subgroup Ueberweisungsschein.
            // Mitbehandlung maps to 1, Weiterbehandlung to 2, the cost-coverage case to 3 and
            // Konsiliaruntersuchung to 4. Any other FK4221 value writes nothing.
            if (schein0102.FK4239 == ScheinUntergruppe.Ueberweisungsschein)
            {
                switch (schein0102.FK4221)
                {
                    case UeberweisungsArt.Konsiliaruntersuchung:
                        NewPackage(scheinData, FieldKey.Ueberweisungsart, "4");
                        break;
                    case UeberweisungsArt.Mitbehandlung:
                        NewPackage(scheinData, FieldKey.Ueberweisungsart, "1");
                        break;
                    case UeberweisungsArt.Weiterbehandlung:
                        NewPackage(scheinData, FieldKey.Ueberweisungsart, "2");
                        break;
                    case UeberweisungsArt.KostenuebernahmeGemaessParagraph76AbSatz3:
                        NewPackage(scheinData, FieldKey.Ueberweisungsart, "3");
                        break;
                }
            }

            if (!String.IsNullOrEmpty(schein0102.FK4229))
            {
                NewPackage(scheinData, FieldKey.VermitlungVonIntegrierterVersorgung, schein0102.FK4229);
            }

            // When FK4234 is true, the psychotherapy fields are added by ParsePsychoTherapy0102,
            // which receives the same Schein and package.
            if (schein0102.FK4234 == true)
            {
                ParsePsychoTherapy0102(schein0102, scheinData);
            }

            return scheinData;
        }

        /// <summary>
        /// Generates a 0101-package for a single Schein
        /// </summary>
        /// <param name="container">Schein to parse</param>
        /// <returns>0101 package</returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Builds an outpatient Schein. As in Parse0102, a Schein of another type still gets
            // the common fields, the billing date and the delivery date.
            PackageData scheinData = new PackageData();
            this.ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Schein0101;

            NewPackage(scheinData, FieldKey.Abrechnungsdatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // Soft cast. Each later use of schein0101 is guarded by a null check, so a Schein of
            // another type does not throw here.
            AmbulanteBehandlung schein0101 = container.Schein as AmbulanteBehandlung;

            if (schein0101 != null)
            {
                // Both ends of the FK4125 period must be set. If either is missing, no
                // UeberweisungsweiseUndzeitunkt field is written.
                if (schein0101.FK4125Bis != null)
                {
                    if (schein0101.FK4125Von != null)
                    {
                        NewPackage(scheinData, FieldKey.UeberweisungsweiseUndzeitunkt, schein0101.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein0101.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Entbindungsdatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Ambulante Behandlung enthaelt Psycho-Therapie.
            if (schein0101 != null && schein0101.FK4234 == true)
            {
                // Adds the psychotherapy fields through ParsePsychoTherapy0101 only when FK4234 is
                // true.
                ParsePsychoTherapy0101(schein0101, scheinData);
            }

            if (schein0101 != null)
            {
                // When FK4236 is true, Hausbesuchsanlass is written as 1. Otherwise the field is
                // left out.
                if (schein0101.FK4236 == true)
                {
                    NewPackage(scheinData, FieldKey.Hausbesuchsanlass, "1");
                }
            }

            return scheinData;
        }

        /// <summary>
        /// Generates a 30xx-packages for a single Schein
        /// </summary>
        /// <param name="container">Schein to parse</param>
        /// <param name="scheinData">SubPackagesData to add the 30xx package packages to</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // Package 3000
            Parse3000(container, scheinData);

            // Package 4000
            Parse4000(container, scheinData);

            // Package 5000
            this.Parse5000(container, scheinData);

            // Package 6000
            Parse6000(container, scheinData);

            // Package 3670
            Parse3670(container, scheinData);
        }

        /// <summary>
        /// Writes each permanent diagnosis as a Diagnoseschluessel field from FK3673, with its
        /// details nested under it. Unlike Parse6000, the sureness field is written for every
        /// entry, without a None check.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PermanentScheinDiagnosis permanentScheinDiagnosis in container.PermanentDiagnoses)
            {
                // The returned SubPackageData is the parent for the sureness, side, text and
                // comment fields of this diagnosis only.
                SubPackageData subData = NewPackage(scheinData, FieldKey.Diagnoseschluessel, permanentScheinDiagnosis.PermanentDiagnosis.FK3673);
                NewPackage(subData, FieldKey.Diagnoskesicherheit, DiagnosticSurenessToString(permanentScheinDiagnosis.FK3674));
                // The side is written only when FK3675 is not SideLocalization.None.
                if (permanentScheinDiagnosis.FK3675 != SideLocalization.None)
                {
                    NewPackage(subData, FieldKey.Seitenlokalisation, SideLocalizationToString(permanentScheinDiagnosis.FK3675));
                }

                // FK3676 texts and FK3677 comments can each hold several entries. Each non-empty
                // one becomes its own nested field, and null or empty entries are dropped.
                foreach (string diagnosisText in permanentScheinDiagnosis.FK3676)
                {
                    if (!String.IsNullOrEmpty(diagnosisText))
                    {
                        NewPackage(subData, FieldKey.Diagnosetext, diagnosisText);
                    }
                }

                foreach (string comment in permanentScheinDiagnosis.FK3677)
                {
                    if (!String.IsNullOrEmpty(comment))
                    {
                        NewPackage(subData, FieldKey.Kommentierungstext, comment);
                    }
                }
            }
        }

        /// <summary>
        /// Writes each coded diagnosis as a BescheinigendeIcd field from the FK6001 code of its
        /// CustomDiagnosis. The sureness, side, texts and comments are nested under that field.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (ScheinDiagnosis diagnosis in container.Diagnoses)
            {
                SubPackageData subData = NewPackage(scheinData, FieldKey.BescheinigendeIcd, diagnosis.CustomDiagnosis.Diagnosis.FK6001);

                // Sureness is written only when it is not None and is a declared member of
                // DiagnosticSureness. An integer cast to the enum that matches no member is
                // skipped.
                if ((diagnosis.FK6003 != DiagnosticSureness.None) && (Enum.IsDefined(typeof(DiagnosticSureness), diagnosis.FK6003)))
                {
                    NewPackage(subData, FieldKey.Kodierdiagnosesicherheit, DiagnosticSurenessToString(diagnosis.FK6003));
                }

                // The side is written only when FK6004 is not SideLocalization.None.
                if (diagnosis.FK6004 != SideLocalization.None)
                {
                    NewPackage(subData, FieldKey.Kodierdiagnoseseitenlokalisation, SideLocalizationToString(diagnosis.FK6004));
                }

                // Each non-empty FK6006 text and each non-empty FK6008 comment becomes its own
                // nested field.
                foreach (string diagnosisText in diagnosis.FK6006)
                {
                    if (!String.IsNullOrEmpty(diagnosisText))
                    {
                        NewPackage(subData, FieldKey.Kodierdiagnosetext, diagnosisText);
                    }
                }

                foreach (string comment in diagnosis.FK6008)
                {
                    if (!String.IsNullOrEmpty(comment))
                    {
                        NewPackage(subData, FieldKey.Kodierdiagnosekommentierungstext, comment);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the services grouped by visit. Each visit key becomes a LeistungsdatumZu field
        /// holding its start date, and each Leistung of that visit is nested under it as a
        /// Leistungsziffer field from FK5001.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData visitPackage = NewPackage(scheinData, FieldKey.LeistungsdatumZu, visit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[visit])
                {
                    SubPackageData leistungData = NewPackage(visitPackage, FieldKey.Leistungsziffer, leistung.FK5001);

                    // The quantity is written only for values 2 to 99, padded to two digits: 5
                    // becomes 05 and 12 stays 12. A quantity of 1, of 0 or below, or of 100 or
                    // more writes no Mengenangabe.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(leistungData, FieldKey.Mengenangabe, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These four packages are created without a parent inside the loop and
                    // attached only after it. Their nesting therefore does not depend on the order
                    // of the supplementary entries.
                    SubPackageData gebueroPackage = null;
                    SubPackageData gebueroLabortyp = null;
                    SubPackageData langtextPackage = null;
                    SubPackageData gebueroLangtextPackage = null;

                    // Collects Anlage entries and note entries during the loop. They are paired by
                    // GroupPosition after the loop.
                    List<LeistungsZusatz> labortypAnlage = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> laborLangtextList = new List<LeistungsZusatz>();

                    // Each supplementary entry is mapped by its Zusatzangabe kind to one field
                    // under the service. A kind not listed in the switch is dropped without a
                    // field.
                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.ModifierErweiterungsangabeAllegro:
                                NewPackage(leistungData, FieldKey.Text, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.EbmZeittyp:
                                NewPackage(leistungData, FieldKey.Abrechnungstext, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Beauftragung:
                                NewPackage(leistungData, FieldKey.LeistungserbringerGunstanderedem, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SoftwareVersion:
                                // The SoftwareVersion entry is left out on emergency Scheine.
                                if (container.Schein.ScheinType != ScheinType.Notfallschein)
                                {
                                    NewPackage(leistungData, FieldKey.LeistungserbringerHinweisaufLeistung, zusatz.Zusatztext);
                                }

                                break;
                            case GnrZusatzangabe.Beurteilung:
                                NewPackage(leistungData, FieldKey.Ueberschreitung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Uebertragung:
                                NewPackage(leistungData, FieldKey.LeistungserbringerKategoriederKLasse, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ZufallsbefundAllegro:
                                NewPackage(leistungData, FieldKey.Unterschreitung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborKennzeichneBlutkonserven:
                                NewPackage(leistungData, FieldKey.LeistungserbringerNachassistenz, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborProbenmaterialAllegro:
                                NewPackage(leistungData, FieldKey.Verordnung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborKennzeichneBlutkonservenAllegro:
                                NewPackage(leistungData, FieldKey.DiagnostikGruppe, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborIdentifikationsnummerAllegro:
                                // Created with a null parent and kept in gebueroLabortyp. If this
                                // kind occurs twice, only the last one is kept.
                                gebueroLabortyp = NewPackage(null, FieldKey.GebueroLabortyp_Langtext, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborIdentifikationsnummerAllegro2:
                                // Kept aside in the same way. It is attached only if a
                                // GebueroLangtext package also exists.
                                langtextPackage = NewPackage(null, FieldKey.GeburoLangtext, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborErweiterterUntersuchungsumfang:
                                NewPackage(leistungData, FieldKey.HinweiseAbrechnungssonderfall, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborErgaenzendeAngabenEbm:
                                NewPackage(leistungData, FieldKey.PruefzifferPlattform, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborPostRegenZuArbeitsplatzNr:
                                NewPackage(leistungData, FieldKey.HinweiseFachabteilung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborGnrStammdatenNr:
                                NewPackage(leistungData, FieldKey.GebueroLeistungsziffer, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborIdentifikationsnummerAllegro3:
                                labortypAnlage.Add(zusatz);
                                break;
                            case GnrZusatzangabe.LaborFrei:
                                NewPackage(leistungData, FieldKey.PruefzifferBSNR, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ArgpmlMessung:
                                NewPackage(leistungData, FieldKey.BsnrVertragsarztLabor, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborArbeitsplatzNrAllegro:
                                // Padded to three characters: 7 becomes 007. Longer values are
                                // written unchanged.
                                NewPackage(leistungData, FieldKey.GebueroSammelnummer, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.LaborServicenummerAllegro:
                                NewPackage(leistungData, FieldKey.ErbringendePraxisServicenummer, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborPruefnummerSonderfall:
                                NewPackage(leistungData, FieldKey.BeauftragendePraxisPruefbescheid, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ExterneBeschreibung:
                                NewPackage(leistungData, FieldKey.LabornummerDesAnfordernden, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborAnlageGOAE:
                                // Kept aside and attached to the service after the loop. If this
                                // kind occurs more than once, the last entry wins.
                                gebueroPackage = NewPackage(null, FieldKey.GebueroPackage, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Laborroentgen:
                                laborLangtextList.Add(zusatz);
                                break;
                            case GnrZusatzangabe.LaborPostRegenZuDatum:
                                // This entry is left out on Belegarzt Scheine.
                                if (container.Schein.ScheinType != ScheinType.Belegarztschein)
                                {
                                    NewPackage(leistungData, FieldKey.UrsachenkennzeichenImNotdienst, zusatz.Zusatztext);
                                }

                                break;
                            case GnrZusatzangabe.Laborroentgen2:
                                // Kept aside and attached after the loop. It is the parent that
                                // the langtext package needs.
                                gebueroLangtextPackage = NewPackage(null, FieldKey.GebueroLangtext, zusatz.Zusatztext);
                                break;
                        }
                    }

                    // The detached GebueroPackage is appended to the service's sub-packages.
                    if (gebueroPackage != null)
                    {
                        leistungData.SubPackages.AddLast(gebueroPackage);
                    }

                    // The lab type is nested under the GebueroPackage only when both exist. A lab
                    // type without a GebueroPackage is not written at all.
                    if (gebueroLabortyp != null && gebueroPackage != null)
                    {
                        gebueroPackage.SubPackages.AddLast(gebueroLabortyp);
                    }

                    // The GebueroLangtext package is appended to the service in the same way.
                    if (gebueroLangtextPackage != null)
                    {
                        leistungData.SubPackages.AddLast(gebueroLangtextPackage);
                    }

                    // The langtext is nested under GebueroLangtext only when both exist, and is
                    // dropped otherwise.
                    if (langtextPackage != null && gebueroLangtextPackage != null)
                    {
                        gebueroLangtextPackage.SubPackages.AddLast(langtextPackage);
                    }

                    // Each Anlage entry becomes a GebueroLabortyp_Anlage field. It gets the first
                    // note with the same GroupPosition, and that note is removed so no other
                    // Anlage can use it. For Anlagen at positions 1 and 2 and one note at position
                    // 2, the first Anlage gets no note and the second gets it. Notes that match no
                    // Anlage are not written.
                    foreach (LeistungsZusatz zusatz in labortypAnlage)
                    {
                        SubPackageData labAnlage = NewPackage(leistungData, FieldKey.GebueroLabortyp_Anlage, zusatz.Zusatztext);
                        for (int i = 0; i < laborLangtextList.Count; i++)
                        {
                            if (zusatz.GroupPosition == laborLangtextList[i].GroupPosition)
                            {
                                NewPackage(labAnlage, FieldKey.GebueroLabortyp_Notiz, laborLangtextList[i].Zusatztext);
                                // Leaving the loop right after RemoveAt keeps the shifted indices
                                // from being read in this pass.
                                laborLangtextList.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the Schein header and the insurance-card fields: subtype, VKNR, cost-carrier
        /// group, optional card data, cost-carrier ID, fee schedule, billing area, optional person
        /// group and form code, the presented-card flag and the subgroup.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.Scheinunterart, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Vknr, container.KVK.VKNR);
            // Ktab, fee schedule, billing area, person group and subgroup values are turned into
            // field text by the base conversion helpers.
            NewPackage(scheinData, FieldKey.Kostentraegergruppenschluessel, KtabToString(container.Schein.FK4106));

            if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.Lesegeraetezulassung, container.KVK.ReaderApprovalNumber);
            }

            if (container.KVK.LastRead != null)
            {
                // The card read date is in ddMMyyyy form, but the validity below uses MMyy:
                // two-digit month followed by the two-digit year.
                NewPackage(scheinData, FieldKey.KarteEinlesedatum, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.KarteGueltigbis, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }

            if (!String.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.Versichertenstatus, container.KVK.OldVersichertenstatus);
            }

            if (!String.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.Statusergaenzung, container.KVK.Statusergaenzung);
            }

            // An IK longer than 7 characters loses its first two characters. A 9-character value
            // keeps its last 7, and an 8-character value keeps 6. A null, empty or shorter IK is
            // written as it is.
            string ik = container.KVK.IK;
            if (!String.IsNullOrEmpty(ik))
            {
                if (ik.Length > 7)
                {
                    ik = ik.Substring(2);
                }
            }

            NewPackage(scheinData, FieldKey.Kostentraegerkennung, ik);
            NewPackage(scheinData, FieldKey.GebuehrenordnungVerordnung, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));

            // The person group is left out when FK4123 is PersonenKreis.None.
            if (container.Schein.FK4123 != PersonenKreis.None)
            {
                NewPackage(scheinData, FieldKey.Personenkreis, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!String.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.Formularkennzeichnung, container.Schein.FK4124);
            }

            // FK4202 is a flag. When it is true, KarteVorgelegt is written as 1, and when it is
            // false, nothing is written.
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.KarteVorgelegt, "1");
            }

            // The subgroup is always written, with no None check.
            NewPackage(scheinData, FieldKey.ScheinUntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Writes the patient and card-holder fields. It is the first of the common packages, and
        /// an invalid membership ID throws from here, so the Schein package is never returned.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kVK = container.KVK;

            // The Schein number is the ScheinId converted with the invariant culture.
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            // FieldValue for Versichertennummer must be alphanumeric
            // it is either a 6 to 12 digit long value or a letter followed by 9 numbers
            string regexExpression = @"^(\d{6,12}|[A-Za-z]{1}\d{9})$";

            NewPackage(scheinData, FieldKey.Patientennummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Scheinnummer, scheinId);

            // Kartenart is written as 1 for every card type other than None.
            if (kVK.CardType != KVKCardType.None)
            {
                NewPackage(scheinData, FieldKey.Kartenart, _EgkFlag);
            }

            if (!String.IsNullOrEmpty(kVK.NameAffix))
            {
                NewPackage(scheinData, FieldKey.Namenszusatz, kVK.NameAffix);
            }

            NewPackage(scheinData, FieldKey.Name, kVK.Name);
            NewPackage(scheinData, FieldKey.Vorname, kVK.FirstName);
            // The dots are removed from the card's birth date, so dd.mm.yyyy becomes ddmmyyyy. A
            // null DateOfBirth throws NullReferenceException.
            NewPackage(scheinData, FieldKey.Geburtsdatum, kVK.DateOfBirth.Replace(".", String.Empty));

            if (!String.IsNullOrEmpty(kVK.Title))
            {
                NewPackage(scheinData, FieldKey.Titel, kVK.Title);
            }

            if (!String.IsNullOrEmpty(kVK.MembershipID))
            {
                // The membership ID must match the pattern above. A123456789 passes, and so do 6
                // to 12 digits, while AB12345678 fails. A mismatch throws an Exception whose
                // message is built from the resource SR.InvalidKvkMembershipFormat and the field
                // key. An empty ID writes no field and throws nothing.
                if (System.Text.RegularExpressions.Regex.IsMatch(kVK.MembershipID, regexExpression))
                {
                    NewPackage(scheinData, FieldKey.Versichertennummer, kVK.MembershipID);
                }
                else
                {
                    throw new Exception(String.Format(CultureInfo.CurrentUICulture, SR.InvalidKvkMembershipFormat, FieldKey.Versichertennummer));
                }
            }

            if (!String.IsNullOrEmpty(kVK.Street))
            {
                NewPackage(scheinData, FieldKey.Strasse, kVK.Street);
            }

            // The substitute post code is used only when it has text and the cost-carrier group is
            // Ktab.None. In every other case ZipCode is written, even when it is empty.
            if (!String.IsNullOrEmpty(kVK.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.None)
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kVK.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kVK.ZipCode);
            }

            if (!String.IsNullOrEmpty(kVK.WLC))
            {
                NewPackage(scheinData, FieldKey.Wohnortkenzeichen, kVK.WLC);
            }

            if (!String.IsNullOrEmpty(kVK.City))
            {
                NewPackage(scheinData, FieldKey.Wohnort, kVK.City);
            }

            // Mitglied maps to 1, Fam_ang to 3 and Rentner to 5. Any other insured type writes no
            // Versichertenart field.
            switch (kVK.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.Versichertenart, "1");
                    break;
                case InsurantTypes.Fam_ang:
                    NewPackage(scheinData, FieldKey.Versichertenart, "3");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.Versichertenart, "5");
                    break;
            }

            // Female is written as 2, male as 1 and undefined as 0. Any other gender value writes
            // no Geschlecht field.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "2");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "1");
                    break;
                case GenderDef.Undefined:
                    NewPackage(scheinData, FieldKey.Geschlecht, "0");
                    break;
            }

            // WOP is written only when it is exactly two characters long. Null, or any other
            // length, is skipped.
            if (kVK.WOP != null && kVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.Vorwahl, kVK.WOP);
            }

            // The insurance holder's fields are written only when a holder is set, and each one
            // only when it has text.
            if (container.Schein.InsuranceHolder != null)
            {
                var insuranceHolder = container.Schein.InsuranceHolder;
                if (!String.IsNullOrEmpty(insuranceHolder.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.Kostentraegernamenszusatz, insuranceHolder.NameAffix);
                }

                if (!String.IsNullOrEmpty(insuranceHolder.Name))
                {
                    NewPackage(scheinData, FieldKey.Kostentraegername, insuranceHolder.Name);
                }

                if (!String.IsNullOrEmpty(insuranceHolder.FirstName))
                {
                    NewPackage(scheinData, FieldKey.Kostentraegervorname, insuranceHolder.FirstName);
                }

                if (!String.IsNullOrEmpty(insuranceHolder.BirthDate))
                {
                    // The holder's birth date also has its dots removed before it is written.
                    NewPackage(scheinData, FieldKey.KostentraegerGeburtsdatum, insuranceHolder.BirthDate.Replace(".", String.Empty));
                }

                if (!String.IsNullOrEmpty(insuranceHolder.Title))
                {
                    NewPackage(scheinData, FieldKey.KostentraegerTitel, insuranceHolder.Title);
                }

                if (!String.IsNullOrEmpty(insuranceHolder.Address))
                {
                    NewPackage(scheinData, FieldKey.Kostentraegerstrasse, insuranceHolder.Address);
                }

                if (!String.IsNullOrEmpty(insuranceHolder.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.KostentraegerPostleitzahl, insuranceHolder.ZipCode);
                }

                if (!String.IsNullOrEmpty(insuranceHolder.City))
                {
                    NewPackage(scheinData, FieldKey.KostentraegerOrt, insuranceHolder.City);
                }
            }
        }
    }
}
