/*
 * Builds the field trees for one billing export format: each parse method returns a PackageData
 * holding its record type and nested sub-packages. NewPackage returns the sub-package it creates,
 * and the code passes that value back in as a parent to nest fields, such as a diagnosis with its
 * certainty. The header, container and closing records come from plain inputs and today's date.
 * The per-BSNR RV record reads the database and per-cost-center properties. Each Schein record is
 * built by ParseCommonPackages (patient, Schein, services, diagnoses) and then given the fields of
 * its Schein type. Parse3000 and ParseRvsa throw on bad input and abort the record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Util;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Phr;
using System.Text;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Concrete parser for one quarter format; it overrides the record hooks of
    /// AbstractParserMethod and uses its helpers (NewPackage, AddTo, AddChunkedDataToPackage, the
    /// ToString converters).
    /// </summary>
    internal class ParserMethod32023 : AbstractParserMethod
    {
        /// <summary>
        /// Fixed quarter text handed to the Quarter constructor in ParseBesa for the 0201 BSNR
        /// fields, independent of CurrentAccountingConfig.Quartal.
        /// </summary>
        private const string _quarterString = "32023";
        private const string _EgkFlag = "1";
        /// <summary>
        /// Serves twice: as the default two-digit value "00" and as the numeric format string in
        /// ToString, so an enum value of 4 is written as "04".
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// The config provides the quarter written into 0204. The cost center provides the AKR flag
        /// that ParseCommonPackages uses to filter diagnoses.
        /// </summary>
        public ParserMethod32023(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        #region Packagetype 9000 / 0304

        /// <summary>
        /// Closing record of the header block: only the type is set and no fields are added.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData
            {
                Type = PackageDataType.Package9000,
            };
        }

        #endregion Packagetype 9000 / 0304

        #region Packagetype 8000 / 0303

        /// <summary>
        /// Fields are added in the order written here. 0125, 0111, 0131 and 0132 are skipped when
        /// null or empty. Every other field is added unconditionally, whatever its value.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var adt0Data = new PackageData();
            adt0Data.Type = PackageDataType.Package8000;

            NewPackage(adt0Data, FieldKey.Bsnr0010, adt0Info.KbvNumber);
            NewPackage(adt0Data, FieldKey.EmpfaengerBsnrOder9102, GetEmpfaenger9102FromBSNR(true)); // Empfänger
            NewPackage(adt0Data, FieldKey.Versionsnummer9212, adt0Info.FK9212);

            NewPackage(adt0Data, FieldKey.Version0102, adt0Info.Fk0102);
            NewPackage(adt0Data, FieldKey.Programmkennung0121, adt0Info.Fk0121);
            NewPackage(adt0Data, FieldKey.Programmtyp0122, adt0Info.Fk0122);
            NewPackage(adt0Data, FieldKey.Programmname0123, adt0Info.Fk0123);
            NewPackage(adt0Data, FieldKey.Programmversion0124, adt0Info.Fk0124);
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(adt0Data, FieldKey.Programmhersteller0125, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(adt0Data, FieldKey.Zert0111, adt0Info.Fk0111);
            }
            NewPackage(adt0Data, FieldKey.Zert4Org0126, adt0Info.Fk0126);
            NewPackage(adt0Data, FieldKey.Zert4PC0127, adt0Info.Fk0127);
            NewPackage(adt0Data, FieldKey.Zert4Prg0128, adt0Info.Fk0128);
            NewPackage(adt0Data, FieldKey.Zert4Test0129, adt0Info.Fk0129);
            NewPackage(adt0Data, FieldKey.Zert4FilePaket0130, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(adt0Data, FieldKey.Zert4Vergabestelle0131, adt0Info.Fk0131);
            }

            NewPackage(adt0Data, FieldKey.Quartal0103, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(adt0Data, FieldKey.Frist0132, adt0Info.Fk0132);
            }
            // The send date is the server's current date at build time, formatted yyyyMMdd with
            // the invariant culture, so the same data built on another day gives a different
            // header.
            NewPackage(adt0Data, FieldKey.Sendungsdatum0201, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The billing quarter here comes from CurrentAccountingConfig.Quartal via ToString,
            // not from adt0Info.Fk0103, which fills 0103 above; the two sources are independent.
            NewPackage(adt0Data, FieldKey.AbrechnungsNachricht0204LeistungsQuartal, CurrentAccountingConfig.Quartal.ToString());

            // 9250 and 9251 go through the optional variant, unlike the fields above.
            NewOptionalPackage(adt0Data, FieldKey.Ersteller9250, adt0Info.FK9250);
            NewOptionalPackage(adt0Data, FieldKey.HersteBSIProdZert9251, adt0Info.FK9251);

            return adt0Data;
        }

        #endregion Packagetype 8000 / 0303

        #region Packagetype 0304 / 0304

        /// <summary>
        /// Container start record: the encoding sign and the list of contained record types are
        /// written unchanged, after today's date.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            var con0Data = new PackageData();
            con0Data.Type = PackageDataType.Package0304;

            NewPackage(con0Data, FieldKey.Sendedatum0203, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(con0Data, FieldKey.Zeichensatzkennung0201, destEncodingSign);
            NewPackage(con0Data, FieldKey.SatzartInhaltsuebersicht0212, containedPackages);
            return con0Data;
        }

        #endregion Packagetype 0304 / 0304

        #region Packagetype 9999 / 0399

        /// <summary>
        /// Closing record of the container: only the type is set.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData
            {
                Type = PackageDataType.Package9999,
            };
        }

        #endregion Packagetype 9999 / 0399

        #region Packagetype 21 / 8307

        /// <summary>
        /// Returns null, so this parser produces no practice record.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        #endregion Packagetype 21 / 8307

        #region Packagetype 8311 / 0311

        /// <summary>
        /// Both helpers write into the same package, 0201 first and then 0213. The 0201 part gets
        /// the fixed quarter from _quarterString.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var besaData = new PackageData();
            besaData.Type = PackageDataType.Package8311;

            ParseBSNRs0201(besaData, scheine, new Quarter(_quarterString));
            ParseBSNRs0213(besaData, scheine);

            return besaData;
        }

        #endregion Packagetype 8311 / 0311

        #region Packagetype 8312 / 0312

        /// <summary>
        /// Builds the 8312 record. Each BSNR mapped to the current cost center becomes one 8313
        /// entry, marked as RV participating or not, with unit use and certificate data nested
        /// under it. Returns null when the mapping is empty. Throws when a BSNR maps to no cost
        /// center that FindCostCenterByBSNR can find.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            var certificateBSNRCostCenterMapping = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter,
               scheine);

            // Stays null, and no database context is opened, when GetBSNRLaNr finds no BSNR.
            PackageData rvsaData = null;

            if (certificateBSNRCostCenterMapping.Count > 0)
            {
                using (var dbContext = new DbContext())
                {
                    var roundRobinDal = new RoundRobinData(dbContext);
                    // A single-element array handed to the query; its contents are not read
                    // afterwards.
                    long[] gopsort = new long[1];
                    // This call with cost center 0 and an empty filter yields the GOP settings
                    // whose GOP numbers decide below whether any RV service was billed.
                    var gops = roundRobinDal.GetRVCertificates(0, "", gopsort, DateTime.MinValue);
                    var gopList = new List<string>();

                    // Collects distinct GOP numbers; a GOP listed by several settings is kept
                    // once.
                    foreach (var gopSetting in gops)
                    {
                        if (!gopList.Contains(gopSetting.GOP))
                            gopList.Add(gopSetting.GOP);
                    }

                    // Prüfen, ob eine RV Gop abgerechnet wurde
                    // ist eine RV Gop vorhanden, dann die Mandanten angeben, ansonsten keine Mandanten angeben !!!
                    var hasRvGop_5001 = false;

                    // Stops at the first service in any Schein whose FK5001 is in gopList; the
                    // nested breaks exit all three loops. The flag is computed once for all
                    // Scheine, not per BSNR.
                    foreach (var schein in scheine)
                    {
                        foreach (var leistungList in schein.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungList)
                            {
                                if (gopList.Contains(leistung.FK5001))
                                {
                                    hasRvGop_5001 = true;
                                    break;
                                }
                            }

                            if (hasRvGop_5001)
                                break;
                        }

                        if (hasRvGop_5001)
                            break;
                    }


                    // Created even when no RV GOP was found, so each resolved BSNR still gets an
                    // 8313 entry, then carrying 8314 "0".
                    rvsaData = new PackageData();
                    rvsaData.Type = PackageDataType.Package8312;

                    foreach (var bsnrLaNr in certificateBSNRCostCenterMapping)
                    {
                        // Check if BSNR find CostCenter
                        CostCenter costCenter = this.FindCostCenterByBSNR(bsnrLaNr.Key);
                        // A BSNR that resolves to no cost center throws, so the whole RV record
                        // fails instead of skipping that BSNR.
                        if (costCenter != null)
                        {
                            var subPackage = NewPackage(rvsaData, FieldKey.BSNR8313, bsnrLaNr.Key);
                            IPropertyService ips = PropertyServiceProvider.PropertyService;

                            // Getting properties
                            string uncPath = UncPathHelper.BuildDbsUncPath("/RoundRobin/");
                            // Settings are read per cost center under the RoundRobin path, with
                            // defaults of false, 0 and empty. An empty material string splits into
                            // one empty entry, so no material index reads as "1".
                            IPropertyContainer ipc = ips.GetPropertyContainer(costCenter.ID, uncPath, true);
                            bool rvParticipation = ipc.GetBoolean("RV_Participation", false);
                            long unitUse = ipc.GetInt64("RV_UnitUse", 0);
                            // Flags are positional: "1|0|1" yields three entries, and MaterialID n
                            // reads entry n-1, so materials 1 and 3 are marked in use.
                            string[] materials = ipc.GetString("RV_Materials", string.Empty).Split('|');

                            // Participation "1" needs both the cost center setting and at least
                            // one billed RV GOP. If either is missing, 8314 "0" is written at the
                            // else branch below.
                            if (rvParticipation & hasRvGop_5001)
                            {
                                var certPackage = NewPackage(subPackage, FieldKey.RVTeilnahme8314, "1");

                                var gopsort2 = new long[1];

                                // Certificates for this cost center only. When the call returns
                                // null or an empty list, 8314 "1" stays without children.
                                var certificates = roundRobinDal.GetRVCertificates(
                                    costCenter.ID, "",
                                    gopsort2, DateTime.MinValue);


                                if (certificates != null && certificates.Count > 0)
                                {
                                    // Noch nicht verwendetes Material verschlüsseln
                                    if (unitUse == 0)
                                    {
                                        // Zero unit use writes 8315 "0" with no unit entries
                                        // beneath it.
                                        NewPackage(certPackage, FieldKey.RVEinheitenNutzung8315, unitUse.ToString());
                                    }
                                    else
                                    {
                                        // With unit use set, 8315 carries the count, and each
                                        // type-2 certificate whose material flag is "1" adds an
                                        // 8316 unit with its manufacturer in 8317 nested beneath.
                                        var pack3 = NewPackage(certPackage, FieldKey.RVEinheitenNutzung8315,
                                                    unitUse.ToString());

                                        for (int i = 0; i < certificates.Count; i++)
                                        {
                                            if (certificates[i].Typ == 2)
                                            {
                                                // The length check keeps the index inside the array:
                                                // with three flags, MaterialID 3 reads index 2 and
                                                // MaterialID 4 is skipped.
                                                if (materials.Length - 1 >= certificates[i].MaterialID - 1
                                                    && materials[certificates[i].MaterialID - 1] == "1")
                                                {
                                                    // Für die RV-Einheiten in Satzart 8313 wird das Datenelement 8315 
                                                    // zweimal ausgefüllt, 
                                                    NewPackage(NewPackage(pack3, FieldKey.RVEinheit8316,
                                                        certificates[i].Unittyp), FieldKey.RVMaterialProdukt8317,
                                                        certificates[i].Manufacturer);
                                                }
                                            }
                                        }
                                    }

                                    // 8318 Zertifikat-ID-Nummer
                                    // 8319 RV-Typ
                                    for (int k = 0; k < certificates.Count; k++)
                                    {
                                        // The RV type stays 0 unless the certificate's material
                                        // index is in range and flagged "1".
                                        long rvType = 0;

                                        long matID = (certificates[k].MaterialID - 1);

                                        if(materials.Length - 1 >= matID)
                                            if (materials[matID] == "1")
                                            {
                                                // Type-2 certificates report 0 while unit use is 0.
                                                // For example, Typ 2 with its material flagged gives
                                                // "0" when unitUse is 0 and "2" when unitUse is 5.
                                                // Other types keep their own Typ.
                                                if(unitUse == 0 && certificates[k].Typ == 2)
                                                {
                                                    rvType = 0;
                                                }
                                                else
                                                {
                                                    rvType = certificates[k].Typ;
                                                }
                                            }

                                        // Every certificate gets an 8318 entry with its 8319 type
                                        // nested beneath it, including certificates whose type
                                        // resolved to 0.
                                        NewPackage(NewPackage(certPackage, FieldKey.RVZertifizierung8318,
                                            certificates[k].AnalytID),
                                            FieldKey.RVTyp8319, rvType.ToString());
                                    }
                                }
                            }
                            else
                            {
                                NewPackage(subPackage, FieldKey.RVTeilnahme8314, "0");
                            }
                        }
                        else
                        {
                            // Thrown inside the using block; the database context is disposed and
                            // no partial record is returned.
                            throw new Security.InsufficientPrivilegesException(
                                "Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }
            return rvsaData;
        }

        #endregion Packagetype 8312 / 0312

        #region Packagetype 0104

        /// <summary>
        /// Emergency Schein record: the common sections come first, then the emergency-only fields.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            var ceiData = new PackageData();
            ParseCommonPackages(container, ceiData);

            ceiData.Type = PackageDataType.Package0104;

            // The as-cast yields null for any other Schein class, and the record then holds only
            // the common sections.
            NotfallSchein ceiSchein = container.Schein as NotfallSchein;
            if (ceiSchein != null)
            {
                if (ceiSchein.FK4125Von.HasValue)
                {
                    if (ceiSchein.FK4125Bis.HasValue)
                    {
                        // Written only when both ends are set: eight date digits for the start
                        // followed by eight for the end, sixteen digits in all.
                        NewPackage(ceiData, FieldKey.BehandelterZeitraum4125, ceiSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ceiSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (ceiSchein != null)
            {
                NewOptionalPackage(ceiData, FieldKey.AbrechnungskennungSV4126, ceiSchein.FK4126);
                // 4243 goes through NewPackage unconditionally for every emergency Schein, unlike
                // 4126.
                NewPackage(ceiData, FieldKey.KZKollisionCeiBrpKH4243, ceiSchein.FK4243);
            }

            return ceiData;
        }

        #endregion Packagetype 0104

        #region Packagetype 0103

        /// <summary>
        /// Inpatient-physician record: common sections, issue date and 4210 for any Schein, then
        /// type-specific fields only when the Schein is a BelegaerztlicheBehandlung.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            var brcData = new PackageData();
            ParseCommonPackages(container, brcData);

            brcData.Type = PackageDataType.Package0103;

            BelegaerztlicheBehandlung brcSchein = container.Schein as BelegaerztlicheBehandlung;

            // The issue date is read from the base Schein before the cast is checked, so it is
            // present for every Schein class.
            NewPackage(brcData, FieldKey.AusstellungsdatumBRC4204, container.Schein.CreationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            if (brcSchein != null)
                NewOptionalPackage(brcData, FieldKey.AbrechnungskennungSV4126, brcSchein.FK4126);

            // The patient's delivery date is formatted when set; otherwise null is handed to the
            // optional variant.
            NewOptionalPackage(brcData, FieldKey.GEBDatum4210, container.Patient.DayOfDelivery.HasValue ? container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : null);

            // A Schein of another class returns here with only the common sections, 4204 and 4210.
            if (brcSchein == null)
            {
                return brcData;
            }

            // The psychotherapy subgroup always gets 4205, 4207 and 4208 through AddTo with 60,
            // and 4218 with 4242 nested. Other subgroups get 4218/4242 only when FK4218 is
            // non-empty.
            if (brcSchein.FK4239 == ScheinUntergruppe.Belegaerztliche_Psychotherapie)
            {
                AddTo(brcData, FieldKey.BefristungGueltigBis4205, brcSchein.FK4205, 60);
                AddTo(brcData, FieldKey.EhefrauLANR4207, brcSchein.FK4207, 60);
                AddTo(brcData, FieldKey.ZusatzLANR4208, brcSchein.FK4208, 60);
                NewPackage(NewPackage(brcData, FieldKey.ZuordnungTI_IDPsychotherapie4218, brcSchein.FK4218),// psychotherapie
                                      FieldKey.VertretBehandelnderTP4242, brcSchein.FK4242);
            }
            else if (!string.IsNullOrEmpty(brcSchein.FK4218))
            {
                NewPackage(NewPackage(brcData, FieldKey.ZuordnungTI_IDPsychotherapie4218, brcSchein.FK4218),// psychotherapie
                                       FieldKey.VertretBehandelnderTP4242, brcSchein.FK4242);
            }

            // Each inpatient period becomes its own 4233 entry of sixteen digits: eight for the
            // start date, then eight for the end date.
            foreach (var stationaererZeitraum in brcSchein.FK4233)
            {
                NewPackage(brcData, FieldKey.StationaereBehandlung4233,
                    stationaererZeitraum.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
                    + stationaererZeitraum.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // 4219 "1" is added when the Schein's FK4204 flag is set.
            if(brcSchein != null)
                if (brcSchein.FK4204)
                {
                    NewPackage(brcData, FieldKey.PVSSicherheit4219, "1");
                }

            return brcData;
        }

        #endregion Packagetype 0103

        #region Packagetype 0102

        /// <summary>
        /// Referral record: common sections, issue date, treatment period, then subgroup-dependent
        /// blocks for psychotherapy, referral kind and consultation data.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            var urcData = new PackageData();
            ParseCommonPackages(container, urcData);
            urcData.Type = PackageDataType.Package0102;
            NewPackage(urcData, FieldKey.AusstellungsdatumBRC4204, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The as-cast yields null for non-referral Scheine, which return after 4210 with only
            // the common fields.
            Ueberweisung urcSchein = container.Schein as Ueberweisung;

            if (urcSchein != null)
            {
                if (urcSchein.FK4125Von.HasValue)
                {
                    if (urcSchein.FK4125Bis.HasValue)
                    {
                        NewPackage(urcData, FieldKey.BehandelterZeitraum4125, urcSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + urcSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (urcSchein != null)
                NewOptionalPackage(urcData, FieldKey.AbrechnungskennungSV4126, urcSchein.FK4126);
            NewOptionalPackage(urcData, FieldKey.GEBDatum4210, container.Patient.DayOfDelivery.HasValue ? container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : null);

            if (urcSchein == null)
            {
                return urcData;
            }

            // For both psychotherapy subgroups 4205 is added even when null; 4207 and 4208 are
            // added only when set. Other subgroups add each of the three only when it is set.
            if (urcSchein.FK4239 == ScheinUntergruppe.Psychotherapeutische)
            {
                AddTo(urcData, FieldKey.BefristungGueltigBis4205, urcSchein.FK4205, 60);
                if (urcSchein.FK4207 != null) AddTo(urcData, FieldKey.EhefrauLANR4207, urcSchein.FK4207, 60);
                if (urcSchein.FK4208 != null) AddTo(urcData, FieldKey.ZusatzLANR4208, urcSchein.FK4208, 60);
            }
            else if (urcSchein.FK4239 == ScheinUntergruppe.Psychotherapeutisches_Konsil)
            {
                AddTo(urcData, FieldKey.BefristungGueltigBis4205, urcSchein.FK4205, 60);
                if (urcSchein.FK4207 != null) AddTo(urcData, FieldKey.EhefrauLANR4207, urcSchein.FK4207, 60);
                if (urcSchein.FK4208 != null) AddTo(urcData, FieldKey.ZusatzLANR4208, urcSchein.FK4208, 60);
            }
            else
            {
                if (urcSchein.FK4205 != null) AddTo(urcData, FieldKey.BefristungGueltigBis4205, urcSchein.FK4205, 60);
                if (urcSchein.FK4207 != null) AddTo(urcData, FieldKey.EhefrauLANR4207, urcSchein.FK4207, 60);
                if (urcSchein.FK4208 != null) AddTo(urcData, FieldKey.ZusatzLANR4208, urcSchein.FK4208, 60);
            }
            // 4226 is written only with a nested partner. 4242 is preferred, and 4249 is used only
            // when 4242 is blank. Without 4226 or without both partners, the 4218/4219 branch
            // below runs instead.
            if (!String.IsNullOrWhiteSpace(urcSchein.FK4226)
                && (!String.IsNullOrWhiteSpace(urcSchein.FK4242) || !String.IsNullOrWhiteSpace(urcSchein.FK4249)))
            {
                var subp1 = NewPackage(urcData, FieldKey.ZuordnungTI_IDKopf4226, urcSchein.FK4226);
                if (!String.IsNullOrWhiteSpace(urcSchein.FK4242))
                {
                    NewPackage(subp1, FieldKey.VertretBehandelnderTP4242, urcSchein.FK4242);
                }
                else
                {
                    if (!String.IsNullOrWhiteSpace(urcSchein.FK4249))
                    {
                        NewPackage(subp1, FieldKey.VertretBehandelnderDIV4249, urcSchein.FK4249);
                    }
                }
            }
            else
            {
                // 4218 with nested 4242 when FK4218 has text; otherwise 4219 is added directly,
                // with whatever FK4219 holds.
                if (!string.IsNullOrEmpty(urcSchein.FK4218))
                {
                    NewPackage(NewPackage(urcData, FieldKey.ZuordnungTI_IDPsychotherapie4218, urcSchein.FK4218),// psychotherapie
                        FieldKey.VertretBehandelnderTP4242, urcSchein.FK4242);
                }
                else
                {
                    NewPackage(urcData, FieldKey.ZuordnungTI_IDPsychotherapie4219, urcSchein.FK4219);
                }
            }

            if (!string.IsNullOrEmpty(urcSchein.FK4220))
            {
                NewPackage(urcData, FieldKey.UeberweisungIDZeilenNrInTaetigkeit4220, urcSchein.FK4220);
            }

            // The referral kind is written only for the two consultation subgroups. Mitbehandlung
            // maps to "4", Konsil to "1" and Einzelleistung to "2". Gespraechsleistung maps to "1"
            // under Konsiliaruntersuchung and to "3" otherwise. Any other value writes no 4221.
            if ((urcSchein.FK4239 == ScheinUntergruppe.Psychotherapeutisches_Konsil) ||
                (urcSchein.FK4239 == ScheinUntergruppe.Konsiliaruntersuchung))
            {
                switch (urcSchein.FK4221)
                {
                    case UeberweisungsArt.Mitbehandlung:
                        NewPackage(urcData, FieldKey.Ueberweisungsart4221, "4");
                        break;
                    case UeberweisungsArt.Konsil:
                        NewPackage(urcData, FieldKey.Ueberweisungsart4221, "1"); break;
                    case UeberweisungsArt.Einzelleistung:
                        NewPackage(urcData, FieldKey.Ueberweisungsart4221, "2"); break;
                    case UeberweisungsArt.Gespraechsleistung:
                        if (urcSchein.FK4239 == ScheinUntergruppe.Konsiliaruntersuchung)
                        {
                            NewPackage(urcData, FieldKey.Ueberweisungsart4221, "1");
                        }
                        else
                        {
                            NewPackage(urcData, FieldKey.Ueberweisungsart4221, "3");
                        }
                        break;
                }

                // Same pattern as 4226 above. 4225 is written with a nested 4241, or 4248 when
                // 4241 is blank. Otherwise 4217 is written with 4241 nested, and only when FK4217
                // has text.
                if (urcSchein.FK4239 == ScheinUntergruppe.Psychotherapeutisches_Konsil)
                {
                    // psychotherapeutische konsilien
                    if (!String.IsNullOrWhiteSpace(urcSchein.FK4225)
                        && (!String.IsNullOrWhiteSpace(urcSchein.FK4241) || !String.IsNullOrWhiteSpace(urcSchein.FK4248)))
                    {
                        var subp1 = NewPackage(urcData, FieldKey.BerufsNummer_Ueberw_Adress4225, urcSchein.FK4225);
                        if (!String.IsNullOrWhiteSpace(urcSchein.FK4241))
                        {
                            NewPackage(subp1, FieldKey.KonsaultingPhysician4241, urcSchein.FK4241);
                        }
                        else
                        {
                            if (!String.IsNullOrWhiteSpace(urcSchein.FK4248))
                            {
                                NewPackage(subp1, FieldKey.ZweitarztAdresse4248, urcSchein.FK4248);
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(urcSchein.FK4217))
                        {
                            NewPackage(NewPackage(urcData, FieldKey.ZuordnungTI_IDPT_Konsil4217, urcSchein.FK4217),
                                       FieldKey.KonsaultingPhysician4241, urcSchein.FK4241);
                        }
                    }
                }

                // 4229 applies to both consultation subgroups, not only the psychotherapy one.
                if (!string.IsNullOrEmpty(urcSchein.FK4229))
                {
                    NewPackage(urcData, FieldKey.ZuordnungKonsNr_In_Inhltsbereich4229, urcSchein.FK4229);
                }
            }

            // The FK4234 flag adds the psychotherapy block built by the override below from the
            // FK4235 list.
            if (urcSchein.FK4234)
            {
                ParsePsychoTherapy(urcSchein.FK4235, urcData);
            }

            if(urcSchein != null)
                if (urcSchein.FK4204)
                {
                    NewPackage(urcData, FieldKey.PVSSicherheit4219, "1");
                }

            return urcData;
        }

        #endregion Packagetype 0102

        #region Packagetype 0101

        /// <summary>
        /// Outpatient record: common sections, issue date, treatment period, then optional
        /// psychotherapy, 4212 and 4219 flags when the Schein is an AmbulanteBehandlung.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            var aubData = new PackageData();
            ParseCommonPackages(container, aubData);

            aubData.Type = PackageDataType.Package0101;

            NewPackage(aubData, FieldKey.AusstellungsdatumBRC4204, container.Schein.CreationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            AmbulanteBehandlung aubSchein = container.Schein as AmbulanteBehandlung;

            if (aubSchein != null)
            {
                // Both the start and the end must be set; the checks run end-first but the value
                // is start then end.
                if (aubSchein.FK4125Bis.HasValue)
                {
                    if (aubSchein.FK4125Von.HasValue)
                    {
                        NewPackage(aubData, FieldKey.BehandelterZeitraum4125, aubSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + aubSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (aubSchein != null)
                NewOptionalPackage(aubData, FieldKey.AbrechnungskennungSV4126, aubSchein.FK4126);
            NewOptionalPackage(aubData, FieldKey.GEBDatum4210, container.Patient.DayOfDelivery.HasValue ? container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : null);

            // The null check comes first so a non-outpatient Schein never reaches the FK4234 flag.
            if (aubSchein != null && aubSchein.FK4234)
            {
                ParsePsychoTherapy(aubSchein.FK4235, aubData);
            }

            if (aubSchein != null)
            {
                if (aubSchein.FK4236)
                {
                    // 4212 "1" is written only when the FK4236 flag is set; no "0" is written
                    // otherwise.
                    NewPackage(aubData, FieldKey.AUB3MonateSchuelerLehrling4212, "1");
                }
            }

            if(aubSchein != null)
                if (aubSchein.FK4204)
                {
                    NewPackage(aubData, FieldKey.PVSSicherheit4219, "1");
                }

            return aubData;
        }

        /// <summary>
        /// One 4210 "1" parent holds every approval. Each FK4235 entry becomes a nested 4235 date
        /// with optional 4299 and 4247 children, and then either the approved-services fields (when
        /// FK4244 has entries) or the base's new PT fields. An empty list still writes the 4210
        /// parent alone.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            var psychoTherOutline = NewPackage(scheinData, FieldKey.KZPsychotherapie4210, "1");

            foreach (var anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {
                var p = NewPackage(psychoTherOutline,
                    FieldKey.AnerkennungsBescheidDatum4235,
                    anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                if (!string.IsNullOrWhiteSpace(anerkennungsBescheidDatum.FK4299))
                {
                    NewPackage(p, FieldKey.Kostenanerkennung4299,
                        anerkennungsBescheidDatum.FK4299);
                }

                if (anerkennungsBescheidDatum.FK4247.HasValue)
                {
                    NewPackage(p, FieldKey.PatientBehDatum4247,
                        anerkennungsBescheidDatum.FK4247.Value.ToString("yyyyMMdd",
                            CultureInfo.InvariantCulture));
                }

                // A null or empty FK4244 list selects ParseNewPTFields; only a non-empty list
                // selects ParseBewilligteLeistung.
                if (anerkennungsBescheidDatum.FK4244 != null && anerkennungsBescheidDatum.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(anerkennungsBescheidDatum, p);
                }
                else
                {
                    ParseNewPTFields(anerkennungsBescheidDatum, p);
                }
            }
        }
        #endregion Packagetype 0101

        #region Common Parser Method

        /// <summary>
        /// The sections are built in this sequence: patient (3000), Schein (4000), services (5000),
        /// diagnoses (6000) and permanent diagnoses (3670). The type-specific fields are appended
        /// after all of them by the caller.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // Read once and passed to both diagnosis passes. When AKR is active, only diagnoses
            // marked as relevant for billing are written; when inactive, all of them are.
            bool AKRAktiv = this.CurrentCostCenter.AKR_Aktiv;

            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);

            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Permanent diagnoses: each kept one becomes 3673 with its certainty 3674 always nested,
        /// the side 3675 unless None, and text 3676 and documentation 3677 through AddTo with 60.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var diag in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    var diagnoseData = NewPackage(scheinData, FieldKey.ICD3673, diag.PermanentDiagnosis.FK3673);
                    NewPackage(diagnoseData, FieldKey.DiagnosticSureness3674, DiagnosticSurenessToString(diag.FK3674));
                    if (diag.FK3675 != SideLocalization.None)
                    {
                        NewPackage(diagnoseData, FieldKey.SeitenlokalisationVersichertendaten3675, SideLocalizationToString(diag.FK3675));
                    }
                    AddTo(diagnoseData, FieldKey.Diagnosetext3676, diag.FK3676, 60); // 60
                    AddTo(diagnoseData, FieldKey.StrukturierteDokument3677, diag.FK3677, 60); // 60
                }
            }
        }

        /// <summary>
        /// Schein diagnoses: 6003 is skipped for None and for any integer value not declared in
        /// DiagnosticSureness, so a stray cast value never reaches the converter. 6004 is skipped
        /// for None.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var diag in container.Diagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    var diagnoseData = NewPackage(scheinData, FieldKey.Diagnoseschluessel6001, diag.CustomDiagnosis.Diagnosis.FK6001);
                    if (diag.FK6003 != DiagnosticSureness.None && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                    { NewPackage(diagnoseData, FieldKey.DiagnosticSureness6003, DiagnosticSurenessToString(diag.FK6003)); }
                    if (diag.FK6004 != SideLocalization.None)
                    { NewPackage(diagnoseData, FieldKey.SeitenLok6004, SideLocalizationToString(diag.FK6004)); }
                    AddTo(diagnoseData, FieldKey.Diagnosetext6006, diag.FK6006, 60); // 60
                    AddTo(diagnoseData, FieldKey.StrukturierteDokumentation6008, diag.FK6008, 60); // 60
                }
            }
        }

        /// <summary>
        /// One 5000 contact per visit key, dated by the visit start, with every service of that
        /// visit as a 5001 beneath it. Additional data is written directly under the service, or
        /// kept detached and attached in a fixed order after the scan.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (var visit in container.Leistung.Keys)
            {
                var encounter = NewPackage(scheinData, FieldKey.Kontakt5000
                    , visit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (var item in container.Leistung[visit])
                {
                    var leistungsData = NewPackage(encounter, FieldKey.Leistung5001, item.FK5001);

                    // The count is written only from 2 to 999, padded to three digits: 5 gives
                    // "005" and 999 gives "999". A count of 1 or of 1000 and more writes no 5012.
                    if (item.Quantity > 1 && item.Quantity < 1000)
                        NewPackage(leistungsData, FieldKey.Anzahl5012,
                            item.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    // These sub-packages are created with a null parent and attached after the
                    // switch, so their nesting does not depend on the order of the additional
                    // data. If an entry type appears twice, the later one replaces the earlier.
                    SubPackageData rvTestsGroup = null;
                    SubPackageData rvTestsPackage = null;
                    SubPackageData kvTestsGroup = null;
                    SubPackageData kvTestsPackage = null;
                    SubPackageData vorOriginal = null;
                    SubPackageData laboratoryOrdinalNumber = null;
                    List<LeistungsZusatz> normatDataList = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> normatCommentList = new List<LeistungsZusatz>();
                    SubPackageData laborPackage = null;
                    SubPackageData equipmentPackage = null;
                    SubPackageData prsPackage = null;
                    SubPackageData materialPackage = null;
                    string rvSerialNumber = null;
                    string rvPrognosisResult = null;

                    // The 5011 texts are combined by GetAllZusatztexteForZusatz and held detached;
                    // they are only copied into a 5012 lab value, and are lost when none exists.
                    var text = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Zusatz5011, item.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                        laboratoryOrdinalNumber = NewPackage((SubPackageData)null, FieldKey.GlobalesLabor5011, text);

                    // 5015, 5016, 5009 and 5038 are written here as combined, chunked text;
                    // whitespace-only text is skipped. Their switch cases below are empty, so they
                    // are not written twice.
                    text = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Zusatz5015, item.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                        this.AddChunkedDataToPackage(leistungsData, FieldKey.RVcovid19Impfausschluss5015, text, 60);

                    text = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Zusatz5016, item.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                        this.AddChunkedDataToPackage(leistungsData, FieldKey.RVcovid19Test5016, text, 60);

                    text = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Zusatz5009, item.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                        this.AddChunkedDataToPackage(leistungsData, FieldKey.KVCOVID19Ausschlussbefunde5009, text, 60);

                    text = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Zusatz5038, item.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                        this.AddChunkedDataToPackage(leistungsData, FieldKey.AerzlichePracCOVID19Test5038, text, 60);

                    // 5072 and 5073 are held detached and survive only by being copied into 5070
                    // and 5071 after the scan.
                    text = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Zusatz5072, item.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                        kvTestsGroup =
                           NewPackage((SubPackageData)null, FieldKey.KVCOVID19ImpfungNichtZeitgerecht5072, text);

                    text = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Zusatz5073, item.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text.Trim()))
                        kvTestsPackage =
                           NewPackage((SubPackageData)null, FieldKey.KVCOVID19ImpfungAkuteMedKontraindikation5073, text);
                    
                    foreach (var extra in item.Zusatzangaben)
                    {
                        switch (extra.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Zusatz5025:
                                // Date values for 5025, 5026 and 5034 are passed through
                                // ReverseDate before writing; the other entries keep their text.
                                NewPackage(leistungsData, FieldKey.LeistImpfung5025, ReverseDate(extra.Zusatztext));
                                break;
                            case GnrZusatzangabe.Zusatz5036:
                                NewPackage(leistungsData, FieldKey.ImpfstoffBezeichnung5036, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5017:
                                // 5017 is dropped for dialysis sessions and written for every
                                // other Schein type.
                                if (container.Schein.ScheinType != ScheinType.Dialysesitzung)
                                {
                                    NewPackage(leistungsData, FieldKey.GoaeKapitelDritterEbene5017,
                                        extra.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Zusatz5018:
                                NewPackage(leistungsData, FieldKey.MIRReitnummer5018, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5008: // Quartal der letztmaligen Behandlung/Leistung
                                NewPackage(leistungsData, FieldKey.QuartalBehandlungLeistung5008, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5026: // Datum der letztmaligen Impfung
                                NewPackage(leistungsData, FieldKey.DatLetztenLeistImpfung5026, ReverseDate(extra.Zusatztext));
                                break;
                            case GnrZusatzangabe.Zusatz5019: // Rechtszusatz
                                NewPackage(leistungsData, FieldKey.PAMRechtszusatz5019, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5037: // Impfstoffart
                                NewPackage(leistungsData, FieldKey.Impfstofftyp5037, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5023:
                                NewPackage(leistungsData, FieldKey.ImpfungOther5023, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5021:
                                // Detached: 5021 is later nested under 5020, 5043 under 5042, and
                                // 5012 receives the 5011 text and the TAN and result data.
                                equipmentPackage = NewPackage((SubPackageData)null, FieldKey.Equipment5021, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5043: // PersonalParticpant
                                prsPackage = NewPackage((SubPackageData)null, FieldKey.B5043ProjektPersonal, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5012:
                                laborPackage = NewPackage((SubPackageData)null, FieldKey.Laborwert5012, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5034:
                                NewPackage(leistungsData, FieldKey.DateVariableExaminationAct5034, ReverseDate(extra.Zusatztext));
                                break;
                            case GnrZusatzangabe.Zusatz5035:
                                // 5035 and 5041 entries are collected and paired by GroupPosition
                                // after the scan.
                                normatDataList.Add(extra);
                                break;
                            case GnrZusatzangabe.Zusatz5024:
                                NewPackage(leistungsData, FieldKey.ImpfungFollow5024, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5013:
                                // Padded to three digits, so "2" becomes "002".
                                NewPackage(leistungsData, FieldKey.ImpfserieVollstImpfung5013, extra.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.Zusatz5006:
                                NewPackage(leistungsData, FieldKey.Obstacle5006, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5002:
                                NewPackage(leistungsData, FieldKey.ContactCarrierVaccination, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5003:
                                NewPackage(leistungsData, FieldKey.ZusatzBezAllerg5003, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5020:
                                vorOriginal = NewPackage((SubPackageData)null, FieldKey.EmpfohlenVorwissen5020, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5041:
                                normatCommentList.Add(extra);
                                break;
                            case GnrZusatzangabe.Zusatz5040:
                                NewPackage(leistungsData, FieldKey.ApplicationState5040, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5042:
                                materialPackage = NewPackage((SubPackageData)null, FieldKey.Material5042, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz5070:
                                // An empty text for 5070 or 5071 is replaced by the literal
                                // "999999" before the entry is created.
                                rvTestsGroup = NewPackage((SubPackageData)null, FieldKey.RVCOVID19ImpfungNichtZeitgerecht5070, string.IsNullOrEmpty(extra.Zusatztext) ? "999999" : extra.Zusatztext);
                                break;

                            case GnrZusatzangabe.Zusatz5071:
                                rvTestsPackage = NewPackage((SubPackageData)null, FieldKey.RVCOVID19ImpfungAkuteMedKontraindikation5071, string.IsNullOrEmpty(extra.Zusatztext) ? "999999" : extra.Zusatztext);
                                break;
                                // Prüfung TAN
                            case GnrZusatzangabe.Zusatz5074: // TAN
                                // TAN and result are only stored here. They are written under the
                                // 5012 lab value, and only when that exists, the service has an
                                // ASVNr and both values are non-empty.
                                rvSerialNumber = extra.Zusatztext;
                                break;
                            case GnrZusatzangabe.Zusatz5075: // Ergebnis
                                rvPrognosisResult = extra.Zusatztext;
                                break;
                            case GnrZusatzangabe.Zusatz5010:
                                NewPackage(leistungsData, FieldKey.Aufsichtzusatzangabe5010, extra.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatz4214:
                                if (container.Schein.ScheinType == ScheinType.Notfall)
                                {
                                    // 4214 goes to the Schein level, not the service, and only on
                                    // emergency Scheine. The Any check keeps it to one entry per
                                    // Schein, so the first non-empty value across all visits and
                                    // services wins.
                                    if (!scheinData.SubPackages.Any(spd => spd.Field == FieldKey.FremdeArztNr_PseudoGnrRV))
                                    {
                                        if (!String.IsNullOrEmpty(extra.Zusatztext))
                                        {
                                            var fremdeArztNr = DateUtils.ReverseDate(extra.Zusatztext, false);
                                            NewPackage(scheinData, FieldKey.FremdeArztNr_PseudoGnrRV, fremdeArztNr);
                                        }
                                    }
                                }
                                break;
                            // These cases write nothing. Some of these entry types were already
                            // written before the loop; the others are left out of the service.
                            case GnrZusatzangabe.Zusatz5004:
                                break;
                            case GnrZusatzangabe.Zusatz5005:
                                break;
                            case GnrZusatzangabe.Zusatz5007:
                                break;
                            case GnrZusatzangabe.Zusatz5009:
                                break;
                            case GnrZusatzangabe.Zusatz5011:
                                break;
                            case GnrZusatzangabe.Zusatz5014:
                                break;
                            case GnrZusatzangabe.Zusatz5015:
                                break;
                            case GnrZusatzangabe.Zusatz5016:
                                break;
                            case GnrZusatzangabe.Zusatz5022:
                                break;
                            case GnrZusatzangabe.Zusatz5027:
                                break;
                            case GnrZusatzangabe.Zusatz5028:
                                break;
                            case GnrZusatzangabe.Zusatz5029:
                                break;
                            case GnrZusatzangabe.Zusatz5030:
                                break;
                            case GnrZusatzangabe.Zusatz5031:
                                break;
                            case GnrZusatzangabe.Zusatz5032:
                                break;
                            case GnrZusatzangabe.Zusatz5033:
                                break;
                            case GnrZusatzangabe.Zusatz5038:
                                break;
                            case GnrZusatzangabe.Zusatz5039:
                                break;
                            case GnrZusatzangabe.Zusatz5072:
                                break;
                            case GnrZusatzangabe.Zusatz5073:
                                break;
                        }
                    }

                    // Attach order after the direct fields: lab value, 5020, 5042, 5070, 5071,
                    // then the 5035 entries.
                    if (laborPackage != null)
                    {
                        if (laboratoryOrdinalNumber != null)
                        {
                            this.AddChunkedDataToPackage(laborPackage, FieldKey.GlobalesLabor5011, laboratoryOrdinalNumber.Value, 60);
                        }

                        if (!string.IsNullOrEmpty(item.ASVNr) && !string.IsNullOrEmpty(rvSerialNumber) && !string.IsNullOrEmpty(rvPrognosisResult))
                        {
                            NewPackage(laborPackage, FieldKey.ASVSerialNumber, rvSerialNumber);
                            NewPackage(laborPackage, FieldKey.PrognosisResult, rvPrognosisResult);
                        }

                        leistungsData.SubPackages.AddLast(laborPackage);
                    }

                    // 5021 survives only when 5020 exists, and 5043 only when 5042 exists;
                    // otherwise the detached package is discarded.
                    if (vorOriginal != null)
                    {
                        if (equipmentPackage != null)
                            vorOriginal.SubPackages.AddLast(equipmentPackage);
                        leistungsData.SubPackages.AddLast(vorOriginal);
                    }

                    if (materialPackage != null)
                    {
                        if (prsPackage != null)
                            materialPackage.SubPackages.AddLast(prsPackage);
                        leistungsData.SubPackages.AddLast(materialPackage);
                    }

                    // The 5072 text is copied under 5070 chunked at 60, and 5073 under 5071 below.
                    // Without 5070 or 5071 these texts are dropped.
                    if (rvTestsGroup != null)
                    {
                        if (kvTestsGroup != null)
                            base.AddChunkedDataToPackage(rvTestsGroup, FieldKey.KVCOVID19ImpfungNichtZeitgerecht5072, kvTestsGroup.Value, 60);
                        leistungsData.SubPackages.AddLast(rvTestsGroup);
                    }

                    if (rvTestsPackage != null)
                    {
                        if (kvTestsPackage != null)
                            base.AddChunkedDataToPackage(rvTestsPackage, FieldKey.KVCOVID19ImpfungAkuteMedKontraindikation5073, kvTestsPackage.Value, 60);
                        leistungsData.SubPackages.AddLast(rvTestsPackage);
                    }

                    // Each 5035 takes the first unused 5041 with the same GroupPosition, which is
                    // then removed so it cannot pair twice. For example, 5035 at positions 1 and 2
                    // with one 5041 at 2 leaves the first alone and nests the 5041 under the
                    // second; unmatched 5041 entries are dropped.
                    foreach (LeistungsZusatz dataItem in normatDataList)
                    {
                        SubPackageData subPackageData = NewPackage(leistungsData, FieldKey.StereotypeKommentar5035, dataItem.Zusatztext);

                        for (int i = 0; i < normatCommentList.Count; i++)
                        {
                            if (dataItem.GroupPosition == normatCommentList[i].GroupPosition)
                            {
                                NewPackage(subPackageData, FieldKey.StereotypeAngabe5041, normatCommentList[i].Zusatztext);
                                normatCommentList.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // The value from GetBSNRForLeistung fills 5350 whenever 5353 is not used.
                    var lanr = GetBSNRForLeistung(item);
                    // For undefined, emergency and hospital Scheine, an ASV hospital IK replaces
                    // 5350 with 5353, and a pseudo LANR replaces 5351 with 5352; each choice is
                    // independent. Other Schein types always get 5350 and 5351.
                    if (container.Schein.ScheinType == ScheinType.Undefined || container.Schein.ScheinType == ScheinType.Notfall || container.Schein.ScheinType == ScheinType.Krankenhaus)
                    {
                        // bei bestimmten Scheinarten
                        // ASV-LANR wird verwendet wenn vorhanden
                        if (!string.IsNullOrWhiteSpace(item.IKNrASVHospital))
                        {
                            NewPackage(leistungsData, FieldKey.AsvLANR5353, item.IKNrASVHospital);// ASV-LANR
                        }
                        else
                        {
                            NewPackage(leistungsData, FieldKey.IK_LANR5350, lanr);
                        }
                        // Pseudo-LANR wird verwendet wenn vorhanden
                        if (!string.IsNullOrWhiteSpace(item.PseudoLANRHospital))
                        {
                            NewPackage(leistungsData, FieldKey.PseudoLANR5352, item.PseudoLANRHospital);// Pseudo-LANR
                        }
                        else
                        {
                            NewPackage(leistungsData, FieldKey.VerantLANR5351, item.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(leistungsData, FieldKey.IK_LANR5350, lanr);
                        NewPackage(leistungsData, FieldKey.VerantLANR5351, item.Lanr);
                    }
                    // 5354 is added for any Schein type when the service carries an ASVNr.
                    if (!string.IsNullOrEmpty(item.ASVNr))
                    {
                        NewPackage(leistungsData, FieldKey.ASVNr5354, item.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Schein-level fields: type, insurance ID and status, card dates and origin, special group
        /// and DMP codes, fee and billing area, and the referral data from 4103 with its nested
        /// code, date and free text.
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Set when the card has a last-read date; it enables the fallback for 4115 and the
            // original fund name in 4122.
            bool validFromFound = false;

            NewPackage(scheinData, FieldKey.ScheinArt4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VersichertenID4103, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.VersichertenStatus4106, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
            // The reader approval number is trimmed; null or whitespace-only values are skipped.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.PruefNummerLeser4108, container.KVK.ReaderApprovalNumber.Trim()); // QCHR 15 string
            }
            if (container.KVK.LastRead.HasValue)
            {
                validFromFound = true;
                NewPackage(scheinData, FieldKey.WechselTimestamp4111, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (container.KVK.ValidFrom.HasValue)
            {
                NewPackage(scheinData, FieldKey.ValidFromGKV_Version4115, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (validFromFound && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                var validFromDate = "20111001";
                NewPackage(scheinData, FieldKey.ValidFromGKV_Version4115, validFromDate);
            }

            if (container.KVK.ValidUntil.HasValue)
            {
                NewPackage(scheinData, FieldKey.DatumKVKBisaufAscii4109, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            var membershipKK = container.KVK.IK;
            // A seven-character IK gets "10" prefixed: "1234567" becomes "101234567". Other
            // lengths pass unchanged, and a null or empty IK is still written.
            if (!string.IsNullOrEmpty(membershipKK) && membershipKK.Length == 7)
            {
                membershipKK = "10" + membershipKK;
            }
            NewPackage(scheinData, FieldKey.IK4104, membershipKK);
            if (validFromFound)
            {
                var OGKassenBez = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(OGKassenBez))
                {
                    // Trimmed first, then cut to the first 45 characters when longer.
                    if (OGKassenBez.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.OrginalKVBezeichnung4122, OGKassenBez.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.OrginalKVBezeichnung4122, OGKassenBez.Trim());
                    }
                }
            }

            var paktur = _EgkKV;
            // Formatted with "00": a group value of 4 becomes "04", and undef stays "00". 4107
            // follows the same rule for the DMP code.
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.undef) { paktur = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV); }
            NewPackage(scheinData, FieldKey.BPG4105, paktur);

            var besDmp = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.None) { besDmp = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV); }
            NewPackage(scheinData, FieldKey.KZDMPFML4107, besDmp);

            NewPackage(scheinData, FieldKey.BesonderGebuehrenOrdnung4121, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Abrgebiet4122, AbrechnungsGebietToString(container.Schein.FK4122));
            if (container.Schein.FK4123 != PersonenKreis.None)
            {
                NewPackage(scheinData, FieldKey.Personenkreis4123, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Only hyphens are removed: "12-34" becomes "1234". Spaces and other characters
                // stay.
                var TKphoneString = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.TelefonKontaktAbrechnungLeistungserbringer4124, TKphoneString);
            }
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.FreischaltungNotfallIND4202, "1");
            }
            NewPackage(scheinData, FieldKey.ArtScheinUntergruppe4239, ScheinSubGroupToString(container.Schein.FK4239));
            // The referral block is written only when 4103 is set and is neither Ohne nor
            // UeberweisungOhneVorstellung. The value is the enum's integer value.
            if (container.Schein.VermittlungsArt4103.HasValue &&
                container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.Ohne &&
                container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.UeberweisungOhneVorstellung)
            // Vermittlungsart != "0" und Vermittlungsart != "5"
            {
                SubPackageData NewSubPackageVermittlungsArt = NewPackage(scheinData, FieldKey.Vermittlungsart4103, ((int)container.Schein.VermittlungsArt4103.Value).ToString());
                Quarter lastZALVINIAQuarter = new Quarter(container.Schein.FK4101);
                Quarter firstZALVINIAQuarter = new Quarter(QuarterIndex.Third, 2020);
                // The quarter is taken from FK4101. Code and contact date are added only from Q3
                // 2020 on, only for the three ZALVINIA types, and only when both the code and the date
                // are present.
                if (lastZALVINIAQuarter >= firstZALVINIAQuarter)
                {
                    if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.VermittlungDurchTSSoderPraxisDerZALVINIA
                        || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TerminserviceDerZALVINIA
                        || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Direktvermittlung
                        )
                    {
                        if (!String.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114)
                            && container.Schein.DatumKontaktAufnahmeZALVINIA4115.HasValue
                        )
                        {
                            NewPackage(NewSubPackageVermittlungsArt, FieldKey.VermittlungsCode4114, container.Schein.VermittlungsCode4114);
                            NewPackage(NewSubPackageVermittlungsArt, FieldKey.DatumKontaktAufnahmeZALVINIAAusschnitteZALVINIA4115, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                        }
                    }
                }
                // The free-text referral info is nested under 4103 in chunks of 60, whatever the
                // quarter or referral kind.
                if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                {
                    this.AddChunkedDataToPackage(NewSubPackageVermittlungsArt, FieldKey.SonstigerVermittlungscode4105,
                        container.Schein.InfoVermittlungsArt4105, 60);
                }
            }
        }

        /// <summary>
        /// Patient fields from the card: names, birth date, insurance number with eGK metadata,
        /// addresses, WOP, insured type and gender. Most texts are cut to fixed lengths. A
        /// membership ID that fits neither format throws, naming the ID and the patient.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;

            string scheinID = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // "^\d{6,12}$" accepts six to twelve digits only, and "^[A-Z]\d{9}$" accepts one
            // uppercase letter followed by nine digits, such as "A123456789".
            string regexStringOldKVK = "^\\d{6,12}$";
            string regexStringNewKVK = "^[A-Z]\\d{9}$";
            bool validFromFound = false;

            NewOptionalPackage(scheinData, FieldKey.InterneID3110, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.InterneScheinID3112, scheinID);

            // Adelstitel wird nur eingelesen wenn technisch vorhanden
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                // The length test runs on the untrimmed text: longer values are cut at 20 without
                // trimming, shorter ones are trimmed. Vorsatzwort (cut at 20) and title (cut at
                // 20) follow the same length test.
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Adelstitel3205, kvk.NameAffix.Substring(0, 20)); // 20
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Adelstitel3205, kvk.NameAffix.Trim()); // 20
                }
            }
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Vorsatzwort3203, kvk.Vorsatzwort.Substring(0, 20)); // 20
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Vorsatzwort3203, kvk.Vorsatzwort); // 20
                }
            }
            // Name and first name are cut to 45 characters when longer and otherwise written as
            // given.
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Namenszusatz3101, kvk.Name.Substring(0, 45)); // 45 QCHR
            }
            else
            {
                NewPackage(scheinData, FieldKey.Namenszusatz3101, kvk.Name); // 45 QCHR
            }
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Vorname3102, kvk.FirstName.Substring(0, 45)); // 45 QCHR
            }
            else
            {
                NewPackage(scheinData, FieldKey.Vorname3102, kvk.FirstName); // 45 QCHR
            }
            NewPackage(scheinData, FieldKey.Geburtsdatum3103, kvk.DateOfBirthForADT(true)); // nt
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Titel3105, kvk.Title.Substring(0, 20)); // QCHR 20
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Titel3105, kvk.Title.Trim()); // QCHR 20
                }
            }
            // Built only for the error message: "Name, FirstName", or whichever part is present.
            string kvkFullNameWithSex = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name)) { kvkFullNameWithSex = kvk.Name; }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (kvkFullNameWithSex.Length > 0) { kvkFullNameWithSex += ", "; }
                kvkFullNameWithSex += kvk.FirstName;
            }
            // Non-KVK cards with the new format write 3105 and the eGK metadata. Old-format IDs
            // write 3212. One listed ID is excluded case-insensitively from the new format; it
            // then reaches the digit-only check, which a letter-led ID cannot pass, so it throws.
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (kvk.CardType != KVKCardType.KVK)
                {
                    if (Regex.IsMatch(kvk.MembershipID, regexStringNewKVK)
                        && (string.Compare(kvk.MembershipID, "T555558879", true) != 0))
                    {
                        NewPackage(scheinData, FieldKey.KVNR3105, kvk.MembershipID); // 1-10 qchr
                        // 3106 is written only for a card that was read and whose FixCDMVersion
                        // result is non-empty. This also sets validFromFound, which later allows
                        // the "D" default for 3111.
                        if (kvk.LastRead.HasValue)
                        {
                            string kvCDMVersion = FixCDMVersion(kvk.CDMVersion, false);
                            if (!String.IsNullOrEmpty(kvCDMVersion))
                            {
                                NewPackage(scheinData, FieldKey.StandVersionsNr3106, kvCDMVersion); // 1-10 qchr
                                validFromFound = true;
                            }
                        }
                        if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                        {
                            // The container is chosen from the update list for the card's quarter.
                            // The timestamp is formatted to seconds without an explicit culture.
                            // 3109 appears only for error codes above 0, and 3110 only for a
                            // non-blank checksum.
                            var VSDMDataContainer = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                            if (VSDMDataContainer != null)
                            {
                                var VSDDmetaPackage
                                    = NewPackage(scheinData, FieldKey.TimeStampVorOnlineabgleich3107,
                                        VSDMDataContainer.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(VSDDmetaPackage, FieldKey.KennzeichenOnlineabgleich3108,
                                    VSDMDataContainer.StatusVSDUpdate.ToString());
                                if (VSDMDataContainer.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(VSDDmetaPackage, FieldKey.FehlercodeOnlineabgleich3109,
                                        VSDMDataContainer.ErrorCodeVSDUpdate.ToString());
                                }
                                if (!string.IsNullOrWhiteSpace(VSDMDataContainer.CheckSumVSDUpdate))
                                {
                                    NewPackage(VSDDmetaPackage, FieldKey.ChekSumVSDOnlineabgleich3110,
                                        VSDMDataContainer.CheckSumVSDUpdate); // 40
                                }
                            }
                        }
                    }
                    else
                    {
                        // old
                        if (Regex.IsMatch(kvk.MembershipID, regexStringOldKVK))
                        {
                            NewPackage(scheinData, FieldKey.KVK_Eintragung3212, kvk.MembershipID); // 1-10 qchr
                        }
                        else
                        {
                            throw new Exception(
                                String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID,
                                    kvkFullNameWithSex));
                        }
                    }
                }
                else
                {
                    // Old Type
                    if (Regex.IsMatch(kvk.MembershipID, regexStringOldKVK))
                    {
                        NewPackage(scheinData, FieldKey.KVK_Eintragung3212, kvk.MembershipID); // 1-10 qchr
                    }
                    else
                    {
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, kvkFullNameWithSex));
                    }
                }
            }
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                // The street limit is 46 characters here; shorter values are trimmed.
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.Strasse3107, kvk.StreetOhneHN.Substring(0, 46)); // QCHR 45
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Strasse3107, kvk.StreetOhneHN.Trim()); // QCHR 45
                }
            }
            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.Hausnummer3109, kvk.Hausnummer.Substring(0, 9)); // QCHR 9
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Hausnummer3109, kvk.Hausnummer.Trim()); // QCHR 9
                }
            }
            if (!String.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.AnschriftZusatz3114, kvk.AnschriftZusatz.Substring(0, 40)); // QCHR 40
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AnschriftZusatz3114, kvk.AnschriftZusatz.Trim()); // QCHR 40
                }
            }
            // VerifyZipCodeAndSubstitution may replace the substitute by ref. The substitute is
            // used only when the Schein's FK4106 is Ktab.Insured and the value is non-blank;
            // otherwise the card's ZipCode is written untrimmed, if present.
            string ZipCode = kvk.ZipCodeSubstitute;
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref ZipCode);
            if (!String.IsNullOrEmpty(ZipCode) && !string.IsNullOrEmpty(ZipCode.Trim())
                && container.Schein.FK4106 == Ktab.Insured
               )
            {
                NewPackage(scheinData, FieldKey.Postleitzahl3106, ZipCode.Trim()); // QCHR 5
            }
            else if (!String.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.Postleitzahl3106, kvk.ZipCode); // QCHR 5
            }
            // Without a WLC, "D" is written only when a CDM version was recorded above and no
            // postbox WLC exists; otherwise 3111 is omitted.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.Ortsangabe3111, kvk.WLC.Trim()); // QCHR 5
            }
            else
            {
                if (validFromFound)
                {
                    if (string.IsNullOrEmpty(kvk.PostfachWLC) ||
                        string.IsNullOrEmpty(kvk.PostfachWLC.Trim())
                    )
                    {
                        NewPackage(scheinData, FieldKey.Ortsangabe3111, "D"); // QCHR 5
                    }
                }
            }
            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Wohnort3108, kvk.City.Substring(0, 40)); // QCHR 40
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Wohnort3108, kvk.City); // QCHR 40
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostfachPostleitzahl3112, kvk.PostfachZipCode.Trim()); // QCHR 5
            }
            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PostfachOrt3113, kvk.PostfachCity.Substring(0, 40)); // QCHR 40
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PostfachOrt3113, kvk.PostfachCity.Trim()); // QCHR 40
                }
            }
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // The postbox text goes through CleanPostfachString, then is cut to the first 8
                // characters or trimmed.
                string postfachCleaned = CleanPostfachString(kvk.Postfach);
                if (postfachCleaned.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.PostfachNummer3114, postfachCleaned.Substring(0, 8)); // QCHR 8
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PostfachNummer3114, postfachCleaned.Trim()); // QCHR 8
                }
            }

            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostfachWLC3116, kvk.PostfachWLC.Trim());
            }

            // A WOP of one or two characters after trimming is written as-is, so " 7 " gives "7".
            // Otherwise, cards whose CDM version compares at or above "5.2.0" get "00", and all
            // others get no 3107.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) &&
                container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.WOP3107, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) &&
                     AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.WOP3107, _EgkKV);
            }

            // Member maps to "1", dependant to "3" and non-dependant to "5"; any other type writes
            // no 3110.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Member:
                    NewPackage(scheinData, FieldKey.VersichertenArt3110, "1");
                    break;
                case InsurantTypes.Dependant:
                    NewPackage(scheinData, FieldKey.VersichertenArt3110, "3");
                    break;
                case InsurantTypes.Nondependant:
                    NewPackage(scheinData, FieldKey.VersichertenArt3110, "5");
                    break;
            }

            // Female maps to "W", male to "M", transgender to "X" and diverse to "D". Every other
            // value, including unset ones, falls to the default "U".
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht3104, "W"); // QCHR 1 (M/W/X/D)
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht3104, "M"); // QCHR 1 (M/W/X/D)
                    break;
                case GenderDef.Transgender:
                    NewPackage(scheinData, FieldKey.Geschlecht3104, "X"); // QCHR 1 (M/W/X/D)
                    break;
                case GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.Geschlecht3104, "D"); // QCHR 1 (M/W/X/D)
                    break;
                default:
                    NewPackage(scheinData, FieldKey.Geschlecht3104, "U"); // QCHR 1 (M/W/X/D)
                    break;
            }
        }

        #endregion Common Parser Method
    }
}
