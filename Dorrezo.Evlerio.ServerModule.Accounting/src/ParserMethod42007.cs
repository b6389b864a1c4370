/*
 * Builds the record packages of a KVDT accounting export for one cost center: the ADT0/ADT9,
 * CON0/CON9 and PRAX header and footer packages, and one package per Schein type (0101 to 0104).
 * Each Schein method first calls ParseCommonPackages, which fills the same PackageData with the
 * 3000, 4000, 5000, 6000 and 3670 blocks in that fixed sequence, then sets the package type and
 * adds the fields of its own Schein type. Fields are created through the base-class helper
 * NewPackage, and dependent fields hang off the SubPackageData it returns. The only state shared
 * between calls is CurrentAccountingConfig and CurrentCostCenter from the base class. Dates are
 * written with the invariant culture, mostly as ddMMyyyy.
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
    /// Parser-Methoden für die Version 4.2007
    /// </summary>
    internal class ParserMethod42007 : AbstractParserMethod
    {
        // ReSharper disable InconsistentNaming
        private const string _EgkFlag = "1";
        // ReSharper restore InconsistentNaming
        /// <summary>
        /// Konstruktor der die benötigten Abhängigkeiten initialisiert.
        /// </summary>
        /// <param name="config"></param>
        /// <param name="costCenter"></param>
        public ParserMethod42007(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter) {}

        /// <summary>
        /// Parst den ADT-9 Header.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseAdt9()
        {
            // The ADT9 footer carries no fields here; only its package type is set.
            return new PackageData() { Type = PackageDataType.ADT9 };
        }

        /// <summary>
        /// Parst den ADT-0 Header.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Almost every ADT0 field is copied from the precomputed adt0Info. Only the receiver,
            // the creation date and the accounting quarter come from elsewhere.
            PackageData adt0 = new PackageData();
            adt0.Type = PackageDataType.ADT0;

            // Pflichtfelder. 
            NewPackage(adt0, FieldKey.Satzart, adt0Info.KbvNumber);
            // This source value is written without an emptiness check, unlike the optional fields
            // guarded below.
            NewPackage(adt0, FieldKey.rfc_source1, adt0Info.FK9212); //(3098) ggf. leer im VST Modus.
            // The receiver is not taken from adt0Info; the base helper GetEmpfaenger9102FromBSNR
            // derives it from the cost center's BSNR.
            NewPackage(adt0, FieldKey.rfc_dest1, GetEmpfaenger9102FromBSNR());
            NewPackage(adt0, FieldKey.Version, adt0Info.Fk0102);
            NewPackage(adt0, FieldKey.NAMEFDL, adt0Info.Fk0121);
            NewPackage(adt0, FieldKey.NamefortzetzungFDL, adt0Info.Fk0122);
            NewPackage(adt0, FieldKey.PLZFDL, adt0Info.Fk0123);
            NewPackage(adt0, FieldKey.WohnortFDL, adt0Info.Fk0124);

            // Optional address supplements (0125, 0131) and 0132 are added only when they have a
            // value. An empty or null value leaves the field out entirely.
            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(adt0, FieldKey.ZusatzanschriftFDL, adt0Info.Fk0125);
            }

            // Pflichtfeld
            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
            {
                // KwKVNR is written only when Fk0111 has a value, so an empty Fk0111 omits the
                // field from the header.
                NewPackage(adt0, FieldKey.KwKVNR, adt0Info.Fk0111);
            }

            NewPackage(adt0, FieldKey.NAMEDEST, adt0Info.Fk0126);
            NewPackage(adt0, FieldKey.NamefortzetzungDEST, adt0Info.Fk0127);
            NewPackage(adt0, FieldKey.PLZDEST, adt0Info.Fk0128);
            NewPackage(adt0, FieldKey.Wohnort, adt0Info.Fk0129);
            NewPackage(adt0, FieldKey.Strasse, adt0Info.Fk0130);

            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(adt0, FieldKey.ZusatzanschriftDEST, adt0Info.Fk0131);
            }

            NewPackage(adt0, FieldKey.Version1, adt0Info.Fk0103);
            if (!String.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(adt0, FieldKey.SatzVersionDatenaustauschDEST, adt0Info.Fk0132);
            }
            // The creation date is the server's current day at build time, written as eight digits
            // in day, month, four-digit year order.
            NewPackage(adt0, FieldKey.Datum, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter text comes straight from Quartal.ToString(), so its format is whatever
            // that type produces.
            NewPackage(adt0, FieldKey.ABRECHNUNGSQUARTAL, CurrentAccountingConfig.Quartal.ToString());

            return adt0;
        }

        /// <summary>
        /// Parst den CON-0 Header.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // CON0 holds today's date plus the destination character-set sign and the
            // contained-packages list, both supplied by the caller unchanged.
            PackageData con = new PackageData() { Type = PackageDataType.CON0 };
            NewPackage(con, FieldKey.DatumFDL, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(con, FieldKey.ZeichensatzFDL, destEncodingSign);
            NewPackage(con, FieldKey.EnthalteneDatenpakete, containedPackages);

            return con;
        }

        /// <summary>
        /// Parst den CON-9 Header.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseCon9()
        {
            // The CON9 footer, like ADT9, gets only its package type.
            return new PackageData() { Type = PackageDataType.CON9 };
        }

        /// <summary>
        /// Parst den PRAX Header.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParsePrax()
        {
            // Every PRAX field comes from CurrentCostCenter. Its Organisation supplies street,
            // postcode and city and must therefore be set.
            PackageData prax = new PackageData();
            prax.Type = PackageDataType.PRAX;

            //Pflichtfelder
            NewPackage(prax, FieldKey.BSNR, CurrentCostCenter.BSNR);
            // The specialty number is computed by the base helper PraxisType() rather than stored
            // on the cost center.
            NewPackage(prax, FieldKey.Fachrichtungsnummer, PraxisType());
            NewPackage(prax, FieldKey.PRAXISNAME, CurrentCostCenter.Name);
            NewPackage(prax, FieldKey.Strasse1, CurrentCostCenter.Organisation.Street);
            NewPackage(prax, FieldKey.PLZ1, CurrentCostCenter.Organisation.Postcode);
            NewPackage(prax, FieldKey.Ort1, CurrentCostCenter.Organisation.City);
            NewPackage(prax, FieldKey.Telefon, CurrentCostCenter.Phone);

            // Fax and e-mail are optional: each is written only when non-empty, while phone is
            // always written.
            if (!String.IsNullOrEmpty(CurrentCostCenter.Fax))
            {
                NewPackage(prax, FieldKey.Telefax, CurrentCostCenter.Fax);
            }
            if (!String.IsNullOrEmpty(CurrentCostCenter.Email))
            {
                NewPackage(prax, FieldKey.Email, CurrentCostCenter.Email);
            }

            return prax;
        }

        /// <summary>
        /// Parst den BESA Footer.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // Returns null regardless of the Scheine passed in, so no BESA package is built by
            // this method.
            return null;
        }

        /// <summary>
        /// Parst den RVSA Footer.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Returns null regardless of the Scheine passed in, so no RVSA package is built by
            // this method.
            return null;
        }

        /// <summary>
        /// Emergency Schein: the common blocks, then the Notfalldoku value. container.Schein must
        /// be a NotfallSchein, because the result of the as-cast is dereferenced without a check.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.SCHEIN_0104;
            NotfallSchein notfallSchein = container.Schein as NotfallSchein;
            NewPackage(scheinData, FieldKey.Notfalldoku, notfallSchein.FK4243);
            return scheinData;
        }

        /// <summary>
        /// Schein type 0103: the common blocks, then the issue date, an optional delivery day,
        /// diagnoses, the prescribed service text and treatment periods. container.Schein must be a
        /// BelegaerztlicheBehandlung, because the cast result is used unchecked from the diagnosis
        /// loop on.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.SCHEIN_0103;

            BelegaerztlicheBehandlung schein = container.Schein as BelegaerztlicheBehandlung;
            NewPackage(scheinData, FieldKey.Ausstellungsdatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // The delivery day comes from the patient, not the Schein, and is written only when
            // the patient has one.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // Each non-empty entry of FK4209 becomes its own Icd field. For example, a list of
            // three entries with one empty string yields two fields.
            foreach (String diag in schein.FK4209)
            {
                if (!String.IsNullOrEmpty(diag))
                {
                    NewPackage(scheinData, FieldKey.Icd, diag);
                }
            }
            if (!String.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(scheinData, FieldKey.VerordnetenLeistungstext, schein.FK4218);
            }
            // Each planned treatment period becomes one field joining the from and to dates,
            // giving sixteen digits: ddMMyyyy of the start followed by ddMMyyyy of the end.
            foreach (FK4233 fk4233 in schein.FK4233)
            {
                NewPackage(scheinData, FieldKey.BeabsichtigteBehandlungsdauer,
                           fk4233.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                           fk4233.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            return scheinData;
        }

        /// <summary>
        /// Referral Schein. A Schein that is not an Ueberweisung is still accepted: it gets the
        /// common blocks, the issue date and the optional delivery day, then returns early.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.SCHEIN_0102_0110;

            //Zeile 0108
            NewPackage(scheinData, FieldKey.Ausstellungsdatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            Ueberweisung ueber = container.Schein as Ueberweisung;
            // The validity period is written only when both bounds are set, joined into sixteen
            // digits. With only one bound, the field is omitted.
            if (ueber != null && ueber.FK4125Von != null && ueber.FK4125Bis != null)
            {
                NewPackage(scheinData, FieldKey.GültigRzeitraumZuweisung, 
                    ueber.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                    ueber.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // From here on, every field needs the Ueberweisung, so a non-referral Schein stops at
            // this point.
            if (ueber == null)
            {
                return scheinData;
            }
            foreach (String diag in ueber.FK4209)
            {
                if (!String.IsNullOrEmpty(diag))
                {
                    NewPackage(scheinData, FieldKey.Icd, diag);
                }
            }
            // Suspected diagnosis, service text, expected duration and results are each optional
            // and skipped when empty.
            if (!String.IsNullOrEmpty(ueber.FK4217))
            {
                NewPackage(scheinData, FieldKey.VerdachtsdiagnoseICD, ueber.FK4217);
            }

            if (!String.IsNullOrEmpty(ueber.FK4218))
            {
                NewPackage(scheinData, FieldKey.VerordnetenLeistungstext, ueber.FK4218);
            }
            if (!String.IsNullOrEmpty(ueber.FK4219))
            {
                NewPackage(scheinData, FieldKey.VoraussichtlicheBehDauer, ueber.FK4219);
            }
            if (!String.IsNullOrEmpty(ueber.FK4220))
            {
                NewPackage(scheinData, FieldKey.Behandlungsergebnisse, ueber.FK4220);
            }


            // The referral type is written only for sub group S27. Other sub groups, and any
            // FK4221 value not listed in the switch, produce no Überweisungsart field.
            if (ueber.FK4239 == ScheinUntergruppe.S27)
            {
                switch (ueber.FK4221)
                {
                    case UeberweisungsArt.Belegarzt:
                        NewPackage(scheinData, FieldKey.Überweisungsart, "4");
                        break;
                    case UeberweisungsArt.Konsiliar:
                        NewPackage(scheinData, FieldKey.Überweisungsart, "1");
                        break;
                    case UeberweisungsArt.PraepTherapie:
                        NewPackage(scheinData, FieldKey.Überweisungsart, "2");
                        break;
                    case UeberweisungsArt.Mitbehandlung:
                        NewPackage(scheinData, FieldKey.Überweisungsart, "3");
                        break;
                }
            }
            //Zeile 0109
            if (!String.IsNullOrEmpty(ueber.FK4229))
            {
                NewPackage(scheinData, FieldKey.Dringlichkeit, ueber.FK4229);
            }

            // When FK4234 is set, the base helper ParsePsychoTherapy0102 appends the psychotherapy
            // fields after the urgency field.
            if (ueber.FK4234)
            {
                ParsePsychoTherapy0102(ueber, scheinData);
            }

            return scheinData;
        }

        /// <summary>
        /// Outpatient Schein. Unlike 0103 and 0104, every Schein-specific step checks the cast
        /// result, so a Schein of another class gets only the common blocks, the issue date and the
        /// optional delivery day.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.SCHEIN_0101;

            //Zeile 0108
            NewPackage(scheinData, FieldKey.Ausstellungsdatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            AmbulanteBehandlung schein = container.Schein as AmbulanteBehandlung;
            // Both bounds must be present for the validity period; the value is written as start
            // date then end date, sixteen digits.
            if (schein != null && schein.FK4125Bis != null && schein.FK4125Von != null)
            {
                NewPackage(scheinData, FieldKey.GültigRzeitraumZuweisung,
                    schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                    schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // Psychotherapy fields come from the base helper ParsePsychoTherapy0101 and are added
            // before the Cave marker.
            if (schein != null && schein.FK4234)
            {
                ParsePsychoTherapy0101(schein, scheinData);
            }
            // This is equivalent to the plain conjunction. Cave is written as "1" only for an
            // AmbulanteBehandlung with FK4236 set.
            if ((schein != null && schein.FK4236) == true)
            {
                NewPackage(scheinData, FieldKey.Cave, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Shared by all Schein types, so every Schein package starts with these blocks before its
        /// type-specific fields are added. The calls run in a fixed sequence, with the permanent
        /// diagnoses (3670) coming after the 6000 diagnoses.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData);
            // event for 3670 after 6000
            Parse3670(container, scheinData);
        }

        /// <summary>
        /// Füllt den 3670 Block.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            // Each permanent diagnosis becomes one Diagnose field holding the code FK3673. Its
            // status, optional side, quarters and providers are nested beneath it.
            foreach (PermanentScheinDiagnosis eDiag in container.PermanentDiagnoses)
            {
                SubPackageData diag = NewPackage(scheinData, FieldKey.Diagnose,
                                                 eDiag.PermanentDiagnosis.FK3673);
                // The status is always written here, whereas Parse6000 skips a NotSet or undefined
                // status.
                NewPackage(diag, FieldKey.BefundStatus, DiagnosticSurenessToString(eDiag.FK3674));
                if (eDiag.FK3675 != SideLocalization.NotSet)
                {
                    NewPackage(diag, FieldKey.Diagnoseseitenlokalisation, SideLocalizationToString(eDiag.FK3675));
                }

                // Quarter and provider lists may contain empty strings; those entries are skipped.
                foreach (String quart in eDiag.FK3676)
                {
                    if (!String.IsNullOrEmpty(quart))
                    {
                        NewPackage(diag, FieldKey.Diagnoseabrechnungsquartal, quart);
                    }
                }
                foreach (String gesi in eDiag.FK3677)
                {
                    if (!String.IsNullOrEmpty(gesi))
                    {
                        NewPackage(diag, FieldKey.DiagnoseGesicherterLeistungserbringer, gesi);
                    }
                }
            }
        }

        /// <summary>
        /// Füllt den 6000 Block.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            // Each Schein diagnosis becomes one Kv_ICD_Wert field holding FK6001 from
            // CustomDiagnosis.Diagnosis, with its details nested beneath.
            foreach (ScheinDiagnosis diagnosis in container.Diagnoses)
            {
                SubPackageData treatedKvWerte = NewPackage(scheinData, FieldKey.Kv_ICD_Wert,
                             diagnosis.CustomDiagnosis.Diagnosis.FK6001);
                // note: no kv-diagnosis-nr

                if (diagnosis.FK6003 != DiagnosticSureness.NotSet
                    && Enum.IsDefined(typeof (DiagnosticSureness), diagnosis.FK6003))
                {
                    // The status is written only when it is set and is a defined member of
                    // DiagnosticSureness. An integer cast to the enum outside its members is
                    // therefore dropped instead of being converted.
                    NewPackage(treatedKvWerte, FieldKey.KvBefundstatus,
                                         DiagnosticSurenessToString(diagnosis.FK6003));
                }
                // The side localisation is written only when it is not NotSet.
                if (diagnosis.FK6004 != SideLocalization.NotSet)
                {
                    NewPackage(treatedKvWerte, FieldKey.KvSeitenlokalisation, SideLocalizationToString(diagnosis.FK6004));
                }
                // Each non-empty quarter in FK6006 and each non-empty provider in FK6008 becomes
                // its own nested field.
                foreach (String str in diagnosis.FK6006)
                {
                    if (!String.IsNullOrEmpty(str))
                    {
                        NewPackage(treatedKvWerte, FieldKey.KvQuartal,
                                            str);
                    }
                }
                foreach (String str in diagnosis.FK6008)
                {
                    if (!String.IsNullOrEmpty(str))
                    {
                        NewPackage(treatedKvWerte, FieldKey.KvGesicherterLeistungserbringer,
                                                str);
                    }
                }
            }
        }

        /// <summary>
        /// Füllt den 5000 Block.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Each visit key of container.Leistung becomes one treatment-date field. The services
            // recorded for that visit are nested under it.
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                // Only the date part of VisitStarts is written, as ddMMyyyy.
                SubPackageData behandlung = NewPackage(scheinData, FieldKey.DatumDerBehandlung, visit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[visit])
                {
                    // The service code FK5001 becomes a field under the visit, and all of that
                    // service's additional details hang off it.
                    SubPackageData leistungsKvWerte = NewPackage(behandlung, FieldKey.KvLeistungsposition,
                                    leistung.FK5001);

                    // Quantity is written only from 2 to 99, padded to two digits (5 gives "05",
                    // 12 stays "12"). A quantity of 1, or of 100 and above, writes no count.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(leistungsKvWerte, FieldKey.KvAnzahlLeistungen, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }
                    // These four fields are created without a parent inside the loop and attached
                    // only after it. If the same kind occurs more than once, only the last one
                    // created is kept.
                    SubPackageData kapitelzwei = null;
                    SubPackageData kapitelvier = null;
                    SubPackageData kaptielviernorm = null;
                    SubPackageData kapitelsechsnorm = null;
                    // diese liste nimmt die unbearbeiteten samples auf...
                    List<LeistungsZusatz> pendingKapitella = new List<LeistungsZusatz>();
                    // Anhang entries are collected so they can be paired with Kostenart_norm
                    // entries by GroupPosition once the whole list has been read.
                    List<LeistungsZusatz> anhang = new List<LeistungsZusatz>();
                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        // Most detail kinds map one-to-one to a field under the service. Kinds not
                        // listed here are ignored.
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Zeitangabe_Beginn_Ende:
                                NewPackage(leistungsKvWerte, FieldKey.KvMengeAbrechnungsgröße,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zahnzaehl:
                                NewPackage(leistungsKvWerte, FieldKey.KvLeistungslateralisation,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Anlass_Wirkstoff_Eier:
                                NewPackage(leistungsKvWerte, FieldKey.KvAnlassfuerPauschaleInklBestellnummer,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Fluoridierung:
                                // Fluoridierung text is dropped on emergency Scheine.
                                if (container.Schein.ScheinType != ScheinType.Notfall)
                                {
                                    NewPackage(leistungsKvWerte, FieldKey.KvABRECHNUNGSHINWEISE,
                                                    zusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Geraetepyrogenitaet:
                                NewPackage(leistungsKvWerte, FieldKey.KvGerätetypUndOderHersteller,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Begruendung_Leistungsart:
                                NewPackage(leistungsKvWerte, FieldKey.KvBegrundungFuerErweiterungSonstigeLeistungsart,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GPraxisL_Anzahl_Sondenabl_Elektroden:
                                NewPackage(leistungsKvWerte, FieldKey.KvOrtDerLeistungserbringung,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Gruendung_HA_stat_Behandlung:
                                NewPackage(leistungsKvWerte, FieldKey.KvBegründungDerNichtHausärztlichenVersorgung,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Besonderer_Praxisbedarf:
                                NewPackage(leistungsKvWerte, FieldKey.KvBegründungDesBesonderenPraxisbedarfs,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Faktor:
                                NewPackage(leistungsKvWerte, FieldKey.KvFaktor,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Kosten_UVM_Hilfsmittel:
                                // Created detached; it is attached below only as a child of the
                                // Bemerkung field.
                                kapitelvier = NewPackage((SubPackageData)null, FieldKey.KvKostenFurHilfsmittelUVM,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Arzneimittelabschlag:
                                // Created detached; it is attached below only as a child of the
                                // Dispens_Einh field.
                                kapitelsechsnorm = NewPackage((SubPackageData)null, FieldKey.KvArzneimittelabschlagOderAufschlagBeiAmbulantenOperationen,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Behandlungsart:
                                NewPackage(leistungsKvWerte, FieldKey.KvBegruendungDerLangenBehandlungsdauer,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Auth_Zahnarzt_Vertreter:
                                NewPackage(leistungsKvWerte, FieldKey.KvNameDesArztesDerDieLeistungUnterVornahmeineDelegaionErbringt,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Evozierungstechnik:
                                NewPackage(leistungsKvWerte, FieldKey.KvFluoreszenzangiographischeUntersuchungMessgröße,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Ort_Art_Komplikation:
                                NewPackage(leistungsKvWerte, FieldKey.KvOrtArtDerBesonderheiten,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Kostenart_norm:
                                // Deferred, because its matching Anhang entry may come later in
                                // the list.
                                pendingKapitella.Add(zusatz);
                                break;
                            case GnrZusatzangabe.Befund:
                                NewPackage(leistungsKvWerte, FieldKey.KvErgebnistext,
                               zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ohne_ED_Praeparate:
                                NewPackage(leistungsKvWerte, FieldKey.KvAktenkundigerHinweisOderKopieZurWeiterleitungAmEintragungsdatum,
                                               zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatzpauschale:
                                // Padded to three characters: "5" becomes "005". Text of three or
                                // more characters is left unchanged.
                                NewPackage(leistungsKvWerte, FieldKey.KvHoehe100ProzentBeioegterBeihilfe,
                                                zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.Kostentraeger_norm_End:
                                NewPackage(leistungsKvWerte, FieldKey.KvKostenUndOderAbrechnungStelle,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Steigerungsfaktor:
                                NewPackage(leistungsKvWerte, FieldKey.KvSteigerungsfaktor,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Endostduuntersbef_ablesbare_Werte:
                                NewPackage(leistungsKvWerte, FieldKey.KvWahlOderKontrastmittelUndDosis,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Bemerkung:
                                kapitelzwei = NewPackage((SubPackageData)null, FieldKey.KvBeschreibungDerBerufBedingtenBesonderheiten,
                                                zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Anhang:
                                anhang.Add(zusatz);
                                break;
                            case GnrZusatzangabe.PZN_KHSERV_NR_KV_OP:
                                // PZN/KH service numbers are dropped on Scheine of type S0103.
                                if (container.Schein.ScheinType != ScheinType.S0103)
                                {
                                    NewPackage(leistungsKvWerte, FieldKey.KvPZN_KHSERV_NR,
                                                zusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Dispens_Einh:
                                kaptielviernorm = NewPackage((SubPackageData)null, FieldKey.KvDispensiereinheitGemaessFestbetragsverzeichnis,
                                                zusatz.Zusatztext);
                                break;
                        }
                    }
                    // Bemerkung goes directly under the service. The Hilfsmittel cost field is
                    // attached only beneath Bemerkung, so without a Bemerkung it is never written.
                    if (kapitelzwei != null)
                    {
                        leistungsKvWerte.SubPackages.AddLast(kapitelzwei);
                    }
                    if (kapitelvier != null && kapitelzwei != null)
                    {
                        kapitelzwei.SubPackages.AddLast(kapitelvier);
                    }
                    // Same pattern: the dispensing unit goes under the service, and the drug
                    // surcharge is written only as its child.
                    if (kaptielviernorm != null)
                    {
                        leistungsKvWerte.SubPackages.AddLast(kaptielviernorm);
                    }
                    if (kapitelsechsnorm != null && kaptielviernorm != null)
                    {
                        kaptielviernorm.SubPackages.AddLast(kapitelsechsnorm);
                    }
                    // Each deferred Kostenart_norm becomes a KvModifikationsfaktor field. The
                    // first Anhang entry with the same GroupPosition becomes its KvKostenart
                    // child. For example, norms at positions 1 and 2 with Anhang entries at
                    // positions 2 and 1: the first norm takes the entry at index 1, the second
                    // then finds position 2 at index 0. Anhang entries left unmatched are not
                    // written.
                    foreach (LeistungsZusatz kapitella in pendingKapitella)
                    {
                        SubPackageData zweiteSamples = NewPackage(leistungsKvWerte,
                                        FieldKey.KvModifikationsfaktor, kapitella.Zusatztext);
                        for (int i = 0; i < anhang.Count; i++)
                        {
                            if (kapitella.GroupPosition == anhang[i].GroupPosition)
                            {
                                NewPackage(zweiteSamples, FieldKey.KvKostenart,
                                                    anhang[i].Zusatztext);
                                // Removing the entry stops it from pairing with a second norm at
                                // the same position. The break is needed because RemoveAt shifts
                                // the later indices.
                                anhang.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Füllt den 4000 Block.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Schein and insurance block: quarter, insurance number and insured type, converted by
            // the base helper KtabToString.
            NewPackage(scheinData, FieldKey.QuartalszuordnungDesScheines, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VersichertenNr, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.KvVersichertenart, KtabToString(container.Schein.FK4106));

            if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.Lesegerätezulassungsnummer, container.KVK.ReaderApprovalNumber);
            }
            if (container.KVK.LastRead != null)
            {
                // The read date is written as ddMMyyyy, but the card validity only as month and
                // two-digit year (MMyy).
                NewPackage(scheinData, FieldKey.DatumDesKVKLesevorgangs, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            }
            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.DatumGültigkeitKvk, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }
            if (!String.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.VersichertenstatusBisherigeFassung, container.KVK.OldVersichertenstatus);
            }
            if (!String.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.Versichertenstatusergänzung, container.KVK.Statusergaenzung);
            }

            // An IK longer than seven characters loses its first two characters, so a
            // nine-character value keeps its last seven. Values of seven or fewer pass unchanged,
            // and an empty IK is still written.
            String ik = container.KVK.IK;
            if (!String.IsNullOrEmpty(ik) && ik.Length > 7)
            {
                ik = ik.Substring(2);
            }
            NewPackage(scheinData, FieldKey.Ik, ik);
            NewPackage(scheinData, FieldKey.Gebuehrenordnung, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));
            // Personenkreis, Ruhenstatus and Gebiss are optional. Gebiss is written as "1" only
            // when FK4202 is true.
            if (container.Schein.FK4123 != PersonenKreis.NotSet)
            {
                NewPackage(scheinData, FieldKey.Personenkreis, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!String.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.Ruhenstatus, container.Schein.FK4124);
            }
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.Gebiss, "1");
            }

            // The sub group is always written, converted by the base helper
            // ScheinSubGroupToString.
            NewPackage(scheinData, FieldKey.Scheinuntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Patient and insured-person block, filled from the insurance card data. When the Schein
        /// has a deviating insurance holder, that holder's fields are added as well.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;

            String scheinIdStr = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            // The membership ID must be, as a whole string, either 6 to 12 digits, or one letter
            // followed by exactly 9 digits. "123456" and "A123456789" match; "AB12345678" does
            // not.
            String memberNumberPattern = @"^(\d{6,12}|[A-Za-z]{1}\d{9})$";

            NewPackage(scheinData, FieldKey.PatientNummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.SchienenId, scheinIdStr);

            // Any card type other than Card is marked with "1".
            if (kvk.CardType != KVKCardType.Card)
            {
                NewPackage(scheinData, FieldKey.KennzeichnungEGK, "1");
            }

            if (!String.IsNullOrEmpty(kvk.NameAffix))
                NewPackage(scheinData, FieldKey.NamenszusatzVersicherter, kvk.NameAffix);

            NewPackage(scheinData, FieldKey.NachnameVersicherter, kvk.Name);
            NewPackage(scheinData, FieldKey.VornameVersicherter, kvk.FirstName);
            // DateOfBirth must be non-null. Its dots are stripped, so a dotted date becomes a
            // plain run of digits.
            NewPackage(scheinData, FieldKey.Versichertengeburtsdatum, kvk.DateOfBirth.Replace(".", String.Empty));

            if (!String.IsNullOrEmpty(kvk.Title))
                NewPackage(scheinData, FieldKey.TitelVersicherter, kvk.Title);

            if (!String.IsNullOrEmpty(kvk.MembershipID))
            {
                // An empty membership ID is just omitted, but a non-empty one that fails the
                // pattern aborts the whole Schein with an exception. Its message comes from SR,
                // formatted with the field key.
                if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, memberNumberPattern))
                {
                    NewPackage(scheinData, FieldKey.MitgliedsNrVersicherter, kvk.MembershipID);

                }
                else
                {
                    throw new Exception(String.Format(CultureInfo.CurrentUICulture, SR.InvalidKvkMembershipFormat, FieldKey.MitgliedsNrVersicherter)); 
                }
            }

            if (!String.IsNullOrEmpty(kvk.Street))
                NewPackage(scheinData, FieldKey.StrassenAdresseVersicherter, kvk.Street);

            // The substitute postcode is used only when it is non-empty and the insured type is
            // VaeVerlosung. Otherwise ZipCode is written, even when empty.
            if (!String.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.VaeVerlosung)
            {
                NewPackage(scheinData, FieldKey.PlzVersicherter, kvk.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(scheinData, FieldKey.PlzVersicherter, kvk.ZipCode);
            }

            if (!String.IsNullOrEmpty(kvk.WLC))
                NewPackage(scheinData, FieldKey.LandeskenzeichenVersicherter, kvk.WLC);

            if (!String.IsNullOrEmpty(kvk.City))
                NewPackage(scheinData, FieldKey.OrtsadresseVersicherter, kvk.City);

            // Only Mitglied ("1"), FamilyMiteversicherter ("3") and Sonstiger ("5") produce a
            // field; any other InsurantType writes nothing.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.VersichertenArt, "1");
                    break;
                case InsurantTypes.FamilyMiteversicherter:
                    NewPackage(scheinData, FieldKey.VersichertenArt, "3");
                    break;
                case InsurantTypes.Sonstiger:
                    NewPackage(scheinData, FieldKey.VersichertenArt, "5");
                    break;
            }
            // Gender is written as "2" for Female, "1" for Male and "0" for Unknown; any other
            // value writes nothing.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "2");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "1");
                    break;
                case GenderDef.Unknown:
                    NewPackage(scheinData, FieldKey.Geschlecht, "0");
                    break;
            }

            // WOP is written only when it is exactly two characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
                NewPackage(scheinData, FieldKey.WeiterePersonenFakultative, container.KVK.WOP);

            // Every deviating-holder field is optional. The holder's birth date is stripped of
            // dots like the insured person's.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder holder = container.Schein.InsuranceHolder;
                if (!String.IsNullOrEmpty(holder.NameAffix))
                    NewPackage(scheinData, FieldKey.NamenszusatzAbweichenderKostentraeger, holder.NameAffix);

                if (!String.IsNullOrEmpty(holder.Name))
                    NewPackage(scheinData, FieldKey.NachnameAbweichenderKostentraeger, holder.Name);

                if (!String.IsNullOrEmpty(holder.FirstName))
                    NewPackage(scheinData, FieldKey.VornameAbweichenderKostentraeger, holder.FirstName);

                if (!String.IsNullOrEmpty(holder.BirthDate))
                    NewPackage(scheinData, FieldKey.GeburtsdatumAbweichenderKostentraeger, holder.BirthDate.Replace(".", String.Empty));

                if (!String.IsNullOrEmpty(holder.Title))
                    NewPackage(scheinData, FieldKey.TitelAbweichenderKostentt, holder.Title);

                if (!String.IsNullOrEmpty(holder.Address))
                    NewPackage(scheinData, FieldKey.StrasseAbweichenderKostentt, holder.Address);

                if (!String.IsNullOrEmpty(holder.ZipCode))
                    NewPackage(scheinData, FieldKey.PlzAbweichenderKostentt, holder.ZipCode);

                if (!String.IsNullOrEmpty(holder.City))
                    NewPackage(scheinData, FieldKey.WohnortAbweichenderKostentt, holder.City);
            }
        }
    }
}
