/*
 * Builds the field trees for one accounting export, with one method for each record type. The
 * header and trailer records (ADT0, ADT9, CON0, CON9) and the BESA site record come from the
 * arguments, from today's date, and from the CurrentAccountingConfig and CurrentCostCenter held by
 * the base class. Each schein becomes a billing record through Parse0101 to Parse0104. Every one
 * of these runs the shared ParseCommonPackages pass (patient and card, insurance, services,
 * diagnoses, permanent diagnoses) before adding its own fields. Each field is added through the
 * inherited NewPackage with a FieldKey and a string, and the SubPackageData it returns can act as
 * the parent of nested fields. Dates are written as "ddMMyyyy" in the invariant culture, so the
 * output does not depend on the server's locale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;

using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parsermethoden für die Kostenträger-Abrechnung im Quartal.
    /// </summary>
    internal class ParserMethod12010 : AbstractParserMethod
    {
        #region Constants

        /// <summary>
        /// Kennung für die Elektronische Gesundheitskarte
        /// </summary>
        private const String _EgkFlag = "1";

        /// <summary>
        /// Konstante für den Kostenträgerextraschlüssel der EGK
        /// </summary>
        private const String _EgkKV = "00";
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ParserMethod12010(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// Creates an empty ADT9 data pack
        /// </summary>
        /// <returns>PackageData containing all ADT9-specific information</returns>
        internal override PackageData ParseAdt9()
        {
            // The trailer record carries no fields of its own; only its Type is set, so a caller
            // gets a typed but empty PackageData.
            PackageData result = new PackageData();
            result.Type = PackageDataType.ADT9;

            return result;
        }

        /// <summary>
        /// Parses the header data into an ADT0 data pack
        /// </summary>
        /// <returns>PackageData containing all ADT0-specific information</returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Fields are added in a fixed sequence. Mandatory ones are written even when their
            // value is empty, while Fk0125, Fk0111, Fk0131 and Fk0132 are written only when they
            // hold text.
            PackageData result = new PackageData();
            result.Type = PackageDataType.ADT0;

            //KBV-Abrechnungsnummer
            NewPackage(result, FieldKey.KBVAbrechnungsid, adt0Info.KbvNumber);

            //Versionsnummer Satzbeschreibung
            NewPackage(result, FieldKey.VersionsnummerSatzbeschreibung, adt0Info.FK9212);

            //Empfänger des Datensatzes
            NewPackage(result, FieldKey.EmpfaengerDatensatz, this.GetEmpfaenger9102FromBSNR());

            //Kostenträgerkennung
            NewPackage(result, FieldKey.KostentraegerKennung, adt0Info.Fk0102);

            //Offizieller Name des Kostenträgers
            NewPackage(result, FieldKey.NameOffiziell, adt0Info.Fk0121);

            //Institutionskennzeichen
            NewPackage(result, FieldKey.IK, adt0Info.Fk0122);

            //VKG-Kürzel
            NewPackage(result, FieldKey.VKGKuerzel, adt0Info.Fk0123);

            //Feldlänge und Inhalt der Strukturpaare
            NewPackage(result, FieldKey.FeldlaengeUndInhaltStrukturpaare, adt0Info.Fk0124);

            //Datenträgeraustauschverfahren-Version
            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
            {
                // Left out entirely when empty, rather than written as an empty field.
                NewPackage(result, FieldKey.DTAVersion, adt0Info.Fk0125);
            }

            //Namenszusatz
            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
            {
                // Written only when the cost bearer has a name suffix; an empty or null suffix
                // adds nothing.
                NewPackage(result, FieldKey.KostentraegerNamenszusatz, adt0Info.Fk0111);
            }

            //Versichertenart-Schlüsselfeldlänge und Inhalt
            NewPackage(result, FieldKey.VersichertenartSchluesselLaengeUndInhalt, adt0Info.Fk0126);

            //Postleitzahl-Schlüsselfeldlänge und Inhalt
            NewPackage(result, FieldKey.PostleitzahlSchluesselLaengeUndInhalt, adt0Info.Fk0127);

            //Ortsname-Schlüsselfeldlänge und Inhalt
            NewPackage(result, FieldKey.OrtsnameSchluesselLaengeUndInhalt, adt0Info.Fk0128);

            //Besonderer-Personenkreis-Schlüsselfeldlänge und Inhalt
            NewPackage(result, FieldKey.BesonderenPersonenkreisSchluesselLaengeUndInhalt, adt0Info.Fk0129);

            //Institutionskennzeichen-Fingierungsschlüsselfeldlänge und Inhalt
            NewPackage(result, FieldKey.IKFingierungsSchluesselLaengeUndInhalt, adt0Info.Fk0130);

            //Kostenträgergruppenschlüsselfeldlänge und Inhalt
            //evtl. optional
            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
            {
                // Optional like the other guarded fields: a null or empty Fk0131 adds no field at
                // all.
                NewPackage(result, FieldKey.KostentraegergruppenSchluesselLaengeUndInhalt, adt0Info.Fk0131);
            }

            //Bundesland-Schlüsselfeldlänge und Inhalt
            NewPackage(result, FieldKey.BundeslandSchluesselLaengeUndInhalt, adt0Info.Fk0103);

            // Versicherungsnehmer
            // evtl. optional, [0:n]
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                // Only a single Fk0132 value is written here, and only when it is not empty.
                NewPackage(result, FieldKey.Versicherungsnehmer, adt0Info.Fk0132);
            }

            //Erstellungsdatum
            NewPackage(result, FieldKey.ErstellungsdatumAdtDatenpaket, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            //Abrechnungsquartal
            NewPackage(result, FieldKey.Abrechnungsquartal, this.CurrentAccountingConfig.Quartal.ToString());

            //Kostenträgergruppe
            NewPackage(result, FieldKey.Kostentraegergruppe, adt0Info.FK9250);

            // The creation date written above comes from DateTime.Today on the server, so running
            // the export just after midnight stamps the new day.
            return result;
        }

        /// <summary>
        /// Parses all data into a CON0 data pack
        /// </summary>
        /// <param name="destEncodingSign">the Encoding sign</param>
        /// <param name="containedPackages">total number of packages contained in the CON</param>
        /// <returns>PackageData containing all CON0-specific information</returns>
        internal override PackageData ParseCon0(String destEncodingSign, String containedPackages)
        {
            // Both arguments arrive as ready-made strings, so the caller must already have
            // formatted the package count; nothing here checks or converts it.
            PackageData result = new PackageData();
            result.Type = PackageDataType.CON0;

            //Erstellungsdatum
            NewPackage(result, FieldKey.Erstellungsdatum, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            //Zeichensatz-Kennzeichen
            NewPackage(result, FieldKey.Zeichensatzkennzeichen, destEncodingSign);

            //Anzahl der enthaltenen Abrechnungsdatensätze
            NewPackage(result, FieldKey.AnzahlDerEnthaltenenAbrechnungsdatensaetze, containedPackages);

            return result;
        }

        /// <summary>
        /// Parses nothing into a CON9 data pack
        /// </summary>
        /// <returns>PackageData containing all CON9-specific information</returns>
        internal override PackageData ParseCon9()
        {
            // Like ADT9, this trailer is only a typed container with no fields.
            PackageData result = new PackageData();
            result.Type = PackageDataType.CON9;

            return result;
        }

        ///<summary>
        /// =================================
        /// !! Diese Methode unimplemented  !!
        /// =================================
        /// </summary>         
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Parses cost center data into a BESA data pack
        /// </summary>
        /// <param name="scheine">List of scheins that should be accounted</param>
        /// <returns>PackageData containing all BESA-specific information</returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // Site data comes from CurrentCostCenter, except the LANR list. That list is built by
            // CommonParserMethods.ParseLANRs from the given scheine and the accounting config, and
            // is placed between the site name and the street.
            PackageData result = new PackageData();
            result.Type = PackageDataType.BESA;

            //Betriebsstätten-Nummer lt. KBV
            NewPackage(result, FieldKey.BetriebsstaettenNummer, CurrentCostCenter.BSNR);

            //Name/Kurzname der Betriebsstätte
            NewPackage(result, FieldKey.BetriebsstaettenNameKurz, CurrentCostCenter.Name);

            //LANR des Leistungserbringers
            CommonParserMethods.ParseLANRs(result, scheine, CurrentAccountingConfig);

            //Strasse, Hausnummer der Betriebsstätte
            NewPackage(result, FieldKey.BetriebsstaettenStrasseUndHausnummer, string.Format("{0} {1}",
                    CurrentCostCenter.Street, CurrentCostCenter.HouseNumber));

            //Postleitzahl der Betriebsstätte
            NewPackage(result, FieldKey.BetriebsstaettenOrtStrasseUndPostleitzahl, CurrentCostCenter.PostCode);

            //Ort der Betriebsstätte
            NewPackage(result, FieldKey.BetriebsstaettenOrtUndStrasse, CurrentCostCenter.City);

            //Rufnummer der Betriebsstätte
            NewPackage(result, FieldKey.BetriebsstaettenerufnummerFax, CurrentCostCenter.Phone);

            //Fax-Nummer der Betriebsstätte
            // evtl. optional
            if (!String.IsNullOrEmpty(CurrentCostCenter.Fax))
            {
                // Fax and e-mail are optional and are skipped when null or empty. Phone, post code
                // and city are always written, even when empty.
                NewPackage(result, FieldKey.BetriebsstaetteFaxnummer, CurrentCostCenter.Fax);
            }

            //E-Mail der Betriebsstätte
            // evtl. optional
            if (!String.IsNullOrEmpty(CurrentCostCenter.Email))
            {
                NewPackage(result, FieldKey.BetriebsstaetteEMA, CurrentCostCenter.Email);
            }

            return result;
        }

        /// <summary>
        /// Parses data for "Rechnungsvordrucksatzart"
        /// </summary>
        /// <param name="scheine">List of scheins that should be accounted</param>
        /// <returns>PackageData containing all RVSA-specific information</returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            //not implemented here!
            return null;
        }

        #region LANR-Parsermethoden

        /// <summary>
        /// Parses the LANR(s)
        /// </summary>
        /// <param name="besaData">PackageData object to fill with data</param>
        /// <param name="scheine">List of scheins that should be accounted</param>
        [Obsolete("Please use CommonParserMethods.ParseLANRs instead!")]
        protected void ParseLANRs(PackageData besaData, List<KVKScheinContainer> scheine)
        {
            // Hands the work to ParseLANRs0212 on the same data; the attribute steers callers to
            // CommonParserMethods.ParseLANRs instead.
            this.ParseLANRs0212(besaData, scheine);
        }

        #endregion

        #region DatPack-Parsermethoden

        /// <summary>
        /// Parses the "Schein" to "Abrechnungssatz 0104"
        /// </summary>
        /// <param name="container">Schein to parse</param>
        /// <returns></returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // The shared patient, insurance, service and diagnosis fields are added first, so the
            // FK4243 diagnosis follows them in the record.
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Abrechnungssatz_NotfallScheinblatt;

            // The container is expected to hold a NotfallSchein here, because the cast result is
            // used directly below.
            NotfallSchein schein = container.Schein as NotfallSchein;

            // The one field specific to this record type: FK4243 of the schein is written under
            // the DiagnoseNotfallschein key.
            NewPackage(scheinData, FieldKey.DiagnoseNotfallschein, schein.FK4243);

            return scheinData;
        }

        /// <summary>
        /// Parses the "Schein" to "Abrechnungssatz 0103"
        /// </summary>
        /// <param name="container">Schein to parse</param>
        /// <returns></returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // Starts, like the other billing records, with the shared fields, then adds the
            // service date taken from the schein's CreationDate.
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Abrechnungssatz_BehandlungsscheinblattBelegarzt;

            BelegaerztlicheBehandlung schein = container.Schein as BelegaerztlicheBehandlung;

            //Leistung am
            NewPackage(scheinData, FieldKey.LeistungAm, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            //Entbindungstag
            if (container.Patient.DayOfDelivery.HasValue)
            {
                // The delivery day is written only when the patient record has one.
                NewPackage(scheinData, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // For Notdienstabrechnung every FK4209 entry is written, empty ones included. The
            // FK4218 block is then written unconditionally. In every other subgroup, empty entries
            // are skipped and the block needs a non-empty FK4218.
            if (schein.FK4239 == ScheinUntergruppe.Notdienstabrechnung)
            {
                // Each string in FK4209 becomes its own AbweichendeArztnummer field, in list
                // order.
                foreach (String s in schein.FK4209)
                    NewPackage(scheinData, FieldKey.AbweichendeArztnummer, s);

                // The inner call returns the new KrankenkassenNotfallkennzeichenDatum node, and
                // the outer call nests OrtDerNotfallbehandlung (FK4242) beneath it, not beside it.
                NewPackage(NewPackage(scheinData, FieldKey.KrankenkassenNotfallkennzeichenDatum, schein.FK4218), FieldKey.OrtDerNotfallbehandlung, schein.FK4242);
            }
            else
            {
                // Empty or null FK4209 entries are dropped here. Two entries "A" and "" therefore
                // yield one field.
                foreach (String s in schein.FK4209)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        NewPackage(scheinData, FieldKey.AbweichendeArztnummer, s);
                    }
                }

                // Without FK4218 neither the date nor the nested FK4242 place is written, even if
                // FK4242 has a value.
                if (!string.IsNullOrEmpty(schein.FK4218))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.KrankenkassenNotfallkennzeichenDatum, schein.FK4218), FieldKey.OrtDerNotfallbehandlung, schein.FK4242);
                }
            }

            //Datum von - bis für Diätbehandlung vom - bis
            foreach (FK4233 datum in schein.FK4233)
            {
                // Both dates are concatenated with no separator into one 16-character value: eight
                // digits for the start and eight for the end. Each FK4233 entry gives one field.
                NewPackage(scheinData, FieldKey.DiaetbehandlungVomBis, datum.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + datum.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            return scheinData;
        }

        /// <summary>
        /// Parses the "Schein" to "Abrechnungssatz 0102"
        /// </summary>
        /// <param name="container">schein to be parsed</param>
        /// <returns></returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // Shared fields first, then the service date from CreationDate. This happens before
            // the Ueberweisung check, so these parts are written even for other schein types.
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Abrechnungssatz_BehandlungsscheinblattUeberweisung;

            //Leistung am
            NewPackage(scheinData, FieldKey.LeistungAm, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // Uses an "as" cast, so a schein of another type gives null. The method then returns
            // early below, after the delivery day.
            Ueberweisung schein = container.Schein as Ueberweisung;

            if (schein != null)
            {
                if (schein.FK4125Von != null)
                {
                    if (schein.FK4125Bis != null)
                    {
                        // The diet period is written only when both FK4125Von and FK4125Bis are
                        // set. The two dates are joined into one 16-character value, start first.
                        NewPackage(scheinData, FieldKey.Diaetdatum, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            // Written for any schein type, because it sits before the early return.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // Without an Ueberweisung there are no referral fields to add, so the record holds
            // only the shared fields, the service date and possibly the delivery day.
            if (schein == null)
            {
                return scheinData;
            }

            // Non-empty FK4209 entries each become an AbweichendeArztnummer field; empty ones are
            // skipped.
            foreach (String s in schein.FK4209)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    NewPackage(scheinData, FieldKey.AbweichendeArztnummer, s);
                }
            }
            // When FK4218 is present, the place FK4242 is nested under it as in Parse0103.
            // Otherwise the confidential hospital note FK4219 is written instead, even if it is
            // itself empty.
            if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.KrankenkassenNotfallkennzeichenDatum, schein.FK4218), FieldKey.OrtDerNotfallbehandlung, schein.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.VertraulicheMitteilungKrankenhaus, schein.FK4219);
            }

            // The discharge or end-of-treatment value FK4220 is added only when it has text.
            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                NewPackage(scheinData, FieldKey.EntlassungAmBeendetTaeglicheBehandlung, schein.FK4220);
            }

            // The FK4221 hint, the FK4217/FK4241 pair and FK4229 are written only for the
            // AmbulanteOperation and StationzahArztleistungen subgroups. Other subgroups skip this
            // whole block.
            if (schein.FK4239 == ScheinUntergruppe.AmbulanteOperation || schein.FK4239 == ScheinUntergruppe.StationzahArztleistungen)
            {
                // Maps the referral kind to a code: Konsultation gives "4", Diagnostik "1" and
                // Therapie "2". Any other UeberweisungsArt writes no HinweisKennfeld.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.Konsultation:
                        NewPackage(scheinData, FieldKey.HinweisKennfeld, "4");
                        break;

                    case UeberweisungsArt.Diagnostik:
                        NewPackage(scheinData, FieldKey.HinweisKennfeld, "1");
                        break;

                    case UeberweisungsArt.Therapie:
                        NewPackage(scheinData, FieldKey.HinweisKennfeld, "2");
                        break;
                }

                if (!string.IsNullOrEmpty(schein.FK4217))
                {
                    // The LANR of the first initiator (FK4241) is nested under the FK4217 field,
                    // so it appears only when FK4217 is not empty.
                    NewPackage(NewPackage(scheinData, FieldKey.KrankenkassenNotfallkennzeichen, schein.FK4217), FieldKey.LanrDesErstveranlassers, schein.FK4241);
                }

                // FK4229 is optional and is skipped when null or empty.
                if (!string.IsNullOrEmpty(schein.FK4229))
                {
                    NewPackage(scheinData, FieldKey.StationaereKoloskopieUntersuchungsanlass, schein.FK4229);
                }
            }

            //Psychotherapeutische Psychotherapie
            if (schein.FK4234)
            {
                // Runs only when the FK4234 flag is set, and adds the recognition dates from
                // FK4235 as a nested group.
                this.ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            return scheinData;
        }

        /// <summary>
        /// Parses the "Schein" to "Abrechnungssatz 0101"
        /// </summary>
        /// <param name="container">schein to be parsed</param>
        /// <returns></returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Same opening as the other billing records: shared fields, then the service date from
            // the schein's CreationDate.
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Abrechnungssatz_BehandlungsscheinblattAmbulanteBehandlung;

            //Leistung am
            NewPackage(scheinData, FieldKey.LeistungAm, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // A schein of another type gives null here. The shared fields, the service date and
            // the delivery day are still written, but every AmbulanteBehandlung-specific field is
            // skipped.
            AmbulanteBehandlung schein = container.Schein as AmbulanteBehandlung;

            if (schein != null)
            {
                if (schein.FK4125Bis != null)
                {
                    if (schein.FK4125Von != null)
                    {
                        // Needs both ends of the FK4125 period; with only one of them set, no
                        // Diaetdatum field is written.
                        NewPackage(scheinData, FieldKey.Diaetdatum, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            // The delivery day is taken from the patient, not the schein, so it is written
            // regardless of the cast above.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            //Psychotherapeutische Psychotherapie
            if (schein != null && schein.FK4234)
            {
                // The null check comes first, so FK4234 is read only when the schein really is an
                // AmbulanteBehandlung.
                this.ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            if (schein != null && schein.FK4236)
            {
                // When FK4236 is set, the fixed value "1" is written; when it is false, nothing is
                // written.
                NewPackage(scheinData, FieldKey.Entlassungstag, "1");
            }

            return scheinData;
        }

        #endregion

        #region Parser Internal

        /// <summary>
        /// Parses the psychotherapy
        /// </summary>
        /// <param name="anerkennungsBescheidDatums"></param>
        /// <param name="scheinData"></param>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // Anerkennungsbescheiddatum
            SubPackageData anerkennungsBescheidDatumData = NewPackage(scheinData, FieldKey.PsychotherapeutischeSitzung, "1");

            // anerkennungsbescheiddatum / Anerkennungsnummer
            foreach (FK4235 datumData in anerkennungsBescheidDatums)
            {
                // The root PsychotherapeutischeSitzung field is always written with "1", even when
                // the list is empty. Each FK4235 entry then adds one AnerkennungsNummer child
                // holding its date as "ddMMyyyy".
                SubPackageData anerkennungsnummerData = NewPackage(anerkennungsBescheidDatumData, FieldKey.AnerkennungsNummer,
                    datumData.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                // The end date of the probatory sessions is optional and, when present, is nested
                // under the AnerkennungsNummer node of the same entry.
                if (datumData.FK4247 != null)
                {
                    NewPackage(anerkennungsnummerData, FieldKey.ProbatorischeSitzungenBis,
                        datumData.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }

                // Further approved-service fields for this entry are added by the inherited
                // ParseBewilligteLeistung, beneath the same AnerkennungsNummer node.
                this.ParseBewilligteLeistung(datumData, anerkennungsnummerData);
            }
        }

        /// <summary>
        /// Parses all the data that are contained in all schein types
        /// </summary>
        /// <param name="container"></param>
        /// <param name="scheinData"></param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The five passes run in this fixed sequence, which sets the order in which their
            // groups are added to the record. Patient and card data come first and permanent
            // diagnoses last.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData);
            Parse3670(container, scheinData);
        }

        /// <summary>
        /// Parses the permanent diagnoses
        /// </summary>
        /// <param name="container"></param>
        /// <param name="scheinData"></param>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            // Each permanent diagnosis becomes a DauerdiagnoseICD field holding the FK3673 code of
            // the linked diagnosis, with its details nested under it.
            foreach (PermanentScheinDiagnosis diagnose in container.PermanentDiagnoses)
            {
                SubPackageData diagnoseData = NewPackage(scheinData, FieldKey.DauerdiagnoseICD, diagnose.PermanentDiagnosis.FK3673);
                // The certainty is always written here, unlike Parse6000, which skips Unknown and
                // undefined values.
                NewPackage(diagnoseData, FieldKey.DauerdiagnoseSicherheit, DiagnosticSurenessToString(diagnose.FK3674));

                // A side localization of Unknown is left out; any other value is converted by
                // SideLocalizationToString.
                if (diagnose.FK3675 != SideLocalization.Unknown)
                    NewPackage(diagnoseData, FieldKey.DauerdiagnoseSeitenlokalisation, SideLocalizationToString(diagnose.FK3675));

                // Each non-empty FK3676 comment becomes one or more DauerdiagnoseTextkommentar
                // fields, and empty strings are skipped.
                foreach (String beschreibung in diagnose.FK3676)
                {
                    if (!String.IsNullOrEmpty(beschreibung))
                    {
                        // Texts longer than 60 characters are cut into consecutive pieces of at
                        // most 60. A 130-character text yields three fields of 60, 60 and 10
                        // characters, in order.
                        if (beschreibung.Length > 60)
                        {
                            String slicedBeschreibung = beschreibung;
                            while (!String.IsNullOrEmpty(slicedBeschreibung))
                            {
                                // Takes the rest of the string when fewer than 60 characters
                                // remain, so the last piece is never padded.
                                int count = slicedBeschreibung.Length;
                                if (count > 60)
                                    count = 60;
                                NewPackage(diagnoseData, FieldKey.DauerdiagnoseTextkommentar, slicedBeschreibung.Substring(0, count));
                                // Drops the piece just written. The loop ends once the remainder
                                // is empty, which happens after a piece of exactly the remaining
                                // length.
                                slicedBeschreibung = slicedBeschreibung.Substring(count, slicedBeschreibung.Length - count);
                            }

                        }
                        else
                        {
                            NewPackage(diagnoseData, FieldKey.DauerdiagnoseTextkommentar, beschreibung);
                        }
                    }
                }

                // Same slicing as above, for the FK3677 entries, written as DauerdiagnoseFreitext
                // pieces of at most 60 characters.
                foreach (String catalogKeyDesc in diagnose.FK3677)
                {
                    if (!String.IsNullOrEmpty(catalogKeyDesc))
                    {
                        if (catalogKeyDesc.Length > 60)
                        {
                            String slicedBeschreibung = catalogKeyDesc;
                            while (!String.IsNullOrEmpty(slicedBeschreibung))
                            {
                                int count = slicedBeschreibung.Length;
                                if (count > 60)
                                    count = 60;
                                NewPackage(diagnoseData, FieldKey.DauerdiagnoseFreitext, slicedBeschreibung.Substring(0, count));
                                slicedBeschreibung = slicedBeschreibung.Substring(count, slicedBeschreibung.Length - count);
                            }

                        }
                        else
                        {
                            NewPackage(diagnoseData, FieldKey.DauerdiagnoseFreitext, catalogKeyDesc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses the treatment diagnoses
        /// </summary>
        /// <param name="container"></param>
        /// <param name="scheinData"></param>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            // Each treatment diagnosis of the schein becomes an ICDDiagnose field holding the
            // FK6001 code of its custom diagnosis, with the details below nested under it.
            foreach (ScheinDiagnosis diagnose in container.Diagnoses)
            {
                SubPackageData diagnoseData = NewPackage(scheinData, FieldKey.ICDDiagnose, diagnose.CustomDiagnosis.Diagnosis.FK6001);

                // The certainty is written only when it is not Unknown and is a defined member of
                // DiagnosticSureness. A value cast into the enum from an unknown number is
                // therefore silently left out.
                if (diagnose.FK6003 != DiagnosticSureness.Unknown && Enum.IsDefined(typeof(DiagnosticSureness), diagnose.FK6003))
                {
                    NewPackage(diagnoseData, FieldKey.GesicherteDiagnose, DiagnosticSurenessToString(diagnose.FK6003));
                }

                if (diagnose.FK6004 != SideLocalization.Unknown)
                    NewPackage(diagnoseData, FieldKey.SeitenlokalisationDiagnose, SideLocalizationToString(diagnose.FK6004));

                // Non-empty FK6006 comments become Textkommentar fields; those over 60 characters
                // are split into pieces of at most 60, as in Parse3670.
                foreach (String beschreibung in diagnose.FK6006)
                {
                    if (!String.IsNullOrEmpty(beschreibung))
                    {
                        if (beschreibung.Length > 60)
                        {
                            String slicedBeschreibung = beschreibung;
                            while (!String.IsNullOrEmpty(slicedBeschreibung))
                            {
                                int count = slicedBeschreibung.Length;
                                if (count > 60)
                                    count = 60;
                                NewPackage(diagnoseData, FieldKey.Textkommentar, slicedBeschreibung.Substring(0, count));
                                slicedBeschreibung = slicedBeschreibung.Substring(count, slicedBeschreibung.Length - count);
                            }

                        }
                        else
                        {
                            NewPackage(diagnoseData, FieldKey.Textkommentar, beschreibung);
                        }
                    }
                }

                // FK6008 texts are treated the same way and become FreitextDiagnose fields of at
                // most 60 characters each.
                foreach (String catalogKeyDesc in diagnose.FK6008)
                {
                    if (!String.IsNullOrEmpty(catalogKeyDesc))
                    {
                        if (catalogKeyDesc.Length > 60)
                        {
                            String slicedBeschreibung = catalogKeyDesc;
                            while (!String.IsNullOrEmpty(slicedBeschreibung))
                            {
                                int count = slicedBeschreibung.Length;
                                if (count > 60)
                                    count = 60;
                                NewPackage(diagnoseData, FieldKey.FreitextDiagnose, slicedBeschreibung.Substring(0, count));
                                slicedBeschreibung = slicedBeschreibung.Substring(count, slicedBeschreibung.Length - count);
                            }

                        }
                        else
                        {
                            NewPackage(diagnoseData, FieldKey.FreitextDiagnose, catalogKeyDesc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses the services grouped by treatment date
        /// </summary>
        /// <param name="container"></param>
        /// <param name="scheinData"></param>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            //Leistungsschlüssel
            foreach (PatientVisit groupKey in container.Leistung.Keys)
            {
                // Services are grouped by the PatientVisit key of container.Leistung. Each visit
                // gives one Behandlungsdatum node from VisitStarts, and its services are nested
                // under it.
                SubPackageData gnrGroup = NewPackage(scheinData, FieldKey.Behandlungsdatum, groupKey.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                foreach (Leistung leistung in container.Leistung[groupKey])
                {
                    // Each service is a LeistungsnummerPauschale node holding FK5001. All of its
                    // additional information and the provider fields are attached under this node.
                    SubPackageData gnr = NewPackage(gnrGroup, FieldKey.LeistungsnummerPauschale, leistung.FK5001);

                    // The quantity is written only from 2 to 99, padded to two digits, so 3
                    // becomes "03". A quantity of 1, 0 or 100 and above writes nothing.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(gnr, FieldKey.LeistungsMenge, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These four fields are built with a null parent inside the loop. They are
                    // linked under the service, or under each other, only after every entry has
                    // been read, so their final place does not depend on the order of the entries.
                    SubPackageData wiederholungsuntersuchung = null;
                    SubPackageData letzteKrebsfrueherkennung = null;
                    SubPackageData mengenangabe = null;
                    SubPackageData masseinheit = null;

                    // Entries of type GruppenpositionslimitAnlageGruppe, each of which later
                    // becomes a Gruppenposition node.
                    List<LeistungsZusatz> gruppenMarked = new List<LeistungsZusatz>();

                    // Entries of type Gruppenpositionslimit, waiting to be paired with a marked
                    // entry that has the same GroupPosition.
                    List<LeistungsZusatz> groups = new List<LeistungsZusatz>();

                    // Leistungszusatzangaben
                    foreach (LeistungsZusatz leistungsZusatzAngabe in leistung.Zusatzangaben)
                    {
                        switch (leistungsZusatzAngabe.Zusatzangabe)
                        {
                            case GnrZusatzangabe.ZusatzangabenLeistungenfelEinheitendtModul:
                                NewPackage(gnr, FieldKey.ZusatzangabenLeistungenFelEinheitenDTModul, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.BetragGVU:
                                NewPackage(gnr, FieldKey.Betrag, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.BegrenzungInProzent:
                                NewPackage(gnr, FieldKey.Distanzgebuehr, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.LabordiagnostikRahmen1:
                                // For an Arztschein this entry is dropped; for every other schein
                                // type it is written under the service.
                                if (container.Schein.ScheinType != ScheinType.Arztschein)
                                    NewPackage(gnr, FieldKey.LabordiagnostikRahmen1, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.LabordiagnostikRahmen2:
                                NewPackage(gnr, FieldKey.LabordiagnostikRahmen2, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.ZusatzangabenLeistungenfelPunkteEurocent:
                                NewPackage(gnr, FieldKey.ZusatzangabenLeistungenFelPunkteEurocent, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.PunktzahlGVU:
                                NewPackage(gnr, FieldKey.PunktzahlGVU, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.ImmunologieRahmen:
                                NewPackage(gnr, FieldKey.ImmunologieRahmen, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.ImmunologieRahmen2:
                                NewPackage(gnr, FieldKey.ImmunologieRahmen2, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.SonographieRestricted:
                                NewPackage(gnr, FieldKey.SonographieRestricted, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.JahrLetzteKrebsfrueherkennung:
                                // Kept aside for now and nested below the
                                // Wiederholungsuntersuchung field after the loop. If several such
                                // entries exist, only the last one is kept.
                                letzteKrebsfrueherkennung = NewPackage((SubPackageData)null, FieldKey.JahrLetzteKrebsfrueherkennung, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.Masseinheit:
                                masseinheit = NewPackage((SubPackageData)null, FieldKey.Masseinheit, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.Komplikation:
                                NewPackage(gnr, FieldKey.Komplikation, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.Sachkosten:
                                NewPackage(gnr, FieldKey.Sachkosten, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.NameDesArztes:
                                NewPackage(gnr, FieldKey.NameDesArztes, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.OpDatum:
                                NewPackage(gnr, FieldKey.OpDatum, leistungsZusatzAngabe.Zusatztext);
                                break;

                            // Not written yet; it is collected and turned into a Gruppenposition
                            // node after all entries are read.
                            case GnrZusatzangabe.GruppenpositionslimitAnlageGruppe:
                                gruppenMarked.Add(leistungsZusatzAngabe);
                                break;

                            case GnrZusatzangabe.Organ:
                                NewPackage(gnr, FieldKey.Organ, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.PoststationaereLeistung:
                                NewPackage(gnr, FieldKey.PoststationaereLeistung, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.LegalPatientenberatungErw:
                                // The text is padded on the left with zeros to three characters,
                                // so "5" becomes "005". Longer text is left as is.
                                NewPackage(gnr, FieldKey.Nachkommastelle, leistungsZusatzAngabe.Zusatztext.PadLeft(3, '0'));
                                break;

                            case GnrZusatzangabe.SachkostenBezeichnung:
                                NewPackage(gnr, FieldKey.SachkostenBezeichnung, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.Uhrzeit:
                                NewPackage(gnr, FieldKey.Uhrzeit, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.ArtDerUntersuchung:
                                NewPackage(gnr, FieldKey.ArtDerUntersuchung, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.Wiederholungsuntersuchung:
                                wiederholungsuntersuchung = NewPackage((SubPackageData)null, FieldKey.Wiederholungsuntersuchung, leistungsZusatzAngabe.Zusatztext);
                                break;

                            // Collected for pairing by GroupPosition below, rather than written
                            // directly.
                            case GnrZusatzangabe.Gruppenpositionslimit:
                                groups.Add(leistungsZusatzAngabe);
                                break;

                            // Skipped for a Notarztschein; written under the service for every
                            // other schein type.
                            case GnrZusatzangabe.GruppenpositionslimitAnlageGruppe2:
                                if (container.Schein.ScheinType != ScheinType.Notarztschein)
                                {
                                    NewPackage(gnr, FieldKey.GruppenpositionslimitAnlageGruppe2, leistungsZusatzAngabe.Zusatztext);
                                }
                                break;

                            case GnrZusatzangabe.Mengenangabe:
                                mengenangabe = NewPackage((SubPackageData)null, FieldKey.Mengenangabe, leistungsZusatzAngabe.Zusatztext);
                                break;

                            case GnrZusatzangabe.PreisGVU:
                                NewPackage(gnr, FieldKey.Preis, leistungsZusatzAngabe.Zusatztext);
                                break;

                            // Entry types without a case here add no field.
                            default:
                                break;
                        }
                    }

                    // Attached to the end of the service's sub-packages, so it follows every field
                    // that was written directly during the loop.
                    if (wiederholungsuntersuchung != null)
                    {
                        gnr.SubPackages.AddLast(wiederholungsuntersuchung);
                    }

                    // The year of the last cancer screening is nested beneath the
                    // Wiederholungsuntersuchung field, not beneath the service itself, and is left
                    // out when that field is absent.
                    if (letzteKrebsfrueherkennung != null && wiederholungsuntersuchung != null)
                    {
                        wiederholungsuntersuchung.SubPackages.AddLast(letzteKrebsfrueherkennung);
                    }

                    if (mengenangabe != null)
                    {
                        gnr.SubPackages.AddLast(mengenangabe);
                    }

                    // The unit of measure is nested beneath the Mengenangabe field it qualifies,
                    // and is left out when that field is absent.
                    if (masseinheit != null && mengenangabe != null)
                    {
                        mengenangabe.SubPackages.AddLast(masseinheit);
                    }

                    // Pairs the collected entries. Each marked entry gets a Gruppenposition node,
                    // and the first waiting Gruppenpositionslimit with the same GroupPosition is
                    // nested under it as GruppenpositionsMerkmalAnlageGruppe.
                    foreach (LeistungsZusatz leistungsZusatzAngabe in gruppenMarked)
                    {
                        SubPackageData groupPosition = NewPackage(gnr, FieldKey.Gruppenposition, leistungsZusatzAngabe.Zusatztext);
                        // Searches from the front, so with two waiting entries for the same
                        // GroupPosition the earlier one is used first.
                        for (int i = 0; i < groups.Count; i++)
                        {
                            if (leistungsZusatzAngabe.GroupPosition == groups[i].GroupPosition)
                            {
                                NewPackage(groupPosition, FieldKey.GruppenpositionsMerkmalAnlageGruppe, groups[i].Zusatztext);
                                // Removing the match stops it from being paired with a second
                                // marked entry. Waiting entries that never match are dropped
                                // without output.
                                groups.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // Every service ends with the site BSNR of the current cost center and the
                    // LANR stored on the service, after all its additional fields.
                    NewPackage(gnr, FieldKey.BsnrDesErbringenden, CurrentCostCenter.BSNR);
                    NewPackage(gnr, FieldKey.LanrDesErbringenden, leistung.Lanr);
                }
            }
        }

        /// <summary>
        /// Parses the insurance and schein data
        /// </summary>
        /// <param name="container"></param>
        /// <param name="scheinData"></param>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // FK4101 is turned into text with the invariant culture, so the value is written the
            // same on any server locale.
            NewPackage(scheinData, FieldKey.GruppenwechselKennzeichen, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

            NewPackage(scheinData, FieldKey.KartenNummer, container.KVK.VKNR);

            // The cost-bearer type FK4106, the fee schedule FK4121 and the billing area FK4122 are
            // turned into text by inherited helpers, and each is always written.
            NewPackage(scheinData, FieldKey.KTraegerArt, KtabToString(container.Schein.FK4106));

            if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
                NewPackage(scheinData, FieldKey.LesegeraetezulassungsNummer, container.KVK.ReaderApprovalNumber);

            if (container.KVK.LastRead != null)
                NewPackage(scheinData, FieldKey.VersichertenKartenLesedatum, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            if (container.KVK.ValidUntil != null)
                NewPackage(scheinData, FieldKey.VersichertenKartenGueltigkeit, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));

            //falls es einen Legacy-Status gibt.
            if (!String.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
                NewPackage(scheinData, FieldKey.Versichertenstatus, container.KVK.OldVersichertenstatus);

            if (!String.IsNullOrEmpty(container.KVK.Statusergaenzung))
                NewPackage(scheinData, FieldKey.Statusergaenzung, container.KVK.Statusergaenzung);

            // Keeps an IK of up to seven characters as it is. A longer one loses its first two
            // characters, so "123456789" is written as "3456789". Null or empty values are passed
            // on unchanged.
            String tmp = container.KVK.IK;
            if (!String.IsNullOrEmpty(tmp) && tmp.Length > 7)
                tmp = tmp.Substring(2);
            NewPackage(scheinData, FieldKey.KostenTraeger, tmp);

            NewPackage(scheinData, FieldKey.GebührenOrdnung, GebOrdToString(container.Schein.FK4121));

            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));

            // The FK4123 group is written only when it differs from PersonenKreis.Default.
            if (container.Schein.FK4123 != PersonenKreis.Default)
                NewPackage(scheinData, FieldKey.KnappschaftlicheNummer, PersonenKreisToString(container.Schein.FK4123));

            if (!String.IsNullOrEmpty(container.Schein.FK4124))
                NewPackage(scheinData, FieldKey.SKTZusatzangaben, container.Schein.FK4124);

            // When FK4202 is set, the shared "1" flag constant is written as the
            // ErsatzverfahrenFlag.
            if (container.Schein.FK4202)
                NewPackage(scheinData, FieldKey.ErsatzverfahrenFlag, _EgkFlag);

            // The schein subgroup FK4239 is always written and is the last field of this pass.
            NewPackage(scheinData, FieldKey.ScheinSubgruppe, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Parse a schein into Ebene 3000
        /// </summary>
        /// <param name="container"></param>
        /// <param name="scheinData"></param>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            // Patient and card data come mostly from the KVK of the container. Only the patient
            // number and the gender come from the patient, and the case number from the schein id.
            KVK currentKvk = container.KVK;

            String scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Accepts 6 to 12 digits, or one letter followed by exactly nine digits. "A123456789"
            // and "1234567" match, while "12345" does not.
            const String _KvNrFormatRegEx = @"^(\d{6,12}|[A-Za-z]{1}\d{9})$";

            NewPackage(scheinData, FieldKey.InterneInstitutionsInternePatientenNummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.InterneInstitutionsInterneFallNummer, scheinId);

            //Statusergänzung: ist nur bei egk gesondert anzugeben
            if (currentKvk.CardType != KVKCardType.Unknown || (container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV)))
            {
                // Written when the card type is known, or when the WOP equals the "00" constant. A
                // card of unknown type with any other WOP gets no flag.
                NewPackage(scheinData, FieldKey.EgkKennung, _EgkFlag);
            }

            //Namenszusatz
            if (!String.IsNullOrEmpty(currentKvk.NameAffix))
                NewPackage(scheinData, FieldKey.Namenszusatz, currentKvk.NameAffix);

            //Nachname
            NewPackage(scheinData, FieldKey.Familienname, currentKvk.Name);

            //Vorname
            NewPackage(scheinData, FieldKey.Vorname, currentKvk.FirstName);

            //Geburtsdatum
            //Wir löschen hier die Punkte im GebDat
            NewPackage(scheinData, FieldKey.GebDat, currentKvk.DateOfBirth.Replace(".", String.Empty));

            //Titel
            if (!String.IsNullOrEmpty(currentKvk.Title))
                NewPackage(scheinData, FieldKey.Titel, currentKvk.Title);

            //Versichertennummer
            if (!String.IsNullOrEmpty(currentKvk.MembershipID))
            {
                // A non-empty membership id that does not match the pattern raises an exception,
                // which stops the record from being built. An empty id is simply left out.
                if (System.Text.RegularExpressions.Regex.IsMatch(currentKvk.MembershipID, _KvNrFormatRegEx))
                {
                    NewPackage(scheinData, FieldKey.Versichertennummer, currentKvk.MembershipID);
                }
                else
                {
                    // The message is built from the SR.InvalidKvkMembershipFormat resource and the
                    // Versichertennummer field key.
                    throw new Exception(String.Format(SR.InvalidKvkMembershipFormat, FieldKey.Versichertennummer));
                }
            }

            //Strasse
            if (!String.IsNullOrEmpty(currentKvk.Street))
                NewPackage(scheinData, FieldKey.Strasse, currentKvk.Street);

            //Postleitzahl
            if (!String.IsNullOrEmpty(currentKvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.Primaerabrechnung)
                NewPackage(scheinData, FieldKey.Postleitzahl, currentKvk.ZipCodeSubstitute);
            else
                NewPackage(scheinData, FieldKey.Postleitzahl, currentKvk.ZipCode);

            // The residence country code is optional and is skipped when null or empty.
            if (!String.IsNullOrEmpty(currentKvk.WLC))
                NewPackage(scheinData, FieldKey.WohnortlandCode, currentKvk.WLC);

            //Ort
            if (!String.IsNullOrEmpty(currentKvk.City))
                NewPackage(scheinData, FieldKey.Ort, currentKvk.City);

            //Versichertenart
            switch (currentKvk.InsurantType)
            {
                case InsurantTypes.Member:
                    NewPackage(scheinData, FieldKey.Versichertenart, "1");
                    break;

                case InsurantTypes.Family:
                    NewPackage(scheinData, FieldKey.Versichertenart, "3");
                    break;

                case InsurantTypes.Pensioner:
                    NewPackage(scheinData, FieldKey.Versichertenart, "5");
                    break;
            }

            // Gender codes: Female "2", Male "1", Unknown "0". Any other GenderDef value writes no
            // field.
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

            // The WOP is written only when it has exactly two characters; null or other lengths
            // are left out.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
                NewPackage(scheinData, FieldKey.WOP, container.KVK.WOP);

            // The insurance holder block is written only when the schein has a holder, and each of
            // its fields is skipped when null or empty.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder insuranceHolder = container.Schein.InsuranceHolder;

                if (!String.IsNullOrEmpty(insuranceHolder.NameAffix))
                    NewPackage(scheinData, FieldKey.Fa3109Namenszusatz, insuranceHolder.NameAffix);

                if (!String.IsNullOrEmpty(insuranceHolder.Name))
                    NewPackage(scheinData, FieldKey.Fa3110Nachname, insuranceHolder.Name);

                if (!String.IsNullOrEmpty(insuranceHolder.FirstName))
                    NewPackage(scheinData, FieldKey.Fa3111Vorname, insuranceHolder.FirstName);

                if (!String.IsNullOrEmpty(insuranceHolder.BirthDate))
                {
                    // Dots are removed from the holder's birth date just as from the patient's, so
                    // a dotted date becomes plain digits.
                    NewPackage(scheinData, FieldKey.Fa3112GebDat, insuranceHolder.BirthDate.Replace(".", String.Empty));
                }

                if (!String.IsNullOrEmpty(insuranceHolder.Title))
                    NewPackage(scheinData, FieldKey.Fa3115Titel, insuranceHolder.Title);

                if (!String.IsNullOrEmpty(insuranceHolder.Address))
                    NewPackage(scheinData, FieldKey.Fa3114Strasse, insuranceHolder.Address);

                if (!String.IsNullOrEmpty(insuranceHolder.ZipCode))
                    NewPackage(scheinData, FieldKey.Fa3116Postleitzahl, insuranceHolder.ZipCode);

                if (!String.IsNullOrEmpty(insuranceHolder.City))
                    NewPackage(scheinData, FieldKey.Fa3118Ort, insuranceHolder.City);
            }
        }

        #endregion
    }
}
