/*
 * Builds the KVDT quarterly accounting records as trees of PackageData and SubPackageData field
 * entries. NewPackage with a parent attaches a field/value entry to it and returns the entry, so
 * dependent fields can be nested beneath it. Control methods produce the file header, end,
 * confirmation, site and round-robin certificate packages. The record parsers for treatment types
 * 0101 to 0104 first run ParseCommonPackages and then set the record type and add their own
 * fields. ParseCommonPackages writes the patient, card/schein, service, diagnosis and permanent
 * diagnosis sections in that order. The quarter comes from CurrentAccountingConfig and the AKR
 * switch for diagnoses from CurrentCostCenter, both held by the base class.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Gkv=Dorrezo.Evlerio.Beo.ScheinManagement.Ktab;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parser-Funktionen zur Abdeckung von XKM von 3.02 zu 3.10 (Quartalsabrechnung)
    /// </summary>
    internal class ParserMethod32017 : AbstractParserMethod
    {
        private const string _EgkFlag = "1";
        /// <summary>
        /// Written as the F3116 value in Parse3000 when the card carries no usable WOP but its CDM
        /// version compares at or above 5.2.0.
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Both arguments go straight to the base class; the methods here read them back as
        /// CurrentAccountingConfig and CurrentCostCenter.
        /// </summary>
        public ParserMethod32017(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
        { }

        #region Control-Functions

        /// <summary>
        ///  0002 - Ende Abrechnungsdatei
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            // The end-of-file package carries only its type (A4) and no fields.
            var adt9 = new PackageData();
            adt9.Type = PackageDataType.A4;
            return adt9;
        }

        /// <summary>
        ///  0001 - Beginn Abrechnungsdatei
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Header package of type A1. Most fields are always written. F0125, F0111, F0131 and
            // F0132 are written only when their text is non-empty, and F9250/F9251 go through
            // NewOptionalPackage.
            var adt0 = new PackageData();
            adt0.Type = PackageDataType.A1;
            NewPackage(adt0, FieldKey.F0105, adt0Info.KbvNumber); 
            // The receiver field is not taken from adt0Info but computed by the base helper
            // GetEmpfaenger9102FromBSNR.
            NewPackage(adt0, FieldKey.F9102, GetEmpfaenger9102FromBSNR(true));
            NewPackage(adt0, FieldKey.F9212, adt0Info.FK9212);
            NewPackage(adt0, FieldKey.F0102, adt0Info.Fk0102);
            NewPackage(adt0, FieldKey.F0121, adt0Info.Fk0121);
            NewPackage(adt0, FieldKey.F0122, adt0Info.Fk0122);
            NewPackage(adt0, FieldKey.F0123, adt0Info.Fk0123);
            NewPackage(adt0, FieldKey.F0124, adt0Info.Fk0124);
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(adt0, FieldKey.F0125, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(adt0, FieldKey.F0111, adt0Info.Fk0111);
            }
            NewPackage(adt0, FieldKey.F0126, adt0Info.Fk0126);
            NewPackage(adt0, FieldKey.F0127, adt0Info.Fk0127);
            NewPackage(adt0, FieldKey.F0128, adt0Info.Fk0128);
            NewPackage(adt0, FieldKey.F0129, adt0Info.Fk0129);
            NewPackage(adt0, FieldKey.F0130, adt0Info.Fk0130); 
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(adt0, FieldKey.F0131, adt0Info.Fk0131);
            }
            NewPackage(adt0, FieldKey.F0103, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(adt0, FieldKey.F0132, adt0Info.Fk0132);
            }
            // The creation date is the server's current day in yyyyMMdd form. InvariantCulture
            // keeps the digits and calendar independent of the thread culture.
            NewPackage(adt0, FieldKey.F9115, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The quarter is read from the accounting configuration given to the constructor, not
            // from adt0Info.
            NewPackage(adt0, FieldKey.F9204, this.CurrentAccountingConfig.Quartal.ToString());
            NewOptionalPackage(adt0, FieldKey.F9250, adt0Info.FK9250);
            NewOptionalPackage(adt0, FieldKey.F9251, adt0Info.FK9251);
            return adt0;
        }

        /// <summary>
        ///  0900 - Wird bei Erfolgreicher Verarbeitung zurückgegeben
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // Positive confirmation package (B0): today's date, then the encoding sign and the
            // list of contained packages, both passed through unchanged.
            var con0 = new PackageData();
            con0.Type = PackageDataType.B0;
            NewPackage(con0, FieldKey.F9103, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(con0, FieldKey.F9106, destEncodingSign);
            NewPackage(con0, FieldKey.F9132, containedPackages);
            return con0;
        }

        /// <summary>
        ///  0901 - Wird bei Fehlerhafter Verarbeitung zurückgegeben
        /// </summary>
        internal override PackageData ParseCon9()
        {
            // The negative confirmation (B9) has no fields, only its type.
            var con9 = new PackageData();
            con9.Type = PackageDataType.B9;
            return con9;
        }

        /// <summary>
        ///  0003 - Praxisstrukturdaten
        /// </summary>
        internal override PackageData ParsePrax()
        {
            // wird nach Absrpache bis 3.05 nicht versendet
            return null;
        }

        /// <summary>
        ///  0004 - Betriebsstättendaten
        /// </summary>
        /// <param name="scheine"></param>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // Site package typed A1Belegarzt; all its fields are appended by the base helper
            // ParseBSNRs0201, called here with null as the third argument.
            var besa = new PackageData();
            besa.Type = PackageDataType.A1Belegarzt;
            ParseBSNRs0201(besa, scheine, null);
            return besa;

        }

        /// <summary>
        ///  0008 - Ringversuchszertifikate
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Groups the scheine by site number. When no site is found, the method returns null
            // without opening a database context.
            var results = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData rvsa = null;
            if (results.Count > 0)
            {
                using (var context = new DbContext())
                {
                    // Single-element array handed to GetRVCertificates by the signature. This
                    // first query passes 0 as the cost center id, while the per-site query below
                    // passes cc.ID; its result only feeds the list of distinct GOP codes.
                    long[] nextIdXPath = { 0 };
                    var rvCerts = new RoundRobinData(context).GetRVCertificates(0, "", nextIdXPath, DateTime.MinValue);
                    // Distinct GOP codes of all returned certificates. Duplicates are filtered by
                    // Contains, so the list keeps the first-seen order.
                    var gopList = new List<string>();
                    foreach (RVCertificate rvCert in rvCerts)
                    {
                        if (!gopList.Contains(rvCert.GOP))
                        {
                            gopList.Add(rvCert.GOP);
                        }
                    }

                    // Scans every service of every schein for a GOP from the certificate list. The
                    // three breaks leave all nested loops at the first match. When nothing
                    // matches, rvsa stays null and the method returns null.
                    bool hasRoundRobinGOPs = false;
                    foreach (KVKScheinContainer container in scheine)
                    {
                        foreach (var kvp in container.Leistung)
                        {
                            foreach (Leistung leistung in kvp.Value)
                            {
                                if (gopList.Contains(leistung.FK5001))
                                {
                                    hasRoundRobinGOPs = true;
                                    break;
                                }
                            }
                            if (hasRoundRobinGOPs)
                            {
                                break;
                            }
                        }
                        if (hasRoundRobinGOPs)
                        {
                            break;
                        }
                    }

                    if (hasRoundRobinGOPs)
                    {
                        rvsa = new PackageData();
                        rvsa.Type = PackageDataType.A2Rr;


                        // One F0201 entry per site number from GetBSNRLaNr. A site whose cost
                        // center FindCostCenterByBSNR cannot resolve aborts the whole method with
                        // InsufficientPrivilegesException.
                        foreach (var kvp in results)
                        {
                            var cc = this.FindCostCenterByBSNR(kvp.Key);
                            if (cc != null)
                            {
                                var rvsaBsnr = NewPackage(rvsa, FieldKey.F0201, kvp.Key);
                                // Reads the site's settings from its RoundRobin property
                                // container. Missing properties fall back to no participation,
                                // unit use 0 and an empty material list.
                                var props = PropertyServiceProvider.PropertyService.GetPropertyContainer(
                                    cc.ID,
                                    UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);

                                bool rrParticipant = props.GetBoolean("RV_Participation", false);
                                long unitUse = props.GetInt64("RV_UnitUse", 0);
                                // Material flags are '|'-separated and addressed by 1-based
                                // MaterialID. For example "1|0|1" enables materials 1 and 3, and
                                // MaterialID 3 reads rvMaterials[2]. An empty string splits into
                                // one empty element, so no material counts as enabled.
                                string[] rvMaterials = props.GetString("RV_Materials", string.Empty).Split(new[] { '|' });

                                // Participating sites get F0300 "1" with certificate details
                                // beneath it; all other sites get F0300 "0" only (the else branch
                                // below).
                                if (rrParticipant)
                                {
                                    var rvsb = NewPackage(rvsaBsnr, FieldKey.F0300, "1");
                                    long[] nextIdXPath2 = { 0 };
                                    // Certificates of this site only. When there are none, F0300
                                    // "1" stays without children.
                                    var rvCerts2 = new RoundRobinData(context).GetRVCertificates(cc.ID, "", nextIdXPath2, DateTime.MinValue);
                                    if (rvCerts2 != null && rvCerts2.Count > 0)
                                    {
                                        // With unit use 0, F0301 "0" gets no device children.
                                        // Otherwise F0301 carries one F0302 entry (with an F0303
                                        // manufacturer child) for each certificate of Typ 2 whose
                                        // material flag is "1".
                                        if (unitUse == 0)
                                        {
                                            NewPackage(rvsb, FieldKey.F0301, unitUse.ToString());
                                        }
                                        else
                                        {
                                            SubPackageData rvsb01 = NewPackage(rvsb, FieldKey.F0301, unitUse.ToString());
                                            for (int i = 0; i < rvCerts2.Count; ++i)
                                            {
                                                if (rvCerts2[i].Typ == 2 && rvCerts2[i].MaterialID <= rvMaterials.Length && rvMaterials[rvCerts2[i].MaterialID - 1] == "1")
                                                {
                                                    SubPackageData rvsb01_1 = NewPackage(rvsb01, FieldKey.F0302, rvCerts2[i].Unittyp);
                                                    NewPackage(rvsb01_1, FieldKey.F0303, rvCerts2[i].Manufacturer);
                                                }
                                            }
                                        }

                                        // Every certificate of the site yields an F0304 analyte
                                        // entry with an F0305 usage child, whether or not its
                                        // material is enabled.
                                        for (int i = 0; i < rvCerts2.Count; ++i)
                                        {
                                            // The usage is 0 unless the material flag is "1". With
                                            // the flag set it is the certificate's Typ, except
                                            // that Typ 2 is forced to 0 when unit use is 0. For
                                            // example, Typ 2 with unit use 3 gives "2", and with
                                            // unit use 0 gives "0".
                                            long materialUse = 0;
                                            if (rvCerts2[i].MaterialID <= rvMaterials.Length && rvMaterials[rvCerts2[i].MaterialID - 1] == "1")
                                            {
                                                if (unitUse == 0 && rvCerts2[i].Typ == 2)
                                                {
                                                    materialUse = 0;
                                                }
                                                else
                                                {
                                                    materialUse = rvCerts2[i].Typ;
                                                }
                                            }

                                            SubPackageData rvsb02_1 = NewPackage(rvsb, FieldKey.F0304, rvCerts2[i].AnalytID);

                                            NewPackage(rvsb02_1, FieldKey.F0305, materialUse.ToString());
                                        }

                                    }
                                }
                                else
                                {
                                    NewPackage(rvsaBsnr, FieldKey.F0300, "0");
                                }
                            }
                            else
                            {
                                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }
            return rvsa;
        }

        #endregion

        #region Record Parsers

        /// <summary>
        ///  0104 - Notfallbehandlung
        /// </summary>
        /// <param name="container"></param>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // The common sections are written before the type is set. The emergency-specific
            // fields below are appended after them.
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.E4;


            var notfallSchein = container.Schein as NotfallSchein;
            if (notfallSchein != null)
            {
                // F4125 is written only when both ends of the period exist. The value is the two
                // 8-digit dates joined into one 16-character string.
                if (notfallSchein.FK4125Von != null)
                {
                    if (notfallSchein.FK4125Bis != null)
                    {
                        NewPackage(scheinData, FieldKey.F4125, notfallSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notfallSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            // When the schein is not a NotfallSchein, the record holds only the common sections.
            if (notfallSchein != null)
            {
                NewOptionalPackage(scheinData, FieldKey.F4126, notfallSchein.FK4126);
                NewPackage(scheinData, FieldKey.F4243, notfallSchein.FK4243);
            }

            return scheinData;
        }

        /// <summary>
        ///  0103 - Belegaerztliche Behandlung
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // Inpatient (Belegarzt) record of type E3. F4102 and the delivery date are written for
            // any schein type; the remaining fields only for a BelegaerztlicheBehandlung.
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.E3;

            var ba = container.Schein as BelegaerztlicheBehandlung;
            // F4102 is the schein's creation date, not the treatment period.
            NewPackage(scheinData, FieldKey.F4102, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (ba != null)
                NewOptionalPackage(scheinData, FieldKey.F4126, ba.FK4126);


            // F4206 comes from the patient, not the schein, and is written only when the patient
            // has a delivery date.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.F4206, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Without a BelegaerztlicheBehandlung the record stops after the delivery date.
            if (ba == null)
            {
                return scheinData;
            }

            // For the Basiskontakt subgroup the F4205/F4207/F4208 texts go through AddTo with a
            // length argument of 60, and F4218 is always written with F4242 as its child. Other
            // subgroups get the F4218/F4242 pair only when FK4218 is non-empty.
            if (ba.FK4239 == ScheinUntergruppe.Basiskontakt)
            {
                AddTo(scheinData, FieldKey.F4205, ba.FK4205, 60);
                AddTo(scheinData, FieldKey.F4207, ba.FK4207, 60);
                AddTo(scheinData, FieldKey.F4208, ba.FK4208, 60);
                
                NewPackage(NewPackage(scheinData, FieldKey.F4218, ba.FK4218), FieldKey.F4242, ba.FK4242);
            }
            else if (!string.IsNullOrEmpty(ba.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.F4218, ba.FK4218), FieldKey.F4242, ba.FK4242);
            }
            // One F4233 entry per stay period, each value being the start and end dates joined as
            // yyyyMMddyyyyMMdd.
            foreach (FK4233 wuerd in ba.FK4233)
            {
                NewPackage(scheinData, FieldKey.F4233, wuerd.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + wuerd.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // The flag field F4204 is written as "1" only when set; a cleared flag writes nothing.
            if (ba != null && ba.FK4204)
            {
                NewPackage(scheinData, FieldKey.F4204, "1");
            }

            return scheinData;
        }

        /// <summary>
        ///  0102 - Überweisungsschein
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // Referral record of type E2. The common sections come first, then F4102 with the
            // schein's creation date.
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.E2;

            NewPackage(scheinData, FieldKey.F4102, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // F4125 needs both ends of the period and is skipped when either is missing.
            var usch = container.Schein as Ueberweisung;
                if (usch != null)
                {
                    if (usch.FK4125Von != null)
                    {
                        if (usch.FK4125Bis != null)
                        {
                            NewPackage(scheinData, FieldKey.F4125, usch.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + usch.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                        }
                    }
                }
            if (usch != null)
                NewOptionalPackage(scheinData, FieldKey.F4126, usch.FK4126);

            // The delivery date is written whether or not the schein is an Ueberweisung.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.F4206, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Without an Ueberweisung the record stops after the delivery date.
            if (usch == null)
            {
                return scheinData;
            }

            // Diagnostik and Konsiliaranforderungschein always write F4205, even when it is null,
            // and add F4207/F4208 when present. Every other subgroup writes each of the three only
            // when it is non-null.
            if (usch.FK4239 == ScheinUntergruppe.Diagnostik)
            {
                AddTo(scheinData, FieldKey.F4205, usch.FK4205, 60);
                if (usch.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.F4207, usch.FK4207, 60);
                }
                if (usch.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.F4208, usch.FK4208, 60);
                }
            }
            else if (usch.FK4239 == ScheinUntergruppe.Konsiliaranforderungschein)
            {
                AddTo(scheinData, FieldKey.F4205, usch.FK4205, 60);
                if (usch.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.F4207, usch.FK4207, 60);
                }
                if (usch.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.F4208, usch.FK4208, 60);
                }
            }
            else
            {
                if (usch.FK4205 != null)
                {
                    AddTo(scheinData, FieldKey.F4205, usch.FK4205, 60);
                }
                if (usch.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.F4207, usch.FK4207, 60);
                }
                if (usch.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.F4208, usch.FK4208, 60);
                }
            }

            // The F4226 form is used when FK4226 is non-blank and FK4242 or FK4249 is non-blank.
            // F4242 is preferred as the child and F4249 is used only when F4242 is blank.
            // Otherwise F4218 with an F4242 child is written, or F4219 when FK4218 is empty.
            if (!string.IsNullOrWhiteSpace(usch.FK4226) &&
                (!string.IsNullOrWhiteSpace(usch.FK4242) || !string.IsNullOrWhiteSpace(usch.FK4249)))
            {
                var subPackageData_F4226 = NewPackage(scheinData, FieldKey.F4226, usch.FK4226);
                if(!string.IsNullOrWhiteSpace(usch.FK4242)){
                    NewPackage(subPackageData_F4226, FieldKey.F4242, usch.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(usch.FK4249)){
                    NewPackage(subPackageData_F4226, FieldKey.F4249, usch.FK4249);
                }
            }
            else
            {//Normalfall
                if (!string.IsNullOrEmpty(usch.FK4218))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.F4218, usch.FK4218), FieldKey.F4242, usch.FK4242);
                }
                else
                {
                    NewPackage(scheinData, FieldKey.F4219, usch.FK4219);
                }
            }

            // F4220 is independent of the subgroup and is written whenever it has text.
            if (!string.IsNullOrEmpty(usch.FK4220))
            {
                NewPackage(scheinData, FieldKey.F4220, usch.FK4220);
            }

            // F4221, F4225/F4217 and F4229 exist only for the Konsiliaranforderungschein and
            // Krankenhauseinweisung subgroups.
            if (usch.FK4239 == ScheinUntergruppe.Konsiliaranforderungschein || usch.FK4239 == ScheinUntergruppe.Krankenhauseinweisung)
            {
                // Maps the referral kind to its code. StationaereAufnahme gives "4",
                // ArztzurBehandlungundMitbehandlung "1" and MitbehandlungUnternehmerischeHaftung
                // "2". MitbehandlungFuehrungundVerantwortung gives "1" for Krankenhauseinweisung
                // and "3" otherwise. Any other value writes no F4221.
                switch (usch.FK4221)
                {
                    case UeberweisungsArt.StationaereAufnahme:
                        NewPackage(scheinData, FieldKey.F4221, "4");
                        break;
                    case UeberweisungsArt.ArztzurBehandlungundMitbehandlung:
                        NewPackage(scheinData, FieldKey.F4221, "1");
                        break;
                    case UeberweisungsArt.MitbehandlungUnternehmerischeHaftung:
                        NewPackage(scheinData, FieldKey.F4221, "2");
                        break;
                    case UeberweisungsArt.MitbehandlungFuehrungundVerantwortung:
                        if (usch.FK4239 == ScheinUntergruppe.Krankenhauseinweisung)
                        {
                            NewPackage(scheinData, FieldKey.F4221, "1");
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.F4221, "3");
                        }
                        break;
                }

                // Same choice as for F4226. F4225 with an F4241 child, falling back to F4248, when
                // FK4225 and one of these are non-blank; otherwise the F4217/F4241 pair when
                // FK4217 is non-empty.
                if (usch.FK4239 == ScheinUntergruppe.Konsiliaranforderungschein)
                {
                    if (!string.IsNullOrWhiteSpace(usch.FK4225) &&
                        (!string.IsNullOrWhiteSpace(usch.FK4241) || !string.IsNullOrWhiteSpace(usch.FK4248)))
                    {
                        var subPackageData_F4225 = NewPackage(scheinData, FieldKey.F4225, usch.FK4225);
                        if (!string.IsNullOrWhiteSpace(usch.FK4241))
                        {
                            NewPackage(subPackageData_F4225, FieldKey.F4241, usch.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(usch.FK4248))
                        {
                            NewPackage(subPackageData_F4225, FieldKey.F4248, usch.FK4248);
                        }
                    }
                    else
                    {//Normalfall
                        if (!string.IsNullOrEmpty(usch.FK4217))
                        {
                            NewPackage(NewPackage(scheinData, FieldKey.F4217, usch.FK4217), FieldKey.F4241, usch.FK4241);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(usch.FK4229))
                {
                    NewPackage(scheinData, FieldKey.F4229, usch.FK4229);
                }
            }

            // Psychotherapy approvals are appended only when the FK4234 flag is set;
            // ParsePsychoTherapy then writes F4234 "1" itself.
            if (usch.FK4234)
            {
                ParsePsychoTherapy(usch.FK4235, scheinData);
            }
            if (usch != null && usch.FK4204)
            {
                NewPackage(scheinData, FieldKey.F4204, "1");
            }
            return scheinData;
        }

        /// <summary>
        ///  0101 - Ambulante Behandlung
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Outpatient record of type E1. F4102 and the delivery date do not depend on the
            // schein type; the other fields need an AmbulanteBehandlung.
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.E1;

            NewPackage(scheinData, FieldKey.F4102, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            var privUSchein = container.Schein as AmbulanteBehandlung;
            if (privUSchein != null)
            {
                // F4125 needs both ends of the period; the two dates are concatenated start first.
                if (privUSchein.FK4125Bis != null)
                {
                    if (privUSchein.FK4125Von != null)
                    {
                        NewPackage(scheinData, FieldKey.F4125, privUSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + privUSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (privUSchein != null)
                NewOptionalPackage(scheinData, FieldKey.F4126, privUSchein.FK4126);


            // F4206 is read from the patient record and written only when a delivery date exists.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.F4206, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Psychotherapie
            if (privUSchein != null && privUSchein.FK4234)
            {
                // Writes the F4234 group with one entry per approval decision.
                ParsePsychoTherapy(privUSchein.FK4235, scheinData);
            }

            // F4236 and F4204 are flags written as "1" only when set.
            if (privUSchein != null && privUSchein.FK4236)
            {
                NewPackage(scheinData, FieldKey.F4236, "1");
            }
            
            if (privUSchein != null && privUSchein.FK4204)
            {
                NewPackage(scheinData, FieldKey.F4204, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Pychotherapie-Leistungen per ANB parsen
        /// </summary>
        /// <param name="anerkennungsBescheidDatums">Das Datum des Anerkennungsbescheids</param>
        /// <param name="scheinData">Das Datenpacket, dem die Psychotherapie hinzugefügt werden sollen</param>
        protected override void ParsePsychoTherapy(System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // All approvals hang below a single F4234 "1" entry; an empty list leaves just that
            // entry.
            SubPackageData psychoTherapieInfo = NewPackage(scheinData, FieldKey.F4234, "1");
            foreach (var anerkennungsBescheid in anerkennungsBescheidDatums)
            {
                // Each decision date becomes an F4235 entry. F4299 is added when non-blank and
                // F4247 when it has a value.
                SubPackageData anerkennungsBescheidData = NewPackage(psychoTherapieInfo, FieldKey.F4235, anerkennungsBescheid.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if (!string.IsNullOrWhiteSpace(anerkennungsBescheid.FK4299))
                {
                    NewPackage(anerkennungsBescheidData, FieldKey.F4299, anerkennungsBescheid.FK4299);
                }
                if (anerkennungsBescheid.FK4247 != null)
                {
                    NewPackage(anerkennungsBescheidData, FieldKey.F4247, anerkennungsBescheid.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                // Decisions with listed approved services are written by ParseBewilligteLeistung.
                // Decisions without any go through ParseNewPTFields instead.
                if (anerkennungsBescheid.FK4244 != null && anerkennungsBescheid.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(anerkennungsBescheid, anerkennungsBescheidData);
                }
                else
                {
                    ParseNewPTFields(anerkennungsBescheid, anerkennungsBescheidData);
                }
            }
        }

        #endregion


        #region private helper functions
        /// <summary>
        /// Befüllt die Felder, welche von Überweisungs-, Notfall- und Privatscheinen befüllt werden
        /// </summary>
        /// <param name="container">Der Schein, welcher Daten geladen hatte.</param>
        /// <param name="scheinData">Das Datenpacket, welches befüllt werden soll.</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // Fixed section order: patient (3000), card and schein (4000), services (5000),
            // diagnoses (6000), permanent diagnoses (3670). The AKR switch is read once and passed
            // to both diagnosis sections.
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;
            Parse3000(container, scheinData);

            Parse4000(container, scheinData);
            Parse5000(container, scheinData);

            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // With AKR active, only diagnoses marked relevant for billing are written. Otherwise
            // every permanent diagnosis is written.
            foreach (PermanentScheinDiagnosis permDiagnosis in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || permDiagnosis.IsAbrechnungsrelevant)
                {

                    // Each permanent diagnosis code is written as F3673. Its sureness (F3674) is
                    // always added as a child, and its side (F3675) only when not Missing.
                    SubPackageData diagReference = NewPackage(scheinData, FieldKey.F3673, permDiagnosis.PermanentDiagnosis.FK3673);
                    NewPackage(diagReference, FieldKey.F3674, DiagnosticSurenessToString(permDiagnosis.FK3674));
                    if (permDiagnosis.FK3675 != SideLocalization.Missing)
                    {
                        NewPackage(diagReference, FieldKey.F3675, SideLocalizationToString(permDiagnosis.FK3675));									
                    }

                    // The two text fields F3676 and F3677 go through AddTo with a length argument
                    // of 60.
                    AddTo(diagReference, FieldKey.F3676, permDiagnosis.FK3676, 60);
                    AddTo(diagReference, FieldKey.F3677, permDiagnosis.FK3677, 60);
                }
            }
        }

        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Uses the same AKR rule as Parse3670. A skipped diagnosis writes none of its child
            // fields either.
            foreach (ScheinDiagnosis scheinDiagnosis in container.Diagnoses)
            {
                if (!AKRAktiv || scheinDiagnosis.IsAbrechnungsrelevant)
                {
                    SubPackageData diagRef = NewPackage(scheinData, FieldKey.F6001, scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
                    // F6003 is written only for a sureness other than Missing that is also a
                    // declared DiagnosticSureness member. An integer cast into the enum without a
                    // matching member is dropped.
                    if (scheinDiagnosis.FK6003 != DiagnosticSureness.Missing && Enum.IsDefined(typeof(DiagnosticSureness), scheinDiagnosis.FK6003))
                    {
                        NewPackage(diagRef, FieldKey.F6003, DiagnosticSurenessToString(scheinDiagnosis.FK6003));
                    }
                    if (scheinDiagnosis.FK6004 != SideLocalization.Missing)
                    {
                        NewPackage(diagRef, FieldKey.F6004, SideLocalizationToString(scheinDiagnosis.FK6004));
                    }

                    // F6006 and F6008 go through AddTo with a length argument of 60, like the
                    // permanent diagnosis texts.
                    AddTo(diagRef, FieldKey.F6006, scheinDiagnosis.FK6006, 60);
                    AddTo(diagRef, FieldKey.F6008, scheinDiagnosis.FK6008, 60);
                }
            }
        }

        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // One F5000 entry per visit, dated by VisitStarts, with one F5001 entry per service of
            // that visit beneath it.
            foreach (PatientVisit behandlungsTermin in container.Leistung.Keys)
            {
                SubPackageData behandlungstermin = NewPackage(scheinData, FieldKey.F5000, behandlungsTermin.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[behandlungsTermin])
                {
                    SubPackageData leist = NewPackage(behandlungstermin, FieldKey.F5001, leistung.FK5001);
                    // F5005 is written only for quantities 2 to 999, zero-padded to three digits;
                    // for example 7 becomes "007" and 42 becomes "042". A quantity of 1 or below,
                    // or 1000 and above, writes no F5005.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        NewPackage(leist, FieldKey.F5005, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    // Holders for fields that must appear nested under another field. They are
                    // built detached (with a null parent) and attached to the service only after
                    // the switch below.
                    SubPackageData ersatzverfahrenInfo = null;
                    SubPackageData narkoseInfo = null;
                    SubPackageData kontrastmittelInfo = null;
                    SubPackageData indikationInfo = null;
                    SubPackageData behandlungsinfo = null;
                    SubPackageData zielauftragsNr = null;
                    List<LeistungsZusatz> op2_5061_5 = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> op2_5061_1 = new List<LeistungsZusatz>();
                    SubPackageData kapitationInfo = null;
                    SubPackageData sachkostensatzInfo = null;
                    SubPackageData faktorInfo = null;
                    SubPackageData fraktionInfo = null;

                    // Texts collected from all additional entries of one kind. Whitespace-only
                    // results are skipped.
                    string text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Schluesseltabelle2, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                    {
                        // F5011 is kept detached and written later only as a child of F5012.
                        // Without a WeitererNotarztZusatzschild entry it is not emitted.
                        zielauftragsNr = NewPackage(null, FieldKey.F5011, text);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Selektivvertrag, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                    {
                        // F5015, F5016, F5009 and F5038 are attached directly to the service
                        // through AddChunkedDataToPackage with a chunk size of 60.
                        this.AddChunkedDataToPackage(leist, FieldKey.F5015, text, 60);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Anaesthesieleistung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                    {
                        this.AddChunkedDataToPackage(leist, FieldKey.F5016, text, 60);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Notfallpauschale, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                    {
                        this.AddChunkedDataToPackage(leist, FieldKey.F5009, text, 60);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Stationaersersatzleistung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                    {
                        this.AddChunkedDataToPackage(leist, FieldKey.F5038, text, 60);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Sachkostensatznummer, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                    {
                        // F5072 is emitted only as a child of F5070, and F5073 below only as a
                        // child of F5071. Without their parent entries they are not written.
                        sachkostensatzInfo = NewPackage(null, FieldKey.F5072, text);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Fraktionsbeziehung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                    {
                        fraktionInfo = NewPackage(null, FieldKey.F5073, text);
                    }

                    // Per-entry mapping of additional details to fields. Kinds already handled
                    // above or not written here end in an empty case. When a kind stored in a
                    // holder occurs twice, the later entry replaces the earlier one.
                    foreach (LeistungsZusatz leistungsZulatz in leistung.Zusatzangaben)
                    {
                        switch (leistungsZulatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Fallabschluss_Datum:
                                // Date details are converted by the base helper ReverseDate before
                                // writing.
                                NewPackage(leist, FieldKey.F5025, ReverseDate(leistungsZulatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Sachkostenpauschale:
                                NewPackage(leist, FieldKey.F5036, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Fachgebietsnummer:
                                // The specialty number is left out for KVM scheine.
                                if (container.Schein.ScheinType != ScheinType.KVM)
                                {
                                    NewPackage(leist, FieldKey.F5017, leistungsZulatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Verordnungsmenge:
                                NewPackage(leist, FieldKey.F5018, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Studienkennzeichen:
                                NewPackage(leist, FieldKey.F5008, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Abrechnungsbeginn_Datum:
                                NewPackage(leist, FieldKey.F5026, ReverseDate(leistungsZulatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Staffelungsmerkmal:
                                NewPackage(leist, FieldKey.F5019, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Staffelungspunktzahlmultiplikator:
                                NewPackage(leist, FieldKey.F5037, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Implantatekennzeichen:
                                NewPackage(leist, FieldKey.F5023, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Bemerkungsfeld:
                                // The remark becomes F5021 and is only written as a child of
                                // F5020; without an F5020 entry it is not emitted.
                                narkoseInfo = NewPackage(null, FieldKey.F5021, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Indikation:
                                indikationInfo = NewPackage(null, FieldKey.F5043, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.WeitererNotarztZusatzschild:
                                behandlungsinfo = NewPackage(null, FieldKey.F5012, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Abrechnungsende_Datum:
                                NewPackage(leist, FieldKey.F5034, ReverseDate(leistungsZulatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Zuzahlungsbetrag:
                                // Amounts and multipliers are collected first and paired by
                                // GroupPosition after the loop.
                                op2_5061_5.Add(leistungsZulatz);
                                break;
                            case GnrZusatzangabe.Erbringungsort:
                                NewPackage(leist, FieldKey.F5024, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Facharztkennzeichen:
                                // Padded to three characters, so "5" becomes "005". Longer texts
                                // stay unchanged.
                                NewPackage(leist, FieldKey.F5013, leistungsZulatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.Staffelungswert:
                                NewPackage(leist, FieldKey.F5006, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zuzahlungstext:
                                NewPackage(leist, FieldKey.F5002, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Ersatzverfahrenkennzeichen:
                                ersatzverfahrenInfo = NewPackage(null, FieldKey.F5020, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Multiplikator:
                                op2_5061_1.Add(leistungsZulatz);
                                break;
                            case GnrZusatzangabe.Additivkennzeichen:
                                NewPackage(leist, FieldKey.F5040, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Kontrastmittelgabe:
                                kontrastmittelInfo = NewPackage(null, FieldKey.F5042, leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Kapitationskennzeichen:
                                // An empty text is replaced by "999999" here and for F5071 below.
                                kapitationInfo = NewPackage(null, FieldKey.F5070, string.IsNullOrEmpty(leistungsZulatz.Zusatztext) ? "999999" : leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Faktorsteillungsgenehmigung:
                                faktorInfo = NewPackage(null, FieldKey.F5071, string.IsNullOrEmpty(leistungsZulatz.Zusatztext) ? "999999" : leistungsZulatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Abteilungsnummer:
                                break;
                            case GnrZusatzangabe.Stichprobennummer:
                                break;
                            case GnrZusatzangabe.Schluesseltabelle:
                                break;
                            case GnrZusatzangabe.Genehmigung:
                                break;
                            case GnrZusatzangabe.Notfallpauschale:
                                break;
                            case GnrZusatzangabe.Abgabemenge:
                                break;
                            case GnrZusatzangabe.Schluesseltabelle2:
                                break;
                            case GnrZusatzangabe.Hilfsmittelposition:
                                break;
                            case GnrZusatzangabe.Selektivvertrag:
                                break;
                            case GnrZusatzangabe.Anaesthesieleistung:
                                break;
                            case GnrZusatzangabe.Anaesthesieverfahren:
                                break;
                            case GnrZusatzangabe.Beatmungsstunden:
                                break;
                            case GnrZusatzangabe.Sachkostenpauschale_CT_MRT:
                                break;
                            case GnrZusatzangabe.Operationstechnikkennzeichen:
                                break;
                            case GnrZusatzangabe.Begleitmedikation:
                                break;
                            case GnrZusatzangabe.Therapieart:
                                break;
                            case GnrZusatzangabe.Arterielleblutgasanalyse:
                                break;
                            case GnrZusatzangabe.Verordnungsbetrag:
                                break;
                            case GnrZusatzangabe.Stationaersersatzleistung:
                                break;
                            case GnrZusatzangabe.Datum:
                                break;
                        }
                    }

                    // Attaches the detached groups in fixed order: F5012 (with F5011), F5020 (with
                    // F5021), F5042 (with F5043), F5070 (with F5072) and F5071 (with F5073).
                    // Child-only entries whose parent is missing are not attached.
                    if (behandlungsinfo != null)
                    {
                        if(zielauftragsNr != null)
                            this.AddChunkedDataToPackage(behandlungsinfo, FieldKey.F5011, zielauftragsNr.Value, 60);
                        leist.SubPackages.AddLast(behandlungsinfo);
                    }

                    if (ersatzverfahrenInfo != null)
                    {
                        if (narkoseInfo != null)
                            ersatzverfahrenInfo.SubPackages.AddLast(narkoseInfo);
                        leist.SubPackages.AddLast(ersatzverfahrenInfo);
                    }

                    if (kontrastmittelInfo != null)
                    {
                        if (indikationInfo != null)
                            kontrastmittelInfo.SubPackages.AddLast(indikationInfo);
                        leist.SubPackages.AddLast(kontrastmittelInfo);
                    }

                    if (kapitationInfo != null)
                    {
                        if (sachkostensatzInfo != null)
                            this.AddChunkedDataToPackage(kapitationInfo, FieldKey.F5072, sachkostensatzInfo.Value, 60);
                        leist.SubPackages.AddLast(kapitationInfo);
                    }

                    if (faktorInfo != null)
                    {
                        if (fraktionInfo != null)
                            this.AddChunkedDataToPackage(faktorInfo, FieldKey.F5073, fraktionInfo.Value, 60);
                        leist.SubPackages.AddLast(faktorInfo);
                    }

                    // Each amount becomes an F5035 entry with at most one F5041 child, taken from
                    // the first multiplier with the same GroupPosition. Matched multipliers are
                    // removed, so two amounts in group 1 with one multiplier in group 1 give the
                    // multiplier only to the first amount. Unmatched multipliers are not written.
                    foreach (LeistungsZusatz op2_5061_5_1 in op2_5061_5)
                    {
                        SubPackageData subPackageData_F5035 = NewPackage(leist, FieldKey.F5035, op2_5061_5_1.Zusatztext);
                        for (int i = 0; i < op2_5061_1.Count; ++i)
                        {
                            if (op2_5061_5_1.GroupPosition == op2_5061_1[i].GroupPosition)
                            {
                                NewPackage(subPackageData_F5035, FieldKey.F5041, op2_5061_1[i].Zusatztext);
                                op2_5061_1.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // Every service closes with its site (F5098) from GetBSNRForLeistung and a
                    // doctor number.
                    NewPackage(leist, FieldKey.F5098, GetBSNRForLeistung(leistung));
                    // For NotStatement, PrivUeber and HBG scheine, a non-blank hospital pseudo
                    // number goes into F5101 in place of F5099. All other cases write the Lanr as
                    // F5099.
                    if (container.Schein.ScheinType == ScheinType.NotStatement || 
                        container.Schein.ScheinType == ScheinType.PrivUeber || 
                        container.Schein.ScheinType == ScheinType.HBG)
                    {
                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                        {
                            NewPackage(leist, FieldKey.F5101, leistung.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(leist, FieldKey.F5099, leistung.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(leist, FieldKey.F5099, leistung.Lanr);
                    }

                    // F5100 is written only when the service has a non-empty ASV number.
                    if (!String.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(leist, FieldKey.F5100, leistung.ASVNr);
                    }
                }
            }
        }

        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Set once the card has a read date. It decides whether the F4133 fallback and the
            // payer name F4134 are written.
            bool hatKVK = false;
            // Belegnummer 
            NewPackage(scheinData, FieldKey.F4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            // F4104 takes the VKNR from the card data. F4106 is built by KtabToString from the
            // schein's cost unit group, the special personal group and the card's read date.
            NewPackage(scheinData, FieldKey.F4104, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.F4106, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
            // Genehmigungsschlüssel
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                // The approval number is written trimmed, and only when it is not blank.
                NewPackage(scheinData, FieldKey.F4108, container.KVK.ReaderApprovalNumber.Trim());
            }
            if (container.KVK.LastRead != null)
            {
                hatKVK = true;
                NewPackage(scheinData, FieldKey.F4109, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Wenn kein Wert für ValidFrom vorhanden ist, bei eingelesener eGK den Stichtag anhängen
            if (container.KVK.ValidFrom != null)
            {
                // The validity start comes from the card when present. Otherwise, for a read card
                // with a CDM version, the fixed date below is written.
                NewPackage(scheinData, FieldKey.F4133, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (hatKVK && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                // Fake-Stichtag
                string FakedChangeDate = "20111001";
                NewPackage(scheinData, FieldKey.F4133, FakedChangeDate);
            }

            // Gueltigkeits-Datum
            if (container.KVK.ValidUntil !=  null)
            {
                // F4110 is written only when the card has an end of validity.
                NewPackage(scheinData, FieldKey.F4110, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // IK 
            string kvk_ik = container.KVK.IK;
            // A 7-character IK is prefixed with "10", so "1234567" becomes "101234567". Any other
            // length passes unchanged, and F4111 is written even when the IK is empty.
            if (!string.IsNullOrEmpty(kvk_ik) && kvk_ik.Length == 7)
            {
                kvk_ik = "10" + kvk_ik;
            }
            NewPackage(scheinData, FieldKey.F4111, kvk_ik);
            if (hatKVK)
            {
                // Name des Kostenträgers
                string nameKt = container.KVK.OriginalKVName;
                // The payer name is trimmed and cut to 45 characters, so longer names lose their
                // tail.
                if (!string.IsNullOrWhiteSpace(nameKt))
                {
                    // Fehlermeldung: Element [Tag Identifier: 0182] the data in the field exceed the maximum length of '45'
                    if (nameKt.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.F4134, nameKt.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.F4134, nameKt.Trim());
                    }
                }
            }

            // Besondere Personengruppe 
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Missing)
            {
                // F4131 and F4132 carry the numeric enum values and are written only when not
                // Missing.
                NewPackage(scheinData, FieldKey.F4131, ((int)container.KVK.BesPersonengruppe).ToString());
            }

            //  DMP-Kennzeichung
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Missing)
            {
                NewPackage(scheinData, FieldKey.F4132, ((int)container.KVK.DmpKennzeichen).ToString());
            }

            // F4121 and F4122 are always written through their base-class string converters; F4123
            // is skipped when Missing.
            NewPackage(scheinData, FieldKey.F4121, GebOrdToString(container.Schein.FK4121));

            NewPackage(scheinData, FieldKey.F4122, AbrechnungsGebietToString(container.Schein.FK4122));
            if (container.Schein.FK4123 != PersonenKreis.Missing)
            {
                NewPackage(scheinData, FieldKey.F4123, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are removed before writing, so "12-34" becomes "1234".
                string s = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.F4124, s);
            }
            if (container.Schein.FK4202)
            {
                // F4202 is a flag written as "1" only when set. F4239 always follows as the last
                // field of this section.
                NewPackage(scheinData, FieldKey.F4202, "1");
            }
            NewPackage(scheinData, FieldKey.F4239, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Die Patientendaten-Sektion auslesen
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            // KVK
            KVK kvkData = container.KVK;
            // The first pattern accepts 6 to 12 digits and is used for historical or card numbers.
            // The second requires one capital letter followed by nine digits, as in "A123456789".
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            string regexDoNotUse = "^\\d{6,12}$";
            string regexCDM = "^[A-Z]\\d{9}$";
            bool hasCDMVersion = false;

            // Patientennummer
            NewOptionalPackage(scheinData, FieldKey.F3000, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            // Schein-ID 
            NewOptionalPackage(scheinData, FieldKey.F3003, scheinId);
            // Namenszusatz
            if (!string.IsNullOrEmpty(kvkData.NameAffix) && kvkData.NameAffix.Trim().Length > 0)
            {
                // Length is checked before trimming. Texts over 20 characters are cut untrimmed,
                // shorter ones are written trimmed. The title field below follows the same rule.
                if (kvkData.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.F3100, kvkData.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.F3100, kvkData.NameAffix.Trim());
                }
            }
            // Vorsatzwort 
            if (!string.IsNullOrEmpty(kvkData.Vorsatzwort) && kvkData.Vorsatzwort.Trim().Length > 0)
            {
                // Texts over 20 characters are cut; shorter ones are written as stored, without
                // trimming.
                if (kvkData.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.F3120, kvkData.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.F3120, kvkData.Vorsatzwort);
                }
            }
            // Vorname & Nachname
            if (kvkData.Name.Length > 45)
            {
                // Surname and first name are cut to 45 characters. Both are always written, with
                // no empty check.
                NewPackage(scheinData, FieldKey.F3101, kvkData.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.F3101, kvkData.Name);
            }
            if (kvkData.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.F3102, kvkData.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.F3102, kvkData.FirstName);
            }
            // Geburtsdatum 
            NewPackage(scheinData, FieldKey.F3103, kvkData.DateOfBirthForADT(true));
            // Titel 
            if (!string.IsNullOrEmpty(kvkData.Title) && kvkData.Title.Trim().Length > 0)
            {
                if (kvkData.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.F3104, kvkData.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.F3104, kvkData.Title.Trim());
                }
            }
            // Info für Fehlermeldung
            string patNames = string.Empty;
            // Builds "Name, FirstName", or just the part that is present, for the two exception
            // messages below.
            if (!string.IsNullOrEmpty(kvkData.Name))
            {
                patNames = kvkData.Name;
            }
            if (!string.IsNullOrEmpty(kvkData.FirstName))
            {
                if(patNames.Length > 0)
                    patNames += ", " ;
                patNames += kvkData.FirstName;
            }

            // Without a membership id, only a historical number of 6 to 12 digits is written, as
            // F3105. No membership fields follow.
            if (string.IsNullOrEmpty(kvkData.MembershipID))
            {
                if (!string.IsNullOrEmpty(kvkData.HistoricalKVKNumber))
                {
                    if (Regex.IsMatch(kvkData.HistoricalKVKNumber, regexDoNotUse))
                    {
                        NewPackage(scheinData, FieldKey.F3105, kvkData.HistoricalKVKNumber);
                    }
                }
            }
            else
            {
                // With a known card type, the id must match the capital-letter-plus-nine-digits
                // pattern, or the export stops with an exception naming the patient.
                if (kvkData.CardType != KVKCardType.Missing)
                {
                    if (Regex.IsMatch(kvkData.MembershipID, regexCDM))
                    {
                        // Versicherten-ID
                        NewPackage(scheinData, FieldKey.F3119, kvkData.MembershipID);
                        // The card type's enum value minus one is the F3004 candidate; an enum
                        // value of 3, for example, gives 2.
                        int iCardTypeForADT = (int) kvkData.CardType;
                        iCardTypeForADT--;
                        if (kvkData.LastRead != null)
                        {
                            string fixedCDMVersion;
                            // F3006 (the result of FixCDMVersion) is written only outside the
                            // Diagnostik, Konsiliaranforderungschein and Krankenhauseinweisung
                            // subgroups. Only a non-empty result sets hasCDMVersion.
                            if (container.Schein.FK4239 != ScheinUntergruppe.Diagnostik &&
                                container.Schein.FK4239 != ScheinUntergruppe.Konsiliaranforderungschein &&
                                container.Schein.FK4239 != ScheinUntergruppe.Krankenhauseinweisung)
                            {
                                fixedCDMVersion = AbstractParserMethod.FixCDMVersion(kvkData.CDMVersion, false);
                                if (!String.IsNullOrEmpty(fixedCDMVersion))
                                {
                                    NewPackage(scheinData, FieldKey.F3006, fixedCDMVersion);
                                    hasCDMVersion = true;
                                }
                            }
                            // Without a reader approval number, ordinary subgroups clamp the
                            // candidate to 1..2. An enum value of 1 gives 0, which becomes 1, and
                            // 4 gives 3, which becomes 2. The three subgroups named above write
                            // the candidate unclamped. With an approval number, or without a read
                            // date, F3004 is "0".
                            if (String.IsNullOrEmpty(kvkData.ReaderApprovalNumber))
                            {
                                if (container.Schein.FK4239 != ScheinUntergruppe.Diagnostik && 
                                    container.Schein.FK4239 != ScheinUntergruppe.Konsiliaranforderungschein &&
                                    container.Schein.FK4239 != ScheinUntergruppe.Krankenhauseinweisung)
                                {
                                    if (iCardTypeForADT <= 0)
                                    {
                                        iCardTypeForADT = 1;
                                    }
                                    if (iCardTypeForADT > 2)
                                    {
                                        iCardTypeForADT = 2;
                                    }
                                    NewPackage(scheinData, FieldKey.F3004, iCardTypeForADT.ToString());
                                }
                                else
                                {
                                    NewPackage(scheinData, FieldKey.F3004, iCardTypeForADT.ToString());
                                }
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.F3004, "0");
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.F3004, "0");
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvkData.MembershipID, patNames));
                    }
                    // A historical number is added here too when it has 6 to 12 digits.
                    if (!string.IsNullOrEmpty(kvkData.HistoricalKVKNumber))
                    {
                        if (Regex.IsMatch(kvkData.HistoricalKVKNumber, regexDoNotUse))
                        {
                            NewPackage(scheinData, FieldKey.F3105, kvkData.HistoricalKVKNumber);
                        }
                    }
                    // One F3010 entry per update, stamped yyyyMMddHHmmss, with its status as
                    // F3011. The error code F3012 is added only when above zero, and the checksum
                    // F3013 only when not blank.
                    if (kvkData.VSDMUpdateData != null && kvkData.VSDMUpdateData.Count > 0)
                    {
                        foreach (eGKVSDMData data in kvkData.VSDMUpdateData)
                        {
                            SubPackageData avr = NewPackage(scheinData, FieldKey.F3010, data.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                            NewPackage(avr, FieldKey.F3011, data.StatusVSDUpdate.ToString());
                            if (data.ErrorCodeVSDUpdate > 0)
                            {
                                NewPackage(avr, FieldKey.F3012, data.ErrorCodeVSDUpdate.ToString());
                            }
                            if (!string.IsNullOrWhiteSpace(data.CheckSumVSDUpdate))
                            {
                                NewPackage(avr, FieldKey.F3013, data.CheckSumVSDUpdate);
                            }
                        }
                    }
                }
                else if (Regex.IsMatch(kvkData.MembershipID, regexDoNotUse))
                {
                    NewPackage(scheinData, FieldKey.F3105, kvkData.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvkData.MembershipID, patNames));
                }
            }
            // Straße OHNE HNR 
            if (!string.IsNullOrEmpty(kvkData.StreetOhneHN) && !string.IsNullOrEmpty(kvkData.StreetOhneHN.Trim()))
            {
                // The street is cut to 46, the house number to 9 and the address addition to 40
                // characters. Each is written only when not blank, and is trimmed only when short
                // enough not to be cut.
                if (kvkData.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.F3107, kvkData.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.F3107, kvkData.StreetOhneHN.Trim());
                }
            }
            // Hausnummer 
            if (!string.IsNullOrEmpty(kvkData.Hausnummer) && !string.IsNullOrEmpty(kvkData.Hausnummer.Trim()))
            {
                if (kvkData.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.F3109, kvkData.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.F3109, kvkData.Hausnummer.Trim());
                }
            }
            // Anschriftenzusatz 
            if (!string.IsNullOrEmpty(kvkData.AnschriftZusatz) && !string.IsNullOrEmpty(kvkData.AnschriftZusatz.Trim()))
            {
                if (kvkData.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.F3115, kvkData.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.F3115, kvkData.AnschriftZusatz.Trim());
                }
            }
            // Postleitzahl 
            string n = kvkData.ZipCodeSubstitute;
            // The substitute postal code may be adjusted through the ref parameter. It is used
            // only for the Arbeitgeber cost unit group; otherwise the card's regular ZipCode is
            // written when present.
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvkData, container.Schein, ref n);
            if (!string.IsNullOrEmpty(n) && !string.IsNullOrEmpty(n.Trim()) && container.Schein.FK4106 == Gkv.Arbeitgeber)
            {
                NewPackage(scheinData, FieldKey.F3112, n.Trim());
            }
            else if (!string.IsNullOrEmpty(kvkData.ZipCode))
            {
                NewPackage(scheinData, FieldKey.F3112, kvkData.ZipCode);
            }
            // Wohnortcode 
            if (!string.IsNullOrEmpty(kvkData.WLC) && !string.IsNullOrEmpty(kvkData.WLC.Trim()))
            {
                // A non-blank country code is written trimmed. Otherwise "D" is written only when
                // Parse3000 wrote F3006 earlier and there is no post box country code.
                NewPackage(scheinData, FieldKey.F3114, kvkData.WLC.Trim());
            }
            else if (hasCDMVersion)
            {
                if (string.IsNullOrEmpty(kvkData.PostfachWLC) || string.IsNullOrEmpty(kvkData.PostfachWLC.Trim()))
                {//D muss nur gesetzt werden, wenn kein Postfach-WLC vorhanden ist
                    NewPackage(scheinData, FieldKey.F3114, "D");
                }
            }
            // Wohnort 
            if (!string.IsNullOrEmpty(kvkData.City))
            {
                // The city is cut to 40 characters and is not trimmed.
                if (kvkData.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.F3113, kvkData.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.F3113, kvkData.City);
                }
            }
            // Postfach-PLZ 
            if (!string.IsNullOrEmpty(kvkData.PostfachZipCode) && !string.IsNullOrEmpty(kvkData.PostfachZipCode.Trim()))
            {
                // Post box postal code and city are written only when not blank, with the city cut
                // to 40 characters.
                NewPackage(scheinData, FieldKey.F3121, kvkData.PostfachZipCode.Trim());
            }
            // Postfach-Ort 
            if (!string.IsNullOrEmpty(kvkData.PostfachCity) && !string.IsNullOrEmpty(kvkData.PostfachCity.Trim()))
            {
                if (kvkData.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.F3122, kvkData.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.F3122, kvkData.PostfachCity.Trim());
                }
            }
            // Postfach 
            if (!string.IsNullOrEmpty(kvkData.Postfach) && !string.IsNullOrEmpty(kvkData.Postfach.Trim()))
            {
                // The post box is cleaned by CleanPostfachString and then cut to 8 characters.
                string cleanPostfach = AbstractParserMethod.CleanPostfachString(kvkData.Postfach);
                if (cleanPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.F3123, cleanPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.F3123, cleanPostfach.Trim());
                }
            }
            // Postfach-Wohnortcode 
            if (!string.IsNullOrEmpty(kvkData.PostfachWLC) && !string.IsNullOrEmpty(kvkData.PostfachWLC.Trim()))
            {
                // The post box country code F3124 is written trimmed whenever present, independent
                // of the "D" fallback above.
                NewPackage(scheinData, FieldKey.F3124, kvkData.PostfachWLC.Trim());
            }
            // WOP 
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                // A WOP of one or two characters after trimming is written as is. Otherwise a card
                // with a CDM version comparing at or above 5.2.0 gets the constant _EgkKV.
                // Everything else writes no F3116.
                NewPackage(scheinData, FieldKey.F3116, container.KVK.WOP.Trim());
            }
            // 5.2.X eGK
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                if (AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
                {
                    NewPackage(scheinData, FieldKey.F3116, _EgkKV);
                }
            }
            // Versichertenstatus/Mitgliedsstatus
            switch (kvkData.InsurantType)
            {
                // Members map to "1", retirees to "3" and family members to "5". Any other status
                // writes no F3108.
                case InsurantTypes.Member:
                    NewPackage(scheinData, FieldKey.F3108, "1");
                    break;
                case InsurantTypes.Retiree:
                    NewPackage(scheinData, FieldKey.F3108, "3");
                    break;
                case InsurantTypes.Familymember:
                    NewPackage(scheinData, FieldKey.F3108, "5");
                    break;
            }
            // Geschlecht 
            switch (container.Patient.Gender)
            {
                // Female maps to "W", male to "M" and Undefined to "X". Any other gender value
                // falls through to "U", so F3110 is always written.
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.F3110, "W");
                    break;
                case GenderDef.Male:
                {
                    NewPackage(scheinData, FieldKey.F3110, "M");
                    break;
                }
                case GenderDef.Undefined:
                {
                    NewPackage(scheinData, FieldKey.F3110, "X");
                    break;
                }
                default:
                    NewPackage(scheinData, FieldKey.F3110, "U");
                    break;
            }
        }

        #endregion
    }
}
