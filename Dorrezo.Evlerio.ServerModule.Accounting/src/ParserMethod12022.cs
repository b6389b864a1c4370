/*
 * Builds the KVDT billing packages for the first quarter of 2022. It produces header and trailer
 * packages (ADT0/ADT9, CON0/CON9), the BESA and RVSA packages, and one record package per Schein
 * for record types 0101 to 0104. Each Schein parser first calls ParseCommonPackages, which writes
 * patient and card data (3000 block), Schein data (4000), services per visit (5000), diagnoses
 * (6000) and permanent diagnoses (3670) into the same PackageData, then sets the record type and
 * adds the fields of its Schein class. Values are attached through the base-class helpers
 * NewPackage, NewOptionalPackage, AddTo and AddChunkedDataToPackage; NewPackage returns a
 * SubPackageData node, so dependent fields can be nested under their parent field. Most dates are
 * written with the invariant culture as yyyyMMdd, and many text fields are cut to fixed maximum
 * lengths before they are added.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parse Methoden für Quartal 1.2022
    /// </summary>
    internal class ParserMethod12022 : AbstractParserMethod
    {
        /// <summary>
        /// Quartalsangabe
        /// </summary>
        private const string _quarterString = "12022";
        /// <summary>
        /// Kennzeichen, ob eine Abrechnung über EGK-Daten oder KVK-Daten zu erfolgen hat
        /// </summary>
        private const string _EgkFlag = "1";
        /// <summary>
        /// Angabe des Kostenträgers (00 = EGK)
        /// </summary>
        private const string _EgkKV = "00";

        #region ctor

        /// <summary>
        /// Hands the configuration and cost center to the base class; this class keeps no state of
        /// its own beyond its constants, so every parse method depends only on its arguments and
        /// base-class members such as CurrentAccountingConfig and CurrentCostCenter.
        /// </summary>
        public ParserMethod12022(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {

        }

        #endregion ctor

        #region ADT Parser

        /// <summary>
        /// ADT9 im V2022
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseAdt9()
        {
            // The ADT9 trailer carries no fields here; only the package type is set, so the caller
            // gets an empty package of type ADT9.
            PackageData newPackage = new PackageData();
            newPackage.Type = PackageDataType.ADT9;

            return newPackage;
        }

        /// <summary>
        /// ADT im V2022
        /// </summary>
        /// <param name="adt0Info"></param>
        /// <returns></returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Builds the ADT0 header from adt0Info, plus a computed recipient, today's date and
            // the configured quarter.
            PackageData newPackage = new PackageData();
            newPackage.Type = PackageDataType.ADT0;

            // Mandatory header fields are added without any check, even when the Adt0Information
            // value is null or empty; only City, TerminalNumber, VendorTerminalNumber and
            // SoftwareName are guarded by IsNullOrEmpty checks further down.
            NewPackage(newPackage, FieldKey.KBVNumber, adt0Info.KbvNumber);
            // The recipient IK is not taken from adt0Info but computed by the base-class helper
            // GetEmpfaenger9102FromBSNR, called with true.
            NewPackage(newPackage, FieldKey.RecipientIk15, GetEmpfaenger9102FromBSNR(true));
            NewPackage(newPackage, FieldKey.Receiver9212, adt0Info.FK9212);
            NewPackage(newPackage, FieldKey.BillingCenterCode, adt0Info.Fk0102);
            NewPackage(newPackage, FieldKey.CostCenterName, adt0Info.Fk0121);
            NewPackage(newPackage, FieldKey.Address1, adt0Info.Fk0122);
            NewPackage(newPackage, FieldKey.Address2, adt0Info.Fk0123);
            NewPackage(newPackage, FieldKey.PostalCode, adt0Info.Fk0124);
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(newPackage, FieldKey.City, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(newPackage, FieldKey.TerminalNumber, adt0Info.Fk0111);
            }
            NewPackage(newPackage, FieldKey.VendorName, adt0Info.Fk0126);
            NewPackage(newPackage, FieldKey.VendorAddress1, adt0Info.Fk0127);
            NewPackage(newPackage, FieldKey.VendorAddress2, adt0Info.Fk0128);
            NewPackage(newPackage, FieldKey.VendorPostalCode, adt0Info.Fk0129);
            NewPackage(newPackage, FieldKey.VendorCity, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(newPackage, FieldKey.VendorTerminalNumber, adt0Info.Fk0131);
            }
            NewPackage(newPackage, FieldKey.BillingRegion, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(newPackage, FieldKey.SoftwareName, adt0Info.Fk0132);
            }
            // The creation date is the server's current date at the time of the call, formatted
            // with the invariant culture; for example 15 April 2022 becomes "20220415", so runs on
            // different days produce different headers.
            NewPackage(newPackage, FieldKey.CreationDate, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The quarter comes from the active accounting configuration, not from the
            // _quarterString constant that ParseBesa uses.
            NewPackage(newPackage, FieldKey.Quarter, CurrentAccountingConfig.Quartal.ToString());
            // FK9250 and FK9251 go through NewOptionalPackage instead of the explicit empty-checks
            // used for the other optional header fields.
            NewOptionalPackage(newPackage, FieldKey.FK9250, adt0Info.FK9250);
            NewOptionalPackage(newPackage, FieldKey.FK9251, adt0Info.FK9251);

            return newPackage;
        }

        #endregion ADT Parser

        #region CON Parser

        /// <summary>
        /// CON0 im V2022
        /// </summary>
        /// <param name="destEncodingSign"></param>
        /// <param name="containedPackages"></param>
        /// <returns></returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // The date is computed once and reused; as in ADT0 it is today's date in yyyyMMdd with
            // the invariant culture.
            string formattedDate = DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture);

            PackageData newPackage = new PackageData();
            newPackage.Type = PackageDataType.CON0;

            NewPackage(newPackage, FieldKey.CreationDateCON, formattedDate);
            // Both strings are written exactly as the caller passes them; no validation or
            // formatting is applied here.
            NewPackage(newPackage, FieldKey.DestEncodingSign, destEncodingSign);
            NewPackage(newPackage, FieldKey.ContainedPackages, containedPackages);

            return newPackage;
        }

        /// <summary>
        /// CON9 im V2022
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseCon9()
        {
            // Like ADT9, the CON9 trailer only carries its package type.
            PackageData newPackage = new PackageData();
            newPackage.Type = PackageDataType.CON9;

            return newPackage;
        }

        #endregion CON Parser

        #region Deprecated Further Parser

        /// <summary>
        /// PRAX im V2022 nicht erforderlich
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParsePrax()
        {
            // Returns null instead of a package, so whatever assembles the file has to cope with a
            // missing PRAX package for this class.
            return null;
        }

        #endregion Deprecated Further Parser

        #region BESA Parser

        /// <summary>
        /// BESA im V2022
        /// </summary>
        /// <param name="scheine"></param>
        /// <returns></returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // BESA combines two base-class passes over the same Schein list into one package.
            PackageData newPackage = new PackageData();
            newPackage.Type = PackageDataType.BESA;

            // The quarter handed to ParseBSNRs0201 is built from the _quarterString constant,
            // which ties this package to the quarter of this class regardless of the configured
            // quarter used in ADT0.
            ParseBSNRs0201(newPackage, scheine, new Beo.Common.Quarter(_quarterString));
            ParseBSNRs0213(newPackage, scheine);

            return newPackage;
        }

        #endregion BESA Parser

        #region RVSA Parser

        /// <summary>
        /// RVSA im V2022
        /// </summary>
        /// <param name="scheine"></param>
        /// <returns></returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // The map is keyed by BSNR. When it is empty the whole block is skipped and the method
            // returns null instead of an empty RVSA package.
            Dictionary<string, Dictionary<string, long>> bsnrs = CommonParserMethods.GetBSNRLaNr(this.CurrentCostCenter, scheine);
            PackageData newPackage = null;
            if (bsnrs.Count > 0)
            {
                // One DbContext serves both certificate queries below and is disposed when the
                // block ends, including when the privileges exception is thrown.
                using (var context = new DbContext())
                {
                    long[] lNumbTemp = new long[1];

                    // Loads certificates with 0 in the position where the later call passes the
                    // cost-center ID, and with empty filter values; only their GOP codes are used,
                    // to decide whether any billed service belongs to the round-robin scheme.
                    List<Beo.RoundRobin.RVCertificate> LzAllowedTypes =   new Dal.RoundRobin.RoundRobinData(context).GetRVCertificates(0, "", lNumbTemp, DateTime.MinValue);

                    // Collects each GOP once; a GOP shared by several certificates appears only
                    // once in the list.
                    List<string> lstLZAllowedGOP = new List<string>();

                    foreach (Beo.RoundRobin.RVCertificate rv in LzAllowedTypes)
                    {
                        if (!lstLZAllowedGOP.Contains(rv.GOP))
                        {
                            lstLZAllowedGOP.Add(rv.GOP);
                        }
                    }

                    // bFound becomes true as soon as any service of any Schein has an FK5001 code
                    // in the GOP list, and the nested breaks stop the scan at the first hit.
                    // Example: if the third Schein's first service uses a listed GOP, the first
                    // two Scheine are fully scanned and the third stops at once.
                    bool bFound = false;
                    foreach (KVKScheinContainer k in scheine)
                    {

                        foreach (List<Beo.Leistungsvergabe.Leistung> ll in k.Leistung.Values)
                        {

                            foreach (Beo.Leistungsvergabe.Leistung l in ll)
                            {
                                if (lstLZAllowedGOP.Contains(l.FK5001))
                                {
                                    bFound = true;
                                    break;
                                }

                            }


                            if (bFound)
                            {
                                break;
                            }
                            else
                            {
                                continue;
                            }

                        }
                        // This second check leaves the outer Schein loop once an inner service
                        // list produced a match.
                        if (bFound)
                            break;
                    }

                    // Created only when at least one BSNR exists; each BSNR then contributes one
                    // BSNR entry carrying an RVGroup flag.
                    newPackage = new PackageData();
                    newPackage.Type = PackageDataType.RVSA;
                    foreach (KeyValuePair<string, Dictionary<string, long>> bsnr in bsnrs)
                    {
                        // A BSNR that maps to no available cost center aborts the whole RVSA build
                        // with InsufficientPrivilegesException instead of being skipped, so
                        // nothing is returned for any BSNR.
                        CostCenter costCenter = FindCostCenterByBSNR(bsnr.Key);
                        if (costCenter != null)
                        {
                            SubPackageData bsnrPackage = NewPackage(newPackage, FieldKey.BSNR, bsnr.Key);
                            // Round-robin settings are read per cost center from the property
                            // container under the /RoundRobin/ path, with false, 0 and an empty
                            // string passed in as the defaults.
                            IPropertyContainer container = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                            bool bParticipating = container.GetBoolean("RV_Participation", false);
                            long inUnitRV = container.GetInt64("RV_UnitUse", 0);
                            // RV_Materials is a '|'-separated list of flags indexed by material,
                            // where MaterialID 1 refers to the first entry and "1" marks a
                            // material as selected. Example: "1|0|1" selects materials 1 and 3. An
                            // empty setting splits into one empty entry, so no material counts as
                            // selected.
                            string[] materialsRV = container.GetString("RV_Materials", string.Empty).Split('|');

                            // RVGroup is "1" only when the cost center participates and at least
                            // one billed service matched a round-robin GOP; every other case goes
                            // to the else branch and writes RVGroup "0" with no material data.
                            if (bParticipating && bFound)
                            {

                                SubPackageData GroupPackage = NewPackage(bsnrPackage, FieldKey.RVGroup, "1");
                                List<Beo.RoundRobin.RVCertificate> LzRV;
                                long lNumb = costCenter.ID;
                                long[] lNumbCostCenter = new long[1];
                                // This second query uses the cost center's ID; when it returns
                                // null or no rows, the group is written as "1" but gets no unit or
                                // material entries.
                                LzRV = new Dal.RoundRobin.RoundRobinData(context).GetRVCertificates(lNumb, "", lNumbCostCenter, DateTime.MinValue);
                                if (LzRV != null && LzRV.Count > 0)
                                {
                                    // A unit use of 0 writes an RVUnit entry of "0" with no
                                    // children; any other value gets the selected type-2 materials
                                    // nested under the unit entry.
                                    if (inUnitRV == 0)
                                    {
                                        NewPackage(GroupPackage, FieldKey.RVUnit, inUnitRV.ToString());
                                    }
                                    else
                                    {
                                        SubPackageData UnitPackage = NewPackage(GroupPackage, FieldKey.RVUnit, inUnitRV.ToString());
                                        for (int ints = 0; ints < LzRV.Count; ints++)
                                        {
                                            // Only certificates of Typ 2 whose material is flagged
                                            // "1" are listed under the unit, each as a
                                            // MaterialTypeRow entry with its manufacturer nested
                                            // under it. The comparison with the array length keeps
                                            // MaterialID from indexing past the end of
                                            // materialsRV.
                                            if (LzRV[ints].Typ == 2 && LzRV[ints].MaterialID <= materialsRV.Length && materialsRV[LzRV[ints].MaterialID - 1] == "1")
                                            {
                                                NewPackage(NewPackage(UnitPackage, FieldKey.MaterialTypeRow, LzRV[ints].Unittyp), FieldKey.MaterialManufacturer, LzRV[ints].Manufacturer);
                                            }
                                        }
                                    }


                                    // Every certificate, selected or not, produces one
                                    // MaterialWidth entry holding its AnalytID, with a MaterialRow
                                    // value nested under it.
                                    for (int ints = 0; ints < LzRV.Count; ints++)
                                    {
                                        // The row value is the certificate's Typ when its material
                                        // is selected and 0 otherwise; with unit use 0 a selected
                                        // Typ 2 is also reported as 0. Example: Typ 2 selected
                                        // with unit use 5 gives "2", the same with unit use 0
                                        // gives "0", and an unselected Typ 3 gives "0".
                                        long lType = 0;
                                        if (LzRV[ints].MaterialID <= materialsRV.Length && materialsRV[LzRV[ints].MaterialID - 1] == "1")
                                        {
                                            if (inUnitRV == 0 && LzRV[ints].Typ == 2)
                                            {
                                                lType = 0;
                                            }
                                            else
                                            {
                                                lType = LzRV[ints].Typ;
                                            }
                                        }
                                        NewPackage(NewPackage(GroupPackage, FieldKey.MaterialWidth, LzRV[ints].AnalytID), FieldKey.MaterialRow, lType.ToString());
                                    }

                                }
                            }
                            else
                            {
                                // Cost centers that do not participate, or exports without any
                                // round-robin service, still get their BSNR entry, flagged with
                                // "0".
                                NewPackage(bsnrPackage, FieldKey.RVGroup, "0");
                            }
                        }
                        else
                        {
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }

            return newPackage;
        }

        #endregion RVSA Parser

        #region Satz-Parser

        #region Parse0104

        /// <summary>
        /// Belegärztlicher Überweisungsschein mit Verordnung der Krankenhausbehandlung 0104 im V2022
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // ParseCommonPackages fills scheinData first; the type and the 0104-specific fields
            // are added after it.
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Satz0104;

            // If the Schein is not a NotfallSchein the cast yields null and the package holds only
            // the common data and the type.
            NotfallSchein scheinTyped = container.Schein as NotfallSchein;

            if (scheinTyped != null)
            {
                // 4125 Gültig von DDMMYYYY
                // 4125 Gültig bis DDMMYYYY
                if (scheinTyped.FK4125Von != null && scheinTyped.FK4125Bis != null)
                {
                    // Validity is written only when both dates exist, as one value of start date
                    // followed by end date, each yyyyMMdd; for example 1 January to 31 March 2022
                    // gives "2022010120220331".
                    string Gueltigung = scheinTyped.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + scheinTyped.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                    NewPackage(scheinData, FieldKey.P0104_F4125, Gueltigung);
                }
            }

            if (scheinTyped != null)
            {
                // 4126 goes through NewOptionalPackage, while 4243 is passed to NewPackage without
                // a check whenever the cast succeeded.
                NewOptionalPackage(scheinData, FieldKey.P0104_F4126, scheinTyped.FK4126);

                // 4243 TI-Anwendungen DDMMYYYY
                NewPackage(scheinData, FieldKey.P0104_F4243, scheinTyped.FK4243);
            }
            return scheinData;
        }

        #endregion Parse0104

        #region Parse0103

        /// <summary>
        /// Belegärztlicher Überweisungsschein ohne Verordnung der Krankenhausbehandlung 0103 im V2022
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Satz0103;

            // The 0103 fields read a BelegaerztlicheBehandlung; a Schein of another class yields
            // null here.
            BelegaerztlicheBehandlung scheinTyped = container.Schein as BelegaerztlicheBehandlung;
            // 4480 uses the Schein's creation date and is written before the type check, so it
            // appears even when the cast fails; the same holds for the delivery date below, which
            // comes from the patient record.
            NewPackage(scheinData, FieldKey.P0103_F4480, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (scheinTyped != null)
                NewOptionalPackage(scheinData, FieldKey.P0103_F4126, scheinTyped.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                // Tag der Entbindung, 4156
                NewPackage(scheinData, FieldKey.P0103_F4156, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // Without a typed Schein the method stops here, after the common data, 4480, the type
            // and the optional delivery date.
            if (scheinTyped == null)
            {
                return scheinData;
            }
            // For the Mitbehandlung subgroup, name, first name and street are added with AddTo and
            // 60, and the 4218/4242 pair is written even when 4218 is empty; other subgroups get
            // the pair only when 4218 has a value. 4242 is nested under 4218 through the
            // SubPackageData returned by the inner NewPackage.
            if (scheinTyped.FK4239 == ScheinUntergruppe.BelegaerztlicheMitbehandlung)
            {
                // 4205 Name
                AddTo(scheinData, FieldKey.P0103_F4205, scheinTyped.FK4205, 60);
                // 4207 Vorname
                AddTo(scheinData, FieldKey.P0103_F4207, scheinTyped.FK4207, 60);
                // 4208 Strasse
                AddTo(scheinData, FieldKey.P0103_F4208, scheinTyped.FK4208, 60);

                // 4218
                // 4242
                NewPackage(NewPackage(scheinData, FieldKey.P0103_F4218, scheinTyped.FK4218), FieldKey.P0103_F4242, scheinTyped.FK4242);
            }
            else if (!string.IsNullOrEmpty(scheinTyped.FK4218))
            {
                // 4218
                // 4242
                NewPackage(NewPackage(scheinData, FieldKey.P0103_F4218, scheinTyped.FK4218), FieldKey.P0103_F4242, scheinTyped.FK4242);
            }

            // 4233 Zeitr. bescheinigter Arbeitsunf. von DDMMYYYY
            // 4233 Zeitr. bescheinigter Arbeitsunf. bis DDMMYYYY
            foreach (FK4233 dates in scheinTyped.FK4233)
            {
                // Each recorded period becomes its own 4233 entry, start and end concatenated as
                // yyyyMMddyyyyMMdd; an empty collection adds nothing.
                NewPackage(scheinData, FieldKey.P0103_F4233, dates.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + dates.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Ersatz-KH - Schein
            if (scheinTyped != null && scheinTyped.FK4204)
            {
                // Hiermit bestätigt das KV-Schein ersetzt wurde
                NewPackage(scheinData, FieldKey.P0103_F4204, "1");
            }
            return scheinData;
        }

        #endregion Parse0103

        #region Parse0102

        /// <summary>
        /// Überweisungsschein an Psychotherapeuten 0102 im V2022
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Satz0102;

            // As in 0103, 4480 and the delivery date are written before the Schein class is
            // checked.
            NewPackage(scheinData, FieldKey.P0102_F4480, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The 0102 fields read an Ueberweisung; for another Schein class the method returns
            // after the common data, 4480 and the delivery date.
            Ueberweisung scheinTyped = container.Schein as Ueberweisung;
            if (scheinTyped != null)
            {
                // 4125 Gültig von DDMMYYYY
                // 4125 Gültig bis DDMMYYYY

                if (scheinTyped.FK4125Von != null && scheinTyped.FK4125Bis != null)
                {
                    string Gueltigung = scheinTyped.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + scheinTyped.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                    NewPackage(scheinData, FieldKey.P0102_F4125, Gueltigung);
                }
            }

            if (scheinTyped != null)
                NewOptionalPackage(scheinData, FieldKey.P0102_F4126, scheinTyped.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                // Tag der Entbindung
                NewPackage(scheinData, FieldKey.P0102_F4156, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (scheinTyped == null)
            {
                return scheinData;
            }

            // Auftragsleistung and HebammenhilfeMitName add the name without a check and first
            // name and street only when not null; every other subgroup checks the name for null as
            // well. Apart from that name check the three branches do the same.
            if (scheinTyped.FK4239 == ScheinUntergruppe.Auftragsleistung)
            {
                // 4205 Name
                AddTo(scheinData, FieldKey.P0102_F4205, scheinTyped.FK4205, 60);
                // 4207 Vorname
                if (scheinTyped.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.P0102_F4207, scheinTyped.FK4207, 60);
                }
                // 4208 Strasse
                if (scheinTyped.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.P0102_F4208, scheinTyped.FK4208, 60);
                }
            }
            else if (scheinTyped.FK4239 == ScheinUntergruppe.HebammenhilfeMitName)
            {
                // 4205 Name
                AddTo(scheinData, FieldKey.P0102_F4205, scheinTyped.FK4205, 60);
                // 4207 Vorname
                if (scheinTyped.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.P0102_F4207, scheinTyped.FK4207, 60);
                }
                // 4208 Strasse
                if (scheinTyped.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.P0102_F4208, scheinTyped.FK4208, 60);
                }
            }
            else
            {
                // 4205 Name
                if (scheinTyped.FK4205 != null)
                    AddTo(scheinData, FieldKey.P0102_F4205, scheinTyped.FK4205, 60);
                // 4207 Vorname
                if (scheinTyped.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.P0102_F4207, scheinTyped.FK4207, 60);
                }
                // 4208 Strasse
                if (scheinTyped.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.P0102_F4208, scheinTyped.FK4208, 60);
                }
            }

            // The referrer block takes one of three forms, tested in order: 4226 with 4242 nested,
            // or 4249 when 4242 is blank; else 4218 with 4242 nested when 4218 is set; else a lone
            // 4219. Example: 4226 set, 4242 blank and 4249 set gives 4226 with 4249 beneath it;
            // 4226 set with both blank falls through to the 4218 test.
            if (!string.IsNullOrWhiteSpace(scheinTyped.FK4226) && (!string.IsNullOrWhiteSpace(scheinTyped.FK4242) || !string.IsNullOrWhiteSpace(scheinTyped.FK4249)))
            {
                SubPackageData fk4226Package = NewPackage(scheinData, FieldKey.P0102_F4226, scheinTyped.FK4226);

                if (!string.IsNullOrWhiteSpace(scheinTyped.FK4242))
                {
                    NewPackage(fk4226Package, FieldKey.P0102_F4242, scheinTyped.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(scheinTyped.FK4249))
                {
                    NewPackage(fk4226Package, FieldKey.P0102_F4249, scheinTyped.FK4249);
                }
            }
            else if (!string.IsNullOrEmpty(scheinTyped.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.P0102_F4218, scheinTyped.FK4218), FieldKey.P0102_F4242, scheinTyped.FK4242);
            }
            else
            {
                // When neither 4226 nor 4218 applies, 4219 is written without a check, whatever
                // value it holds.
                NewPackage(scheinData, FieldKey.P0102_F4219, scheinTyped.FK4219);  // Alternative
            }

            // 4220 Betriebsstätten-Nummer
            if (!string.IsNullOrEmpty(scheinTyped.FK4220))
            {
                NewPackage(scheinData, FieldKey.P0102_F4220, scheinTyped.FK4220);
            }

            // 4221 Ueberweisung wegen (Uebweisungsart)
            if (scheinTyped.FK4239 == ScheinUntergruppe.HebammenhilfeMitName || scheinTyped.FK4239 == ScheinUntergruppe.AntragGebuehrenordnung4112)
            {
                // The referral kind is written only for the HebammenhilfeMitName and
                // AntragGebuehrenordnung4112 subgroups: Weiterbehandlung gives "4", Konsil "1",
                // Mitbehandlung "2", and Vertretung "3" for the midwife subgroup but "1" for the
                // 4112 subgroup. Any other UeberweisungsArt value adds no 4221 field.
                switch (scheinTyped.FK4221)
                {
                    case UeberweisungsArt.WeiterbehandlungAmbulant:
                        NewPackage(scheinData, FieldKey.P0102_F4221, "4");
                        break;

                    case UeberweisungsArt.Konsil:
                        NewPackage(scheinData, FieldKey.P0102_F4221, "1");
                        break;

                    case UeberweisungsArt.Mitbehandlung:
                        NewPackage(scheinData, FieldKey.P0102_F4221, "2");
                        break;

                    case UeberweisungsArt.Vertretung:
                        // Abweichung von der Grafik: die Vertretung (3) ist nur für die Hebamme, nicht aber für die Elerngeldstelle
                        if (scheinTyped.FK4239 == ScheinUntergruppe.AntragGebuehrenordnung4112)
                            NewPackage(scheinData, FieldKey.P0102_F4221, "1");
                        else
                            NewPackage(scheinData, FieldKey.P0102_F4221, "3");
                        break;
                }

                // 4225 Antrag auf Gebührenordnung wegen
                if (scheinTyped.FK4239 == ScheinUntergruppe.HebammenhilfeMitName)
                {
                    // Only for HebammenhilfeMitName: 4225 with 4241 nested, or 4248 when 4241 is
                    // blank; otherwise 4217 with 4241 nested when 4217 is set; otherwise nothing.
                    if (!string.IsNullOrWhiteSpace(scheinTyped.FK4225) && (!string.IsNullOrWhiteSpace(scheinTyped.FK4241) || !string.IsNullOrWhiteSpace(scheinTyped.FK4248)))
                    {
                        SubPackageData fk4225Package = NewPackage(scheinData, FieldKey.P0102_F4225, scheinTyped.FK4225);

                        if (!string.IsNullOrWhiteSpace(scheinTyped.FK4241))
                        {
                            NewPackage(fk4225Package, FieldKey.P0102_F4241, scheinTyped.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(scheinTyped.FK4248))
                        {
                            NewPackage(fk4225Package, FieldKey.P0102_F4248, scheinTyped.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(scheinTyped.FK4217))
                    {
                        NewPackage(NewPackage(scheinData, FieldKey.P0102_F4217, scheinTyped.FK4217), FieldKey.P0102_F4241, scheinTyped.FK4241);
                    }
                }
                // 4229 Zu erbringende Leistung
                if (!string.IsNullOrEmpty(scheinTyped.FK4229))
                {
                    // 4229 is added for both subgroups of the enclosing check whenever it is not
                    // empty.
                    NewPackage(scheinData, FieldKey.P0102_F4229, scheinTyped.FK4229);
                }
            }

            // Psychotherapeutischer Untersuchungsauftrag
            if (scheinTyped.FK4234)
            {
                // When the psychotherapy flag is set, the FK4235 entries are written as a nested
                // 4235 block through ParsePsychoTherapy.
                ParsePsychoTherapy(scheinTyped.FK4235, scheinData);
            }

            // Ersatz-KH - Schein
            if (scheinTyped != null && scheinTyped.FK4204)
            {
                // Hiermit bestätigt das KV-Schein ersetzt wurde
                NewPackage(scheinData, FieldKey.P0102_F4204, "1");
            }

            return scheinData;
        }

        #endregion Parse0102

        #region Parse0101

        /// <summary>
        /// Überweisungsschein neutral 0101 im V2022
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Satz0101;

            NewPackage(scheinData, FieldKey.P0101_F4480, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The 0101 fields read an AmbulanteBehandlung; each later field carries its own null
            // check on the cast result, so another Schein class yields common data, 4480 and at
            // most the delivery date.
            AmbulanteBehandlung scheinTyped = container.Schein as AmbulanteBehandlung;
            if (scheinTyped != null)
            {
                // 4125 Gültig von DDMMYYYY
                // 4125 Gültig bis DDMMYYYY

                if (scheinTyped.FK4125Bis != null && scheinTyped.FK4125Von != null)
                {
                    string Gueltigung = scheinTyped.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + scheinTyped.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                    NewPackage(scheinData, FieldKey.P0101_F4125, Gueltigung);
                }



            }

            if (scheinTyped != null)
                NewOptionalPackage(scheinData, FieldKey.P0101_F4126, scheinTyped.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                // Tag der Entbindung, 4156
                NewPackage(scheinData, FieldKey.P0101_F4156, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Psychotherapeutischer Untersuchungsauftrag
            if (scheinTyped != null && scheinTyped.FK4234)
            {
                ParsePsychoTherapy(scheinTyped.FK4235, scheinData);
            }

            // Hausärztlich Behandelt
            if (scheinTyped != null && scheinTyped.FK4236)
            {
                // Hiermit bestätigt das sich eine von der KV bestätigten Koop.-Gemeininschaft akzeptiert mit dem Fall befasst hat
                NewPackage(scheinData, FieldKey.P0101_F4236, "1");
            }

            // Ersatz-KH - Schein
            if (scheinTyped != null && scheinTyped.FK4204)
            {
                // Hiermit bestätigt das KV-Schein ersetzt wurde
                NewPackage(scheinData, FieldKey.P0101_F4204, "1");
            }

            return scheinData;
        }

        #endregion Parse0101

        #region Common Sub Packages

        /// <summary>
        /// Paket-Parser für die abrechenbare Psychotherapie im V2022
        /// </summary>
        /// <param name="anerkennungsBescheidDatums"></param>
        /// <param name="scheinData"></param>
        protected override void ParsePsychoTherapy(System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // 4235 Anerkennungsbescheid Psychotherapie, „Datum“
            SubPackageData psychotherapieData = NewPackage(scheinData, FieldKey.P_4235, "1");
            // A single 4235 marker with value "1" is written first and every approval date is
            // nested beneath it; an empty list leaves only the marker.
            foreach (FK4235 dateAndTherapyType in anerkennungsBescheidDatums)
            {
                // Each approval date becomes a yyyyMMdd child; the procedure name and the TI date
                // are nested under that date when present.
                SubPackageData psychotherapieDateData = NewPackage(psychotherapieData, FieldKey.P_4235_Datum, dateAndTherapyType.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                if (!string.IsNullOrWhiteSpace(dateAndTherapyType.FK4299))
                {
                    // 4235 Name des bewilligten Verfahrens
                    NewPackage(psychotherapieDateData, FieldKey.P_4235_KZV, dateAndTherapyType.FK4299);
                }

                if (dateAndTherapyType.FK4247 != null)
                {
                    // 4235 TI-Kennzeichen
                    NewPackage(psychotherapieDateData, FieldKey.P_4235_TI, dateAndTherapyType.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // Bewilligte Leistungen bzw. aktueller Behandlungsschritt
                if (dateAndTherapyType.FK4244 != null && dateAndTherapyType.FK4244.Count > 0)
                {
                    // Entries with at least one FK4244 item go through ParseBewilligteLeistung;
                    // entries where FK4244 is null or empty use ParseNewPTFields instead, so each
                    // date gets exactly one of the two detail forms.
                    ParseBewilligteLeistung(dateAndTherapyType, psychotherapieDateData);
                }
                else
                {
                    ParseNewPTFields(dateAndTherapyType, psychotherapieDateData);
                }
            }
        }

        #endregion Common Sub Packages

        #region Common Parse Methods

        /// <summary>
        /// Fills the shared blocks in a fixed order: 3000 patient and card data, 4000 Schein data,
        /// 5000 services, 6000 diagnoses, then 3670 permanent diagnoses. The AKR flag of the
        /// current cost center is read once and passed to both diagnosis blocks.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // Getting AKR Settings
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;

            #region Satz 30XX

            Parse3000(container, scheinData);

            #endregion Satz 30XX

            #region Satz 40XX

            Parse4000(container, scheinData);

            #endregion Satz 40XX

            #region Satz 50XX

            Parse5000(container, scheinData);

            #endregion Satz 50XX

            #region Satz 60XX

            Parse6000(container, scheinData, AKRAktiv);

            #endregion Satz 60XX

            #region Satz 36XX

            Parse3670(container, scheinData, AKRAktiv);

            #endregion Satz 36XX
        }

        /// <summary>
        /// With AKR inactive every permanent diagnosis is written; with AKR active only those
        /// marked IsAbrechnungsrelevant. Each becomes a 3670 entry holding the FK3673 code, with
        /// sureness always nested, side only when FK3675 is not 0, and the two text fields added
        /// through AddTo with 60.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis currentPermanentDiagnosis in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || currentPermanentDiagnosis.IsAbrechnungsrelevant)
                {
                    SubPackageData entityPermanentDiagnosis = NewPackage(scheinData, FieldKey.Satz3670, currentPermanentDiagnosis.PermanentDiagnosis.FK3673);
                    NewPackage(entityPermanentDiagnosis, FieldKey.P3670_F3674, DiagnosticSurenessToString(currentPermanentDiagnosis.FK3674));
                    if (currentPermanentDiagnosis.FK3675 != 0)
                    {
                        NewPackage(entityPermanentDiagnosis, FieldKey.P3670_F3675, SideLocalizationToString(currentPermanentDiagnosis.FK3675));
                    }
                    AddTo(entityPermanentDiagnosis, FieldKey.P3670_F3676, currentPermanentDiagnosis.FK3676, 60);
                    AddTo(entityPermanentDiagnosis, FieldKey.P3670_F3677, currentPermanentDiagnosis.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Uses the same AKR filter as Parse3670. Sureness 6003 is written only when it is non-zero
        /// and a defined DiagnosticSureness member, so a stored value outside the enum is dropped
        /// rather than converted; side 6004 only checks for 0.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis currentDiagnosis in container.Diagnoses)
            {
                if (!AKRAktiv || currentDiagnosis.IsAbrechnungsrelevant)
                {
                    SubPackageData entityDiagnosis = NewPackage(scheinData, FieldKey.P6000_Start, currentDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
                    if (currentDiagnosis.FK6003 != 0 && Enum.IsDefined(typeof(DiagnosticSureness), currentDiagnosis.FK6003))
                    {
                        NewPackage(entityDiagnosis, FieldKey.P6000_F6003, DiagnosticSurenessToString(currentDiagnosis.FK6003));
                    }
                    if (currentDiagnosis.FK6004 != 0)
                    {
                        NewPackage(entityDiagnosis, FieldKey.P6000_F6004, SideLocalizationToString(currentDiagnosis.FK6004));
                    }
                    AddTo(entityDiagnosis, FieldKey.P6000_F6006, currentDiagnosis.FK6006, 60);
                    AddTo(entityDiagnosis, FieldKey.P6000_F6008, currentDiagnosis.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Writes one 5000 entry per visit, holding the visit start date, and under it one 5001
        /// entry per service of that visit. Each service's Zusatzangaben are split into fields
        /// written straight onto the service, fields held in locals and attached after the loop so
        /// they can carry nested fields, and 5035/5041 fields paired by group position.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                // 5000
                SubPackageData visitData = NewPackage(scheinData, FieldKey.P5000_Start, visit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                // Quantity 5014 is written only for values 2 to 999, left-padded to three digits:
                // 5 becomes "005", 12 becomes "012"; a quantity of 1, or 1000 and above, adds no
                // 5014 field.
                foreach (Leistung currentLeistung in container.Leistung[visit])
                {
                    // 5001
                    SubPackageData leistungData = NewPackage(visitData, FieldKey.P_5001, currentLeistung.FK5001);

                    // Anzahl der Erbringung im Behandlungsfall
                    if (currentLeistung.Quantity > 1 && currentLeistung.Quantity < 1000)
                        NewPackage(leistungData, FieldKey.P5000_F5014, currentLeistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));

                    // These holders stay null unless the matching Zusatzangabe occurs; if the same
                    // kind appears more than once for a service, the later value replaces the
                    // earlier one, while kinds written straight to leistungData produce one field
                    // per occurrence.
                    SubPackageData behandelnderArztPacket = null;
                    SubPackageData subQUSVOK = null;
                    SubPackageData leistungsErweiterungPacket = null;
                    SubPackageData farbkennzeichenPacket = null;
                    SubPackageData leistungVeranlasstData = null;
                    SubPackageData substanzKennzeichenPacket = null;
                    // 5035 and 5041 entries are gathered here and paired by GroupPosition after
                    // the loop.
                    List<LeistungsZusatz> leistungUeberweisenderZusaetze = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> arztVersichertenNrZusaetze = new List<LeistungsZusatz>();
                    SubPackageData subLegioSelect = null;
                    SubPackageData subLegioAccord = null;
                    SubPackageData subZentralkonto = null;
                    SubPackageData subBinnenvertrag = null;
                    // HIGENR (5074) and BEST (5075) texts are kept as plain strings; they are
                    // written only as 5121/5122 under a 5012 entry, and only when the service also
                    // has an ASV number and both texts are non-empty.
                    string zusatztextHIGENR = null;
                    string zusatztextBEST = null;

                    // The following kinds are read in one pass with GetAllZusatztexteForZusatz
                    // instead of in the switch below, which lists them among its no-op cases so
                    // they are not handled twice. A result that is null, empty or only whitespace
                    // adds nothing.
                    string zusatztext = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.Diagnosisenverschluesselung, currentLeistung.Zusatzangaben);
                    // 5011 Aufstellung, nach welchem Diagnosenverschluesselungsverfahren aufgestellt wurde
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        // 5011 is not attached to the service; it is held detached and re-added in
                        // chunks of 60 under 5012 later, so without a 5012 entry it is dropped.
                        substanzKennzeichenPacket = NewPackage((SubPackageData)null, FieldKey.P5000_F5011, zusatztext);
                    }
                    zusatztext = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.Diagnosenkodierung, currentLeistung.Zusatzangaben);
                    // 5015 Aufstellung, nach welchem Diagnosenkodierverfahren aufgestellt wurde
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        // 5015, 5016, 5009 and 5038 go straight onto the service through
                        // AddChunkedDataToPackage with 60.
                        AddChunkedDataToPackage(leistungData, FieldKey.P5000_F5015, zusatztext, 60);
                    }
                    zusatztext = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.Prozedurenkodierung, currentLeistung.Zusatzangaben);
                    //5016  Aufstellung, nach welchem Prozedurenschl_Version aufgestellt wurde
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(leistungData, FieldKey.P5000_F5016, zusatztext, 60);
                    }
                    zusatztext = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.Operationsschl_Version, currentLeistung.Zusatzangaben);
                    // 5009 Art der OP
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(leistungData, FieldKey.P5000_F5009, zusatztext, 60);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.LebenulteranzKennzeichnung5038, currentLeistung.Zusatzangaben);
                    // 5038
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(leistungData, FieldKey.P5000_F5038, zusatztext, 60);
                    }
                    zusatztext = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.BSNRHISTator_KTRstator, currentLeistung.Zusatzangaben);
                    // 5072
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        // 5072 and 5073 are held like 5011: 5072 is attached only beneath a 5070
                        // entry and 5073 only beneath a 5071 entry.
                        subLegioAccord = NewPackage((SubPackageData)null, FieldKey.P5000_F5072, zusatztext);
                    }
                    zusatztext = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.HIGENRKennzeichnungBinnenvertrag, currentLeistung.Zusatzangaben);
                    // 5073 HIGENR Kennzeichnung Binnenvertrag
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        subBinnenvertrag = NewPackage((SubPackageData)null, FieldKey.P5000_F5073, zusatztext);
                    }

                    // Each Zusatzangabe is dispatched by kind; a kind with no case falls through
                    // the switch and, like the listed no-op kinds, adds nothing.
                    foreach (LeistungsZusatz currentServicesAddition in currentLeistung.Zusatzangaben)
                    {
                        switch (currentServicesAddition.Zusatzangabe)
                        {
                            // 5025, 5026 and 5034 pass the text through ReverseDate before writing
                            // it; other date-like kinds such as 5008, 5017 and 5037 are written as
                            // entered.
                            case Keytabs.GnrZusatzangabe.GebOrdnenkGebührenordnungpositionsnummerEbm:
                                // 5025
                                NewPackage(leistungData, FieldKey.P5000_F5025, ReverseDate(currentServicesAddition.Zusatztext));
                                break;

                            case Keytabs.GnrZusatzangabe.Punktzahl_Ansatz:
                                // 5036
                                NewPackage(leistungData, FieldKey.P5000_F5036, currentServicesAddition.Zusatztext);
                                break;

                            // 5017 is skipped for emergency Scheine (ScheinType.Notfallschein).
                            case Keytabs.GnrZusatzangabe.Aufstelldatum:
                                //5017 Aufstelldatum
                                if (container.Schein.ScheinType != ScheinType.Notfallschein)
                                {
                                    NewPackage(leistungData, FieldKey.P5000_F5017, currentServicesAddition.Zusatztext);
                                }
                                break;

                            case Keytabs.GnrZusatzangabe.Versionsstand:
                                // 5018
                                NewPackage(leistungData, FieldKey.P5000_F5018, currentServicesAddition.Zusatztext);
                                break;

                            case Keytabs.GnrZusatzangabe.Datum_Behandlung:
                                // 5008
                                NewPackage(leistungData, FieldKey.P5000_F5008, currentServicesAddition.Zusatztext);
                                break;

                            case Keytabs.GnrZusatzangabe.Datum5026:
                                // 5026
                                NewPackage(leistungData, FieldKey.P5000_F5026, ReverseDate(currentServicesAddition.Zusatztext));
                                break;

                            case Keytabs.GnrZusatzangabe.Versorgungsbereich:
                                // 5019
                                NewPackage(leistungData, FieldKey.P5000_F5019, currentServicesAddition.Zusatztext);
                                break;

                            case Keytabs.GnrZusatzangabe.Datum5037:
                                // 5037
                                NewPackage(leistungData, FieldKey.P5000_F5037, currentServicesAddition.Zusatztext);
                                break;

                            case Keytabs.GnrZusatzangabe.Faktor:
                                //5023 Faktor
                                NewPackage(leistungData, FieldKey.P5000_F5023, currentServicesAddition.Zusatztext);
                                break;

                            // 5021 is held detached and later nested under 5020; without a 5020
                            // entry it is not written.
                            case Keytabs.GnrZusatzangabe.Wirtschaftlichkeitspapier:
                                // 5021
                                subQUSVOK = NewPackage((SubPackageData)null, FieldKey.P5000_F5021, currentServicesAddition.Zusatztext);
                                break;

                            // 5043 is held detached and nested under 5042; without 5042 it is
                            // dropped.
                            case Keytabs.GnrZusatzangabe.FarbkennzeichenPalette:
                                // 5043
                                farbkennzeichenPacket = NewPackage((SubPackageData)null, FieldKey.P5000_F5043, currentServicesAddition.Zusatztext);
                                break;

                            // 5012 is built detached so that 5011, 5121 and 5122 can be nested
                            // under it before it is appended to the service.
                            case Keytabs.GnrZusatzangabe.BSNRVeranlassers:
                                // 5012 BSNR/LANR des Veranlassers
                                leistungVeranlasstData = NewPackage((SubPackageData)null, FieldKey.P5000_F5012, currentServicesAddition.Zusatztext);
                                break;

                            case Keytabs.GnrZusatzangabe.DatumdesEreignisses:
                                //5034 Datum des Ereignisses
                                NewPackage(leistungData, FieldKey.P5000_F5034, ReverseDate(currentServicesAddition.Zusatztext));
                                break;

                            case Keytabs.GnrZusatzangabe.UebergangsregelungnachGOÄ2012:
                                // 5035
                                leistungUeberweisenderZusaetze.Add(currentServicesAddition);
                                break;

                            case Keytabs.GnrZusatzangabe.Formularart:
                                //5024 Formularart
                                NewPackage(leistungData, FieldKey.P5000_F5024, currentServicesAddition.Zusatztext);
                                break;

                            // 5013 pads the raw text to three characters, e.g. "7" becomes "007";
                            // text of three or more characters is left unchanged.
                            case Keytabs.GnrZusatzangabe.Anzahlzusaetzlich:
                                // 5013
                                NewPackage(leistungData, FieldKey.P_5013, currentServicesAddition.Zusatztext.PadLeft(3, '0'));
                                break;

                            case Keytabs.GnrZusatzangabe.SeitenlokalisationSeite:
                                // 5006
                                NewPackage(leistungData, FieldKey.P_5006, currentServicesAddition.Zusatztext);
                                break;

                            case Keytabs.GnrZusatzangabe.Datum_Behandlung_BogenNr:
                                // 5002
                                NewPackage(leistungData, FieldKey.P5000_F5002, currentServicesAddition.Zusatztext);
                                break;

                            case Keytabs.GnrZusatzangabe.Anzahl:
                                // 5003 Anzahl
                                NewPackage(leistungData, FieldKey.P5000_F5003, currentServicesAddition.Zusatztext);
                                break;

                            case Keytabs.GnrZusatzangabe.Taxpunktwert:
                                // 5020 Taxpunktwert
                                behandelnderArztPacket = NewPackage((SubPackageData)null, FieldKey.P5000_F5020, currentServicesAddition.Zusatztext);
                                break;

                            case Keytabs.GnrZusatzangabe.ZusatzangabenGruppenbezeichnung:
                                // 5041 Zusatz - Gruppennr.
                                arztVersichertenNrZusaetze.Add(currentServicesAddition);
                                break;

                            case Keytabs.GnrZusatzangabe.ZusatzangabenZusatzfeldBezeichnung:
                                // 5040 Zusatzfeld-Bezeichnung
                                NewPackage(leistungData, FieldKey.P5000_F5040, currentServicesAddition.Zusatztext);
                                break;

                            case Keytabs.GnrZusatzangabe.ZusatzangabenZusatzfeldwert:
                                // 5042
                                leistungsErweiterungPacket = NewPackage((SubPackageData)null, FieldKey.P5000_F5042, currentServicesAddition.Zusatztext);
                                break;

                            // 5070 and 5071 fall back to "999999" when their text is null or
                            // empty, so the entry and anything nested under it is still written.
                            case Keytabs.GnrZusatzangabe.Zusatzfeld5070:
                                // 5070
                                subLegioSelect = NewPackage((SubPackageData)null, FieldKey.P5000_F5070, string.IsNullOrEmpty(currentServicesAddition.Zusatztext) ? "999999" : currentServicesAddition.Zusatztext);
                                break;

                            case Keytabs.GnrZusatzangabe.Zusatzfeld5071:
                                // 5071
                                subZentralkonto = NewPackage((SubPackageData)null, FieldKey.P5000_F5071, string.IsNullOrEmpty(currentServicesAddition.Zusatztext) ? "999999" : currentServicesAddition.Zusatztext);
                                break;

                            case Keytabs.GnrZusatzangabe.HIGENR:
                                // 5074
                                zusatztextHIGENR = currentServicesAddition.Zusatztext;
                                break;

                            case Keytabs.GnrZusatzangabe.BestVersichHISTOR:
                                // 5075
                                zusatztextBEST = currentServicesAddition.Zusatztext;
                                break;

                            case Keytabs.GnrZusatzangabe.KVNrdesVersicherten:
                                // 5010
                                NewPackage(leistungData, FieldKey.P5000_F5010, currentServicesAddition.Zusatztext);
                                break;

                            // These kinds do nothing in the switch: several are read before the
                            // loop through GetAllZusatztexteForZusatz, the rest add no field in
                            // this parser.
                            case Keytabs.GnrZusatzangabe.Rechnungsdatum:
                            case Keytabs.GnrZusatzangabe.Rechnungsnr_HKP0:
                            case Keytabs.GnrZusatzangabe.Laufende_Seriennr_des_LGApp:
                            case Keytabs.GnrZusatzangabe.Operationsschl_Version:
                            case Keytabs.GnrZusatzangabe.Diagnosisenverschluesselung:
                            case Keytabs.GnrZusatzangabe.Unfallkennzeichen:
                            case Keytabs.GnrZusatzangabe.Diagnosenkodierung:
                            case Keytabs.GnrZusatzangabe.Prozedurenkodierung:
                            case Keytabs.GnrZusatzangabe.Ende_des_Beschaeftigungsverbot:
                            case Keytabs.GnrZusatzangabe.Kontrollnr_Proben_MAC:
                            case Keytabs.GnrZusatzangabe.Ktostator_Kennzeichnung_KZV_91:
                            case Keytabs.GnrZusatzangabe.BSNRHISTator_KTRstator_Pflege:
                            case Keytabs.GnrZusatzangabe.BhFall_SindDateIDsAufPersEbene:
                            case Keytabs.GnrZusatzangabe.QS_Dok_UrsprungsInterneID:
                            case Keytabs.GnrZusatzangabe.QS_Dok_Vorgangsnr:
                            case Keytabs.GnrZusatzangabe.BhFall_SindDateIDsAufFallEbene:
                            case Keytabs.GnrZusatzangabe.LebenulteranzKennzeichnung5038:
                            case Keytabs.GnrZusatzangabe.Grunde_fuer_Zeitueberschreitung:
                            case Keytabs.GnrZusatzangabe.BSNRHISTator_KTRstator:
                            case Keytabs.GnrZusatzangabe.HIGENRKennzeichnungBinnenvertrag:
                                break;
                        }
                    }

                    // Detached packages are appended after all fields written during the switch,
                    // in the fixed order 5012, 5020, 5042, 5070, 5071, each with its nested child
                    // if one was collected.
                    if (leistungVeranlasstData != null)
                    {
                        if (substanzKennzeichenPacket != null)
                        {
                            AddChunkedDataToPackage(leistungVeranlasstData, FieldKey.P5000_F5011, substanzKennzeichenPacket.Value, 60);
                        }

                        if (!string.IsNullOrEmpty(currentLeistung.ASVNr) && !string.IsNullOrEmpty(zusatztextHIGENR) && !string.IsNullOrEmpty(zusatztextBEST))
                        {
                            NewPackage(leistungVeranlasstData, FieldKey.P5000_F5121, zusatztextHIGENR);
                            NewPackage(leistungVeranlasstData, FieldKey.P5000_F5122, zusatztextBEST);
                        }
                        leistungData.SubPackages.AddLast(leistungVeranlasstData);
                    }
                    if (behandelnderArztPacket != null)
                    {
                        if (subQUSVOK != null)
                        {
                            behandelnderArztPacket.SubPackages.AddLast(subQUSVOK);
                        }
                        leistungData.SubPackages.AddLast(behandelnderArztPacket);
                    }
                    if (leistungsErweiterungPacket != null)
                    {
                        if (farbkennzeichenPacket != null)
                        {
                            leistungsErweiterungPacket.SubPackages.AddLast(farbkennzeichenPacket);
                        }
                        leistungData.SubPackages.AddLast(leistungsErweiterungPacket);
                    }
                    if (subLegioSelect != null)
                    {
                        if (subLegioAccord != null)
                        {
                            AddChunkedDataToPackage(subLegioSelect, FieldKey.P5000_F5072, subLegioAccord.Value, 60);
                        }
                        leistungData.SubPackages.AddLast(subLegioSelect);
                    }
                    if (subZentralkonto != null)
                    {
                        if (subBinnenvertrag != null)
                        {
                            AddChunkedDataToPackage(subZentralkonto, FieldKey.P5000_F5073, subBinnenvertrag.Value, 60);
                        }
                        leistungData.SubPackages.AddLast(subZentralkonto);
                    }

                    // Each 5035 entry takes the first still unused 5041 entry with the same
                    // GroupPosition, which is then removed from the list so it cannot be paired
                    // twice. Example: 5035 at groups 1 and 2 with 5041 at groups 2 and 1 yields
                    // two pairs; a 5041 with no matching 5035 is never written, and a 5035 without
                    // a match stands alone.
                    foreach (LeistungsZusatz lz in leistungUeberweisenderZusaetze)
                    {
                        SubPackageData uebergangsregelungData = NewPackage(leistungData, FieldKey.P5000_F5035, lz.Zusatztext);

                        for (int ints = 0; ints < arztVersichertenNrZusaetze.Count; ints++)
                        {
                            if (lz.GroupPosition == arztVersichertenNrZusaetze[ints].GroupPosition)
                            {
                                NewPackage(uebergangsregelungData, FieldKey.P5000_F5041, arztVersichertenNrZusaetze[ints].Zusatztext);
                                arztVersichertenNrZusaetze.RemoveAt(ints);
                                break;
                            }
                        }
                    }

                    // BSNR and LANR of the performer come after the Zusatzangaben. For
                    // Krankenhausbehandlung, KVScheinErsetzterKH and PnoeKHBehandlung Scheine, a
                    // hospital IK or pseudo-LANR on the service is written under the 5040 keys in
                    // place of BSNR or LANR, each decided on its own. All other Scheine use BSNR
                    // and LANR.
                    string NummerBSNR = GetBSNRForLeistung(currentLeistung);
                    if (container.Schein.ScheinType == ScheinType.Krankenhausbehandlung ||
                        container.Schein.ScheinType == ScheinType.KVScheinErsetzterKH ||
                        container.Schein.ScheinType == ScheinType.PnoeKHBehandlung)
                    {
                        if (!String.IsNullOrWhiteSpace(currentLeistung.IKNrASVHospital))
                        {
                            NewPackage(leistungData, FieldKey.P5040_F3620, currentLeistung.IKNrASVHospital);
                        }
                        else
                        {
                            NewPackage(leistungData, FieldKey.P5000_F3620, NummerBSNR);
                        }
                        if (!String.IsNullOrWhiteSpace(currentLeistung.PseudoLANRHospital))
                        {
                            NewPackage(leistungData, FieldKey.P5040_F3621, currentLeistung.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(leistungData, FieldKey.P5000_F3621, currentLeistung.Lanr);
                        }

                    }
                    else
                    {
                        NewPackage(leistungData, FieldKey.P5000_F3620, NummerBSNR);
                        NewPackage(leistungData, FieldKey.P5000_F3621, currentLeistung.Lanr);
                    }

                    // An ASV number adds 3639 regardless of the Schein type.
                    if (!string.IsNullOrEmpty(currentLeistung.ASVNr))
                    {
                        NewPackage(leistungData, FieldKey.P_3639, currentLeistung.ASVNr);
                    }

                }
            }
        }

        /// <summary>
        /// Writes the Schein and card block. first records whether the card has a read date
        /// (LastRead) and gates the default 4113 value and the original insurer name.
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            bool first = false;
            NewPackage(scheinData, FieldKey.P4000_F4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.P4000_F4104, container.KVK.VKNR);
            // The Ktab conversion also receives the special person group and the card read date.
            NewPackage(scheinData, FieldKey.P4000_F4106, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
            // The reader approval number is trimmed; a whitespace-only value adds nothing.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.P4000_F4107, container.KVK.ReaderApprovalNumber.Trim());
            }
            if (container.KVK.LastRead != null)
            {
                first = true;
                NewPackage(scheinData, FieldKey.P4000_F4109, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // Valid-from falls back to the fixed value "20111001" only when the card was read and
            // a CDM version is known; otherwise no 4113 field is written.
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.P4000_F4113, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (first && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                string defaultValidFrom = "20111001";
                NewPackage(scheinData, FieldKey.P4000_F4113, defaultValidFrom);
            }
            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.P4000_F4110, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A seven-character IK is prefixed with "10" to nine characters, e.g. "1234567"
            // becomes "101234567"; other lengths, and null or empty values, are written unchanged.
            string IKOfKVK = container.KVK.IK;
            if (!string.IsNullOrEmpty(IKOfKVK) && IKOfKVK.Length == 7)
            {
                IKOfKVK = string.Concat("10", IKOfKVK);
            }
            NewPackage(scheinData, FieldKey.P4000_F4114, IKOfKVK);

            // The original insurer name is written only for read cards, trimmed and cut to 45
            // characters.
            if (first)
            {
                string originalName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(originalName))
                {
                    if (originalName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.P4000_F4119, originalName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.P4000_F4119, originalName.Trim());
                    }
                }
            }

            // Besondere Personengruppe, Feld 0181
            string besonderePersonengruppe = _EgkKV;

            // Unknown keeps the default "00"; any other enum value is written as its numeric value
            // with the two-digit format "00", e.g. 4 becomes "04". The DMP flag below follows the
            // same rule.
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Unbekannt)
            {
                var box = (int)(container.KVK.BesPersonengruppe);
                besonderePersonengruppe = box.ToString(_EgkKV);
            }

            // Schreiben des Feldes (0181)
            NewPackage(scheinData, FieldKey.P4000_F4116, besonderePersonengruppe);

            //'Kennzeichnung für gesetzlich Versicherte mit chronischen Erkrankungen, Feld 0182
            string dmpKennzeichen = _EgkKV;


            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Unbekannt)
            {
                var box = (int)(container.KVK.DmpKennzeichen);
                dmpKennzeichen = box.ToString(_EgkKV);
            }

            // Schreiben des Feldes (0182)
            NewPackage(scheinData, FieldKey.P4000_F4117, dmpKennzeichen);
            NewPackage(scheinData, FieldKey.P4000_F4121, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.P4000_F4122, AbrechnungsGebietToString(container.Schein.FK4122));
            // 4123 is written only for a non-zero person group.
            if (container.Schein.FK4123 != 0)
            {
                NewPackage(scheinData, FieldKey.P4000_F4123, PersonenKreisToString(container.Schein.FK4123));
            }
            // Hyphens are removed from 4124, e.g. "2022-01-15" becomes "20220115"; no other
            // formatting is applied.
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                string formattedDate = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.P4000_F4124, formattedDate);
            }
            if (container.Schein.FK4202 == true)
            {
                NewPackage(scheinData, FieldKey.P4000_F4202, "1");
            }
            NewPackage(scheinData, FieldKey.P4000_F4239, ScheinSubGroupToString(container.Schein.FK4239));
            // 4103 is written as the enum's integer value when set and not 0; the fields 4114,
            // 4115 and 4105 are nested under it.
            if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103 != 0)
            {
                SubPackageData subPackageVermittungsart = NewPackage(scheinData, FieldKey.P4000_F4103,
                    ((int)container.Schein.VermittlungsArt4103.Value).ToString());

                // From quarter 3/2020 onwards, for Weiterbehandlung, Akutbehandlung and
                // Terminservicestelle, the placement code and contact date are added only
                // together: a missing code or date drops both. Scheine of earlier quarters never
                // get them.
                Beo.Common.Quarter fk4101Quarter = new Beo.Common.Quarter(container.Schein.FK4101);
                Beo.Common.Quarter q3Of2020 = new Beo.Common.Quarter(Beo.Common.QuarterIndex.q3, 2020);

                if (fk4101Quarter >= q3Of2020 && ((container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Weiterbehandlung) ||
                    (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Akutbehandlung) ||
                    (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Terminservicestelle)))
                {
                    if (!String.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114) && container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                    {
                        NewPackage(subPackageVermittungsart, FieldKey.P4100_F4114, container.Schein.VermittlungsCode4114);
                        NewPackage(subPackageVermittungsart, FieldKey.P4100_F4115, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
                // 4105 is written in chunks of 60 for any Vermittlungsart, independent of the
                // quarter check above.
                if (!String.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                {
                    AddChunkedDataToPackage(subPackageVermittungsart, FieldKey.P4000_F4105, container.Schein.InfoVermittlungsArt4105, 60);
                }
            }
        }

        /// <summary>
        /// Writes patient and card data. Name and first name are cut to 45 characters, affix,
        /// prefix word and title to 20, street to 46, house number to 9, address suffix and cities
        /// to 40, post box to 8. Over-long values are cut without trimming; shorter ones are mostly
        /// trimmed.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            string intScheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // The KV number pattern accepts 6 to 12 digits; the eGK pattern accepts one uppercase
            // letter followed by nine digits, e.g. "A123456789".
            string kVNumPattern = "^\\d{6,12}$";
            string eGKNumPattern = "^[A-Z]\\d{9}$";
            // gkvpFromKVK becomes true only when an eGK number was written, the card has a read
            // date and FixCDMVersion returns a non-empty version; it later enables the "D" default
            // for 3150.
            Boolean gkvpFromKVK = false;
            // Patient number and Schein ID go through NewOptionalPackage rather than NewPackage.
            NewOptionalPackage(scheinData, FieldKey.P3000_F3000, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.P3000_F3043, intScheinId);
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                // The 20-character limit is checked on the untrimmed text, so a 22-character value
                // with trailing spaces is cut to 20 without trimming, while one of 20 or fewer is
                // trimmed.
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.P3000_F3020, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.P3000_F3020, kvk.NameAffix.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.P3000_F3030, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.P3000_F3030, kvk.Vorsatzwort);
                }
            }
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.P3000_F3021, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.P3000_F3021, kvk.Name);
            }
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.P3000_F3022, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.P3000_F3022, kvk.FirstName);
            }
            // The birth date string comes from the card through DateOfBirthForADT(true).
            NewPackage(scheinData, FieldKey.P3000_F3023, kvk.DateOfBirthForADT(true));
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.P3000_F3024, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.P3000_F3024, kvk.Title.Trim());
                }
            }
            // patNameLog is used only in the exception messages below, as "Name, FirstName", or
            // just one of the two when the other is empty.
            string patNameLog = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                patNameLog = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (patNameLog.Length > 0)
                {
                    patNameLog += ", ";
                }
                patNameLog += kvk.FirstName;
            }
            // Cards with a non-zero CardType try the eGK format (3107) first, then the KV number
            // format (3031); CardType 0 only accepts the KV number format. An ID matching neither
            // pattern throws and stops the whole Schein; an empty ID writes neither field.
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (kvk.CardType != 0)
                {
                    if (Regex.IsMatch(kvk.MembershipID, eGKNumPattern))
                    {
                        NewPackage(scheinData, FieldKey.P3000_F3107, kvk.MembershipID);
                        if (kvk.LastRead != null)
                        {
                            string cdmVersion = FixCDMVersion(kvk.CDMVersion, false);
                            if (!string.IsNullOrEmpty(cdmVersion))
                            {
                                NewPackage(scheinData, FieldKey.P3000_F3032, cdmVersion);
                                gkvpFromKVK = true;
                            }
                        }
                        if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                        {
                            // VSDMDataUtil picks one of the card's VSDM update records for the
                            // card's quarter; its time stamp becomes 3033 in yyyyMMddHHmmss, with
                            // the status always nested, the error code only when above 0 and the
                            // checksum only when not blank.
                            Dorrezo.Common.DataContainer.eGKVSDMData bestVSDMData = Dorrezo.Common.Util.VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                            if (bestVSDMData != null)
                            {
                                SubPackageData vsdmUpdateFields = NewPackage(scheinData, FieldKey.P3000_F3033,
                                    bestVSDMData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(vsdmUpdateFields, FieldKey.P3033_F4135, bestVSDMData.StatusVSDUpdate.ToString());
                                if (bestVSDMData.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(vsdmUpdateFields, FieldKey.P3033_F4136, bestVSDMData.ErrorCodeVSDUpdate.ToString());
                                }
                                if (!string.IsNullOrWhiteSpace(bestVSDMData.CheckSumVSDUpdate))
                                {
                                    NewPackage(vsdmUpdateFields, FieldKey.P3033_F4137, bestVSDMData.CheckSumVSDUpdate);
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(kvk.MembershipID, kVNumPattern))
                    {
                        NewPackage(scheinData, FieldKey.P3000_F3031, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patNameLog));
                    }
                }
                else if (Regex.IsMatch(kvk.MembershipID, kVNumPattern))
                {
                    NewPackage(scheinData, FieldKey.P3000_F3031, kvk.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patNameLog));
                }
            }
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.P3000_F3102, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.P3000_F3102, kvk.StreetOhneHN.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.P3000_F3103, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.P3000_F3103, kvk.Hausnummer.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.P3000_F3104, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.P3000_F3104, kvk.AnschriftZusatz.Trim());
                }
            }
            // VerifyZipCodeAndSubstitution may replace zipCode through ref. The substitute is
            // written only when it is non-blank and FK4106 is Ktab.Unknown; otherwise the card's
            // ZipCode is written when not empty.
            string zipCode = kvk.ZipCodeSubstitute;
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCode);
            if (!string.IsNullOrEmpty(zipCode) && !string.IsNullOrEmpty(zipCode.Trim()) && container.Schein.FK4106 == Ktab.Unknown)
            {
                NewPackage(scheinData, FieldKey.P3000_F3137, zipCode.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.P3000_F3137, kvk.ZipCode);
            }
            // The country code comes from WLC when present; otherwise, for an eGK read with a CDM
            // version, "D" is written only if the post box has no country code either.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.P3000_F3150, kvk.WLC.Trim());
            }
            else if (gkvpFromKVK == true)
            {
                if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    // Satzart 3000 / Feld 0980 = „D“
                    NewPackage(scheinData, FieldKey.P3000_F3150, "D");
                }
            }
            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.P3000_F3138, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.P3000_F3138, kvk.City);
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.P3000_F3151, kvk.PostfachZipCode.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.P3000_F3161, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.P3000_F3161, kvk.PostfachCity.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // The post box is passed through CleanPostfachString before the 8-character limit
                // is applied.
                string strPostfach = CleanPostfachString(kvk.Postfach);
                if (strPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.P3000_F3152, strPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.P3000_F3152, strPostfach.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !String.IsNullOrWhiteSpace(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.P3000_F3153, kvk.PostfachWLC.Trim());
            }
            // WOP is written when it is one or two characters after trimming; otherwise a card
            // whose CDM version compares at or above 5.2.0 gets "00" from _EgkKV, and older or
            // missing versions get no 3147.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.P3000_F3147, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.P3000_F3147, _EgkKV);
            }
            // Only FRV, LK and LV insurant types write 3112, as "1", "3" and "5"; other types add
            // nothing.
            switch (kvk.InsurantType)
            {

                case InsurantTypes.FRV:
                    NewPackage(scheinData, FieldKey.P3000_F3112, "1");
                    break;

                case InsurantTypes.LK:
                    NewPackage(scheinData, FieldKey.P3000_F3112, "3");
                    break;

                case InsurantTypes.LV:
                    NewPackage(scheinData, FieldKey.P3000_F3112, "5");
                    break;
            }
            // Gender always writes 3110: W, M, X or D for the four known values and U for anything
            // else.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.P3000_F3110, "W");
                    break;

                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.P3000_F3110, "M");
                    break;

                case GenderDef.Indeterminate:
                    NewPackage(scheinData, FieldKey.P3000_F3110, "X");
                    break;

                case GenderDef.Divers:
                    NewPackage(scheinData, FieldKey.P3000_F3110, "D");
                    break;

                default:
                    NewPackage(scheinData, FieldKey.P3000_F3110, "U");
                    break;
            }
        }
        #endregion Common Parse Methods

        #endregion Satz-Parser
    }
}
