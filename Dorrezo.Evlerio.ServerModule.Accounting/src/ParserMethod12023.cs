/*
 * Builds the KVDT record packages for one accounting run: the container frame (Con0, Con9), the
 * Adt0 header and Adt9 closing package, the Besa and Rvsa packages, and one case package per
 * Schein container depending on its Schein kind. The four case builders Parse0101 to Parse0104
 * each start with ParseCommonPackages, which adds patient, Schein, service, diagnosis and
 * permanent-diagnosis fields via Parse3000, Parse4000, Parse5000, Parse6000 and Parse3670, and
 * then append fields specific to their Schein subtype. Fields are attached through the inherited
 * helpers NewPackage, NewOptionalPackage, AddTo and AddChunkedDataToPackage; a SubPackageData
 * returned by NewPackage is used as the parent for nested fields. ParseRvsa additionally reads
 * round-robin certificates from the database and per-cost-center settings from the property
 * service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parser for the quarter given by _quarterString, implementing the package builders declared
    /// by AbstractParserMethod; CurrentAccountingConfig and CurrentCostCenter come from the base
    /// constructor.
    /// </summary>
    internal class ParserMethod12023 : AbstractParserMethod
    {
        /// <summary>
        /// Parsed into a Quarter and handed to ParseBSNRs0201 in ParseBesa.
        /// </summary>
        private const string _quarterString = "12023";
        /// <summary>
        /// Serves as the generic "set" value: AIDA marker, Versichertenart for MotherPatient, and
        /// the marker in the pipe-separated RV_Materials setting that a material is selected.
        /// </summary>
        private const string _EgkFlag = "1";
        /// <summary>
        /// Used both as the default two-digit value for 4116, 4126 and 3100 and as the numeric
        /// format string, so ((int)x).ToString(_EgkKV) pads to two digits, e.g. 4 gives "04".
        /// </summary>
        private const string _EgkKV = "00";

        public ParserMethod12023(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// Adt9 carries only its type; no fields are added here.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData
            {
                Type = PackageDataType.Adt9
            };
        }
        /// <summary>
        /// Header package of the accounting file; every value comes from adt0Info except the
        /// creation date and the accounting quarter.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData package = new PackageData();
            package.Type = PackageDataType.Adt0;

            // Mandatory fields are written with NewPackage even when empty, while 0125, 0111, 0131
            // and 0132 below are skipped when null or empty.
            NewPackage(package, FieldKey.BSNR, adt0Info.KbvNumber);
            // The recipient is derived from the BSNR by the base class rather than taken from
            // adt0Info.
            NewPackage(package, FieldKey.Empfaenger9102, GetEmpfaenger9102FromBSNR(true));
            NewPackage(package, FieldKey.ABRQ9212, adt0Info.FK9212);
            NewPackage(package, FieldKey.VKT0102, adt0Info.Fk0102);
            NewPackage(package, FieldKey.VKT0121, adt0Info.Fk0121);
            NewPackage(package, FieldKey.VKT0122, adt0Info.Fk0122);
            NewPackage(package, FieldKey.VKT0123, adt0Info.Fk0123);
            NewPackage(package, FieldKey.VKT0124, adt0Info.Fk0124);
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(package, FieldKey.VKT0125, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(package, FieldKey.VKT0111, adt0Info.Fk0111);
            }
            NewPackage(package, FieldKey.VKT0126, adt0Info.Fk0126);
            NewPackage(package, FieldKey.VKT0127, adt0Info.Fk0127);
            NewPackage(package, FieldKey.VKT0128, adt0Info.Fk0128);
            NewPackage(package, FieldKey.VKT0129, adt0Info.Fk0129);
            NewPackage(package, FieldKey.VKT0130, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(package, FieldKey.VKT0131, adt0Info.Fk0131);
            }
            NewPackage(package, FieldKey.VKT0103, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(package, FieldKey.VKT0132, adt0Info.Fk0132);
            }
            // Today's date as an eight-digit year-month-day string; InvariantCulture keeps the
            // digits and calendar independent of the server culture.
            NewPackage(package, FieldKey.AbrechnungsDatum9103, System.DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The accounting period is the quarter configured for this run, not one derived from
            // the Scheine.
            NewPackage(package, FieldKey.KVKAbrechnungszeitraum9201, CurrentAccountingConfig.Quartal.ToString());
            // 9250 and 9251 go through NewOptionalPackage, unlike the fixed fields above.
            NewOptionalPackage(package, FieldKey.Posten9250, adt0Info.FK9250);
            NewOptionalPackage(package, FieldKey.Erstattung9251, adt0Info.FK9251);

            return package;
        }

        /// <summary>
        /// destEncodingSign and containedPackages are written as given; the caller decides both
        /// values.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData container = new PackageData
            {
                //ADT type
                Type = PackageDataType.Con0
            };

            // Creation date of the container, formatted the same way as in ParseAdt0.
            NewPackage(container, FieldKey.ErstellungsDatum9103, System.DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(container, FieldKey.Zeichensatz9106, destEncodingSign);
            NewPackage(container, FieldKey.PaketDaten9202, containedPackages);

            return container;
        }

        internal override PackageData ParseCon9()
        {
            return new PackageData
            {
                //ADT type
                Type = PackageDataType.Con9
            };
        }

        /// <summary>
        /// No Prax package is built for this quarter; callers receive null.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// The Besa package gathers per-BSNR data: first the 0201 group for the fixed quarter, then
        /// the 0213 group, in that order.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData besa = new PackageData();
            besa.Type = PackageDataType.Besa;
            ParseBSNRs0201(besa, scheine, new Quarter(_quarterString));
            
            ParseBSNRs0213(besa, scheine);
            
            return besa;
        }
        
        /// <summary>
        /// Returns null when no BSNR/LANR pairs are found for the Scheine, otherwise an Rvsa
        /// package with one LANR3061 entry per dictionary key. A missing cost center for any key
        /// aborts the whole method with an exception.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Outer key is the value used for the cost-center lookup and the LANR3061 field; the
            // inner dictionary is not read further in this method.
            Dictionary<string, Dictionary<string, long>> dicBSNRLaNr = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData rvsa = null;

            // Without any BSNR/LANR pair no database connection is opened and rvsa stays null.
            if(dicBSNRLaNr.Count > 0)
            {
                using (Dorrezo.Common.Data.DbContext db = new Dorrezo.Common.Data.DbContext())
                {
                    // Single-element array passed to GetRVCertificates; its content is not read
                    // afterwards.
                    long[] arrCertificateNr = new long[1];
                    //Get Round Robin Certificates from arzt without any GOP filtering,
                    //since we want to check if there are any certificates at all with GOP.
                    List<Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate> lstCertificates = new Dorrezo.Evlerio.Dal.RoundRobin.RoundRobinData(db).GetRVCertificates(0, string.Empty, arrCertificateNr, System.DateTime.MinValue);
                    // Distinct GOPs of all certificates returned for cost center 0, built with a
                    // Contains check so each GOP is listed once.
                    List<string> lstCertGOPs = new List<string>();
                    foreach (Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate cert in lstCertificates)
                    {
                        if (!lstCertGOPs.Contains(cert.GOP))
                        {
                            lstCertGOPs.Add(cert.GOP);
                        }
                    }

                    // True as soon as any service of any Schein uses a GOP from lstCertGOPs; the
                    // three nested breaks stop scanning at the first hit. Example: a Schein whose
                    // second visit contains a service with a certificate GOP sets the flag and
                    // skips all remaining visits and Scheine.
                    bool bScheinWantsRoundRobinMaterials = false;
                    foreach (KVKScheinContainer sc in scheine)
                    {
                        foreach (List<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung> leistungList in sc.Leistung.Values)
                        {
                            foreach (Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung l in leistungList)
                            {
                                if (lstCertGOPs.Contains(l.FK5001))
                                {
                                    bScheinWantsRoundRobinMaterials = true;
                                    break;
                                }
                            }
                            if (bScheinWantsRoundRobinMaterials)
                            {
                                break;
                            }
                        }
                        if (bScheinWantsRoundRobinMaterials)
                        {
                            break;
                        }
                    }

                    // Created only inside the non-empty branch, so an empty dicBSNRLaNr yields
                    // null instead of an empty package.
                    rvsa = new PackageData();
                    rvsa.Type = PackageDataType.Rvsa;

                    foreach (System.Collections.Generic.KeyValuePair<string, Dictionary<string, long>> dict in dicBSNRLaNr)
                    {
                        // A null result means the current user cannot reach that cost center; this
                        // ends in the exception in the else branch.
                        Dorrezo.Evlerio.Security.CostCenter costCenter = FindCostCenterByBSNR(dict.Key);

                        if (costCenter != null)
                        {
                            // All round-robin fields of this cost center nest under this LANR3061
                            // entry.
                            SubPackageData lanrPackage = NewPackage(rvsa, FieldKey.LANR3061, dict.Key);

                            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propString;
                            // Settings are read from the "/RoundRobin/" property path of the found
                            // cost center.
                            propString = Dorrezo.Evlerio.Services.PropertyService.Common.PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID
                                , Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                            // RV_Participation defaults to false, RV_UnitUse to 0 and RV_Materials
                            // to an empty string, so missing settings yield RVKennzeichen "0".
                            bool bPublicRoundRobin = propString.GetBoolean("RV_Participation", false);
                            long lRRfrom = propString.GetInt64("RV_UnitUse", 0);
                            // Split on '|' gives one flag per material position; an empty setting
                            // yields a single empty element, so no material compares equal to
                            // _EgkFlag.
                            string[] sMaterials = propString.GetString("RV_Materials", string.Empty).Split('|');

                            // RVKennzeichen is "1" only when the cost center participates and at
                            // least one Schein uses a certificate GOP; in every other case it is
                            // "0".
                            if (bPublicRoundRobin && bScheinWantsRoundRobinMaterials)
                            {
                                SubPackageData rrPackage = NewPackage(lanrPackage, FieldKey.RVKennzeichen, "1");
                                long[] arrCostCenterCertificateNr = new long[1];

                                // Unlike the earlier query, this one is filtered by the cost
                                // center's ID.
                                List<Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate> lstCostCenterCertificates = new Dorrezo.Evlerio.Dal.RoundRobin.RoundRobinData(db).GetRVCertificates(costCenter.ID,
                                                                                                        string.Empty,
                                                                                                        arrCostCenterCertificateNr,
                                                                                                        System.DateTime.MinValue);

                                // With no certificates for the cost center, RVKennzeichen "1" is
                                // written with no further children.
                                if (lstCostCenterCertificates != null && lstCostCenterCertificates.Count > 0)
                                {
                                    // RV_UnitUse 0 writes RoundRobinRVON "0" without serial
                                    // entries; any other value also lists the selected serial
                                    // materials below it.
                                    if (lRRfrom == 0)
                                    {
                                        NewPackage(rrPackage, FieldKey.RoundRobinRVON, lRRfrom.ToString());
                                    }
                                    else
                                    {
                                        SubPackageData rvOnPackage = NewPackage(rrPackage, FieldKey.RoundRobinRVON, lRRfrom.ToString());
                                        for(int i = 0; i < lstCostCenterCertificates.Count; ++i)
                                        {
                                            // MaterialID counts from 1 while the settings array
                                            // counts from 0. Example: MaterialID 3 with
                                            // RV_Materials "1|0|1" gives index 2, whose flag "1"
                                            // selects the material.
                                            long materialIndex = lstCostCenterCertificates[i].MaterialID - 1;
                                            // Only certificates of Typ 2 whose material position
                                            // is flagged in RV_Materials add a RoundRobinSerial
                                            // entry, with the manufacturer nested under it.
                                            if (lstCostCenterCertificates[i].Typ == 2 && materialIndex >= 0 && materialIndex < sMaterials.Length && sMaterials[materialIndex] == _EgkFlag) //Typ 2 -> material belonging to the serie; check for selected materials
                                            {
                                                NewPackage(NewPackage(rvOnPackage, FieldKey.RoundRobinSerial
                                                                                 , lstCostCenterCertificates[i].Unittyp)
                                                                    , FieldKey.RoundRobinManufacturer
                                                                    , lstCostCenterCertificates[i].Manufacturer);
                                            }
                                        }
                                    }

                                    // Every certificate gets one RoundRobinAnalogNumber entry with
                                    // a RoundRobinKennzeichen child, whether or not its material
                                    // is selected.
                                    for (int i = 0; i < lstCostCenterCertificates.Count; ++i)
                                    {
                                        // Stays 0 unless the material is flagged in RV_Materials.
                                        long typ = 0;
                                        long miNr = lstCostCenterCertificates[i].MaterialID - 1;
                                        // Positions beyond the length of RV_Materials keep typ 0.
                                        if (miNr <= (sMaterials.Length - 1))
                                        {
                                            //Certificate material is setting committed by user
                                            if (sMaterials[miNr] == _EgkFlag)
                                            {
                                                // When RV_UnitUse is 0, Typ 2 certificates are
                                                // reported as 0 even if selected, matching the
                                                // omission of serial entries above; otherwise the
                                                // certificate's own Typ is used.
                                                if (lRRfrom == 0 && lstCostCenterCertificates[i].Typ == 2)
                                                {
                                                    typ = 0;
                                                }
                                                else
                                                {
                                                    typ = lstCostCenterCertificates[i].Typ;
                                                }
                                            }
                                        }
                                        NewPackage(NewPackage(rrPackage, FieldKey.RoundRobinAnalogNumber, lstCostCenterCertificates[i].AnalytID)
                                                            , FieldKey.RoundRobinKennzeichen
                                                            , typ.ToString());
                                    }
                                }
                            }
                            else
                            {
                                NewPackage(lanrPackage, FieldKey.RVKennzeichen, "0");
                            }
                        }
                        else
                        {
                            // The message tells the user (in German) that access to a required
                            // cost center is missing and that the user or the access rights must
                            // be changed.
                            throw new Dorrezo.Evlerio.Security.InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }
            return rvsa;
        }

        /// <summary>
        /// Case package for a Notfall Schein; for other Schein classes only the common fields are
        /// added.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData data = new PackageData();
            ParseCommonPackages(container, data);

            //ADT type
            data.Type = PackageDataType.Behd0104;

            // Null when container.Schein is not a NotfallSchein, so all Notfall-specific fields
            // are skipped.
            NotfallSchein notScheinFirst = container.Schein as NotfallSchein;

            if (notScheinFirst != null && notScheinFirst.FK4125Von != null && notScheinFirst.FK4125Bis != null)
            {
                // The treatment period is the Von and Bis dates concatenated, giving 16 digits; it
                // is written only when both ends are set.
                NewPackage(data, FieldKey.BehandlungsDatum3103, notScheinFirst.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notScheinFirst.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (notScheinFirst != null)
            {
                NewOptionalPackage(data, FieldKey.FolgeBehandlung3104, (notScheinFirst).FK4126);
                // The specialty code is written whether or not it is set.
                NewPackage(data, FieldKey.Fachkennzeichen3201, (notScheinFirst).FK4243);
            }

            return data;
        }

        /// <summary>
        /// Case package for a BelegaerztlicheBehandlung; for other Schein classes it ends after the
        /// delivery date.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData data = new PackageData();
            ParseCommonPackages(container, data);

            //ADT type
            data.Type = PackageDataType.Belg0103;
            BelegaerztlicheBehandlung bBehandlung = container.Schein as BelegaerztlicheBehandlung;

            // The 3103 date is taken from the Schein's creation date.
            NewPackage(data, FieldKey.Genehmigung3103, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (bBehandlung != null)
                NewOptionalPackage(data, FieldKey.FolgeBehandlung3104, bBehandlung.FK4126);

            // Written for any Schein class as long as the patient has a delivery date.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(data, FieldKey.WochenbettDatum3116, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // From here on bBehandlung is known to be non-null, which the later field accesses
            // depend on.
            if (bBehandlung == null)
            {
                return data;
            }

            // For the Stationsaequivalent subgroup, 3206, 3608 and 3725 are added through AddTo
            // and the admission date with its examination date is written even when FK4218 is
            // empty; for other subgroups the admission block needs a non-empty FK4218.
            if (bBehandlung.FK4239 == ScheinUntergruppe.UberweisungStationsaequivalent)
            {
                // The trailing 60 is passed to AddTo as a length limit for the text.
                AddTo(data, FieldKey.VorUeberweisung3206, bBehandlung.FK4205, 60);
                AddTo(data, FieldKey.StationaereDiagnose3608, bBehandlung.FK4207, 60);
                AddTo(data, FieldKey.Einweisungsgrund3725, bBehandlung.FK4208, 60);
                // The examination date 5011 is nested as a child of the admission date entry.
                NewPackage(NewPackage(data, FieldKey.EinweisungsDatum3703, bBehandlung.FK4218), FieldKey.Untersuchungsdatum5011, bBehandlung.FK4242);
            }
            else if (!string.IsNullOrEmpty(bBehandlung.FK4218))
            {
                NewPackage(NewPackage(data, FieldKey.EinweisungsDatum3703, bBehandlung.FK4218), FieldKey.Untersuchungsdatum5011, bBehandlung.FK4242);
            }

            // One 3202 entry per validity range, each 16 digits from Von and Bis.
            foreach (FK4233 fk4233 in bBehandlung.FK4233)
            {
                NewPackage(data, FieldKey.VerordnungsGültigkeit3202, fk4233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (bBehandlung != null)
            {
                // The BSG marker is written as "1" only when FK4204 is set; no entry means not
                // set.
                if (bBehandlung.FK4204)
                {
                    NewPackage(data, FieldKey.BSGMerkmal3119, "1");
                }
            }

            return data;
        }

        /// <summary>
        /// Case package for an Ueberweisung; for other Schein classes it stops after the common
        /// fields, the 3103 date, any treatment period and the delivery date.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData data = new PackageData();
            ParseCommonPackages(container, data);

            //ADT type
            data.Type = PackageDataType.Konz0102;

            NewPackage(data, FieldKey.Genehmigung3103, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // Null for Scheine that are not an Ueberweisung, which the early return below relies
            // on.
            Ueberweisung ueberScheinFirst = container.Schein as Ueberweisung;

            if (ueberScheinFirst != null && ueberScheinFirst.FK4125Von != null && ueberScheinFirst.FK4125Bis != null)
            {
                NewPackage(data, FieldKey.BehandlungsDatum3103, ueberScheinFirst.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ueberScheinFirst.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (ueberScheinFirst != null)
                NewOptionalPackage(data, FieldKey.FolgeBehandlung3104, (ueberScheinFirst).FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(data, FieldKey.WochenbettDatum3116, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (ueberScheinFirst == null)
            {
                return data;
            }

            // For the laboratory and ambulant-OP subgroups 3206 is added without a null check;
            // 3608 and 3725, and in every other subgroup all three, are added only when set.
            if (ueberScheinFirst.FK4239 == ScheinUntergruppe.HauptUberweisungLaboratoriumsmedizin)
            {
                AddTo(data, FieldKey.VorUeberweisung3206, ueberScheinFirst.FK4205, 60);
                if (ueberScheinFirst.FK4207 != null)
                {
                    AddTo(data, FieldKey.StationaereDiagnose3608, ueberScheinFirst.FK4207, 60);
                }
                if (ueberScheinFirst.FK4208 != null)
                {
                    AddTo(data, FieldKey.Einweisungsgrund3725, ueberScheinFirst.FK4208, 60);
                }
            }
            else if (ueberScheinFirst.FK4239 == ScheinUntergruppe.UberweisungAmbulanteOP)
            {
                AddTo(data, FieldKey.VorUeberweisung3206, ueberScheinFirst.FK4205, 60);
                if (ueberScheinFirst.FK4207 != null)
                {
                    AddTo(data, FieldKey.StationaereDiagnose3608, ueberScheinFirst.FK4207, 60);
                }
                if (ueberScheinFirst.FK4208 != null)
                {
                    AddTo(data, FieldKey.Einweisungsgrund3725, ueberScheinFirst.FK4208, 60);
                }
            }
            else
            {
                if (ueberScheinFirst.FK4205 != null)
                {
                    AddTo(data, FieldKey.VorUeberweisung3206, ueberScheinFirst.FK4205, 60);
                }
                if (ueberScheinFirst.FK4207 != null)
                {
                    AddTo(data, FieldKey.StationaereDiagnose3608, ueberScheinFirst.FK4207, 60);
                }
                if (ueberScheinFirst.FK4208 != null)
                {
                    AddTo(data, FieldKey.Einweisungsgrund3725, ueberScheinFirst.FK4208, 60);
                }
            }

            // The non-ambulant block needs FK4226 plus at least one of FK4242 or FK4249; FK4242
            // wins when both are set, so at most one date is nested under 3628.
            if (!string.IsNullOrWhiteSpace(ueberScheinFirst.FK4226)
                && (!string.IsNullOrWhiteSpace(ueberScheinFirst.FK4242) || !string.IsNullOrWhiteSpace(ueberScheinFirst.FK4249)))
            {
                SubPackageData sNF3628 = NewPackage(data, FieldKey.NichtAmbVerwaltung3628, ueberScheinFirst.FK4226);
                if (!string.IsNullOrWhiteSpace(ueberScheinFirst.FK4242))
                {
                    NewPackage(sNF3628, FieldKey.Untersuchungsdatum5011, ueberScheinFirst.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(ueberScheinFirst.FK4249))
                {
                    NewPackage(sNF3628, FieldKey.EntnahmeDatum5112, ueberScheinFirst.FK4249);
                }
            }
            else
            {
                // Fallback: with an admission date, 3703 plus nested 5011 is written; without it
                // the referrer field 4219 is written instead, even if empty.
                if (!string.IsNullOrEmpty(ueberScheinFirst.FK4218))
                {
                    NewPackage(NewPackage(data, FieldKey.EinweisungsDatum3703, ueberScheinFirst.FK4218),
                               FieldKey.Untersuchungsdatum5011, ueberScheinFirst.FK4242);
                }
                else
                {
                    NewPackage(data, FieldKey.UeberweisungVon4219, ueberScheinFirst.FK4219);
                }
            }

            // The clarification diagnosis is added only when FK4220 is non-empty.
            if (!string.IsNullOrEmpty(ueberScheinFirst.FK4220))
            {
                NewPackage(data, FieldKey.Abklaerungsdiagnose3102, ueberScheinFirst.FK4220);
            }

            // Kostenträger 3000 and the OP fields apply only to the ambulant-OP and other-referral
            // subgroups.
            if (ueberScheinFirst.FK4239 == ScheinUntergruppe.UberweisungAmbulanteOP || ueberScheinFirst.FK4239 == ScheinUntergruppe.UberweisungSonstigeUberweisungen)
            {
                // Maps the referral kind to the 3000 code; kinds not listed write no 3000 entry.
                // Example: AmbulanteOperationArzt gives "1" for SonstigeUberweisungen and "3" for
                // AmbulanteOP.
                switch (ueberScheinFirst.FK4221)
                {
                    case UeberweisungsArt.DurchgangsarztBerufsgenossenschaft:
                        NewPackage(data, FieldKey.Kostenträger3000, "4");
                        break;
                    case UeberweisungsArt.Krankenhausbehandlung:
                        NewPackage(data, FieldKey.Kostenträger3000, "1");
                        break;
                    case UeberweisungsArt.AmbulanteOperationKH:
                        NewPackage(data, FieldKey.Kostenträger3000, "2");
                        break;
                    case UeberweisungsArt.AmbulanteOperationArzt:
                        if (ueberScheinFirst.FK4239 == ScheinUntergruppe.UberweisungSonstigeUberweisungen)
                        {
                            NewPackage(data, FieldKey.Kostenträger3000, "1");
                        }
                        else
                        {
                            NewPackage(data, FieldKey.Kostenträger3000, "3");
                        }                        
                        break;
                }

                if (ueberScheinFirst.FK4239 == ScheinUntergruppe.UberweisungAmbulanteOP)
                {
                    // Same choice as the 3628 block above, for OP: FK4225 plus FK4241 or FK4248,
                    // with FK4241 preferred; otherwise 3629 with nested 3640 only when FK4217 is
                    // set.
                    if (!string.IsNullOrWhiteSpace(ueberScheinFirst.FK4225)
                        && (!string.IsNullOrWhiteSpace(ueberScheinFirst.FK4241)
                            || !string.IsNullOrWhiteSpace(ueberScheinFirst.FK4248)))
                    {
                        SubPackageData sNF3641 = NewPackage(data, FieldKey.OPNichtAmbVerwaltung3641, ueberScheinFirst.FK4225);
                        if (!string.IsNullOrWhiteSpace(ueberScheinFirst.FK4241))
                        {
                            NewPackage(sNF3641, FieldKey.NABehandlungsDatum3640, ueberScheinFirst.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(ueberScheinFirst.FK4248))
                        {
                            NewPackage(sNF3641, FieldKey.WAEntnahmeDatum3642, ueberScheinFirst.FK4248);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(ueberScheinFirst.FK4217))
                        {
                            NewPackage(NewPackage(data, FieldKey.OPEinweisungsDatum3629, ueberScheinFirst.FK4217), FieldKey.NABehandlungsDatum3640, ueberScheinFirst.FK4241);
                        }
                    }
                }

                // Written for both subgroups of this block when FK4229 is non-empty.
                if (!string.IsNullOrEmpty(ueberScheinFirst.FK4229))
                {
                    NewPackage(data, FieldKey.OPAbrechnung3634, ueberScheinFirst.FK4229);
                }
            }

            // Psychotherapy approvals are added only when FK4234 is set; ParsePsychoTherapy then
            // walks FK4235.
            if (ueberScheinFirst.FK4234)
            {
                ParsePsychoTherapy(ueberScheinFirst.FK4235, data);
            }

            if (ueberScheinFirst != null)
            {
                if (ueberScheinFirst.FK4204)
                {
                    NewPackage(data, FieldKey.BSGMerkmal3119, "1");
                }
            }
            return data;
        }

        /// <summary>
        /// Case package for an AmbulanteBehandlung; other Schein classes get the common fields, the
        /// 3103 date and the delivery date only.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData data = new PackageData();
            ParseCommonPackages(container, data);

            //ADT type
            data.Type = PackageDataType.Abrg0101;
            // As in Parse0102 and Parse0103, the 3103 date is the Schein creation date.
            NewPackage(data, FieldKey.Genehmigung3103, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            AmbulanteBehandlung ambBehandlungFirstSchein = container.Schein as AmbulanteBehandlung;

            if (ambBehandlungFirstSchein != null)
            {
                // The treatment period needs both Von and Bis; either one missing skips the field.
                if (ambBehandlungFirstSchein.FK4125Bis != null && ambBehandlungFirstSchein.FK4125Von != null)
                {
                    NewPackage(data, FieldKey.BehandlungsDatum3103, ambBehandlungFirstSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ambBehandlungFirstSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

            if (ambBehandlungFirstSchein != null)
                NewOptionalPackage(data, FieldKey.FolgeBehandlung3104, (ambBehandlungFirstSchein).FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(data, FieldKey.WochenbettDatum3116, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (ambBehandlungFirstSchein != null)
            {
                if (ambBehandlungFirstSchein.FK4234)
                {
                    ParsePsychoTherapy(ambBehandlungFirstSchein.FK4235, data);
                }
            }

            if (ambBehandlungFirstSchein != null)
            {
                // HonorarAnforderung3807 is "1" when FK4236 is set and omitted otherwise.
                if (ambBehandlungFirstSchein.FK4236)
                {
                    NewPackage(data, FieldKey.HonorarAnforderung3807, "1");
                }
            }

            if (ambBehandlungFirstSchein != null)
            {
                if (ambBehandlungFirstSchein.FK4204)
                {
                    NewPackage(data, FieldKey.BSGMerkmal3119, "1");
                }
            }
            return data;
        }

        /// <summary>
        /// Writes one PSAntragDatum3819 entry with value "1" and nests one 3821 approval per FK4235
        /// item beneath it, even when the list is empty. Each approval gets its optional addendum
        /// and end date, then either the approved services or the newer PT fields.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<Dorrezo.Evlerio.Beo.ScheinManagement.FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psychPackage = NewPackage(scheinData, FieldKey.PSAntragDatum3819, "1");

            foreach (Dorrezo.Evlerio.Beo.ScheinManagement.FK4235 item in anerkennungsBescheidDatums)
            {
                // Approval date formatted as eight digits; all further entries for this approval
                // nest under it.
                SubPackageData newAnerkennungsBescheidDatum1 = NewPackage(psychPackage, FieldKey.PSGenehmigung3821, item.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if (!string.IsNullOrWhiteSpace(item.FK4299))
                {
                    NewPackage(newAnerkennungsBescheidDatum1, FieldKey.PSZusatz4299, item.FK4299);
                }
                if (item.FK4247.HasValue)
                {
                    NewPackage(newAnerkennungsBescheidDatum1, FieldKey.PSBis3822, item.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // When FK4244 holds any approved service, ParseBewilligteLeistung is used; an
                // empty or null list falls back to ParseNewPTFields, so exactly one of the two
                // runs per approval.
                if (item.FK4244 != null && item.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(item, newAnerkennungsBescheidDatum1);
                }
                else
                {
                    ParseNewPTFields(item, newAnerkennungsBescheidDatum1);
                }
            }
        }

        /// <summary>
        /// Shared first step of every case package; the sections are added in the order patient,
        /// Schein, services, diagnoses, permanent diagnoses. The AKR flag is read once from the
        /// current cost center and passed to both diagnosis builders.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Adds the permanent diagnoses; with AKR active only those marked billing-relevant are
        /// written, otherwise all. The 3663 sureness code is written for every diagnosis, while the
        /// side is written only when set.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis pSchein in container.PermanentDiagnoses)
            {
                // Equivalent to !AKRAktiv || pSchein.IsAbrechnungsrelevant.
                if (!AKRAktiv || (AKRAktiv && pSchein.IsAbrechnungsrelevant))
                {
                    SubPackageData diagSubPackage = NewPackage(scheinData, FieldKey.DiagnoseSchlüssel3662, pSchein.PermanentDiagnosis.FK3673);

                    NewPackage(diagSubPackage, FieldKey.DiagnoseArtKennzeichen3663, DiagnosticSurenessToString(pSchein.FK3674));

                    if (pSchein.FK3675 != SideLocalization.NotSet)
                    {
                        NewPackage(diagSubPackage, FieldKey.SeitenlokalisationDiagnose3664, SideLocalizationToString(pSchein.FK3675));
                    }

                    // Free text and location are passed with a limit of 60 to AddTo.
                    AddTo(diagSubPackage, FieldKey.DiagnoseFreitext3665, pSchein.FK3676, 60);
                    AddTo(diagSubPackage, FieldKey.OrtslageDiagnose3666, pSchein.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Adds the Schein diagnoses with the same AKR filter as Parse3670, nesting each code's
        /// qualifiers under its 6003 entry.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            //Schein Diagnoses
            foreach (Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis diagnosis in container.Diagnoses)
            {
                if (!AKRAktiv || (AKRAktiv && diagnosis.IsAbrechnungsrelevant))
                {
                    //Diagnose
                    SubPackageData gnrSubPackage = NewPackage(scheinData,
                                                              FieldKey.DiagnoseSchlüssel6003,
                                                              diagnosis.CustomDiagnosis.Diagnosis.FK6001);
                    // The sureness code is written only when set and a defined enum value, so a
                    // cast integer outside the enum is skipped instead of reaching
                    // DiagnosticSurenessToString.
                    if (diagnosis.FK6003 != DiagnosticSureness.NotSet && Enum.IsDefined(typeof(DiagnosticSureness), diagnosis.FK6003))
                    {
                        NewPackage(gnrSubPackage, FieldKey.DiagnoseArtKennzeichen6004, DiagnosticSurenessToString(diagnosis.FK6003));
                    }
                    if (diagnosis.FK6004 != SideLocalization.NotSet)
                    {
                        NewPackage(gnrSubPackage, FieldKey.SeitenlokalisationDiagnose6005, SideLocalizationToString(diagnosis.FK6004));
                    }

                    AddTo(gnrSubPackage, FieldKey.DiagnoseFreitext6006, diagnosis.FK6006, 60);
                    AddTo(gnrSubPackage, FieldKey.OrtslageDiagnose6008, diagnosis.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Groups services by visit: one 6205 date entry per PatientVisit key, with one Del6218
        /// entry per service under it. Some additional details are built detached and attached
        /// after the details loop, so their nesting and order do not depend on the order of
        /// Zusatzangaben.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            //Leistungen
            foreach (PatientVisit pVisit in container.Leistung.Keys)
            {
                // The date comes from the visit start, so several visits on the same day each get
                // their own 6205 entry.
                SubPackageData dateOfServiceSubPackage = NewPackage(scheinData, FieldKey.DatumLeistungsErbringung6205, pVisit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Leistung lData in container.Leistung[pVisit])
                {
                    SubPackageData leistungSubPackage = NewPackage(dateOfServiceSubPackage, FieldKey.Del6218, lData.FK5001);
                    // The factor is written only for quantities 2 to 999, left-padded to three
                    // digits. Example: 7 gives "007", while 1 and 1000 write nothing.
                    if (lData.Quantity > 1 && lData.Quantity < 1000)
                    {
                        NewPackage(leistungSubPackage, FieldKey.GebührenFaktor6211, lData.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }


                    // Detached parents created with a null parent; each is attached to
                    // leistungSubPackage only in the assembly step after the switch, and only when
                    // it was set.
                    SubPackageData masseinheitAufwand = null;
                    SubPackageData aufwand5021 = null;
                    SubPackageData zeitPackage = null;
                    SubPackageData nfpzs = null;
                    SubPackageData kontraindication = null;
                    SubPackageData dosisb = null;

                    // gOpos collects FakturierungNotNummer entries, beOpos FakturierungGOP
                    // entries; they are paired by GroupPosition after the loop.
                    List<LeistungsZusatz> gOpos = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> beOpos = new List<LeistungsZusatz>();


                    SubPackageData round_robin_2213 = null;
                    SubPackageData round_robin_text_2213 = null;
                    SubPackageData round_robin_2214 = null;
                    SubPackageData round_robin_text_2214 = null;

                    // ASV begin and end times are collected here and used only when a
                    // Contraindikation entry and an ASV number exist.
                    string lsv_strTransactionBegin	=	null;
                    string	lsv_strTransactionEnd =	null;

                    // Texts for these Zusatzangaben are joined over all matching entries before
                    // the loop, which is why their switch cases below write nothing. A text that
                    // is only whitespace is ignored.
                    string gnrZusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.PHYMaschinenminuten, lData.Zusatzangaben);
                    if (!string.IsNullOrEmpty(gnrZusatzText) && !string.IsNullOrEmpty(gnrZusatzText.Trim()))
                    {
                        // Kept detached; it is written only as a chunked child of the
                        // Contraindikation entry, so without that entry the dose is dropped.
                        dosisb = NewPackage((SubPackageData)null, FieldKey.Dosis6255, gnrZusatzText);
                    }

                    // These three texts and the KZB text go straight onto the service entry, split
                    // into chunks of at most 60 characters.
                    gnrZusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.PaedOpkat, lData.Zusatzangaben);
                    if (!string.IsNullOrEmpty(gnrZusatzText) && !string.IsNullOrEmpty(gnrZusatzText.Trim()))
                    {
                        AddChunkedDataToPackage(leistungSubPackage, FieldKey.PaedOpkat6244, gnrZusatzText, 60);
                    }

                    gnrZusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.PaedBegrenztKzb, lData.Zusatzangaben);
                    if (!string.IsNullOrEmpty(gnrZusatzText) && !string.IsNullOrEmpty(gnrZusatzText.Trim()))
                    {
                        AddChunkedDataToPackage(leistungSubPackage, FieldKey.Begruendung6246, gnrZusatzText, 60);
                    }

                    gnrZusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.GynNotsan, lData.Zusatzangaben);
                    if (!string.IsNullOrEmpty(gnrZusatzText) && !string.IsNullOrEmpty(gnrZusatzText.Trim()))
                    {
                        AddChunkedDataToPackage(leistungSubPackage, FieldKey.GynNotSan6242, gnrZusatzText, 60);
                    }

                    gnrZusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.BegrentztKzbAbEinerVoreckOderKasse, lData.Zusatzangaben); 
					if (!string.IsNullOrEmpty(gnrZusatzText) && !string.IsNullOrEmpty(gnrZusatzText.Trim()))
					{
						AddChunkedDataToPackage(leistungSubPackage, FieldKey.KZB6259, gnrZusatzText, 60);
					}

                    // RV texts are held back and later attached under their RoundRobinRV1 or RV2
                    // entry; without that entry they are not written.
                    gnrZusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.RoundRobinRV1Text, lData.Zusatzangaben);
                    if (!string.IsNullOrEmpty(gnrZusatzText) && !string.IsNullOrEmpty(gnrZusatzText.Trim()))
                    {
                        round_robin_text_2213 = NewPackage((SubPackageData)null, FieldKey.RoundRobinRV1Text, gnrZusatzText);
                    }

                    gnrZusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.RoundRobinRV2Text, lData.Zusatzangaben);
                    if (!string.IsNullOrEmpty(gnrZusatzText) && !string.IsNullOrEmpty(gnrZusatzText.Trim()))
                    {
                        round_robin_text_2214 = NewPackage((SubPackageData)null, FieldKey.RoundRobinRV2Text, gnrZusatzText);
                    }

                    // Each Zusatzangabe is handled in list order; most write one field directly
                    // under the service, some fill the detached parents or the GOP pairing lists.
                    foreach (LeistungsZusatz lZusatz in lData.Zusatzangaben)
                    {
                        switch (lZusatz.Zusatzangabe)
                        {
                            // ReverseDate is applied to the Senk6251, EESDatum6232 and ZusatzDatum
                            // values, while the INR date is written as entered.
                            case GnrZusatzangabe.StrahlungsartOderWellenlänge:
                                NewPackage(leistungSubPackage, FieldKey.Senk6251, ReverseDate(lZusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.PHYTransrectalerUltraschall:
                                NewPackage(leistungSubPackage, FieldKey.TRUS6255, lZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.DatumINRWert:
                                // The INR date is left out on Notfall Scheine.
                                if (container.Schein.ScheinType != ScheinType.Notfall)
                                {
                                    NewPackage(leistungSubPackage, FieldKey.INRDatum6232, lZusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.AnzahlProzedurenEEs:
                                NewPackage(leistungSubPackage, FieldKey.EESAnzahl6234, lZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.WertINRWert:
                                NewPackage(leistungSubPackage, FieldKey.INRWert6231, lZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.DatumEes:
                                NewPackage(leistungSubPackage, FieldKey.EESDatum6232, ReverseDate(lZusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.GynKoloskopDoseLeistung:
                                NewPackage(leistungSubPackage, FieldKey.Dosis6212, lZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatzbemerkung:
                                NewPackage(leistungSubPackage, FieldKey.Zusatzbemerkung6238, lZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Schlüssel:
                                NewPackage(leistungSubPackage, FieldKey.Aufwand6220, lZusatz.Zusatztext);
                                break;
					        case GnrZusatzangabe.BegründungSachkosten:
						        aufwand5021 = NewPackage((SubPackageData)null, FieldKey.Aufwand6221, lZusatz.Zusatztext);
						        break;
					        case GnrZusatzangabe.KostenlosBeiSelbstzahlerleistungen:
						        nfpzs = NewPackage((SubPackageData)null, FieldKey.NfpzsIs6240, lZusatz.Zusatztext);
						        break;
                            case GnrZusatzangabe.Contraindikation:
                                kontraindication = NewPackage((SubPackageData)null, FieldKey.Contraindikation6236, lZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Datum:
                                NewPackage(leistungSubPackage, FieldKey.ZusatzDatum, ReverseDate(lZusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.FakturierungNotNummer:
                                gOpos.Add(lZusatz);
                                break;
					        case GnrZusatzangabe.ZusatzangabeBeiFallzahl:
						        NewPackage(leistungSubPackage, FieldKey.ZusatzangabeFallzahl6252, lZusatz.Zusatztext);
						        break;
                            case GnrZusatzangabe.UmfangDerSitzungenInTherapie:
                                NewPackage(leistungSubPackage, FieldKey.UmfangDerSitzungenInTherapie6263, lZusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.RechnungsbetragStrahlentherapie:
                                NewPackage(leistungSubPackage, FieldKey.Rechnungsbetrag6202, lZusatz.Zusatztext);
                                break;
					        case GnrZusatzangabe.FakturierungBetrag:
						        NewPackage(leistungSubPackage, FieldKey.AufgelaufeneKosten6256, lZusatz.Zusatztext);
						        break;
					        case GnrZusatzangabe.Streifenzahl:
						        NewPackage(leistungSubPackage, FieldKey.TeststreifenAnzahl6253, lZusatz.Zusatztext);
						        break;
					        case GnrZusatzangabe.MasseinheitDerLeistung:
						        masseinheitAufwand = NewPackage((SubPackageData)null, FieldKey.Aufwand6217, lZusatz.Zusatztext);
						        break;
					        case GnrZusatzangabe.FakturierungGOP:
						        beOpos.Add(lZusatz);
						        break;
					        case GnrZusatzangabe.FakturierungPruefnummer:
						        NewPackage(leistungSubPackage, FieldKey.PosTyp6258, lZusatz.Zusatztext);
						        break;
                            case GnrZusatzangabe.Zeit:
                                zeitPackage = NewPackage((SubPackageData)null, FieldKey.ZusatzZeit, lZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.RoundRobinRV1:
                                // An empty RV text is replaced by "999999", so the entry always
                                // carries a value.
                                round_robin_2213 = NewPackage((SubPackageData)null, FieldKey.BehandlungsDatum2213, string.IsNullOrEmpty(lZusatz.Zusatztext) ? "999999" : lZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.RoundRobinRV2:
                                round_robin_2214 = NewPackage((SubPackageData)null, FieldKey.BehandlungsZeit2214, string.IsNullOrEmpty(lZusatz.Zusatztext) ? "999999" : lZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Beginn:
                                lsv_strTransactionBegin = lZusatz.Zusatztext;
                                break;
                            case GnrZusatzangabe.Ende:
                                lsv_strTransactionEnd = lZusatz.Zusatztext;
                                break;
                            case GnrZusatzangabe.MasseinheitDerPraeparate:
                                NewPackage(leistungSubPackage, FieldKey.MasseinheitAufwand6209, lZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.MerkmalLSVImNFMitGrundDerLeistungInEigenenRä:
                                // Only for Scheine of type GenehmigungGueltigFuerDieFolgequartale,
                                // and only once per Schein: the Any check on scheinData prevents a
                                // second 4125 entry from later services.
                                if (container.Schein.ScheinType == ScheinType.GenehmigungGueltigFuerDieFolgequartale)
                                {
                                    if (!scheinData.SubPackages.Any(spd => spd.Field == FieldKey.StationaereBehandlung4125) && !string.IsNullOrEmpty(lZusatz.Zusatztext))
                                    {
                                        // The stored date is converted with DateUtils.ReverseDate
                                        // before being written at Schein level, not under the
                                        // service.
                                        string lsv_Datum = DateUtils.ReverseDate(lZusatz.Zusatztext, false);
                                        NewPackage(scheinData, FieldKey.StationaereBehandlung4125, lsv_Datum);
                                    }
                                }
                                break;
                            // These Zusatzangaben write nothing in the switch; several were
                            // already joined before the loop, and the erbringer IK and pseudo LANR
                            // come from lData below.
                            case GnrZusatzangabe.PseudoLANR:
                                break;
                            case GnrZusatzangabe.AsvIknr:
                                break;
                            case GnrZusatzangabe.AsvPseudoLanr:
                                break;
                            case GnrZusatzangabe.GynNotsan:
                                break;
                            case GnrZusatzangabe.PHYMaschinenminuten:
                                break;
                            case GnrZusatzangabe.LSVEinzelpruefung:
                                break;
                            case GnrZusatzangabe.PaedOpkat:
                                break;
                            case GnrZusatzangabe.PaedBegrenztKzb:
                                break;
                            case GnrZusatzangabe.LSVPseudolanr:
                                break;
                            case GnrZusatzangabe.IknrErbringerStationsaequivalent:
                                break;
                            case GnrZusatzangabe.PseudolanrErbringerStationsaequivalent:
                                break;
                            case GnrZusatzangabe.Researchnummer:
                                break;
                            case GnrZusatzangabe.Kassenbuchung:
                                break;
                            case GnrZusatzangabe.Beihilfenummer:
                                break;
                            case GnrZusatzangabe.WochentumDerAbrechnung:
                                break;
                            case GnrZusatzangabe.AnzahlWirkstärkenWachstumsfaktoren:
                                break;
                            case GnrZusatzangabe.BegrentztKzbAbEinerVoreckOderKasse:
                                break;
                            case GnrZusatzangabe.ICDComorbiditätDerStichprobeMehrfacheZusätzeGKV:
                                break;
                            case GnrZusatzangabe.RoundRobinRV1Text:
                                break;
                            case GnrZusatzangabe.RoundRobinRV2Text:
                                break;
                        }
                    }
                    // Assembly order under the service: Contraindikation, MasseinheitDerLeistung,
                    // Zeit, then RV1 and RV2 entries. A child such as Aufwand6221 or the NFPZS
                    // value is dropped when its parent entry is missing.
                    if (kontraindication != null)
                    {
                        if (dosisb != null)
                        {
                            AddChunkedDataToPackage(kontraindication, FieldKey.Dosis6255, dosisb.Value, 60);
                        }

                        // Begin and end are nested only when the service has an ASV number and
                        // both times were given.
                        if (!string.IsNullOrEmpty(lData.ASVNr) && !string.IsNullOrEmpty(lsv_strTransactionBegin) && !string.IsNullOrEmpty(lsv_strTransactionEnd))
                        {
                            NewPackage(kontraindication, FieldKey.ASVLeistungBegin2401, lsv_strTransactionBegin);
                            NewPackage(kontraindication, FieldKey.ASVLeistungEnde2402, lsv_strTransactionEnd);
                        }

                        leistungSubPackage.SubPackages.AddLast(kontraindication);
                    }

                    if (masseinheitAufwand != null)
                    {
                        if (aufwand5021 != null)
                        {
                            masseinheitAufwand.SubPackages.AddLast(aufwand5021);
                        }
                        leistungSubPackage.SubPackages.AddLast(masseinheitAufwand);
                    }

                    if (zeitPackage != null)
                    {
                        if (nfpzs != null)
                        {
                            zeitPackage.SubPackages.AddLast(nfpzs);
                        }
                        leistungSubPackage.SubPackages.AddLast(zeitPackage);
                    }

                    if (round_robin_2213 != null)
                    {
                        if (round_robin_text_2213 != null)
                        {
                            AddChunkedDataToPackage(round_robin_2213, FieldKey.RoundRobinRV1Text, round_robin_text_2213.Value, 60);
                        }
                        leistungSubPackage.SubPackages.AddLast(round_robin_2213);
                    }

                    if (round_robin_2214 != null)
                    {
                        if (round_robin_text_2214 != null)
                        {
                            AddChunkedDataToPackage(round_robin_2214, FieldKey.RoundRobinRV2Text, round_robin_text_2214.Value, 60);
                        }
                        leistungSubPackage.SubPackages.AddLast(round_robin_2214);
                    }

                    // Each GOP extra number gets at most one 6213 child: the first FakturierungGOP
                    // entry with the same GroupPosition, which is then removed so it cannot pair
                    // again. Example: positions 1 and 2 in gOpos with beOpos at 2 and 1 give two
                    // matched pairs; unmatched beOpos entries are not written.
                    foreach (LeistungsZusatz gOp in gOpos)
                    {
                        SubPackageData gopNrSubPackage = NewPackage(leistungSubPackage, FieldKey.GOPZusatznummer6237, gOp.Zusatztext);
                        for (int i = 0; i < beOpos.Count; ++i)
                        {
                            if (gOp.GroupPosition == beOpos[i].GroupPosition)
                            {
                                NewPackage(gopNrSubPackage, FieldKey.GOP6213, beOpos[i].Zusatztext);
                                beOpos.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    //Da IKNr und Zusatz Facharzt im Erbringer sind:
                    string lsv_betriebsstaette_arzt = GetBSNRForLeistung(lData);
                    // For these three Schein types the hospital IK number replaces the BSNR and
                    // the hospital pseudo LANR replaces the LANR when present; the two choices are
                    // made independently.
                    if (container.Schein.ScheinType == ScheinType.NormalerKvSchein || container.Schein.ScheinType == ScheinType.GenehmigungGueltigFuerDieFolgequartale || container.Schein.ScheinType == ScheinType.EinweisungMitKostenzusage)
                    {
                        if (!string.IsNullOrWhiteSpace(lData.IKNrASVHospital))
                        {
                            NewPackage(leistungSubPackage, FieldKey.IKNrErbringerStationsaequivalent6250, lData.IKNrASVHospital);
                        }
                        else
                        {
                            NewPackage(leistungSubPackage, FieldKey.BetriebsstaettennummerDesErbringers6345, lsv_betriebsstaette_arzt);
                        }
                        if (!string.IsNullOrWhiteSpace(lData.PseudoLANRHospital))
                        {
                            NewPackage(leistungSubPackage, FieldKey.PseudolANRErbringerStationsaequivalent6251, lData.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(leistungSubPackage, FieldKey.ZusatzangabeFacharzt6235, lData.Lanr);
                        }
                    }
                    else
                    {
                        // Other Schein types always carry both BSNR and LANR of the provider.
                        NewPackage(leistungSubPackage, FieldKey.BetriebsstaettennummerDesErbringers6345, lsv_betriebsstaette_arzt);
                        NewPackage(leistungSubPackage, FieldKey.ZusatzangabeFacharzt6235, lData.Lanr);
                    }

                    // The ASV team number is appended last, only when set.
                    if (!string.IsNullOrEmpty(lData.ASVNr))
                    {
                        NewPackage(leistungSubPackage, FieldKey.ASVTeamnummer6244, lData.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the Schein and insurance-card fields. readerAuthenticated here is local and becomes
        /// true only when the card has a last-read date; it controls the fallback validity start
        /// and whether the insurer name is written.
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Query-part: Schein

            bool readerAuthenticated = false;

            //Scheinart 0201
            NewPackage(scheinData, FieldKey.ScheinArt4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            //Krankenversichertennummer VB 0201
            NewPackage(scheinData, FieldKey.KVGutersprungzahl4104, container.KVK.VKNR);
            //Gebührenordnung/Abrechnungsgebiet 0201
            NewPackage(scheinData, FieldKey.Ktab4106, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
            // Einlesedaten
            // Lesebestätigungsnummer StEK 0201
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                // The reader approval number is trimmed and skipped when blank.
                NewPackage(scheinData, FieldKey.ReaderApprovalNumber4125, container.KVK.ReaderApprovalNumber.Trim());
            }
            // Datum, letztes Einlesen: Anmelddatum 0201
            if (container.KVK.LastRead != null)
            {
                readerAuthenticated = true;
                NewPackage(scheinData, FieldKey.AnmeldeDatum4114, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // Gueltigkeit ab 0208
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.GueltigkeitAb4117, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else
            {
                // Without a ValidFrom date, a fixed start-of-validity value is written only for a
                // card that was read and has a CDM version.
                if (readerAuthenticated && !string.IsNullOrEmpty(container.KVK.CDMVersion))
                {
                    NewPackage(scheinData, FieldKey.GueltigkeitAb4117, "20111001");
                }
            }
            // Gueltigkeit bis 0205
            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.GueltigkeitBis4115, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            //IK Nummer KVK 0201
            string kvkIk = container.KVK.IK;
            // A seven-character IK is prefixed with "10" to make nine characters. Example:
            // "1234567" becomes "101234567"; any other length is written unchanged.
            if (!string.IsNullOrEmpty(kvkIk) && kvkIk.Length == 7)
            {
                kvkIk = "10" + kvkIk;
            }
            NewPackage(scheinData, FieldKey.IKNummer4107, kvkIk);
            //Kostendaten
            //KostenträgerName  MC
            if (readerAuthenticated)
            {
                // The insurer name is written only for read cards, trimmed and cut to 45
                // characters.
                string kvName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(kvName))
                {
                    if (kvName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.KVName4118, kvName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.KVName4118, kvName.Trim());
                    }
                }
            }

            // Kostentraegergruppe 01202
            string s4119 = _EgkKV;
            // BesonderePersonengruppe.None keeps "00"; other values are written as their two-digit
            // enum number.
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.None)
            {
                s4119 = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.KVTraegerGruppe4116, s4119);

            // DMP-Kennzeichnung 01201
            string s4120 = _EgkKV;
            // Same rule as 4116, for the DMP marker.
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.None)
            {
                s4120 = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.KennzeichenDMP4126, s4120);

            //Gebuehrenordnung 0201
            NewPackage(scheinData, FieldKey.GebuehrenOrd4121, GebOrdToString(container.Schein.FK4121));
            //Abrechnungsgebiet 0201
            NewPackage(scheinData, FieldKey.Kzv4122, AbrechnungsGebietToString(container.Schein.FK4122));
            //Abrechnungskreis 0201
            if (container.Schein.FK4123 != PersonenKreis.NotSet)
            {
                // Abrechnungskreis is left out while NotSet.
                NewPackage(scheinData, FieldKey.Abrechnungskreis4123, PersonenKreisToString(container.Schein.FK4123));
            }
            //Fallnummer-Leistungserbringer 0201
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are removed from the case number. Example: "12-34-5" becomes "12345".
                string tmpFlabnr = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.FlabNrLe4124, tmpFlabnr);
            }
            // AIDA Fall 0208
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.AIDA4202, _EgkFlag);
            }
            // Scheingruppe 01202
            NewPackage(scheinData, FieldKey.ScheinSubgruppe4239, ScheinSubGroupToString(container.Schein.FK4239));
            // Vermittlungsart 0201
            if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.Nichts && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.Bitte_nie_verwenden)
            {
                // The mediation type is written as its enum number; Nichts, Bitte_nie_verwenden
                // and null produce no 4103 entry and no children.
                SubPackageData vermittlungsSubpackage = NewPackage(scheinData, FieldKey.Vermittlungsart4103, ((int)container.Schein.VermittlungsArt4103).ToString());

                Quarter thisQuarter = new Quarter(container.Schein.FK4101);
                Quarter q32020 = new Quarter(QuarterIndex.Quarter3, 2020);
                // Code and contact date are nested only for Scheine from the fixed cutoff quarter
                // built on the previous line onward, only for the three listed mediation types,
                // and only when both code and date are present.
                if (thisQuarter >= q32020)
                {
                    if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZALVINIA_Chronisch
                        || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZALVINIA_Akut_Eilfall
                        || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Vermittlung_T_Arztsystem_Chronisch)
                    {
                        if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114))
                        {
                            if (container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                            {
                                NewPackage(vermittlungsSubpackage, FieldKey.VermittlungsCode4114, container.Schein.VermittlungsCode4114);
                                NewPackage(vermittlungsSubpackage, FieldKey.DatumKontaktAufnahmeZALVINIA4115, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                            }
                        }
                    }
                }

                if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                {
                    // The info text is split into chunks of at most 60 characters under 4103.
                    AddChunkedDataToPackage(vermittlungsSubpackage, FieldKey.InfoVermittlungsart4105, container.Schein.InfoVermittlungsArt4105, 60);
                }
            }
        }

        /// <summary>
        /// Adds patient and card-holder fields. The membership ID decides between the eGK number
        /// 3105 (letter plus nine digits) and the older 3101 (6 to 12 digits); an ID matching
        /// neither throws with the ID and patient name in the message. The local
        /// readerAuthenticated is set only when a CDM version is written and controls the default
        /// residence country.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            // Query-part: Patient

            //Patient Data
            Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk = container.KVK;
            // The Schein ID is used as the value of the card number field 3696.
            string firstCardNumber = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // 6 to 12 digits only, e.g. "123456".
            string ktrpatid1Regex = @"^\d{6,12}$";
            // One capital letter followed by exactly nine digits, e.g. "A123456789".
            string ktrpatid2Regex = @"^[A-Z]\d{9}$";
            bool readerAuthenticated = false;

            NewOptionalPackage(scheinData,
                               FieldKey.KTRPatientID3695,
                               container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData,
                               FieldKey.Patientenkartennummer3696, firstCardNumber);
            // Blank affixes are skipped; values over 20 characters are cut to 20 without trimming,
            // shorter ones are trimmed.
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.NamensVorsatz3184, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.NamensVorsatz3184, kvk.NameAffix.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.VorsatzWort3102, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.VorsatzWort3102, kvk.Vorsatzwort);
                }
            }
            // Name and first name are cut to 45 characters and are not checked for emptiness here.
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Nachname3185, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Nachname3185, kvk.Name);
            }
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Vorname3186, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Vorname3186, kvk.FirstName);
            }
            // The birth date string is produced by the KVK itself.
            NewPackage(scheinData, FieldKey.Geburtsdatum3103, kvk.DateOfBirthForADT(true));
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.AkademischerTitel3188, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AkademischerTitel3188, kvk.Title.Trim());
                }
            }
            // Built as "Name, FirstName" for the error message only; a missing part drops the
            // comma.
            string patientName = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                patientName = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (patientName.Length > 0) patientName += ", ";
                patientName += kvk.FirstName;
            }
            // An empty membership ID writes neither 3105 nor 3101 and throws nothing.
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                // With a card type, both ID formats are accepted; without one, only the
                // digits-only format is.
                if (kvk.CardType != KVKCardType.None)
                {
                    // IDs of the letter-plus-digits form are written as 3105, except the one value
                    // compared here, which falls to the later checks; since it starts with a
                    // letter it does not match the digits-only pattern and ends in the exception.
                    if (Regex.IsMatch(kvk.MembershipID, ktrpatid2Regex) &&
                        string.Compare(kvk.MembershipID, "T555558879", StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        //egk
                        NewPackage(scheinData, FieldKey.KVKVersicherungsnummer3105, kvk.MembershipID);
                        if (kvk.LastRead != null)
                        {
                            // CDM version and reader flag depend on a last-read date and a
                            // non-empty normalised version from FixCDMVersion.
                            string cdm_version = FixCDMVersion(kvk.CDMVersion, false);
                            if (!string.IsNullOrEmpty(cdm_version))
                            {
                                NewPackage(scheinData, FieldKey.CDM_Version3111, cdm_version);
                                readerAuthenticated = true;
                            }
                        }
                        if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                        {
                            // Of several VSDM update records, one is picked for the card's quarter
                            // by VSDMDataUtil; null writes no 3112 block.
                            Dorrezo.Common.DataContainer.eGKVSDMData vsdUD = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);

                            if (vsdUD != null)
                            {
                                // The VSDM timestamp is formatted to seconds as the 3112 value,
                                // with status, error code and checksum nested under it.
                                SubPackageData vsdmPackage = NewPackage(scheinData, FieldKey.VSDM3112, vsdUD.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(vsdmPackage, FieldKey.VSDMVsdStatus3113, vsdUD.StatusVSDUpdate.ToString());
                                // The error code is written only when greater than zero.
                                if (vsdUD.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(vsdmPackage, FieldKey.VSDMVsdFehlerCode3114, vsdUD.ErrorCodeVSDUpdate.ToString());
                                }
                                if (!string.IsNullOrWhiteSpace(vsdUD.CheckSumVSDUpdate))
                                {
                                    NewPackage(vsdmPackage, FieldKey.VSDMVsdCheckSumme3115, vsdUD.CheckSumVSDUpdate);
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(kvk.MembershipID, ktrpatid1Regex))
                    {
                        //kvk
                        NewPackage(scheinData, FieldKey.ARGEID3101, kvk.MembershipID);
                    }
                    else
                    {
                        //invalid Regex
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
                    }
                }
                else
                {
                    // Without a card type, only the digits-only format is valid; anything else
                    // throws.
                    if (Regex.IsMatch(kvk.MembershipID, ktrpatid1Regex))
                    {
                        //kvk
                        NewPackage(scheinData, FieldKey.ARGEID3101, kvk.MembershipID);
                    }
                    else
                    {
                        //invalid Regex
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
                    }
                }
            }

            // Street, house number and address addendum are cut to 46, 9 and 40 characters
            // respectively; longer values are cut without trimming, shorter ones trimmed.
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.StrasseOhneHausNr3107, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.StrasseOhneHausNr3107, kvk.StreetOhneHN.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.Hausnummer3109, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Hausnummer3109, kvk.Hausnummer.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.AnschriftZusatz3122, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AnschriftZusatz3122, kvk.AnschriftZusatz.Trim());
                }
            }
            string tmpPLZ = kvk.ZipCodeSubstitute;
            // The substitute ZIP code may be changed by the base check through the ref argument.
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref tmpPLZ);
            // The substitute is written only for Schein Ktab AmbulanteBehandlung; otherwise, or
            // when the substitute is blank, the card ZIP code is used when present.
            if (!string.IsNullOrEmpty(tmpPLZ) && !string.IsNullOrEmpty(tmpPLZ.Trim()) && container.Schein.FK4106 == Dorrezo.Evlerio.Beo.ScheinManagement.Ktab.AmbulanteBehandlung)
            {
                NewPackage(scheinData, FieldKey.PostleitzahlBehSchein3113, tmpPLZ.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.PostleitzahlBehSchein3113, kvk.ZipCode);
            }

            // A blank WLC defaults to "D" only when the card was read with a CDM version and no
            // postbox country code exists.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.WohnsitzLaendercode3124, kvk.WLC.Trim());
            }
            else
            {
                if (readerAuthenticated)
                {
                    if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                    {
                        NewPackage(scheinData, FieldKey.WohnsitzLaendercode3124, "D");
                    }
                }
            }
            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Wohnort3112, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Wohnort3112, kvk.City);
                }
            }
            // Postbox ZIP, city (cut to 40) and country code are each written only when non-blank.
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostfachPLZ3103, kvk.PostfachZipCode.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Postfach_Ort3104, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfach_Ort3104, kvk.PostfachCity.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // The postbox value is cleaned first and then cut to 8 characters.
                string cleanedPostfachNumber = CleanPostfachString(kvk.Postfach);
                if (cleanedPostfachNumber.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Postfach3105, cleanedPostfachNumber.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfach3105, cleanedPostfachNumber.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostfachWLC3106, kvk.PostfachWLC.Trim());
            }
            // WOP is written when it has one or two characters after trimming; otherwise, cards
            // with CDM version 5.2.0 or later get "00".
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.Nationalitaetenschluessel3100, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.Nationalitaetenschluessel3100, _EgkKV);
            }
            // Only these three insured types write 3110; any other type adds nothing.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.MotherPatient:
                    NewPackage(scheinData, FieldKey.Versichertenart3110, _EgkFlag);
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.Versichertenart3110, "3");
                    break;
                case InsurantTypes.FamilyInsurance:
                    NewPackage(scheinData, FieldKey.Versichertenart3110, "5");
                    break;
            }
            // Each gender maps to one letter; any value not listed, including an unset one, gives
            // "U".
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Patientengeschlecht3110, "W");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Patientengeschlecht3110, "M");
                    break;
                case GenderDef.Other:
                    NewPackage(scheinData, FieldKey.Patientengeschlecht3110, "X");
                    break;
                case GenderDef.NotApplicable:
                    NewPackage(scheinData, FieldKey.Patientengeschlecht3110, "D");
                    break;
                default:
                    NewPackage(scheinData, FieldKey.Patientengeschlecht3110, "U");
                    break;
            }
        }
    }
}
