/*
 * Assembles the accounting packages for one data transfer: the header and trailer packages
 * (Adt0/Adt9, Con0/Con9), the practice record (Besa) and one package per Schein of kind 0101 to
 * 0104. Each Parse method creates a PackageData, sets its Type and adds fields through the
 * inherited NewPackage helper; the SubPackageData that NewPackage returns can itself be the parent
 * of nested fields. Every Schein parser first runs ParseCommonPackages, which adds patient and
 * card data, insurance data, services, diagnoses and permanent diagnoses in a fixed order, and
 * then adds the fields of its own Schein kind. Optional fields are skipped when their source is
 * null or empty, and dates are written as ddMMyyyy in the invariant culture. An insurance number
 * that fails its pattern check throws and stops the Schein being parsed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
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
    /// Concrete parser used with an AccountingConfig and a CostCenter; it reads practice data from
    /// CurrentCostCenter and quarter data from CurrentAccountingConfig, and keeps no state of its
    /// own besides the two constants below.
    /// </summary>
    internal class ParserMethod42009 : AbstractParserMethod
    {        
        /// <summary>
        /// Flag value "1", written for the EGK prefix field in Parse3000 and for Direktabrechnung
        /// in Parse4000.
        /// </summary>
        private const string _EgkFlag = "1";

        /// <summary>
        /// Compared with the card's WOP value in Parse3000; an exact match makes the EGK prefix
        /// field be written even for a card of type Kvk.
        /// </summary>
        private const string _EgkKV = "00";

        #region Ctors

        /// <summary>
        /// Both arguments are passed straight to the base constructor; this constructor adds no
        /// logic.
        /// </summary>
        public ParserMethod42009(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
        {
        }

        #endregion

        #region Implements AbstractParserMethod
        
        /// <summary>
        /// Encapsulates the Adt9 data.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseAdt9()
        {
            // The Adt9 trailer carries no fields here, only its package type.
            return new PackageData()
            {
                Type = PackageDataType.Adt9
            };
        }

        /// <summary>
        /// Encapsulates the Adt0 data.
        /// </summary>
        /// <param name="adt0Info"></param>
        /// <returns></returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Mandatory header fields are written even when their source value is empty, whereas
            // 0125, 0111, 0131 and 0132 are written only when non-empty. Field 0469 takes today's
            // date at call time and 0476 takes the configured quarter via ToString, so two runs on
            // different days produce different headers.
            PackageData adt0Data = new PackageData();
            //7F0001
            adt0Data.Type = PackageDataType.Adt0;
            //0102 Quartals-KBV-Satzart
            NewPackage(adt0Data, FieldKey.KBVNummer, adt0Info.KbvNumber);
            //9212 KBV-Dokumentenversion
            NewPackage(adt0Data, FieldKey.DokumentenversionKBV, adt0Info.FK9212);
            //9102 Kassen-IK des Emfängers
            NewPackage(adt0Data, FieldKey.IKEmpfaenger, GetEmpfaenger9102FromBSNR());
            //0102 Satzart
            NewPackage(adt0Data, FieldKey.Satzart, adt0Info.Fk0102);
            //0121 Versenderkennung
            NewPackage(adt0Data, FieldKey.Versenderkennung, adt0Info.Fk0121);
            //0122 Empfängerkennung
            NewPackage(adt0Data, FieldKey.Empfaengerkennung, adt0Info.Fk0122);
            //0123 Protokoll/Verfahren-Generator
            NewPackage(adt0Data, FieldKey.Protokoll, adt0Info.Fk0123);
            //0124 Zeichensatz
            NewPackage(adt0Data, FieldKey.Zeichensatz, adt0Info.Fk0124);
            //0125 Entschlüsselung
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                // Written only when the source holds a value, so an empty 0125 produces no field.
                NewPackage(adt0Data, FieldKey.Entschluesselung, adt0Info.Fk0125);
            }
            //0111 Satzlänge
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                // Same rule as 0125: the record length field is left out when Fk0111 is null or
                // empty.
                NewPackage(adt0Data, FieldKey.Satzlaenge, adt0Info.Fk0111);
            }
            //0126 Länge der Empfänger-Kennung
            NewPackage(adt0Data, FieldKey.Empfaengerkennung2, adt0Info.Fk0126);
            //0127 Länge der Versender-Kennung
            NewPackage(adt0Data, FieldKey.Lange, adt0Info.Fk0127);
            //0128 Länge der Protokoll/Verfahren-Kennung
            NewPackage(adt0Data, FieldKey.Protokollkennung2, adt0Info.Fk0128);
            //0129 Länge der Satzart-Kennung
            NewPackage(adt0Data, FieldKey.Satzartkennung, adt0Info.Fk0129);
            //0130 Länge der Satzlängen-Kennung
            NewPackage(adt0Data, FieldKey.Satzlaengenkennung, adt0Info.Fk0130);
            //0131 Länge der Identifikations-Kennung
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                // The length of the identification field is optional and left out when empty.
                NewPackage(adt0Data, FieldKey.Identlaenge, adt0Info.Fk0131);
            }
            //0103 Modulkennung
            NewPackage(adt0Data, FieldKey.Modulkennung, adt0Info.Fk0103);
            //0132 Schlüsselversion der Verschlüsselungsvariante
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                // The key version is optional; left out when Fk0132 is null or empty.
                NewPackage(adt0Data, FieldKey.Schluesselversion, adt0Info.Fk0132);
            }
            //0469 Gültigkeitsdatum des kryptographischen Schlüssels
            NewPackage(adt0Data, FieldKey.EncryptionDate, DateTime.Today.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
            //0476 KV-Quartal
            NewPackage(adt0Data, FieldKey.KVQuartal, CurrentAccountingConfig.Quartal.ToString());
            //9250 Kennzeichen im Verfahren der MGEvTl
            NewPackage(adt0Data, FieldKey.MGEvtl, adt0Info.FK9250);
            // The returned header also holds today's date as the key validity date and the quarter
            // from CurrentAccountingConfig; neither comes from adt0Info.
            return adt0Data;
        }

        /// <summary>
        /// Encapsulates the Con0 data.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // The container header takes its destination encoding sign and the list of contained
            // packages from the caller, so the caller must already know which packages the
            // container will hold.
            var retVal = new PackageData {Type = PackageDataType.Con0};
            // Container creation date is today's date at call time, formatted ddMMyyyy with the
            // invariant culture so that local culture settings cannot change the digits.
            NewPackage(retVal, FieldKey.ContainerCreationDate, DateTime.Today.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
            NewPackage(retVal, FieldKey.DestNodeEncodingSign, destEncodingSign);
            NewPackage(retVal, FieldKey.ContainedPackages, containedPackages);
            return retVal;
        }

        /// <summary>
        /// Encapsulates the Con9 data.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseCon9()
        {
            // Like Adt9, the Con9 trailer is a bare package with a type and no fields.
            return new PackageData()
            {
                Type = PackageDataType.Con9
            };
        }

        /// <summary>
        /// Encapsulates the Prax data.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParsePrax()
        {
            // Returns null instead of a package, so a caller that asks this parser for Prax data
            // receives null.
            return null;
        }

        /// <summary>
        /// Encapsulates the Besa data.
        /// </summary>
        /// <param name="scheine"></param>
        /// <returns></returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // Practice record built from the current cost center; the doctor numbers are added by
            // CommonParserMethods.ParseLANRs from the given Scheine before the address fields.
            PackageData besaData = new PackageData();
            //5F0001
            besaData.Type = PackageDataType.Besa;
            //0201
            NewPackage(besaData, FieldKey.BSNR, CurrentCostCenter.BSNR);
            //0202
            NewPackage(besaData, FieldKey.BSNRBezeichnung1, CurrentCostCenter.Name);
            //0212 0214 0216 0218 0220 0222 0224 0226 0228 0230
            CommonParserMethods.ParseLANRs(besaData, scheine, CurrentAccountingConfig);
            //0223
            NewPackage(besaData, FieldKey.Strassenanschrift1, string.Format("{0} {1}", CurrentCostCenter.Street, CurrentCostCenter.HouseNumber));
            //0228
            NewPackage(besaData, FieldKey.Postanschrift3, CurrentCostCenter.PostCode);
            //0229
            NewPackage(besaData, FieldKey.Ort, CurrentCostCenter.City);
            //0203
            NewPackage(besaData, FieldKey.Telefonnummer, CurrentCostCenter.Phone);
            //0204
            if (!String.IsNullOrEmpty(CurrentCostCenter.Fax))
            {
                // The fax number is optional and written only when set.
                NewPackage(besaData, FieldKey.Telefaxnummer, CurrentCostCenter.Fax);
            }
            //0234
            if (!String.IsNullOrEmpty(CurrentCostCenter.Email))
            {
                // The e-mail address is optional and written only when set.
                NewPackage(besaData, FieldKey.ElektronischePostadresseBetriebsstaette, CurrentCostCenter.Email);
            }
            // Street and house number were joined into one field with a single space, so a missing
            // house number leaves a trailing space.
            return besaData;

        }

        /// <summary>
        /// Returns null as well; this parser produces no Rvsa package from the Scheine it is given.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            return null;
        }

        /// <summary>
        /// Marked obsolete; it only forwards to ParseLANRs0212 and is a separate path from the
        /// CommonParserMethods.ParseLANRs call that ParseBesa makes.
        /// </summary>
        [Obsolete("Please use CommonParserMethods.ParseLANRs instead!")]
        protected void ParseLANRs(PackageData besaData, List<KVKScheinContainer> scheine)
        {
            ParseLANRs0212(besaData, scheine);
        }   

        /// <summary>
        /// Encapsulates the 0104 data.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // Emergency Schein: common patient, insurance, service and diagnosis data followed by
            // a single field of its own.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
                        
            //Schein header
            scheinData.Type = PackageDataType.Notfallschein;            
                        
            //4243
            NotfallSchein myNotfallSchein = container.Schein as NotfallSchein;
            // The Schein is cast with "as", so this line expects container.Schein to be a
            // NotfallSchein.
            NewPackage(scheinData, FieldKey.KennzeichenAckermakro2004, myNotfallSchein.FK4243);

            return scheinData;
        }

        /// <summary>
        /// Encapsulates the 0103 data.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // Schein for a doctor working in a hospital bed ward: common data, Schein date,
            // optional delivery date, referral entries, lab data and treatment periods.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            // Type is set after the common packages are added; the order of fields comes from the
            // NewPackage calls, not from this assignment.
            scheinData.Type = PackageDataType.BelegaerztlicheBehandlung;            
            BelegaerztlicheBehandlung scheinSpec = container.Schein as BelegaerztlicheBehandlung;           
            //0159
            NewPackage(scheinData, FieldKey.DatumBeleg, container.Schein.CreationDate.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
            //0188
            if (container.Patient.DayOfDelivery != null)
            {
                // Delivery date is nullable and written only when set, cast to DateTime for
                // formatting.
                NewPackage(scheinData, FieldKey.Entbindungsdatum, ((DateTime)container.Patient.DayOfDelivery).ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
            }            
            // The two branches differ: for HVM every FK4209 entry and the lab pair are written
            // without checks, while the other branch skips empty entries and writes the lab pair
            // only when FK4218 is set.
            if (scheinSpec.FK4239 == ScheinUntergruppe.HVM)
            {
                foreach (string s in scheinSpec.FK4209)
                {//0191
                    // HVM branch: each referral entry is written as it stands, empty strings
                    // included.
                    NewPackage(scheinData, FieldKey.Zuweisungsschein, s);
                }
                //0198  0217
                NewPackage(NewPackage(scheinData, FieldKey.Laborkennzeichen, scheinSpec.FK4218), FieldKey.BoobNummer, scheinSpec.FK4242);
            }
            else
            {
                foreach (string s in scheinSpec.FK4209)
                {//0191
                    if (!string.IsNullOrEmpty(s))
                    {
                        // Non-HVM branch: only non-empty referral entries become fields.
                        NewPackage(scheinData, FieldKey.Zuweisungsschein, s);
                    }
                }
                // The lab number FK4242 is nested under the lab code FK4218, because the inner
                // NewPackage receives the SubPackageData returned by the outer call as its parent.
                if (!string.IsNullOrEmpty(scheinSpec.FK4218))
                {
                    //0198  0217
                    NewPackage(NewPackage(scheinData, FieldKey.Laborkennzeichen, scheinSpec.FK4218), FieldKey.BoobNummer, scheinSpec.FK4242);
                }
            }

            // Each treatment period becomes one field with the start date followed directly by the
            // end date, 16 digits in total (ddMMyyyy + ddMMyyyy).
            foreach (FK4233 behandlung in scheinSpec.FK4233)
            {
                //0209
                NewPackage(scheinData, FieldKey.Diaphanie, behandlung.FK4233Von.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture) + behandlung.FK4233Bis.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
            }

            return scheinData;
        }

        /// <summary>
        /// Encapsulates the Schein data.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // Referral Schein. If the Schein is not an Ueberweisung, only the common data, the
            // Schein date and the delivery date are written and the method returns early.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            //Schein header
            scheinData.Type = PackageDataType.Ueberweisung;
            // 4162
            NewPackage(scheinData, FieldKey.DatumBeleg, container.Schein.CreationDate.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
            // scheinSpec stays null when the Schein is of another type; the checks below rely on
            // that instead of throwing.
            Ueberweisung scheinSpec = container.Schein as Ueberweisung;
            //4125 Bei Veranlassung  von Heilmitteln nur 2 Felder vorhanden ->Gültig bis=1.Arbeitstag Folgequartal
            if (scheinSpec != null)
            {
                // The validity range is written only when both From and To are set; with only one
                // of them, no field is added.
                if (scheinSpec.FK4125Von != null)
                {
                    // From and To are joined without a separator into one 16-digit value, ddMMyyyy
                    // of From followed by ddMMyyyy of To.
                    if (scheinSpec.FK4125Bis != null)
                        NewPackage(scheinData, FieldKey.GueltigBis, ((DateTime)scheinSpec.FK4125Von).ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture) + ((DateTime)scheinSpec.FK4125Bis).ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            //0188
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Entbindungsdatum, ((DateTime)container.Patient.DayOfDelivery).ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
            }
            // The delivery date above is written before this null check, so even a Schein of
            // another type gets it.
            if (scheinSpec == null)
            {
                return scheinData;
            }
            foreach (string zuweisung in scheinSpec.FK4209)
            {//0191
                // Empty referral entries are skipped so that no empty 0191 fields are sent.
                if (!string.IsNullOrEmpty(zuweisung))
                {
                    NewPackage(scheinData, FieldKey.Zuweisungsschein, zuweisung);

                }
            }
            // Lab data and the AKV field exclude each other: a set FK4218 writes the lab code with
            // the nested lab number, otherwise FK4219 is written as AKV, even when FK4219 is
            // empty.
            if (!string.IsNullOrEmpty(scheinSpec.FK4218))
            { //0198  0217
                NewPackage(NewPackage(scheinData, FieldKey.Laborkennzeichen, scheinSpec.FK4218), FieldKey.BoobNummer, scheinSpec.FK4242);
            }
            else
            { //0199
                NewPackage(scheinData, FieldKey.AKV, scheinSpec.FK4219);
            }
            //0200
            if (!string.IsNullOrEmpty(scheinSpec.FK4220))
                NewPackage(scheinData, FieldKey.GotaNummer, scheinSpec.FK4220);
            // Kind of referral, replacement procedure and closing digit are written only for the
            // two listed subgroups; other subgroups go straight on to the psychotherapy check.
            if (scheinSpec.FK4239 == ScheinUntergruppe.ArztlicheUeberweisung || scheinSpec.FK4239 == ScheinUntergruppe.MultilateraleUeberweisung)
            {
                // -> 1x von {1,2,4} Zusatz = Mulilaterale Ueberweisung
                //0201 Art der Veranlassung
                switch (scheinSpec.FK4221)
                {
                    // Fixed value mapping: MKeyM068 gives "4", Haeufige_Untersuchung "1",
                    // TherapieTherapieberichtUeberweisungZumKardiologen "2"; any other value of
                    // FK4221 writes no Leistungsart field.
                    case UeberweisungsArt.MKeyM068:
                        NewPackage(scheinData, FieldKey.Leistungsart, "4");
                        break;
                    case UeberweisungsArt.Haeufige_Untersuchung:
                        NewPackage(scheinData, FieldKey.Leistungsart, "1");
                        break;
                    case UeberweisungsArt.TherapieTherapieberichtUeberweisungZumKardiologen:
                        NewPackage(scheinData, FieldKey.Leistungsart, "2");
                        break;
                }

                //0197
                if (!string.IsNullOrEmpty(scheinSpec.FK4217))
                {
                    // The reason text FK4241 is nested under the replacement procedure code, and
                    // both are written only when FK4217 is set.
                    NewPackage(NewPackage(scheinData, FieldKey.ErsatzverfahrenKennzeichen, scheinSpec.FK4217), FieldKey.ErsatzverfahrenKennzeichenBegruendungstext, scheinSpec.FK4241);
                }
                //0207
                if (!string.IsNullOrEmpty(scheinSpec.FK4229))
                {
                    NewPackage(scheinData, FieldKey.PostvertraegeSchlussziffer, scheinSpec.FK4229);
                }
            }
            //Psychotherapie
            if (scheinSpec.FK4234)
            {
                // The psychotherapy block is added last, after all referral fields, only when the
                // FK4234 flag is true.
                ParsePsychoTherapy(scheinSpec.FK4235, scheinData);
            }
            return scheinData;
        }

        /// <summary>
        /// Encapsulates the 0101 data.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Outpatient treatment Schein: common data, Schein date, optional validity range and
            // delivery date, then psychotherapy and maternity record data when the Schein is an
            // AmbulanteBehandlung.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            //Schein header
            scheinData.Type = PackageDataType.AmbulanteBehandlung;

            // 4162
            NewPackage(scheinData, FieldKey.DatumBeleg, container.Schein.CreationDate.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
            AmbulanteBehandlung scheinSpec = container.Schein as AmbulanteBehandlung;
            //4125 Bei Veranlassung  von Heilmitteln nur 2 Felder vorhanden ->Gültig bis=1.Arbeitstag Folgequartal
            if (scheinSpec != null)
            {
                // Same rule as Parse0102, with the checks nested the other way: both FK4125Bis and
                // FK4125Von must be set for the field to appear.
                if (scheinSpec.FK4125Bis != null)
                {
                    if (scheinSpec.FK4125Von != null)
                        NewPackage(scheinData, FieldKey.GueltigBis, ((DateTime)scheinSpec.FK4125Von).ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture) + ((DateTime)scheinSpec.FK4125Bis).ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            //0188
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Entbindungsdatum, ((DateTime)container.Patient.DayOfDelivery).ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
            }
            // Unlike Parse0102 there is no early return; a Schein of another type simply ends
            // after the delivery date.
            if (scheinSpec != null)
            {
                //Psychotherapie
                if (scheinSpec.FK4234)
                {
                    // Psychotherapy data comes before the maternity record flag in the output.
                    ParsePsychoTherapy(scheinSpec.FK4235, scheinData);
                }
                //Mutterpaß   
                if (scheinSpec.FK4236)
                {
                    //0212
                    NewPackage(scheinData, FieldKey.VorhandenMutterpaesse, "1");
                }
            }
            // When FK4236 was true, the maternity record field holds the fixed value "1".
            return scheinData;
        }

        /// <summary>
        /// Encapsulates the psychotherapy data.
        /// </summary>
        /// <param name="anerkennungsBescheidDatums"></param>
        /// <param name="scheinData"></param>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            //0215
            SubPackageData subpackData = NewPackage(scheinData, FieldKey.Psychotherapie, "1");
            // One Psychotherapie flag with value "1" is written first; each FK4235 entry then
            // becomes a child holding its treatment phase start date, so an empty list leaves only
            // the flag.
            foreach (FK4235 ab in anerkennungsBescheidDatums)
            {
                //0219
                SubPackageData subpackAnDatum = NewPackage(subpackData, FieldKey.BeginnDerBehandlungsphase, ab.FK4235Value.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
                // The conversion start date is optional and nested under the phase start date of
                // its own entry.
                if (ab.FK4247 != null)
                {//0238
                    NewPackage(subpackAnDatum, FieldKey.BeginnUmwandlung, ((DateTime)ab.FK4247).ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
                }
                // Approved services are added under the same phase entry, after the optional
                // conversion date.
                ParseBewilligteLeistung(ab, subpackAnDatum);
            }
        }

        #endregion

        #region Old Commoms Methods for Encapsulment 0xx00 & 0xx01 & 0xx04

        /// <summary>
        /// Adds the fields that every Schein kind shares. All helpers write into the same
        /// scheinData, so the call order fixes the order of groups: patient and card, insurance,
        /// services, diagnoses, then permanent diagnoses.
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
        /// Writes each permanent diagnosis with its code as parent and nests sureness, side and
        /// texts below it. Sureness is always written, unlike Parse6000, which checks it first.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PermanentScheinDiagnosis diag in container.PermanentDiagnoses)
            {
                // The diagnosis code is the parent field; every field below is attached to the
                // returned subDiagnosePack.
                SubPackageData subDiagnosePack = NewPackage(scheinData, FieldKey.DauerDiagnose, diag.PermanentDiagnosis.FK3673);
                NewPackage(subDiagnosePack, FieldKey.DiagnoseSicherheit, DiagnosticSurenessToString(diag.FK3674));
                if (diag.FK3675 != SideLocalization.Undefined) //Seitenlokalisation
                {
                    // Side is written only when it is not Undefined.
                    NewPackage(subDiagnosePack, FieldKey.DauerDiagnoseSeitenlokalisation, SideLocalizationToString(diag.FK3675));
                }

                // Null or empty texts are skipped; texts longer than 60 characters are split into
                // consecutive 60-character fields.
                foreach (string boobText in diag.FK3676)
                {
                    if (!string.IsNullOrEmpty(boobText))
                    {
                        if (boobText.Length > 60)
                        {
                            // Chunk loop: a 130-character text gives pieces of 60, 60 and 10
                            // characters; the loop ends when the remainder is empty.
                            string inputStr = boobText;
                            while (!string.IsNullOrEmpty(inputStr))
                            {
                                int lengthOfTerminal = inputStr.Length;
                                if (lengthOfTerminal > 60)
                                {
                                    lengthOfTerminal = 60;
                                }
                                NewPackage(subDiagnosePack, FieldKey.DiagnoseBoobText, inputStr.Substring(0, lengthOfTerminal));
                                // The rest after the written chunk becomes the next input; when
                                // exactly 60 characters were left, this yields an empty string and
                                // ends the loop.
                                inputStr = inputStr.Substring(lengthOfTerminal, inputStr.Length - lengthOfTerminal);
                            }
                        }
                        else
                        {
                            // Texts of 60 characters or fewer are written in one field.
                            NewPackage(subDiagnosePack, FieldKey.DiagnoseBoobText, boobText);
                        }
                    }
                }
                // Additional Schein texts follow the same 60-character split rule as the texts
                // above, under their own field key.
                foreach (string scheinText in diag.FK3677)   //ZusatzScheinText
                {
                    if (!string.IsNullOrEmpty(scheinText))
                    {
                        if (scheinText.Length > 60)
                        {
                            string inputStr = scheinText;
                            while (!string.IsNullOrEmpty(inputStr))
                            {
                                int lengthOfTerminal = inputStr.Length;
                                if (lengthOfTerminal > 60)
                                {
                                    lengthOfTerminal = 60;
                                }
                                NewPackage(subDiagnosePack, FieldKey.DiagnoseScheinText, inputStr.Substring(0, lengthOfTerminal));
                                inputStr = inputStr.Substring(lengthOfTerminal, inputStr.Length - lengthOfTerminal);
                            }
                        }
                        else
                        {
                            NewPackage(subDiagnosePack, FieldKey.DiagnoseScheinText, scheinText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes each Schein diagnosis with its code FK6001 as parent and nests sureness, side,
        /// text and Schein text below it.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                SubPackageData subDiagnosePack = NewPackage(scheinData, FieldKey.Diagnose, diag.CustomDiagnosis.Diagnosis.FK6001);
                // Sureness is written only for a value that is not Undefined and is a defined
                // member of DiagnosticSureness, so an out-of-range enum value is left out instead
                // of being converted.
                if (diag.FK6003 != DiagnosticSureness.Undefined && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                {
                    //6003 Diagnosesicherheit
                    NewPackage(subDiagnosePack, FieldKey.DiagnoseSicherheitText, DiagnosticSurenessToString(diag.FK6003));
                }
                // Side is written only when it is not Undefined.
                if (diag.FK6004 != SideLocalization.Undefined)
                {
                    //6004 Diagnoseseitenlokalisation
                    NewPackage(subDiagnosePack, FieldKey.Seitenlokalisation, SideLocalizationToString(diag.FK6004));
                }
                foreach (string s in diag.FK6006)
                {
                    //6006 BOOB-Text
                    if (!string.IsNullOrEmpty(s))
                    {
                        // Texts over 60 characters are cut into 60-character chunks; for example
                        // 75 characters give fields of 60 and 15. Empty entries are skipped.
                        if (s.Length > 60)
                        {
                            string inputStr = s;
                            while (!string.IsNullOrEmpty(inputStr))
                            {
                                int lengthOfTerminal = inputStr.Length;
                                if (lengthOfTerminal > 60)
                                {
                                    lengthOfTerminal = 60;
                                }
                                NewPackage(subDiagnosePack, FieldKey.BoobText, inputStr.Substring(0, lengthOfTerminal));
                                inputStr = inputStr.Substring(lengthOfTerminal, inputStr.Length - lengthOfTerminal);
                            }
                        }
                        else
                        {
                            NewPackage(subDiagnosePack, FieldKey.BoobText, s);
                        }
                    }
                }
                foreach (string st in diag.FK6008)
                {
                    //6008 Scheintext
                    if (!string.IsNullOrEmpty(st))
                    {
                        // Schein texts use the same split: each chunk of at most 60 characters
                        // becomes its own ScheinText field, in the order it appears.
                        if (st.Length > 60)
                        {
                            string inputStr = st;
                            while (!string.IsNullOrEmpty(inputStr))
                            {
                                int lengthOfTerminal = inputStr.Length;
                                if (lengthOfTerminal > 60)
                                {
                                    lengthOfTerminal = 60;
                                }
                                NewPackage(subDiagnosePack, FieldKey.ScheinText, inputStr.Substring(0, lengthOfTerminal));
                                inputStr = inputStr.Substring(lengthOfTerminal, inputStr.Length - lengthOfTerminal);
                            }
                        }
                        else
                        {
                            NewPackage(subDiagnosePack, FieldKey.ScheinText, st);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// For each visit, writes a day field with its services nested below. Within each service,
        /// direct additions come first in the order of Zusatzangaben, then the grouped 5020 and
        /// 5042 blocks, then the 5035/5041 pairs, and last the provider BSNR and LANR.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit pVisit in container.Leistung.Keys)
            {
                //5001
                SubPackageData servicePack = NewPackage(scheinData, FieldKey.LeistungsTag, pVisit.VisitStarts.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
                foreach (Leistung lstg in container.Leistung[pVisit])
                {
                    // Each service's fee number FK5001 is the parent of all of its additional
                    // fields.
                    SubPackageData subServicePack = NewPackage(servicePack, FieldKey.Gnr, lstg.FK5001);

                    // The quantity is written only from 2 to 99 and padded to two digits, so 5
                    // becomes "05"; 1 and values of 100 or more write no Anzahl field.
                    if (lstg.Quantity > 1 && lstg.Quantity < 100)
                    {
                        NewPackage(subServicePack, FieldKey.Anzahl, lstg.Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These four hold fields that are created without a parent and attached after
                    // the loop, so that child fields can be nested under parent fields whatever
                    // order the additions came in.
                    SubPackageData subSpecialQualification = null;
                    SubPackageData subServiceEstimateNumber = null;
                    SubPackageData subSpecialExceptionAttributes = null;
                    SubPackageData subLayingOpenKBVText = null;

                    // 5035 and 5041 entries are collected first and paired by GroupPosition after
                    // the loop.
                    List<LeistungsZusatz> listMultiple5035 = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> list5041 = new List<LeistungsZusatz>();

                    //All Zusatzangaben
                    foreach (LeistungsZusatz zusatz in lstg.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            // 5002
                            case Keytabs.GnrZusatzangabe.Alt_Gebuehrenkennzeichen:
                                // Each plain addition is written directly under the service in the
                                // order of lstg.Zusatzangaben; any addition type not listed in
                                // this switch writes nothing.
                                NewPackage(subServicePack, FieldKey.AltGebührenkennzeichen, zusatz.Zusatztext);
                                break;
                            // 5006 Zusatzkennzeichen
                            case Keytabs.GnrZusatzangabe.Zusatzkennzeichen:
                                NewPackage(subServicePack, FieldKey.Zusatzkennzeichen, zusatz.Zusatztext);
                                break;
                            // 5008 Zusatzkennzeichen für Krankenhäuser
                            case Keytabs.GnrZusatzangabe.Zusatzkennzeichen_Krankenhaeuser:
                                NewPackage(subServicePack, FieldKey.ZusatzkennzeichenFuerKrankenhaeuser, zusatz.Zusatztext);
                                break;
                            // 5009 Erweiterte facharztbezogene Gnr
                            case Keytabs.GnrZusatzangabe.Erweiterte_fachgruppenbezogene_Goä_Nummer:
                                NewPackage(subServicePack, FieldKey.ErweiterteFachgruppenbezogeneGoeNummern, zusatz.Zusatztext);
                                break;
                            // 5011 Mittlung.ärztliche Gespräch
                            case Keytabs.GnrZusatzangabe.Mitteilung_des_aerztlichen_Gespraechs:
                                NewPackage(subServicePack, FieldKey.MitteilungAerztlichenGespraech, zusatz.Zusatztext);
                                break;
                            // 5012 Kennzeichen IGe-Leistungsverpflicht
                            case Keytabs.GnrZusatzangabe.Kennzeichen_der_Leistungsverpflichtung:
                                NewPackage(subServicePack, FieldKey.KennArztbesuchPflegeheim, zusatz.Zusatztext);
                                break;
                            // 5013 Therapeutische Leitung
                            case Keytabs.GnrZusatzangabe.Therapeutische_Leitung:
                                // The value is left-padded with zeros to three characters, so "7"
                                // becomes "007"; longer values stay as they are.
                                NewPackage(subServicePack, FieldKey.TherapeutischeLeitung, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            // 5015 Informativer Wert
                            case Keytabs.GnrZusatzangabe.Informativer_Wert:
                                NewPackage(subServicePack, FieldKey.InformativerWert, zusatz.Zusatztext);
                                break;
                            // 5016 Wiederholungs-Nr.
                            case Keytabs.GnrZusatzangabe.Wiederholungsnummer:
                                NewPackage(subServicePack, FieldKey.WiederholungsNummer, zusatz.Zusatztext);
                                break;
                            // 5017 Minderjährige Kennzeichen
                            case Keytabs.GnrZusatzangabe.Minderjaehrigkeitskennzeichen:
                                // The underage flag is not written on a Schein of type
                                // ZusatzschienGebuehrenordnungsNummer.
                                if (container.Schein.ScheinType != ScheinType.ZusatzschienGebuehrenordnungsNummer)
                                {
                                    NewPackage(subServicePack, FieldKey.MinderjaehrigeKennzeichen, zusatz.Zusatztext);
                                }
                                break;
                            // 5018 Altersgrenzen für Kinder
                            case Keytabs.GnrZusatzangabe.Altersgrenzen_fuer_Kindervorsorge_und_Krebsfrueherkennung:
                                NewPackage(subServicePack, FieldKey.AltersgrenzenFuerKinder, zusatz.Zusatztext);
                                break;
                            // 5019 Mehrfachgebühr
                            case Keytabs.GnrZusatzangabe.Mehrfachbelastungangabe:
                                NewPackage(subServicePack, FieldKey.MehrfachGebuehr, zusatz.Zusatztext);
                                break;
                            // 5020 Anzahl/Art Blutsdruckmessung
                            case Keytabs.GnrZusatzangabe.Anzahl_und_Art_der_Blutdruckmessung:
                                // Created with a null parent and attached below; if several 5020
                                // entries occur, only the last one is kept.
                                subLayingOpenKBVText = NewPackage(null, FieldKey.AnzahlBlutdruckmessung, zusatz.Zusatztext);
                                break;
                            // 5021 LaborkenZeichen ATL
                            case Keytabs.GnrZusatzangabe.Art_der_technischen_Leistung:
                                // Kept aside to be nested under the 5020 field; it is dropped when
                                // the service has no 5020 entry.
                                subServiceEstimateNumber = NewPackage(null, FieldKey.ArtDerTechLeistung, zusatz.Zusatztext);
                                break;
                            // 5023 Häufigkeit
                            case Keytabs.GnrZusatzangabe.Haeufigkeit:
                                NewPackage(subServicePack, FieldKey.InformativerPunktZahl, zusatz.Zusatztext);
                                break;
                            // 5024 Gültigkeitsquartal V5024
                            case Keytabs.GnrZusatzangabe.Gueltigkeitsquartal:
                                NewPackage(subServicePack, FieldKey.Gueltigkeitsquartal, zusatz.Zusatztext);
                                break;
                            // 5025 Mehrfachbelastung Pdf
                            case Keytabs.GnrZusatzangabe.Mehrfachbelastungstext:
                                NewPackage(subServicePack, FieldKey.Mehrfachbelastung, zusatz.Zusatztext);
                                break;
                            // 5026 Vorhaltung
                            case Keytabs.GnrZusatzangabe.Vorhaltung:
                                NewPackage(subServicePack, FieldKey.Vorhaltung, zusatz.Zusatztext);
                                break;
                            // 5034 Begründung
                            case Keytabs.GnrZusatzangabe.Begruendung:
                                NewPackage(subServicePack, FieldKey.Begruendung, zusatz.Zusatztext);
                                break;
                            // 5035multiple  Kombinationskennzeichen
                            case Keytabs.GnrZusatzangabe.Kombinationskennzeichen:
                                // Collected for pairing, not written yet.
                                listMultiple5035.Add(zusatz);
                                break;
                            // 5036 Legitimation
                            case Keytabs.GnrZusatzangabe.Legitimation:
                                NewPackage(subServicePack, FieldKey.Legitimation, zusatz.Zusatztext);
                                break;
                            // 5037 Sachkundenachweis
                            case Keytabs.GnrZusatzangabe.Sachkundenachweis:
                                NewPackage(subServicePack, FieldKey.Sachkundenachweis, zusatz.Zusatztext);
                                break;
                            // 5038 Lokalisation
                            case Keytabs.GnrZusatzangabe.Lokalisation:
                                NewPackage(subServicePack, FieldKey.Lokalisation, zusatz.Zusatztext);
                                break;
                            // 5040 Art des Entschädigungsfalls
                            case Keytabs.GnrZusatzangabe.ArtDesCompensationsfall:
                                // Left out when the Schein type is Muetterpass.
                                if (container.Schein.ScheinType != ScheinType.Muetterpass)
                                {
                                    NewPackage(subServicePack, FieldKey.LeistungAbrechnungsVorschein, zusatz.Zusatztext);
                                }
                                break;
                            // 5041multiple  groupPos.kennzeichen
                            case Keytabs.GnrZusatzangabe.Gruppenpositionskennzeichen:
                                // Collected and written only as a child of a 5035 entry with the
                                // same GroupPosition.
                                list5041.Add(zusatz);
                                break;
                            // 5042
                            case Keytabs.GnrZusatzangabe.KBVText_SonderExceptionMerkmale:
                                // Parent for the 5043 entry; attached to the service after the
                                // loop, with the last value winning if repeated.
                                subSpecialExceptionAttributes = NewPackage(null, FieldKey.KbvtextSonderMerkmale, zusatz.Zusatztext);
                                break;
                            // 5043
                            case Keytabs.GnrZusatzangabe.KBVText_SonderQualifikation:
                                // Written only as a child of the 5042 field; without a 5042 entry
                                // it is dropped.
                                subSpecialQualification = NewPackage(null, FieldKey.KbvTextSonderQualifizierung, zusatz.Zusatztext);
                                break;
                            // 5044 Geplanter Sonographieausschlusstext
                            case Keytabs.GnrZusatzangabe.GeplanterSonographieausschlusstext:
                                NewPackage(subServicePack, FieldKey.GeplanterSonographieausschlusstext, zusatz.Zusatztext);
                                break;
                        }
                    }

                    if (subLayingOpenKBVText != null)
                    {
                        // Deferred groups are attached after all direct additions, so they come
                        // after them in the service's SubPackages.
                        subServicePack.SubPackages.AddLast(subLayingOpenKBVText);
                    }
                    if (subServiceEstimateNumber != null && subLayingOpenKBVText != null)
                    {
                        // The 5021 field needs its 5020 parent; without one, it is not attached
                        // anywhere.
                        subLayingOpenKBVText.SubPackages.AddLast(subServiceEstimateNumber);
                    }
                    if (subSpecialExceptionAttributes != null)
                    {
                        subServicePack.SubPackages.AddLast(subSpecialExceptionAttributes);
                    }
                    if (subSpecialQualification != null && subSpecialExceptionAttributes != null)
                    {
                        // The 5043 field is nested under 5042 only when both exist.
                        subSpecialExceptionAttributes.SubPackages.AddLast(subSpecialQualification);
                    }

                    //multiple  5035
                    foreach (LeistungsZusatz v5035 in listMultiple5035)
                    {
                        //5035
                        SubPackageData sub5035 = NewPackage(subServicePack, FieldKey.KombinationsKennzeichen, v5035.Zusatztext);
                        // Each 5035 takes the first remaining 5041 with an equal GroupPosition,
                        // for example two 5035 entries at position 1 get the first and second 5041
                        // at position 1 in turn; a 5035 without a match is written alone and
                        // unmatched 5041 entries are not written.
                        for (int i = 0; i < list5041.Count; i++)
                        {
                            if (v5035.GroupPosition == list5041[i].GroupPosition)
                            {
                                NewPackage(sub5035, FieldKey.GruppenPositionsKennzeichen, list5041[i].Zusatztext);
                                // Removing the used 5041 stops it being paired with a second 5035
                                // of the same group; the break is needed because the list has just
                                // shifted.
                                list5041.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    // 5050 BSNR des GNR-Erbringers
                    NewPackage(subServicePack, FieldKey.BSNRGNRErbringer, CurrentCostCenter.BSNR);
                    // 5051 LANR des GNR-Erbringers
                    NewPackage(subServicePack, FieldKey.LANRGNRErbringer, lstg.Lanr);
                }
            }
        }

        /// <summary>
        /// Writes the insurance and billing fields: insurance kind, card data, IK, fee schedule,
        /// billing area, person group, cost proof, direct billing and subgroup. Nullable card dates
        /// and optional strings are written only when set.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Insurance kind FK4101 and card number VKNR are always written, whether empty or not.
            NewPackage(scheinData, FieldKey.VersicherungsArt, container.Schein.FK4101.ToString(System.Globalization.CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.PseudoVsnr, container.KVK.VKNR);
            //0163
            NewPackage(scheinData, FieldKey.Abrechnummgsschein, AbstractParserMethod.KtabToString(container.Schein.FK4106));
            //0165
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                //0165
                NewPackage(scheinData, FieldKey.EingesetztesLesegeraet, container.KVK.ReaderApprovalNumber);
            }

            if (container.KVK.LastRead != null)
            {
                // The last card read date uses ddMMyyyy while the validity below uses month and
                // two-digit year (MMyy), so the two fields have different lengths, 8 and 4 digits.
                NewPackage(scheinData, FieldKey.ZahldatumKarte, ((DateTime)container.KVK.LastRead).ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture));
            }

            if (container.KVK.ValidUntil != null)
            {

                NewPackage(scheinData, FieldKey.KartenGueltigMonat, ((DateTime)container.KVK.ValidUntil).ToString("MMyy", System.Globalization.CultureInfo.InvariantCulture));
            }

            if (!String.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.AltVersichertenstatus, container.KVK.OldVersichertenstatus);
            }

            if (!String.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.Statusergaenzung, container.KVK.Statusergaenzung);
            }

            // An IK longer than 7 characters loses its first two characters, so "123456789" is
            // written as "3456789"; null or shorter values are passed on unchanged.
            string ikValue = container.KVK.IK;
            if (!string.IsNullOrEmpty(ikValue) && ikValue.Length > 7)
            {
                ikValue = ikValue.Substring(2);
            }
            
            NewPackage(scheinData, FieldKey.IKWO, ikValue);
            // Fee schedule and billing area are always written, converted with the base class
            // string mappings.
            NewPackage(scheinData, FieldKey.GebuehrenordnungAbrechnung, AbstractParserMethod.GebOrdToString(container.Schein.FK4121));
            //Abrechnungsgebiet
            NewPackage(scheinData, FieldKey.AbrechnungsGebiet, AbstractParserMethod.AbrechnungsGebietToString(container.Schein.FK4122));
            //Personenkreis
            if (container.Schein.FK4123 != PersonenKreis.Undefined)
            {
                //4123
                NewPackage(scheinData, FieldKey.PersonenKreis, AbstractParserMethod.PersonenKreisToString(container.Schein.FK4123));
            }
            //4124
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // The cost proof is written only when FK4124 holds text.
                NewPackage(scheinData, FieldKey.Kostennachweis, container.Schein.FK4124);
            }
            //4202
            if (container.Schein.FK4202) //Direktabrechnung
            {
                // Direct billing is a flag: when FK4202 is true the value "1" is written,
                // otherwise no field at all.
                NewPackage(scheinData, FieldKey.Direktabrechnung, _EgkFlag);
            }

            // The Schein subgroup is written last in this group, for every Schein.
            NewPackage(scheinData, FieldKey.ScheinUntergruppe, AbstractParserMethod.ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Writes patient and card data, then the data of a separate insurance holder if one
        /// exists. An invalid membership ID throws here, which stops parsing of the whole Schein.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            //KT 001 issue and provide  regular expression
            KVK kvk = container.KVK;
            string ktScheinId = container.Schein.ScheinId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // Accepts either 6 to 12 digits, or exactly one letter followed by 9 digits; for
            // example "A123456789" matches and "1234" does not.
            const string InsuranceRegEx = @"^(?:\d{6,12}|[A-Za-z]{1}\d{9})$";
            // Patient number and Schein ID are written first, converted with the invariant
            // culture.
            NewPackage(scheinData, FieldKey.PatientId, container.Patient.PatientNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.ScheinId, ktScheinId);
            // VorsatzEGK
            if (kvk.CardType != KVKCardType.Kvk || (container.KVK.WOP !=null && container.KVK.WOP.Equals(_EgkKV)))
            {
                // Written when the card is not of type Kvk, or when WOP equals the _EgkKV
                // constant; the WOP null check stops Equals from being called on null.
                NewPackage(scheinData, FieldKey.VorsatzEgk, _EgkFlag);
            }
            //Namenzusatz , Name with affix
            if (!string.IsNullOrEmpty(kvk.NameAffix))
            {
                NewPackage(scheinData, FieldKey.VorsatzZumNachnamen, kvk.NameAffix);
            }
            //Name
            NewPackage(scheinData, FieldKey.NameLang, kvk.Name);
            //Vorname
            NewPackage(scheinData, FieldKey.VornameLang, kvk.FirstName);
            //Geburtsdatum
            NewPackage(scheinData, FieldKey.GeburtsdatumMitJahr, kvk.DateOfBirth.Replace(".", string.Empty));
            //Akadem
            if (!string.IsNullOrEmpty(kvk.Title))
            {
                NewPackage(scheinData, FieldKey.Titel, kvk.Title);
            }
            //Versichertennummer/ insruance number
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                // A non-empty membership ID that fails the pattern throws an exception whose
                // message names the VersichertenId field; an empty ID writes nothing and does not
                // throw.
                if(Regex.IsMatch(kvk.MembershipID, InsuranceRegEx))
                {
                    NewPackage(scheinData, FieldKey.VersichertenId, kvk.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, FieldKey.VersichertenId));
                }
            }
            //Straße
           
            if (!String.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.Strasse, kvk.Street);
            }
           
            //Postcode
            if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.NoKT)
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);
            }
            //Landeskennzeichen
            if (!string.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.Landeskennzeichen, kvk.WLC);
            }
            //Wohnort
            if (!string.IsNullOrEmpty(kvk.City))
            {
                NewPackage(scheinData, FieldKey.Wohnort, kvk.City);
            }
            //Vesicherungsart
            switch (kvk.InsurantType)
            {
                // Fixed mapping: NoKvk gives "1", ProKvk "3", Student "5"; any other insurant type
                // writes no field.
                case InsurantTypes.NoKvk:
                    //KT02
                    NewPackage(scheinData, FieldKey.Versicherungsart, "1");
                    break;
                case InsurantTypes.ProKvk:
                    //KT02
                    NewPackage(scheinData, FieldKey.Versicherungsart, "3");
                    break;
                case InsurantTypes.Student:
                    //KT02
                    NewPackage(scheinData, FieldKey.Versicherungsart, "5");
                    break;
            }
            //Geschlecht
            switch (container.Patient.Gender)
            {
                // Fixed mapping: Female gives "2", Male "1", Undefined "0"; a value outside these
                // three writes no field.
                case GenderDef.Female:
                    //KT21
                    NewPackage(scheinData, FieldKey.Geschlecht, "2");
                    break;
                case GenderDef.Male:
                    //KT21
                    NewPackage(scheinData, FieldKey.Geschlecht, "1");
                    break;
                case GenderDef.Undefined:
                    //KT21
                    NewPackage(scheinData, FieldKey.Geschlecht, "0");
                    break;
            }
            //Wopkennzeichen
            if (kvk.WOP != null && kvk.WOP.Length == 2)
            {
                // WOP is written only when it has exactly two characters; other lengths are left
                // out without an error.
                NewPackage(scheinData, FieldKey.Wopkennzeichen, kvk.WOP);
            }
            // Insurance holder fields are written only when a holder exists, and each one only
            // when its value is set.
            if (container.Schein.InsuranceHolder != null)
            {
                //Versicherter Daten
                InsuranceHolder holder = container.Schein.InsuranceHolder;
                //Vorsatz
                if (!String.IsNullOrEmpty(holder.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.VorsatzZumNachnamenVersicherter, holder.NameAffix);
                }
                //Name
                if (!String.IsNullOrEmpty(holder.Name))
                {
                    NewPackage(scheinData, FieldKey.NameOgVersicherter, holder.Name);
                }
                //Vorname
                if (!String.IsNullOrEmpty(holder.FirstName))
                {
                    NewPackage(scheinData, FieldKey.VornameOgVersicherter, holder.FirstName);
                }
                //Geburtsdatum
                if (!String.IsNullOrEmpty(holder.BirthDate))
                {
                    // The holder's birth date has its dots removed in the same way as the
                    // patient's.
                    NewPackage(scheinData, FieldKey.GeburtsdatumVersicherter, holder.BirthDate.Replace(".", string.Empty));
                }
                //Titel
                if (!String.IsNullOrEmpty(holder.Title))
                {
                    NewPackage(scheinData, FieldKey.TitelVersicherter, holder.Title);
                }
                //Strasse
                if (!String.IsNullOrEmpty(holder.Address))
                {
                    NewPackage(scheinData, FieldKey.StrasseVersicherter, holder.Address);
                }
                //Postleitzahl
                if (!String.IsNullOrEmpty(holder.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.PostleitzahlVersicherter, holder.ZipCode);
                }
                //Wohnort
                if (!String.IsNullOrEmpty(holder.City))
                {
                    NewPackage(scheinData, FieldKey.WohnortVersicherter, holder.City);
                }
            }
        }

        #endregion

        

    }   
}
