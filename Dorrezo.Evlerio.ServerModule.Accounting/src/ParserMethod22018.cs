/*
 * Builds the record tree for a KVDT billing export. Each method returns a PackageData whose nested
 * SubPackageData entries pair a FieldKey with a string value, added through the NewPackage,
 * NewOptionalPackage, AddTo and AddChunkedDataToPackage helpers of AbstractParserMethod. The ADT0,
 * ADT9, CON0, CON9, BESA and RVSA records are built from configuration, stored properties and
 * certificate data. Each per-Schein method, Parse0101 to Parse0104, first runs
 * ParseCommonPackages, which appends patient, insurance and Schein, service, diagnosis and
 * permanent-diagnosis fields in that fixed order; it then sets the record type and adds the fields
 * of its own Schein kind. Dates are written as yyyyMMdd with the invariant culture, and every
 * method shares the cost center and accounting configuration given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;



namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Concrete format for AbstractParserMethod. The base class supplies the field helpers and
    /// value converters used here, and this class overrides one builder per record type.
    /// </summary>
    class ParserMethod22018 : AbstractParserMethod
    {
        private const string _EgkFlag = "1";
        /// <summary>
        /// Written as the WOP field when the card has no usable WOP code of its own but its CDM
        /// version compares at least equal to 5.2.0; see the WOP step near the end of Parse3000.
        /// </summary>
        private const string _EgkKV = "00";

        #region CTOR

        /// <summary>
        /// The base class keeps both arguments. They are read back as CurrentAccountingConfig (for
        /// the delivery quarter in ADT0) and CurrentCostCenter (for the AKR flag and the BSNR
        /// grouping in ParseRvsa).
        /// </summary>
        public ParserMethod22018(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter) { }

        #endregion

        #region Adt

        /// <summary>
        /// Only the record type is set; this format adds no field to ADT9.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData package = new PackageData()
            {
                Type = PackageDataType.ADT9
            };

            return package;
        }

        #endregion

        #region Adt(0)

        /// <summary>
        /// Copies the header values from adt0Info in a fixed order. Fk0125, Fk0111, Fk0131 and
        /// Fk0132 are skipped when null or empty. Every other value goes to NewPackage or
        /// NewOptionalPackage without a check here.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData package = new PackageData();
            package.Type = PackageDataType.ADT0;
            // The KBV number comes first, followed by the receiver ID and the replacement field,
            // matching the order of the calls below.
            NewPackage(package, FieldKey.KBVNummer, adt0Info.KbvNumber);
            // The receiver ID is derived from the BSNR by a base-class helper, not taken from
            // adt0Info.
            NewPackage(package, FieldKey.EmpfänFK9102, GetEmpfaenger9102FromBSNR(true));
            NewPackage(package, FieldKey.ErsetzungFK9212, adt0Info.FK9212);
            NewPackage(package, FieldKey.Satzart, adt0Info.Fk0102);
            NewPackage(package, FieldKey.Überweisender, adt0Info.Fk0121);
            NewPackage(package, FieldKey.Fachgr, adt0Info.Fk0122);
            NewPackage(package, FieldKey.NebenbetrNr, adt0Info.Fk0123);
            NewPackage(package, FieldKey.EinsteHA, adt0Info.Fk0124);
            // This optional field, and the three others guarded the same way below, is left out
            // completely when its text is null or empty.
            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(package, FieldKey.ZusMerkmal, adt0Info.Fk0125);
            }
            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(package, FieldKey.AbzuggegLIDM, adt0Info.Fk0111);
            }
            NewPackage(package, FieldKey.FirmenIDAbgabe, adt0Info.Fk0126);
            NewPackage(package, FieldKey.Ansprechpartner, adt0Info.Fk0127);
            NewPackage(package, FieldKey.EmpfFK9102RG, adt0Info.Fk0128);
            NewPackage(package, FieldKey.BefundträgersFK9212RG, adt0Info.Fk0129);
            NewPackage(package, FieldKey.RGFormMusterKz, adt0Info.Fk0130);
            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(package, FieldKey.VerordPraxisIK, adt0Info.Fk0131);
            }
            NewPackage(package, FieldKey.LieferKBV, adt0Info.Fk0103);
            if (!String.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(package, FieldKey.EmpfIDAusdr, adt0Info.Fk0132);
            }
            // The creation date is the current date of the machine running the export, not a value
            // from adt0Info, so running the export on another day changes this field.
            NewPackage(package, FieldKey.ErstelldatumRG, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The delivery quarter comes from the accounting configuration given to the
            // constructor, written with its default ToString.
            NewPackage(package, FieldKey.LieferQuartal, CurrentAccountingConfig.Quartal.ToString());
            // The two send numbers go through NewOptionalPackage, unlike the other ADT0 fields.
            NewOptionalPackage(package, FieldKey.SendeNr, adt0Info.FK9250);
            NewOptionalPackage(package, FieldKey.SendeNrBefundträgers, adt0Info.FK9251);
            return package;
        }
        #endregion

        #region Con(0)

        /// <summary>
        /// destEncodingSign and containedPackages are written as received, without any check.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData package = new PackageData()
            {
                Type = PackageDataType.CON0
            };
            // The creation date is today's date as yyyyMMdd, taken when this method runs.
            NewPackage(package, FieldKey.ErstelldatenVon, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(package, FieldKey.EmpfCharset, destEncodingSign);
            NewPackage(package, FieldKey.ContainedPackage, containedPackages);
            return package;
        }
        #endregion

        #region Con(9)

        /// <summary>
        /// As with ADT9, only the record type is set.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            PackageData package = new PackageData()
            {
                Type = PackageDataType.CON9
            };
            return package;
        }
        #endregion

        #region Prax

        /// <summary>
        /// Always returns null; this format builds no practice record.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }
        #endregion

        #region Besa

        /// <summary>
        /// Hands all field building to the base-class ParseBSNRs0201, passing the Schein containers
        /// and null as its third argument.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData package = new PackageData();
            package.Type = PackageDataType.BESA;
            ParseBSNRs0201(package, scheine, null);
            return package;
        }

        #endregion

        #region Rvsa

        /// <summary>
        /// Builds the round-robin record. Returns null when GetBSNRLaNr finds no entries for the
        /// given Scheine, and otherwise one EmpfängerIDFK3010 group per key. A key is marked as
        /// participating ("1") only when the site's stored RV_Participation flag is set and at
        /// least one billed service code appears among the GOPs of the loaded certificates;
        /// otherwise it gets "0". A key whose cost center cannot be found stops the whole record
        /// with InsufficientPrivilegesException.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Keys of the outer dictionary are used as BSNRs below; the inner dictionaries are not
            // read in this method.
            Dictionary<string, Dictionary<string, long>> allKVKBsnrLaNr = CommonParserMethods.GetBSNRLaNr(this.CurrentCostCenter, scheine);
            PackageData rvsa = null;
            if (allKVKBsnrLaNr.Count > 0)
            {
                // One DbContext serves both certificate queries and is disposed after the last
                // group is written or an exception leaves the block.
                using (DbContext ctx = new DbContext())
                {
                    long[] progress = new long[1];
                    // First query, with ID 0 and an empty filter string. Only the GOP codes of its
                    // result are used, to decide egastOP.
                    List<RVCertificate> rvCertList = new RoundRobinData(ctx).GetRVCertificates(0, "", progress, DateTime.MinValue);
                    // Collects each GOP once, in first-seen order; duplicates are skipped by
                    // Contains.
                    List<String> gops = new List<string>();
                    foreach (RVCertificate cert in rvCertList)
                    {
                        if (!gops.Contains(cert.GOP))
                        {
                            gops.Add(cert.GOP);
                        }
                    }
                    // egastOP becomes true at the first service, in any container, whose FK5001 is
                    // in gops, and the three breaks leave all nested loops there. Example: with
                    // gops {"A","B"} and services "X", "B", "Y", the scan stops at "B" and "Y" is
                    // never read.
                    bool egastOP = false;
                    foreach (KVKScheinContainer container in scheine)
                    {
                        foreach (List<Beo.Leistungsvergabe.Leistung> list in container.Leistung.Values)
                        {
                            foreach (Beo.Leistungsvergabe.Leistung leistung in list)
                            {
                                if (gops.Contains(leistung.FK5001))
                                {
                                    egastOP = true;
                                    break;
                                }
                            }
                            if (egastOP)
                                break;
                        }
                        if (egastOP)
                            break;
                    }
                    // The record is created only after the scan. It therefore exists whenever at
                    // least one key was found, even if no group ends up participating.
                    rvsa = new PackageData();
                    rvsa.Type = PackageDataType.RVSA;
                    foreach (KeyValuePair<string, Dictionary<string, long>> kvp in allKVKBsnrLaNr)
                    {
                        // Each key must map to a cost center; a null result throws in the else
                        // branch, so no partial record is returned.
                        CostCenter cc = FindCostCenterByBSNR(kvp.Key);
                        if (cc != null)
                        {
                            // The group is keyed by the BSNR string itself; everything written for
                            // this site is nested under it.
                            SubPackageData z3810 = NewPackage(rvsa, FieldKey.EmpfängerIDFK3010, kvp.Key);
                            // Settings are read per cost center from the property container under
                            // the RoundRobin path. The cast to CostCenterBase supplies the ID.
                            IPropertyContainer rvContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(((CostCenterBase)cc).ID,
                                    UncPathHelper.BuildDbsUncPath(@"/RoundRobin/"), true);
                            // If a property is absent, its default is used: not participating,
                            // unit use 0, and an empty materials string.
                            bool rvBeteiligt = rvContainer.GetBoolean("RV_Participation", false);
                            long rvCenter = rvContainer.GetInt64("RV_UnitUse", 0);
                            // RV_Materials is a list of '|'-separated flags read by position. An
                            // empty string splits into one empty entry, so every flag reads as
                            // unset. Example: "1|0|1" sets the flags for MaterialID 1 and 3.
                            string[] materials = rvContainer.GetString("RV_Materials", string.Empty).Split('|');

                            // Both conditions are required: a participating site with no matching
                            // billed GOP still gets "0" in the else branch.
                            if (rvBeteiligt && egastOP)
                            {
                                // RVBeteiligt becomes the parent of the unit-use and analysis
                                // entries added below.
                                SubPackageData z3811 = NewPackage(z3810, FieldKey.RVBeteiligt, "1");
                                long[] ccProgress = new long[1];
                                // Second query, for this cost center's ID. If it returns null or
                                // an empty list, the group keeps only RVBeteiligt "1".
                                List<RVCertificate> ccCertList = new RoundRobinData(ctx).GetRVCertificates(((CostCenterBase)cc).ID, "", ccProgress, DateTime.MinValue);
                                if (ccCertList != null && ccCertList.Count > 0)
                                {
                                    if (rvCenter == 0) //Wird ein OP-Zentrum genutzt
                                    {
                                        // With unit use 0, ZentrumNutzung is written as a leaf
                                        // with value "0" and gets no Unittyp children.
                                        NewPackage(z3811, FieldKey.ZentrumNutzung, rvCenter.ToString());
                                    }
                                    else
                                    {
                                        // Any other unit-use value is written as given and becomes
                                        // the parent of the Unittyp entries.
                                        SubPackageData z3812 = NewPackage(z3811, FieldKey.ZentrumNutzung, rvCenter.ToString());
                                        // Only certificates of Typ 2 whose material flag is set
                                        // produce a Unittyp entry, each with its Hersteller as a
                                        // child.
                                        for (int i = 0; i < ccCertList.Count; i++)
                                        {
                                            if (ccCertList[i].Typ == 2 && IsMaterialFlagSet(materials, (int)ccCertList[i].MaterialID - 1)) //erhebliche Materialverwendung
                                            {
                                                SubPackageData z4110 = NewPackage(z3812, FieldKey.Unittyp, ccCertList[i].Unittyp);
                                                NewPackage(z4110, FieldKey.Hersteller, ccCertList[i].Manufacturer);
                                            }
                                        }
                                    }
                                    // Every certificate gets an AnalyseID entry, whatever the unit
                                    // use, with a MaterialVerwendung value derived below.
                                    for (int i = 0; i < ccCertList.Count; i++)
                                    {
                                        // MaterialVerwendung is 0 when the material flag is unset,
                                        // 0 for a Typ 2 certificate when unit use is 0, and the
                                        // certificate's Typ otherwise. Example: Typ 2 with its
                                        // flag set gives "2" when RV_UnitUse is 3 but "0" when it
                                        // is 0; Typ 1 with its flag unset gives "0".
                                        long materialVerbindung = 0;
                                        if (IsMaterialFlagSet(materials, (int)ccCertList[i].MaterialID - 1))
                                        {
                                            if (rvCenter == 0 && ccCertList[i].Typ == 2)
                                            {
                                                materialVerbindung = 0;
                                            }
                                            else
                                            {
                                                materialVerbindung = ccCertList[i].Typ;
                                            }
                                        }
                                        // AnalyseID entries are siblings of ZentrumNutzung under
                                        // RVBeteiligt, not children of it.
                                        SubPackageData z4114 = NewPackage(z3811, FieldKey.AnalyseID, ccCertList[i].AnalytID);
                                        NewPackage(z4114, FieldKey.MaterialVerwendung, materialVerbindung.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // The non-participating case writes only this flag, with no
                                // certificate data.
                                NewPackage(z3810, FieldKey.RVBeteiligt, "0");
                            }
                        }
                        else
                        {
                            // Thrown when a key has no matching cost center. The message says that
                            // the current user has no access to the required clients and should
                            // switch user or change access rights.
                            throw new InsufficientPrivilegesException(@"Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }
            // Null when GetBSNRLaNr found no entries.
            return rvsa;
        }

        /// <summary>
        /// A material flag outside the stored list reads as not set.
        /// </summary>
        private static bool IsMaterialFlagSet(string[] materials, int index)
        {
            // MaterialID is 1-based, so callers pass MaterialID - 1. An index of -1 (MaterialID 0)
            // or past the end reads false, and only an exact "1" counts as set. Example: materials
            // {"1","0"} gives true for index 0, false for 1 and false for 2.
            return index >= 0 && index < materials.Length && materials[index] == "1";
        }
        #endregion

        /// <summary>
        /// Emergency Schein record. The common packages come first and the type is set afterwards.
        /// The interval, referral type and emergency type are added only when the Schein is a
        /// NotfallSchein; for any other Schein the record holds only the common packages. No Schein
        /// date or delivery date is written for this kind.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            // Fills the patient, insurance, service and diagnosis fields before any
            // Schein-specific field.
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Uebweisung0104;

            NotfallSchein notfallSchein = container.Schein as NotfallSchein;
            if (notfallSchein != null)
            {
                // ZeitInterval needs both ends: a start without an end, or an end without a start,
                // writes nothing. The value is the two dates as yyyyMMdd joined without a
                // separator, 16 characters.
                if (notfallSchein.FK4125Von != null)
                {
                    if (notfallSchein.FK4125Bis != null)
                    {
                        NewPackage(scheinData, FieldKey.ZeitInterval, notfallSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notfallSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (notfallSchein != null)
            {
                NewOptionalPackage(scheinData, FieldKey.UeberweisungsArt, notfallSchein.FK4126);
                // NotfallArt goes through NewPackage, while the referral type FK4126 goes through
                // NewOptionalPackage.
                NewPackage(scheinData, FieldKey.NotfallArt, notfallSchein.FK4243);
            }
            return scheinData;
        }

        /// <summary>
        /// Record for the BelegaerztlicheBehandlung Schein kind. The Schein date, referral type and
        /// delivery date come first. If the Schein is not a BelegaerztlicheBehandlung, the method
        /// returns after them.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Uebweisung0103;

            BelegaerztlicheBehandlung belSchein = container.Schein as BelegaerztlicheBehandlung;
            // The Schein date is written for every Schein here, before the type check.
            NewPackage(scheinData, FieldKey.Scheindatum01034112, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (belSchein != null)
                NewOptionalPackage(scheinData, FieldKey.UeberweisungsArt, belSchein.FK4126);
            // DayOfDelivery is written only when set, as yyyyMMdd.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Geburtstag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Everything below reads belSchein fields, so a Schein of another kind stops here.
            if (belSchein == null)
            {
                return scheinData;
            }

            // For subgroup D4117, the doctor numbers, AU data and relatives field are added. The
            // Fehlueberweisung group with its SachgebDoku child is then written even when FK4218
            // is empty. For other subgroups, that group is written only when FK4218 has text.
            if (belSchein.FK4239 == ScheinUntergruppe.D4117)
            {
                AddTo(scheinData, FieldKey.Arztnummern, belSchein.FK4205, 60);
                AddTo(scheinData, FieldKey.Arbeitsunfaehigkeit, belSchein.FK4207, 60);
                AddTo(scheinData, FieldKey.AngehAmBehandlung, belSchein.FK4208, 60);
                // NewPackage returns the sub-package it created, so the outer call nests
                // SachgebDoku under Fehlueberweisung.
                NewPackage(NewPackage(scheinData, FieldKey.Fehlueberweisung, belSchein.FK4218), FieldKey.SachgebDoku, belSchein.FK4242);
            }
            else if (!string.IsNullOrEmpty(belSchein.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.Fehlueberweisung, belSchein.FK4218), FieldKey.SachgebDoku, belSchein.FK4242);
            }

            // One Behandlungsdatum entry is written per FK4233 period, each with start and end
            // joined into 16 characters; an empty list writes none.
            foreach (FK4233 fk4233 in belSchein.FK4233)
            {
                NewPackage(scheinData, FieldKey.Behandlungsdatum, fk4233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // The accident flag is written as "1" only when FK4204 is true; false writes nothing.
            if (belSchein != null && belSchein.FK4204)
            {
                NewPackage(scheinData, FieldKey.UnfallIndikator, "1");
            }


            return scheinData;
        }

        /// <summary>
        /// Referral Schein record, the most branched of the four. After the common packages it
        /// writes the Schein date, interval, referral type and delivery date, and returns early for
        /// a Schein that is not an Ueberweisung. It then adds the doctor-number, AU and relatives
        /// lists, the VoraufHausarzt or Fehlueberweisung group, the drug flag, the fields for
        /// subgroups D2216 and D2217, psychotherapy data and the accident flag.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Ueberweisung0102;

            // Unlike in Parse0104, the Schein date is part of this record.
            NewPackage(scheinData, FieldKey.Scheindatum01034112, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            Ueberweisung ueberSchein = container.Schein as Ueberweisung;
            if (ueberSchein != null)
            {
                if (ueberSchein.FK4125Von != null)
                {
                    if (ueberSchein.FK4125Bis != null)
                    {
                        NewPackage(scheinData, FieldKey.ZeitInterval, ueberSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ueberSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (ueberSchein != null)
                NewOptionalPackage(scheinData, FieldKey.UeberweisungsArt, ueberSchein.FK4126);
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Geburtstag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // All later steps read ueberSchein fields directly, which this early return makes
            // possible.
            if (ueberSchein == null)
            {
                return scheinData;
            }
            // Subgroups D2116 and D2216 pass FK4205 to AddTo without a null check, while the other
            // subgroups add it only when it is not null. FK4207 and FK4208 are null-checked in all
            // three branches.
            if (ueberSchein.FK4239 == ScheinUntergruppe.D2116)
            {
                AddTo(scheinData, FieldKey.Arztnummern, ueberSchein.FK4205, 60);
                if (ueberSchein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.Arbeitsunfaehigkeit, ueberSchein.FK4207, 60);
                }
                if (ueberSchein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.AngehAmBehandlung, ueberSchein.FK4208, 60);
                }
            }
            else if (ueberSchein.FK4239 == ScheinUntergruppe.D2216)
            {
                AddTo(scheinData, FieldKey.Arztnummern, ueberSchein.FK4205, 60);
                if (ueberSchein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.Arbeitsunfaehigkeit, ueberSchein.FK4207, 60);
                }
                if (ueberSchein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.AngehAmBehandlung, ueberSchein.FK4208, 60);
                }
            }
            else
            {
                if (ueberSchein.FK4205 != null)
                {
                    AddTo(scheinData, FieldKey.Arztnummern, ueberSchein.FK4205, 60);
                }
                if (ueberSchein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.Arbeitsunfaehigkeit, ueberSchein.FK4207, 60);
                }
                if (ueberSchein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.AngehAmBehandlung, ueberSchein.FK4208, 60);
                }
            }

            // VoraufHausarzt is written only when FK4226 has text and at least one of FK4242 or
            // FK4249 does. FK4242 takes precedence, so with both set only SachgebDoku is added.
            // Example: FK4226 set, FK4242 blank and FK4249 set give VoraufHausarzt with a
            // SachVorstellung child.
            if (!string.IsNullOrWhiteSpace(ueberSchein.FK4226) &&
                (!string.IsNullOrWhiteSpace(ueberSchein.FK4242) || !string.IsNullOrWhiteSpace(ueberSchein.FK4249)))
            {
                SubPackageData z4112 = NewPackage(scheinData, FieldKey.VoraufHausarzt, ueberSchein.FK4226);
                if (!string.IsNullOrWhiteSpace(ueberSchein.FK4242))
                {
                    NewPackage(z4112, FieldKey.SachgebDoku, ueberSchein.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(ueberSchein.FK4249))
                {
                    NewPackage(z4112, FieldKey.SachVorstellung, ueberSchein.FK4249);
                }
            }
            else
            {
                // Fallback when the VoraufHausarzt condition fails. If FK4218 has text, a
                // Fehlueberweisung group with a SachgebDoku child is written. Otherwise
                // NichtAnwesend is written from FK4219, which is passed to NewPackage without a
                // check.
                if (!string.IsNullOrEmpty(ueberSchein.FK4218))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.Fehlueberweisung, ueberSchein.FK4218), FieldKey.SachgebDoku, ueberSchein.FK4242);
                }
                else
                {
                    NewPackage(scheinData, FieldKey.NichtAnwesend, ueberSchein.FK4219);
                }
            }

            // The drug flag is copied as text when it is not null or empty.
            if (!string.IsNullOrEmpty(ueberSchein.FK4220))
            {
                NewPackage(scheinData, FieldKey.DrogenIndikator, ueberSchein.FK4220);
            }
            // The group-referral fields apply only to subgroups D2216 and D2217.
            if (ueberSchein.FK4239 == ScheinUntergruppe.D2216 || ueberSchein.FK4239 == ScheinUntergruppe.D2217)
            {
                //Überweisungsmerkmale
                switch (ueberSchein.FK4221)
                {
                    // FK4221 maps to GruppenDippelTei: C2215 gives "1", C2216 gives "2", C2218
                    // gives "4", and C2217 gives "1" under D2217 but "3" under D2216. Any other
                    // value writes nothing.
                    case UeberweisungsArt.C2218:
                        NewPackage(scheinData, FieldKey.GruppenDippelTei, "4");
                        break;
                    case UeberweisungsArt.C2215:
                        NewPackage(scheinData, FieldKey.GruppenDippelTei, "1");
                        break;
                    case UeberweisungsArt.C2216:
                        NewPackage(scheinData, FieldKey.GruppenDippelTei, "2");
                        break;
                    case UeberweisungsArt.C2217:
                        if (ueberSchein.FK4239 == ScheinUntergruppe.D2217)
                        {
                            NewPackage(scheinData, FieldKey.GruppenDippelTei, "1");
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.GruppenDippelTei, "3");
                        }
                        break;
                }
                // The IIc group applies to D2216 only and follows the VoraufHausarzt logic above.
                // It needs FK4225 plus FK4241 or FK4248, with FK4241 preferred. Otherwise
                // FehlUeberIIc is written from FK4217 when that has text, and nothing is written
                // when FK4217 is empty too.
                if (ueberSchein.FK4239 == ScheinUntergruppe.D2216)
                {
                    if (!string.IsNullOrWhiteSpace(ueberSchein.FK4225) &&
                        (!string.IsNullOrWhiteSpace(ueberSchein.FK4241) || !string.IsNullOrWhiteSpace(ueberSchein.FK4248)))
                    {
                        SubPackageData z4114 = NewPackage(scheinData, FieldKey.GrundUeberIIc, ueberSchein.FK4225);
                        if (!string.IsNullOrWhiteSpace(ueberSchein.FK4241))
                        {
                            NewPackage(z4114, FieldKey.SachGebDokuIIc, ueberSchein.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(ueberSchein.FK4248))
                        {
                            NewPackage(z4114, FieldKey.SachVorstIIc, ueberSchein.FK4248);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(ueberSchein.FK4217))
                        {
                            NewPackage(NewPackage(scheinData, FieldKey.FehlUeberIIc, ueberSchein.FK4217), FieldKey.SachGebDokuIIc, ueberSchein.FK4241);
                        }
                    }
                }
                // Bereitstgrund is written for both D2216 and D2217 when FK4229 has text.
                if (!string.IsNullOrEmpty(ueberSchein.FK4229))
                {
                    NewPackage(scheinData, FieldKey.Bereitstgrund, ueberSchein.FK4229);
                }
            }
            // ueberSchein cannot be null here because of the early return, so the FK4234 flag is
            // read directly.
            if (ueberSchein.FK4234)
            {
                ParsePsychoTherapy(ueberSchein.FK4235, scheinData);
            }

            if (ueberSchein != null && ueberSchein.FK4204)
            {
                NewPackage(scheinData, FieldKey.UnfallIndikator, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Treatment Schein record. After the common packages it writes the Schein date. For an
        /// AmbulanteBehandlung it then adds the interval, referral type, psychotherapy data,
        /// extended-use flag and accident flag. The delivery date is written for any Schein that
        /// has one.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Behandlung0101;
            // The Schein date is written before the kind check, so it is present for any Schein
            // passed here.
            NewPackage(scheinData, FieldKey.Scheindatum01034112, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            AmbulanteBehandlung ambulantSchein = container.Schein as AmbulanteBehandlung;

            if (ambulantSchein != null)
            {
                // Both interval ends must be set; here the end is checked first, but the written
                // value is still start then end.
                if (ambulantSchein.FK4125Bis != null)
                {
                    if (ambulantSchein.FK4125Von != null)
                    {
                        NewPackage(scheinData, FieldKey.ZeitInterval, ambulantSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ambulantSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (ambulantSchein != null)
                NewOptionalPackage(scheinData, FieldKey.UeberweisungsArt, ambulantSchein.FK4126);
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Geburtstag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // Psychotherapy data is added only when the FK4234 flag is set; the FK4235 list is
            // then handed over as it is.
            if (ambulantSchein != null && ambulantSchein.FK4234)
            {
                ParsePsychoTherapy(ambulantSchein.FK4235, scheinData);
            }
            if (ambulantSchein != null && ambulantSchein.FK4236)
            {
                // NutzungErweiterterBes is written as "1" when FK4236 is true and left out
                // otherwise.
                NewPackage(scheinData, FieldKey.NutzungErweiterterBes, "1");
            }
            if (ambulantSchein != null && ambulantSchein.FK4204)
            {
                NewPackage(scheinData, FieldKey.UnfallIndikator, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Writes one ErstBeantragung group with value "1" and nests one ErstDatumPsych entry per
        /// FK4235 item under it. The group is written even when the list is empty. Under each date,
        /// the GKV application number and the FK4247 end date are optional. The FK4244 list decides
        /// between ParseBewilligteLeistung and ParseNewPTFields.
        /// </summary>
        protected override void ParsePsychoTherapy(System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums,
            PackageData scheinData)
        {
            SubPackageData sp4060 = NewPackage(scheinData, FieldKey.ErstBeantragung, "1");

            foreach (FK4235 fk4235 in anerkennungsBescheidDatums)
            {
                // The FK4235 date is required here; the nested entries below hang from this date
                // entry, not from the parent group.
                SubPackageData z4061 = NewPackage(sp4060, FieldKey.ErstDatumPsych, fk4235.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if (!string.IsNullOrWhiteSpace(fk4235.FK4299))
                {
                    NewPackage(z4061, FieldKey.AntragsnummerGKV, fk4235.FK4299);
                }
                if (fk4235.FK4247 != null)
                {
                    NewPackage(z4061, FieldKey.BewilligungBis, fk4235.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                // A null or empty FK4244 list sends the entry to ParseNewPTFields instead.
                if (fk4235.FK4244 != null && fk4235.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(fk4235, z4061);
                }
                else
                {
                    ParseNewPTFields(fk4235, z4061);
                }
            }
        }

        /// <summary>
        /// Runs the five shared builders in this order: patient fields (Parse3000), insurance and
        /// Schein fields (Parse4000), services (Parse5000), diagnoses (Parse6000) and permanent
        /// diagnoses (Parse3670). Parse3000 can throw on an invalid membership number, which stops
        /// the whole Schein record before any later builder runs.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The AKR flag is read once from the current cost center. In the two diagnosis
            // builders it decides whether only billing-relevant entries are exported.
            bool aKRAktiv = ((CostCenterBase)this.CurrentCostCenter).AKR_Aktiv;
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, aKRAktiv);
            Parse3670(container, scheinData, aKRAktiv);
        }

        /// <summary>
        /// Permanent diagnoses. With AKR inactive every entry is exported; with AKR active only
        /// those marked IsAbrechnungsrelevant are. Each becomes a DaoSetId group holding the
        /// sureness, the side when known, the free text and the FK3677 text.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis item in container.PermanentDiagnoses)
            {
                if (AKRAktiv == false || item.IsAbrechnungsrelevant == true)
                {
                    // The group value comes from the linked PermanentDiagnosis, so that object
                    // must be set for each exported item.
                    SubPackageData z3673 = NewPackage(scheinData, FieldKey.DaoSetId, item.PermanentDiagnosis.FK3673);
                    // Unlike Parse6000, the sureness is written without a check for Unknown or an
                    // undefined enum value.
                    NewPackage(z3673, FieldKey.BefundsichFk3674, DiagnosticSurenessToString(item.FK3674));
                    if (item.FK3675 != SideLocalization.Unknown)
                    {
                        NewPackage(z3673, FieldKey.SeitenlokFK3675, SideLocalizationToString(item.FK3675));
                    }
                    AddTo(z3673, FieldKey.FreitextFK3676, item.FK3676, 60);
                    AddTo(z3673, FieldKey.BetreuSeit, item.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Uses the same AKR filter as Parse3670. The diagnosis code is read from
        /// item.CustomDiagnosis.Diagnosis.FK6001, so both objects must be set for every exported
        /// item.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis item in container.Diagnoses)
            {
                if (AKRAktiv == false || item.IsAbrechnungsrelevant == true)
                {
                    SubPackageData z3560 = NewPackage(scheinData, FieldKey.DigSetId, item.CustomDiagnosis.Diagnosis.FK6001);
                    // Sureness is skipped when it is Unknown or when its number matches no
                    // DiagnosticSureness member, so a value cast from bad data never reaches
                    // DiagnosticSurenessToString.
                    if (item.FK6003 != DiagnosticSureness.Unknown && Enum.IsDefined(typeof(DiagnosticSureness), item.FK6003))
                    {
                        NewPackage(z3560, FieldKey.Befundsicherheit, DiagnosticSurenessToString(item.FK6003));
                    }
                    // Side localization is written only when it is not Unknown.
                    if (item.FK6004 != SideLocalization.Unknown)
                    {
                        NewPackage(z3560, FieldKey.SeitenlokFK6004, SideLocalizationToString(item.FK6004));
                    }
                    // The diagnosis text and FK6008 go through AddTo with the limit 60, as the
                    // other text lists in this file do.
                    AddTo(z3560, FieldKey.Diagnosetext, item.FK6006, 60);
                    AddTo(z3560, FieldKey.BetreutSeitFK6008, item.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Services: one LstgDatum group per visit key, dated by VisitStarts, with one LeistNr
        /// group per service of that visit beneath it. Extra data (Zusatzangaben) is either added
        /// straight under the service or collected into parent and child holders. These holders are
        /// attached only after the whole list is read, so a child can be nested under a parent that
        /// appears later in the list. Each service ends with its BSNR, the performing or
        /// pseudo-hospital LANR, and the ASV number when present.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit patientVisit in container.Leistung.Keys)
            {
                // Visits are taken in the enumeration order of the Leistung dictionary's keys.
                SubPackageData z4230 = NewPackage(scheinData, FieldKey.LstgDatum, patientVisit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Beo.Leistungsvergabe.Leistung leistung in container.Leistung[patientVisit])
                {
                    // z4231 is the service group; every field and nested group below is placed
                    // under it.
                    SubPackageData z4231 = NewPackage(z4230, FieldKey.LeistNr, leistung.FK5001);
                    // Quantity is written only for values from 2 to 999 and is zero-padded to
                    // three digits: 5 gives "005" and 42 gives "042", while 1 or 1000 write
                    // nothing.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        NewPackage(z4231, FieldKey.LeistungsMenge, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0')); //kvdt ausgabe von LeistungsMenge aber nur, wenn 1 < 999
                    }
                    // Holders for nested groups. Each is created with a null parent and attached
                    // under z4231 further down. If the same Zusatz kind occurs twice, the later
                    // value replaces the earlier holder.
                    SubPackageData z4235 = null, z4237 = null, z4241 = null, z4243 = null, z3018 = null, z3600 = null;
                    // OBD billing and procedure entries are gathered separately and paired by
                    // GroupPosition after the loop.
                    var obdBillingZusaetze = new List<Beo.Leistungsvergabe.LeistungsZusatz>();
                    var obdProcedureZusaetze = new List<Beo.Leistungsvergabe.LeistungsZusatz>();
                    SubPackageData z5801 = null, z5802 = null;
                    SubPackageData z5781 = null, z5791 = null;
                    string asvScheinumme = null;
                    string kbvFacility = null;
                    // These seven kinds are read through GetAllZusatztexteForZusatz instead of the
                    // switch, and the switch lists them among its skipped cases so they are not
                    // handled twice. A value made only of spaces counts as absent.
                    string zusatzWert = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Laborkenziffer, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzWert) && !string.IsNullOrEmpty(zusatzWert.Trim()))
                    {
                        // The Laborkenziffer text is held aside. It reaches the output only as a
                        // HistorischeDaten child of z3018, so it is dropped when no
                        // MinisterielleVertragsnummer_GO1 entry exists.
                        z3600 = NewPackage((SubPackageData)null, FieldKey.HistorischeDaten, zusatzWert);
                    }
                    zusatzWert = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.EBMTeilnahmenummer, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzWert) && !string.IsNullOrEmpty(zusatzWert.Trim()))
                    {
                        this.AddChunkedDataToPackage(z4231, FieldKey.KbvItemfield, zusatzWert, 60);
                    }
                    zusatzWert = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.MitBefHonorierungEBM, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzWert) && !string.IsNullOrEmpty(zusatzWert.Trim()))
                    {
                        this.AddChunkedDataToPackage(z4231, FieldKey.Kdtrae, zusatzWert, 60);
                    }
                    zusatzWert = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.OPSSchluessel, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzWert) && !string.IsNullOrEmpty(zusatzWert.Trim()))
                    {
                        this.AddChunkedDataToPackage(z4231, FieldKey.Oeinh, zusatzWert, 60);
                    }
                    zusatzWert = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ObdKategorieBezeichnung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzWert) && !string.IsNullOrEmpty(zusatzWert.Trim()))
                    {
                        this.AddChunkedDataToPackage(z4231, FieldKey.KodowaIlosc, zusatzWert, 60);
                    }
                    zusatzWert = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BsnrVeranlasser, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzWert) && !string.IsNullOrEmpty(zusatzWert.Trim()))
                    {
                        // The BsnrVeranlasser text is held aside and copied into the ASV group
                        // z5781 later; without an ASVGruppe entry it is dropped. LanrVeranlasser
                        // below pairs with z5791 in the same way.
                        z5801 = NewPackage((SubPackageData)null, FieldKey.WystawiajacyFk5050, zusatzWert);
                    }
                    zusatzWert = GetAllZusatztexteForZusatz(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.LanrVeranlasser, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzWert) && !string.IsNullOrEmpty(zusatzWert.Trim()))
                    {
                        z5802 = NewPackage((SubPackageData)null, FieldKey.WystawiajacyFk5052, zusatzWert);
                    }
                    foreach (Beo.Leistungsvergabe.LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            // Dates stored in Zusatz text go through ReverseDate before being
                            // written. Two other cases in this switch do the same.
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.DatumHistLstg:
                                NewPackage(z4231, FieldKey.HistDatum, ReverseDate(zusatz.Zusatztext));
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.OrgKennung:
                                NewPackage(z4231, FieldKey.OrgKennung, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BerufsgenossenschaftlicheKennzeichnung:
                                // The Berufsgenossenschaft marker is skipped for Scheine of type
                                // UmdrucktesP1.
                                if (container.Schein.ScheinType != ScheinType.UmdrucktesP1) //siehe KVDT7 10.2.6.25 Blatt 44
                                    NewPackage(z4231, FieldKey.BasisFelder, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Ersatzfall:
                                NewPackage(z4231, FieldKey.ErsatzFall, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Bedarfsmengeneinheit:
                                NewPackage(z4231, FieldKey.EholMindestmenge, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BegruendungMehrfachMedikation:
                                NewPackage(z4231, FieldKey.BerufsgenKennzeichen, ReverseDate(zusatz.Zusatztext));
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Zusatznummer:
                                NewPackage(z4231, FieldKey.ObligatOpFreitxtfeld, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BefundErhobenMehrfachMedik:
                                NewPackage(z4231, FieldKey.YskoNrAnnullierung, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Alterseinschraenkung:
                                NewPackage(z4231, FieldKey.Tagpauschale, zusatz.Zusatztext);
                                break;
                            // Held in z4237 and attached only as a child of z4235, so without a
                            // FreitextDokumentationsAssistent entry it is dropped.
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.DipPsychoTherapie:
                                z4237 = NewPackage((SubPackageData)null, FieldKey.HypTräger, zusatz.Zusatztext);
                                break;
                            // Held in z4241 and attached only under z4243 (from Strasse); without
                            // that entry it is dropped.
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Kostentraeger:
                                z4241 = NewPackage((SubPackageData)null, FieldKey.SachkIdentNr, zusatz.Zusatztext);
                                break;
                            // Becomes the z3018 group, which later collects the Laborkenziffer
                            // history and the ASV fields.
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.MinisterielleVertragsnummer_GO1:
                                z3018 = NewPackage((SubPackageData)null, FieldKey.VertragsArt, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ProzedurdatumMehrfach:
                                NewPackage(z4231, FieldKey.ZeitNachtTLM, ReverseDate(zusatz.Zusatztext));
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ObdBilling:
                                obdBillingZusaetze.Add(zusatz);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.DokumentationSetId:
                                NewPackage(z4231, FieldKey.SemiPatientLocNr, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AbweichendesKassenkennzeichenFork7005:
                                // Padded on the left to three characters: "7" becomes "007", and
                                // longer text stays as it is.
                                NewPackage(z4231, FieldKey.Arztregister, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ASVKategorie:
                                NewPackage(z4231, FieldKey.PatientenklasseASV, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ArtDerUntersuchung:
                                NewPackage(z4231, FieldKey.ArtDerUntersuchung, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.FreitextDokumentationsAssistent:
                                z4235 = NewPackage((SubPackageData)null, FieldKey.HypArzt, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ObdProcedure:
                                obdProcedureZusaetze.Add(zusatz);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.PatientennummerFEK:
                                NewPackage(z4231, FieldKey.PatientennummerFEK, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Strasse:
                                z4243 = NewPackage((SubPackageData)null, FieldKey.SachkStrasse, zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ASVGruppe:
                                // An empty ASVGruppe text is replaced by the fixed value 999999;
                                // ASVFacharztDiagnoseKennzeichen follows the same rule.
                                z5781 = NewPackage((SubPackageData)null, FieldKey.KategorieASV, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ASVFacharztDiagnoseKennzeichen:
                                z5791 = NewPackage((SubPackageData)null, FieldKey.ZiffSichASV, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            // HerstellerName and ArtikelNummer are only kept in locals; they are
                            // written into z3018 when the ASV conditions below hold.
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.HerstellerName:
                                asvScheinumme = zusatz.Zusatztext;
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ArtikelNummer:
                                kbvFacility = zusatz.Zusatztext;
                                break;
                            // Kinds listed here, and any kind matched by no case, are skipped
                            // without error. Several of them were already read above through
                            // GetAllZusatztexteForZusatz.
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.LanrHospital:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BsnrPruefungInfoD0:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.FalldatumD0:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Fristablauf:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.OPSSchluessel:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.KodierungDurchOetztGewollt:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Laborkenziffer:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Leistungsbegruendung:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.EBMTeilnahmenummer:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.MitBefHonorierungEBM:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.MehrfachDiagnoseKennzeichen:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.MinisterielleVertragsnummer_GO2:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.NichtArztgruppenKennzeichen:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.PV_LebenslangArztnummer:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.PV_LebenslangKassenkennzeichen:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.PV_VorbehandDurchUeberweisendenArzt:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.FalldatumD200:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BsnrPruefungInfoD200:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ObdKategorieBezeichnung:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ASVDiagnoseIndikator:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BsnrVeranlasser:
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.LanrVeranlasser:
                                // make sure that there is no break because of missing keytab mapping
                                break;
                        }
                    }
                    // Nested groups are attached with AddLast in a fixed order: z3018, z4235,
                    // z4243, z5781 and z5791, followed by the OBD components.
                    if (z3018 != null)
                    {
                        if (z3600 != null)
                        {
                            this.AddChunkedDataToPackage(z3018, FieldKey.HistorischeDaten, z3600.Value, 60);
                        }
                        // The ASV fields need the service's ASVNr plus both the HerstellerName and
                        // ArtikelNummer texts. A service number that parses as an integer from
                        // 88500 to 88699 suppresses them: "88510" suppresses them, while "01234"
                        // (parsed as 1234) and a non-numeric code do not.
                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(asvScheinumme) && !string.IsNullOrEmpty(kbvFacility))
                        {
                            bool onlyKbvItemFieldASV = false;
                            int fk6Number = 0;
                            if (!string.IsNullOrEmpty(leistung.FK5001) && int.TryParse(leistung.FK5001, out fk6Number))
                            {
                                if (fk6Number >= 88500 && fk6Number <= 88699)
                                {
                                    onlyKbvItemFieldASV = true;
                                }
                            }
                            if (onlyKbvItemFieldASV == false)
                            {
                                NewPackage(z3018, FieldKey.ASVNummerBeendigung, asvScheinumme);
                                NewPackage(z3018, FieldKey.KbvFacility, kbvFacility);
                            }
                        }
                        // z3018 is attached whether or not history or ASV fields were added to it.
                        z4231.SubPackages.AddLast(z3018);
                    }
                    if (z4235 != null)
                    {
                        // A z4237 without a z4235 is never attached.
                        if (z4237 != null)
                        {
                            z4235.SubPackages.AddLast(z4237);
                        }
                        z4231.SubPackages.AddLast(z4235);
                    }
                    if (z4243 != null)
                    {
                        if (z4241 != null)
                        {
                            z4243.SubPackages.AddLast(z4241);
                        }
                        z4231.SubPackages.AddLast(z4243);
                    }
                    // The Veranlasser values are copied into the ASV groups only when those groups
                    // exist.
                    if (z5781 != null)
                    {
                        if (z5801 != null)
                        {
                            this.AddChunkedDataToPackage(z5781, FieldKey.WystawiajacyFk5050, z5801.Value, 60);
                        }
                        z4231.SubPackages.AddLast(z5781);
                    }
                    if (z5791 != null)
                    {
                        if (z5802 != null)
                        {
                            this.AddChunkedDataToPackage(z5791, FieldKey.WystawiajacyFk5052, z5802.Value, 60);
                        }
                        z4231.SubPackages.AddLast(z5791);
                    }
                    // Each OBD billing entry becomes a Komponente. The first procedure entry with
                    // the same GroupPosition becomes its KomponentenWert and is removed, so it
                    // cannot serve two billing entries. Example: billing positions 1 and 2 with
                    // procedures at 2, 1 and 1 pair 1 with the first 1 and 2 with the 2; the
                    // second procedure at 1 is left over and not written.
                    foreach (Beo.Leistungsvergabe.LeistungsZusatz zusatz in obdBillingZusaetze)
                    {
                        SubPackageData z4174 = NewPackage(z4231, FieldKey.Komponente, zusatz.Zusatztext);
                        for (int i = 0; i < obdProcedureZusaetze.Count; i++)
                        {
                            if (zusatz.GroupPosition == obdProcedureZusaetze[i].GroupPosition)
                            {
                                NewPackage(z4174, FieldKey.KomponentenWert, obdProcedureZusaetze[i].Zusatztext);
                                obdProcedureZusaetze.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    string bNSR = this.GetBSNRForLeistung(leistung);
                    // Every service carries the BSNR returned by GetBSNRForLeistung.
                    NewPackage(z4231, FieldKey.BetriebsstBNSR, bNSR);
                    // The pseudo-hospital LANR replaces the performing LANR only for Scheine of
                    // type KeinSchein, Notfall or UmdrucktesP2, and only when it has text;
                    // otherwise Lanr is written.
                    if ((container.Schein.ScheinType == ScheinType.KeinSchein ||
                        container.Schein.ScheinType == ScheinType.Notfall ||
                        container.Schein.ScheinType == ScheinType.UmdrucktesP2) // ein P1 wird dort nicht verwendet
                        && !string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                    {
                        NewPackage(z4231, FieldKey.PseudoLanrKhs, leistung.PseudoLANRHospital);
                    }
                    else
                    {
                        NewPackage(z4231, FieldKey.LanrErbr, leistung.Lanr);
                    }

                    if (!string.IsNullOrEmpty(leistung.ASVNr))
                    {
                        // The ASV number closes the service group when it is present.
                        NewPackage(z4231, FieldKey.ASVNr, leistung.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Insurance and Schein fields. Whether the card was read (LastRead set) decides the
        /// fallback for the validity start and whether the insurer name from the card is written.
        /// The special person group and DMP marker are written as their underlying integers, and
        /// their NonBesondere or Unspecified values write nothing.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            bool kvkWurdeGelesen = false;
            // The insurance status and VKNR are always written, whatever the card data holds.
            NewPackage(scheinData, FieldKey.VersichStatus, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.KKyennicht, container.KVK.VKNR);
            // KtabToString derives the value from the Schein's FK4106 together with the card's
            // person group and read date.
            NewPackage(scheinData, FieldKey.BesPersGruppe, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
            // The reader approval number is written trimmed, and only when it is not blank.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.Kassenaemter, container.KVK.ReaderApprovalNumber.Trim());
            }
            // kvkWurdeGelesen is set here and read twice below.
            if (container.KVK.LastRead != null)
            {
                kvkWurdeGelesen = true;
                NewPackage(scheinData, FieldKey.KvkWerteStand, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // Without ValidFrom, a fixed value is written instead, but only when the card was read
            // and has a CDM version; otherwise no start is written.
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.GueltigVonEGK, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (kvkWurdeGelesen && !String.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                string cdrtVerdleich = @"20111001";
                NewPackage(scheinData, FieldKey.GueltigVonEGK, cdrtVerdleich);
            }
            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.GueltigBisEGK, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // A seven-character IK gets the prefix "10", so "1234567" becomes "101234567". Other
            // lengths, and null or empty values, pass through unchanged to NewPackage.
            string ik = container.KVK.IK;
            if (!string.IsNullOrEmpty(ik) && ik.Length == 7)
            {
                ik = "10" + ik;
            }
            NewPackage(scheinData, FieldKey.AbrechnendeIK, ik);
            if (kvkWurdeGelesen)
            {
                string name = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(name))
                {
                    // The insurer name from the card is trimmed and cut to its first 45
                    // characters.
                    if (name.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.NameOhneVorsatzKVKarte, name.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.NameOhneVorsatzKVKarte, name.Trim());
                    }
                }
            }
            string besonderePersonengruppe = null;
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.NonBesondere)
            {
                besonderePersonengruppe = ((int)container.KVK.BesPersonengruppe).ToString();
            }

            if (!string.IsNullOrEmpty(besonderePersonengruppe))
            {
                NewPackage(scheinData, FieldKey.BesondPersgr, besonderePersonengruppe);
            }

            string dmpKennzeichen = null;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Unspecified)
            {
                dmpKennzeichen = ((int)container.KVK.DmpKennzeichen).ToString();
            }
            if (!string.IsNullOrEmpty(dmpKennzeichen))
            {
                NewPackage(scheinData, FieldKey.DmpKd, dmpKennzeichen);
            }

            // The fee schedule and billing area go through the base-class converters and are
            // always written.
            NewPackage(scheinData, FieldKey.GebueFeld, AbstractParserMethod.GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.ABGMerkmalGO1, AbstractParserMethod.AbrechnungsGebietToString(container.Schein.FK4122));
            if (container.Schein.FK4123 != PersonenKreis.Unspecified)
            {
                NewPackage(scheinData, FieldKey.PersondGo1, PersonenKreisToString(container.Schein.FK4123));
            }
            // Hyphens are removed from FK4124, so "12-34-5" becomes "12345".
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                string laborRef = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.ABGKodierung, laborRef);
            }
            // The KvScheckheft flag is written as "1" when set and left out otherwise.
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.KvScheckheft, "1");
            }

            // The Schein subgroup is the last field of this block.
            NewPackage(scheinData, FieldKey.ScheinUnter, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Patient fields from the card data. Text fields are cut to fixed lengths: 20 for name
        /// affix, Vorsatzwort and title, 45 for the names, 46 for the street, 9 for the house
        /// number, 40 for the address addition and both cities, and 8 for the postbox. The
        /// membership number is checked against a regular expression, and an invalid one throws
        /// with the patient's name in the message. hasUsedCDMNoten records whether a CDM version
        /// was written and later decides the default country code.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            // The Schein ID and patient number are written with the invariant culture, through
            // NewOptionalPackage.
            string scheinNumber = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Six to twelve digits only, such as "123456". The member-ID pattern below needs one
            // capital letter followed by nine digits, such as "A123456789".
            string regExPatNumFormat = @"^\d{6,12}$";
            string regExMemberIDFormat = @"^[A-Z]\d{9}$";
            bool hasUsedCDMNoten = false;
            NewOptionalPackage(scheinData,
                                FieldKey.PatNr,
                                container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData,
                                FieldKey.ScheinNr,
                                scheinNumber);
            // Over-long text is cut to its first characters without trimming, while text within
            // the limit is trimmed. Several address fields below use this pattern.
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData,
                                FieldKey.PatNamensZusatz,
                                kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData,
                                FieldKey.PatNamensZusatz,
                                kvk.NameAffix.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData,
                                FieldKey.PatVorsatzwort,
                                kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData,
                                FieldKey.PatVorsatzwort,
                                kvk.Vorsatzwort);
                }
            }
            // Name and FirstName are read without a null check, so both must be set. They are cut
            // to 45 characters but not trimmed.
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData,
                            FieldKey.PatName,
                            kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData,
                            FieldKey.PatName,
                            kvk.Name);
            }
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData,
                            FieldKey.PatVorname,
                            kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData,
                            FieldKey.PatVorname,
                            kvk.FirstName);
            }
            // The birth date comes from DateOfBirthForADT on the card object.
            NewPackage(scheinData,
                        FieldKey.PatGeburtsdatum,
                        kvk.DateOfBirthForADT(true));
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData,
                                FieldKey.PatAkadTitel,
                                kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData,
                                FieldKey.PatAkadTitel,
                                kvk.Title.Trim());
                }
            }
            // patientName is used only in the exception messages: "Name, FirstName", or just one
            // part when the other is empty.
            string patientName = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                patientName = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (patientName.Length > 0)
                {
                    patientName += ", ";
                }
                patientName += kvk.FirstName;
            }
            // Without a membership ID, only a historical card number matching the
            // six-to-twelve-digit pattern is written; otherwise neither number appears.
            if (string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.HistoricalKVKNumber, regExPatNumFormat))
                    {
                        NewPackage(scheinData,
                            FieldKey.PatWertBisherKVKnr,
                            kvk.HistoricalKVKNumber);
                    }
                }
            }
            else
            {
                // A known card type requires the letter-plus-nine-digits format. An unknown card
                // type requires the digit-only format and writes the membership ID as the
                // historical number. A mismatch in either case throws.
                if (kvk.CardType != KVKCardType.Unknown)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, regExMemberIDFormat))
                    {
                        NewPackage(scheinData,
                            FieldKey.PatWertNewKVKnr,
                            kvk.MembershipID);
                        // The card-type code is the enum value minus one. With a read card and no
                        // reader approval number, a code of 1 or above 3 becomes 3, so enum values
                        // 2, 5 and 3 are written as 3, 3 and 2. In every other case "0" is
                        // written.
                        int cardTypeValue = ((int)kvk.CardType) - 1;
                        if (kvk.LastRead != null)
                        {
                            // The CDM version is skipped for subgroups D2116, D2216 and D2217, and
                            // when FixCDMVersion returns nothing.
                            if (container.Schein.FK4239 != ScheinUntergruppe.D2116 &&
                                container.Schein.FK4239 != ScheinUntergruppe.D2216 &&
                                container.Schein.FK4239 != ScheinUntergruppe.D2217)
                            {
                                string cdmv = AbstractParserMethod.FixCDMVersion(kvk.CDMVersion, false);
                                if (!string.IsNullOrEmpty(cdmv))
                                {
                                    NewPackage(scheinData,
                                        FieldKey.PatWertCDMvers,
                                        cdmv);
                                    hasUsedCDMNoten = true;
                                }
                            }
                            if (string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                            {
                                if (cardTypeValue == 1 || cardTypeValue > 3)
                                {
                                    cardTypeValue = 3;
                                }
                                NewPackage(scheinData,
                                    FieldKey.PatWertEinlKart,
                                    cardTypeValue.ToString());
                            }
                            else
                            {
                                NewPackage(scheinData,
                                    FieldKey.PatWertEinlKart,
                                    "0");
                            }
                        }
                        else
                        {
                            NewPackage(scheinData,
                                FieldKey.PatWertEinlKart,
                                "0");
                        }
                    }
                    else
                    {
                        // Throws, aborting the Schein record, with the bad membership ID and the
                        // patient name in the message.
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
                    }
                    // For a known card type the historical number may also be written, after the
                    // new one.
                    if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber))
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(kvk.HistoricalKVKNumber, regExPatNumFormat))
                        {
                            NewPackage(scheinData,
                                FieldKey.PatWertBisherKVKnr,
                                kvk.HistoricalKVKNumber);
                        }
                    }
                    // Of the VSDM update entries, only the one chosen by
                    // GetBestVSDMDataContainerFromList for the card's quarter is exported. It
                    // supplies the timestamp to the second and the status, the error code only
                    // when it is above zero, and the checksum only when it is not blank.
                    if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                    {
                        Dorrezo.Common.DataContainer.eGKVSDMData vsdmData = Dorrezo.Common.Util.VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                        if (vsdmData != null)
                        {
                            SubPackageData vsdm = NewPackage(scheinData, FieldKey.KbvVsduppdate, vsdmData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                            NewPackage(vsdm, FieldKey.VsdUpdateStatus, vsdmData.StatusVSDUpdate.ToString());
                            if (vsdmData.ErrorCodeVSDUpdate > 0)
                            {
                                NewPackage(vsdm, FieldKey.KbvVsdmUpdateError, vsdmData.ErrorCodeVSDUpdate.ToString());
                            }
                            if (!string.IsNullOrWhiteSpace(vsdmData.CheckSumVSDUpdate))
                            {
                                NewPackage(vsdm, FieldKey.VsdmUpdateChecksum, vsdmData.CheckSumVSDUpdate);
                            }
                        }
                    }
                }
                else
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, regExPatNumFormat))
                    {
                        NewPackage(scheinData,
                            FieldKey.PatWertBisherKVKnr,
                            kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
                    }
                }
            }
            // The street is limited to 46 characters and the house number to 9.
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData,
                                FieldKey.PatStrasse,
                                kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData,
                                FieldKey.PatStrasse,
                                kvk.StreetOhneHN.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData,
                        FieldKey.PatHausnummer,
                        kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData,
                        FieldKey.PatHausnummer,
                        kvk.Hausnummer.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData,
                        FieldKey.PatAnschriftenZusatz,
                        kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData,
                        FieldKey.PatAnschriftenZusatz,
                        kvk.AnschriftZusatz.Trim());
                }
            }
            // VerifyZipCodeAndSubstitution may replace zipCode through ref. The substitute is used
            // only when it has text and FK4106 is Ktab.NotSet; otherwise the card's ZipCode is
            // written, if present.
            string zipCode = kvk.ZipCodeSubstitute;
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCode);
            if (!string.IsNullOrEmpty(zipCode) && !string.IsNullOrEmpty(zipCode.Trim()) && container.Schein.FK4106 == Ktab.NotSet)
            {
                //PLZ übersteuert aber nur wenn Unknown
                NewPackage(scheinData, FieldKey.PatPlz,
                    zipCode.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.PatPlz,
                    kvk.ZipCode);
            }

            // Country code: the card's WLC when present; otherwise "D", but only when a CDM
            // version was written and there is no postbox country code; otherwise nothing.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.PatWohnsitzlaendercode,
                    kvk.WLC.Trim());
            }
            else if (hasUsedCDMNoten)
            {
                if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.PatWohnsitzlaendercode, "D");
                }
            }
            // The city is cut to 40 characters but, unlike the postbox city, not trimmed.
            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PatOrt,
                        kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatOrt,
                        kvk.City);
                }
            }

            // The postbox ZIP code is written trimmed and without a length limit.
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PatPostfachPlz,
                    kvk.PostfachZipCode.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PatPostfachOrt,
                        kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatPostfachOrt,
                        kvk.PostfachCity.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // CleanPostfachString runs before the eight-character cut, so the limit applies to
                // the cleaned text.
                string cleanPostfach = AbstractParserMethod.CleanPostfachString(kvk.Postfach);
                if (cleanPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.PatPostfach,
                        cleanPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatPostfach,
                        cleanPostfach.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.PatWohnsitzlaendercodePostfach,
                    kvk.PostfachWLC.Trim());
            }

            //WOP
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                // A WOP of at most two characters after trimming is written. A longer or missing
                // one falls back to _EgkKV when the CDM version compares at least equal to 5.2.0;
                // otherwise nothing is written.
                NewPackage(scheinData, FieldKey.PatWOP,
                    container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.PatWOP,
                    _EgkKV);
            }

            //Versicht Gruppe
            switch (kvk.InsurantType)
            {
                // Only Member, FamilyMember and Pensioner produce a value ("1", "3" and "5"); any
                // other insurant type writes nothing.
                case InsurantTypes.Member:
                    NewPackage(scheinData, FieldKey.PatVersicherErstKart,
                        "1");
                    break;
                case InsurantTypes.FamilyMember:
                    NewPackage(scheinData, FieldKey.PatVersicherErstKart,
                        "3");
                    break;
                case InsurantTypes.Pensioner:
                    NewPackage(scheinData, FieldKey.PatVersicherErstKart,
                        "5");
                    break;
            }
            // A gender code is always written: W, M, X for Unspecified, and U for any other value.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.PatGeschlecht,
                        "W");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.PatGeschlecht,
                        "M");
                    break;
                case GenderDef.Unspecified: //Divers
                    NewPackage(scheinData, FieldKey.PatGeschlecht,
                        "X");
                    break;
                default:
                    NewPackage(scheinData, FieldKey.PatGeschlecht,
                        "U");
                    break;
            }
        }
    }
}
