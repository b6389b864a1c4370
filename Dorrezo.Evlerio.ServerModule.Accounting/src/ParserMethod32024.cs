/*
 * Builds the record trees for a quarterly KVDT accounting export. It covers the container and
 * header records, the site summary record, the round-robin (RV) participation record, and one
 * record for each kind of Schein. Each Parse method creates a PackageData, sets its Type, and
 * appends field/value sub packages through the base helpers NewPackage, NewOptionalPackage, AddTo
 * and AddChunkedDataToPackage, nesting children under the packages those helpers return. The order
 * of the calls is the order of the fields in the output. Every Schein record first runs
 * ParseCommonPackages, which writes the insured person, card and insurance data, the services and
 * both diagnosis lists, before the fields of its own type. Configuration and cost center are
 * handed to the base constructor. ParseRvsa additionally reads the database and per-site property
 * settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;


namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    #region ParserMethod

    /// <summary>
    /// Parser method valid as of 3. qua 2024
    /// </summary>
    internal class ParserMethod32024 : AbstractParserMethod
    {
        /// <summary>
        /// Quarter key handed to ParseBSNRs0201 when the BESA record is built. The header record
        /// takes its quarter from CurrentAccountingConfig.Quartal instead.
        /// </summary>
        private const string _quarterString = "32024";
        private const string _EgkFlag = "1";
        /// <summary>
        /// Serves two roles: it is the fallback value written for the special group, DMP and WOP
        /// fields, and it is the numeric format string that pads enum values to two digits, so an
        /// enum value of 4 becomes "04" and 12 stays "12".
        /// </summary>
        private const string _EgkKV = "00";




        /// <summary>
        /// Holds no state of its own; the config and cost center go to the base class, which
        /// exposes them to the Parse methods as CurrentAccountingConfig and CurrentCostCenter.
        /// </summary>
        public ParserMethod32024(AccountingConfig config, CostCenter costCenter) : base(config, costCenter) { }




        /// <summary>
        /// Trailer record: only the type is set, and no fields are added.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData data = new PackageData();
            data.Type = PackageDataType.ADT9103;
            return data;
        }






        /// <summary>
        /// Header record. Fields are appended in exactly the order written here. Fk0125, Fk0111,
        /// Fk0131 and Fk0132 are written only when they are non-empty, while the other Fk01xx
        /// values are always written through NewPackage, even when they are empty.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData data = new PackageData();
            data.Type = PackageDataType.ADT0102;

            NewPackage(data, FieldKey.Kbv_Blockade, adt0Info.KbvNumber);

            NewPackage(data, FieldKey.Receiver9102, GetEmpfaenger9102FromBSNR(true));

            NewPackage(data, FieldKey.FK9212, adt0Info.FK9212);
            NewPackage(data, FieldKey.Fk0102, adt0Info.Fk0102);
            NewPackage(data, FieldKey.Fk0121, adt0Info.Fk0121);
            NewPackage(data, FieldKey.Fk0122, adt0Info.Fk0122);
            NewPackage(data, FieldKey.Fk0123, adt0Info.Fk0123);
            NewPackage(data, FieldKey.Fk0124, adt0Info.Fk0124);
            if (!string.IsNullOrEmpty(adt0Info.Fk0125)) NewPackage(data, FieldKey.Fk0125, adt0Info.Fk0125);

            if (!string.IsNullOrEmpty(adt0Info.Fk0111)) NewPackage(data, FieldKey.Fk0111, adt0Info.Fk0111);
            NewPackage(data, FieldKey.Fk0126, adt0Info.Fk0126);
            NewPackage(data, FieldKey.Fk0127, adt0Info.Fk0127);
            NewPackage(data, FieldKey.Fk0128, adt0Info.Fk0128);
            NewPackage(data, FieldKey.Fk0129, adt0Info.Fk0129);
            NewPackage(data, FieldKey.Fk0130, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131)) NewPackage(data, FieldKey.Fk0131, adt0Info.Fk0131);
            NewPackage(data, FieldKey.Fk0103, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132)) NewPackage(data, FieldKey.Fk0132, adt0Info.Fk0132);

            // Creation date as eight digits in yyyyMMdd form. The invariant culture keeps the
            // digits and calendar independent of the server's regional settings.
            NewPackage(data, FieldKey.FK0469, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // The configured quarter is written through its ToString, unlike the fixed quarter
            // string that ParseBesa uses.
            NewPackage(data, FieldKey.FK0476, CurrentAccountingConfig.Quartal.ToString());

            NewOptionalPackage(data, FieldKey.FK9250, adt0Info.FK9250);
            NewOptionalPackage(data, FieldKey.FK9251, adt0Info.FK9251);

            return data;
        }




        /// <summary>
        /// Container header: today's date, followed by the two caller-supplied values, which are
        /// passed through unchanged.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData data = new PackageData();
            data.Type = PackageDataType.CON0904;

            NewPackage(data, FieldKey.FK0466, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(data, FieldKey.FK0468, destEncodingSign);
            NewPackage(data, FieldKey.FK0473, containedPackages);

            return data;
        }




        /// <summary>
        /// Container trailer: the type is set and no fields are added.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            PackageData data = new PackageData();
            data.Type = PackageDataType.CON9903;
            return data;
        }




        /// <summary>
        /// Returns null, so this parser produces no practice record and callers receive no package
        /// for it.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }




        /// <summary>
        /// Site summary record: the 0201 blocks for the fixed quarter are written first and the
        /// 0213 blocks after them, both by base helpers working on the same scheine list.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData data = new PackageData();
            data.Type = PackageDataType.BESA1004;

            ParseBSNRs0201(data, scheine, new Quarter(_quarterString));

            ParseBSNRs0213(data, scheine);

            return data;
        }




        /// <summary>
        /// Produces the RV record, or null when no Schein maps to any site. First the set of
        /// certified GOP codes is collected, and the whole Schein list is scanned once to see
        /// whether any service uses one of them. Then one BSNR block is written per site. A site's
        /// participant flag is "1" only when its RV_Participation setting is true and that global
        /// scan found a certified service; every other site gets "0".
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Only the keys of the outer map (site numbers) are read here, and each key yields one
            // BSNR block. When the map is empty, the database is never opened and the method
            // returns the initial null.
            Dictionary<string, Dictionary<string, long>> bsnrMap = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData retData = null;

            if (bsnrMap.Count > 0)
            {
                // A single context serves both the global certificate query and every per-site
                // query, and it is disposed when the block ends.
                using (DbContext dbCon = new DbContext())
                {
                    // Retrieve roundrobin data
                    long[] uselessLng = new long[1];
                    // The first query is made with cost center id 0 and DateTime.MinValue. Its
                    // result is used only to build the list of GOP codes before the variable is
                    // reused per site.
                    List<RVCertificate> certificates =
                        new RoundRobinData(dbCon).GetRVCertificates(0, "", uselessLng, DateTime.MinValue);

                    // codes holds each GOP once. The Contains checks against a List are linear,
                    // which is acceptable for the certificate counts involved.
                    List<string> codes = new List<string>();

                    foreach (RVCertificate certificate in certificates)
                    {
                        if (!codes.Contains(certificate.GOP))
                        {
                            codes.Add(certificate.GOP);
                        }
                    }

                    // A single flag covers the whole Schein list and is not tracked per site. The
                    // three nested breaks stop at the first service whose FK5001 is in codes, so
                    // if the second Schein's first service matches, nothing after it is examined.
                    bool foundCertified = false;

                    foreach (KVKScheinContainer schein in scheine)
                    {
                        foreach (List<Leistung> leistungList in schein.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungList)
                            {
                                // If code is a RV-Leistung
                                if (codes.Contains(leistung.FK5001))
                                {
                                    foundCertified = true;
                                    break;
                                }
                            }
                            if (foundCertified) break;
                        }
                        if (foundCertified) break;
                    }

                    // The package exists as soon as at least one site is present. Its Type is set
                    // before any site is checked, but a site without access throws and the partly
                    // built package is discarded.
                    retData = new PackageData();
                    retData.Type = PackageDataType.RVSA1002;

                    foreach (KeyValuePair<string, Dictionary<string, long>> bsnrPair in bsnrMap)
                    {
                        // Check that user has access
                        CostCenter cc = FindCostCenterByBSNR(bsnrPair.Key);
                        if (cc != null)
                        {
                            // Create new package
                            SubPackageData bsnrPackage = NewPackage(retData, FieldKey.Bsnr, bsnrPair.Key);

                            // The settings are read per cost center from the RoundRobin property
                            // path. The material string is split on '|', so "1|0|1" becomes
                            // ["1","0","1"], where position i-1 holds the checkbox for MaterialID
                            // i. An empty setting yields one element "".
                            IPropertyContainer certified = PropertyServiceProvider.PropertyService
                                .GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                            bool praxUsesMaterials = certified.GetBoolean("RV_Participation", false);
                            long praxUsesUnit = certified.GetInt64("RV_UnitUse", 0);
                            string[] materialList = certified.GetString("RV_Materials", "").Split('|');


                            // Both conditions are required: a site that has the participation
                            // setting but appears in an export without certified services is still
                            // reported as "0".
                            if (praxUsesMaterials && foundCertified)
                            {
                                // Praxis is participating
                                SubPackageData participationPackage = NewPackage(bsnrPackage, FieldKey.RV_participant, "1");

                                // The variable now holds this cost center's certificates in place
                                // of the global list, which is no longer needed once codes is
                                // built.
                                certificates = new RoundRobinData(dbCon).GetRVCertificates(cc.ID, "", new long[1], DateTime.MinValue);

                                // With no certificates for the site, the participant block carries
                                // only its "1" value, with no unit or analyte lines.
                                if (certificates != null && certificates.Count > 0)
                                {
                                    // RV_UnitUse 0 writes a bare "0" quantity marker. Any other
                                    // value is written as-is and receives one unit line for each
                                    // checked certificate of Typ 2.
                                    if (praxUsesUnit == 0)
                                    {
                                        // Praxis does not use units.
                                        NewPackage(participationPackage, FieldKey.MengenangabenMaßnahmenKennzeichenLangArt, praxUsesUnit.ToString());
                                    }
                                    else // uses unit
                                    {
                                        // List all lines for all units.
                                        SubPackageData mengenAngenabenLinkPackage = NewPackage(participationPackage, FieldKey.MengenangabenMaßnahmenKennzeichenLangArt, praxUsesUnit.ToString());

                                        // runs through the existing certificate materials list checking for materials on the list that the 
                                        // doctor has selected via checkboxes and prints them to the xdt with matching unit
                                        for (int j = 0; j < certificates.Count; j++)
                                        {
                                            // A unit line is written only when the certificate has
                                            // Typ 2, its MaterialID lies within the split list,
                                            // and that position is "1". With materialList
                                            // ["1","0"], MaterialID 1 passes, MaterialID 2 fails
                                            // on "0", and MaterialID 3 fails the bounds test
                                            // because 1 >= 2 is false.
                                            if (certificates[j].Typ == 2 && (materialList.Length - 1 >= certificates[j].MaterialID - 1) && (materialList[certificates[j].MaterialID - 1] == "1"))
                                            {
                                                //one line for each unit created.
                                                SubPackageData unitBlock = NewPackage(mengenAngenabenLinkPackage,
                                                                                      FieldKey.MengenAngabenLangArt,
                                                                                      certificates[j].Unittyp);
                                                //the manufacturer information is printed in the one-line unit block
                                                NewPackage(unitBlock, FieldKey.FreitextLangArt, certificates[j].Manufacturer);
                                            }
                                        }
                                    }

                                    // runs through all certificates where the doctor has selected a material via checkbox and prints these to the
                                    // appropriate unit or if no units are used without unit
                                    for (int k = 0; k < certificates.Count; k++)
                                    {
                                        //is the current line checked?
                                        long typ = 0;
                                        // Every certificate produces one analyte line, but typ
                                        // stays 0 unless its material position exists and is
                                        // checked. For example, MaterialID 2 with ["1","0"] gives
                                        // pos 1, which is "0", so typ is 0.
                                        Int64 pos = certificates[k].MaterialID - 1;
                                        if ((materialList.Length - 1 >= pos) && (materialList[pos] == "1"))
                                        {
                                            // A checked Typ 2 certificate is reported as 0 when
                                            // the site uses no units, so unit-type lines never
                                            // appear without a unit block. All other checked
                                            // certificates report their own Typ.
                                            if ((praxUsesUnit == 0) && (certificates[k].Typ == 2))
                                            {
                                                // Praxis does not use units, so unit lines are reported as 0
                                                typ = 0;
                                            }
                                            else
                                            {
                                                typ = certificates[k].Typ;
                                            }
                                        }

                                        // prints the line to the xdt
                                        NewPackage(NewPackage(participationPackage, FieldKey.AnalytischerTeilnahmeBewertung, certificates[k].AnalytID), FieldKey.MengenangabenBewertungAnalytisch, typ.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Written for sites without the participation setting and also for
                                // every site when no certified service was found.
                                NewPackage(bsnrPackage, FieldKey.RV_participant, "0");
                            }
                        }
                        else
                        {
                            // The InsufficientPrivilegesException propagates out of the using
                            // block, so the context is disposed and no RV package is returned.
                            throw new InsufficientPrivilegesException("" +
                                                                      "Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }

            // Null when there are no sites; otherwise the package with one block per site.
            return retData;
        }




        /// <summary>
        /// Emergency Treatment (Notfallbehandlung)
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // The common sections are appended before the Type is set and before any
            // emergency-specific field, so they come first in the record.
            PackageData data = new PackageData();
            this.ParseCommonPackages(container, data);
            data.Type = PackageDataType.Schein0104;

            // When the Schein is not a NotfallSchein, the record carries only the common sections.
            var notfall = container.Schein as NotfallSchein;

            if (notfall != null && notfall.FK4125Von.HasValue && notfall.FK4125Bis.HasValue)
            {
                // The period is written only when both ends are set, as one 16-character value in
                // yyyyMMddyyyyMMdd form, start followed by end.
                NewPackage(data, FieldKey.FK4125, notfall.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notfall.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (notfall != null)
            {
                NewOptionalPackage(data, FieldKey.FK4126, notfall.FK4126);
                // FK4243 is written whenever the Schein is a NotfallSchein, through NewPackage,
                // even if its value is empty.
                NewPackage(data, FieldKey.FK4243, notfall.FK4243);
            }

            return data;
        }




        /// <summary>
        /// Belegärztliche Behandlung (Belegartzpraxis)
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // Record for the Belegarzt Schein type. The creation date and the patient's delivery
            // date are written for any Schein; everything from the subgroup checks on needs a
            // BelegaerztlicheBehandlung.
            PackageData data = new PackageData();
            this.ParseCommonPackages(container, data);
            data.Type = PackageDataType.Schein0103;

            var bbh = container.Schein as BelegaerztlicheBehandlung;
            // FK4205 comes from the Schein's creation date, not from bbh.FK4205; bbh.FK4205 feeds
            // FK4211 further down.
            NewPackage(data, FieldKey.FK4205, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (bbh != null)
                NewOptionalPackage(data, FieldKey.FK4126, bbh.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                // Written only when the patient has a delivery day, formatted in yyyyMMdd form.
                NewPackage(data, FieldKey.FK4212, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (bbh == null)
            {
                // Early return: a Schein of another class yields only the common sections, the
                // creation date and the optional delivery date.
                return data;
            }

            // For the Behandlungsauftrag subgroup, the three text fields and the FK4222 block are
            // always written, even when FK4218 is empty. Other subgroups get the FK4222 block only
            // when FK4218 has text.
            if (bbh.FK4239 == ScheinUntergruppe.BelegarztBehandlungsauftrag)
            {
                // 60 is the same length argument that every AddTo and AddChunkedDataToPackage call
                // in this file passes.
                AddTo(data, FieldKey.FK4211, bbh.FK4205, 60);
                AddTo(data, FieldKey.FK4213, bbh.FK4207, 60);
                AddTo(data, FieldKey.FK4214, bbh.FK4208, 60);

                // FK4241 is nested under FK4222, because the inner NewPackage returns the parent
                // that the outer call appends to.
                NewPackage(NewPackage(data, FieldKey.FK4222, bbh.FK4218), FieldKey.FK4241, bbh.FK4242);
            }
            else if (!string.IsNullOrEmpty(bbh.FK4218))
            {
                NewPackage(NewPackage(data, FieldKey.FK4222, bbh.FK4218), FieldKey.FK4241, bbh.FK4242);
            }

            // One FK4233 field per stay period, each as 16 characters with start followed by end.
            // An empty list writes nothing.
            foreach (var fk4233 in bbh.FK4233)
            {
                NewPackage(data, FieldKey.FK4233, fk4233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (bbh != null && bbh.FK4204)
            {
                // FK4210 is written as the fixed value "1", and only when the FK4204 flag is set.
                NewPackage(data, FieldKey.FK4210, "1");
            }

            return data;
        }




        /// <summary>
        /// Referral (Ueberweisung)
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // Referral record. After the common sections and the creation date, it writes the
            // treatment period, the subgroup-dependent diagnosis texts, the referrer
            // identification, the admission kind for hospital subgroups, psychotherapy data and
            // the FK4210 flag, in that order.
            PackageData data = new PackageData();
            this.ParseCommonPackages(container, data);
            data.Type = PackageDataType.Schein0102;

            NewPackage(data, FieldKey.FK4205, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The cast yields null for Schein classes other than Ueberweisung, and everything
            // after the delivery date then depends on it.
            var krankenhaus = container.Schein as Ueberweisung;

            if (krankenhaus != null && krankenhaus.FK4125Von.HasValue && krankenhaus.FK4125Bis.HasValue)
                NewPackage(data, FieldKey.FK4125, krankenhaus.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + krankenhaus.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (krankenhaus != null)
                NewOptionalPackage(data, FieldKey.FK4126, krankenhaus.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(data, FieldKey.FK4212, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (krankenhaus == null)
            {
                // Early return: a Schein of another class gets no referral-specific fields beyond
                // the creation and delivery dates.
                return data;
            }

            // Überweisung;
            if (krankenhaus.FK4239 == ScheinUntergruppe.KrankenhausWinkelschein)
            {
                // For the two hospital subgroups, FK4205 is passed to AddTo without a null check,
                // whereas the other subgroups check it first. FK4207 and FK4208 are checked in
                // every branch.
                AddTo(data, FieldKey.FK4211, krankenhaus.FK4205, 60);
                if (krankenhaus.FK4207 != null)
                    AddTo(data, FieldKey.FK4213, krankenhaus.FK4207, 60);
                if (krankenhaus.FK4208 != null)
                    AddTo(data, FieldKey.FK4214, krankenhaus.FK4208, 60);
            }
            else if (krankenhaus.FK4239 == ScheinUntergruppe.KrankhausUeberwEinweisung)
            {
                AddTo(data, FieldKey.FK4211, krankenhaus.FK4205, 60);
                if (krankenhaus.FK4207 != null)
                    AddTo(data, FieldKey.FK4213, krankenhaus.FK4207, 60);
                if (krankenhaus.FK4208 != null)
                    AddTo(data, FieldKey.FK4214, krankenhaus.FK4208, 60);
            }
            else
            {
                if (krankenhaus.FK4205 != null)
                    AddTo(data, FieldKey.FK4211, krankenhaus.FK4205, 60);
                if (krankenhaus.FK4207 != null)
                    AddTo(data, FieldKey.FK4213, krankenhaus.FK4207, 60);
                if (krankenhaus.FK4208 != null)
                    AddTo(data, FieldKey.FK4214, krankenhaus.FK4208, 60);
            }

            // The FK4206 block needs FK4226 plus at least one of FK4242 and FK4249. When both are
            // present, only FK4242 is nested, as FK4241. Without FK4226 or those two, the code
            // falls back to the FK4222/FK4241 pair or to FK4219.
            if (!string.IsNullOrWhiteSpace(krankenhaus.FK4226)
                && (!string.IsNullOrWhiteSpace(krankenhaus.FK4242) || !string.IsNullOrWhiteSpace(krankenhaus.FK4249)))
            {
                SubPackageData subPackage = NewPackage(data, FieldKey.FK4206, krankenhaus.FK4226);
                if (!string.IsNullOrWhiteSpace(krankenhaus.FK4242))
                {
                    NewPackage(subPackage, FieldKey.FK4241, krankenhaus.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(krankenhaus.FK4249))
                {
                    NewPackage(subPackage, FieldKey.FK4248, krankenhaus.FK4249);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(krankenhaus.FK4218))
                {
                    NewPackage(NewPackage(data, FieldKey.FK4222, krankenhaus.FK4218), FieldKey.FK4241, krankenhaus.FK4242);
                }
                else
                {
                    // FK4219 is written through NewPackage whenever FK4218 is empty, including
                    // when FK4219 itself is empty.
                    NewPackage(data, FieldKey.FK4219, krankenhaus.FK4219);
                }
            }

            if (!string.IsNullOrEmpty(krankenhaus.FK4220))
            {
                NewPackage(data, FieldKey.FK4220, krankenhaus.FK4220);
            }

            // Konsiliaruntersuchung or Überweisung
            if ((krankenhaus.FK4239 == ScheinUntergruppe.KrankhausUeberwEinweisung ||
                krankenhaus.FK4239 == ScheinUntergruppe.KrankhausUeberwKonsilUntersuch))
            {
                // Admission kind mapping: Direktaufnahme gives "4", Elektiv "1" and Notfall "2".
                // Vorstationaer gives "1" for a consultation referral and "3" for an admission.
                // Any other value writes no FK4221.
                switch (krankenhaus.FK4221)
                {
                    case UeberweisungsArt.Direktaufnahme:
                        NewPackage(data, FieldKey.FK4221, "4");
                        break;
                    case UeberweisungsArt.Elektiv:
                        NewPackage(data, FieldKey.FK4221, "1");
                        break;
                    case UeberweisungsArt.Notfall:
                        NewPackage(data, FieldKey.FK4221, "2");
                        break;
                    case UeberweisungsArt.Vorstationaer:
                        if (krankenhaus.FK4239 == ScheinUntergruppe.KrankhausUeberwKonsilUntersuch)
                            NewPackage(data, FieldKey.FK4221, "1");
                        else
                            NewPackage(data, FieldKey.FK4221, "3");
                        break;
                    default:
                        break;
                }

                // Only admissions carry the second referrer block. It is built like the FK4206
                // block, with FK4241 preferred over FK4248, and falls back to FK4217 with a nested
                // FK4240 when FK4225 or both identifiers are missing.
                if (krankenhaus.FK4239 == ScheinUntergruppe.KrankhausUeberwEinweisung)
                {
                    if (!string.IsNullOrWhiteSpace(krankenhaus.FK4225)
                        && (!string.IsNullOrWhiteSpace(krankenhaus.FK4241) || !string.IsNullOrWhiteSpace(krankenhaus.FK4248)))
                    {
                        SubPackageData subPackage = NewPackage(data, FieldKey.FK4223, krankenhaus.FK4225);
                        if (!string.IsNullOrWhiteSpace(krankenhaus.FK4241))
                        {
                            NewPackage(subPackage, FieldKey.FK4240, krankenhaus.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(krankenhaus.FK4248))
                        {
                            NewPackage(subPackage, FieldKey.FK4247, krankenhaus.FK4248);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(krankenhaus.FK4217))
                        {
                            NewPackage(NewPackage(data, FieldKey.FK4217, krankenhaus.FK4217), FieldKey.FK4240, krankenhaus.FK4241);
                        }
                    }
                }

                // The value of FK4229 is written under the FK4225 field key, for both hospital
                // subgroups.
                if (!string.IsNullOrEmpty(krankenhaus.FK4229))
                {
                    NewPackage(data, FieldKey.FK4225, krankenhaus.FK4229);
                }
            }

            // The psychotherapy block is added only when the FK4234 flag is set, and its approvals
            // come from FK4235.
            if (krankenhaus.FK4234)
                ParsePsychoTherapy(krankenhaus.FK4235, data);

            if (krankenhaus != null && krankenhaus.FK4204)
            {
                NewPackage(data, FieldKey.FK4210, "1");
            }

            return data;
        }




        /// <summary>
        /// Ambulatory Treatment
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Record for ambulatory treatment. It follows the same pattern as the referral record
            // but without subgroup branches: creation date, optional period and FK4126, delivery
            // date, then psychotherapy, FK4228 and FK4210 when their flags are set.
            PackageData data = new PackageData();
            this.ParseCommonPackages(container, data);
            data.Type = PackageDataType.Schein0101;

            NewPackage(data, FieldKey.FK4205, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            var banner = container.Schein as AmbulanteBehandlung;
            // The period is written only when both ends are present, as start date followed by end
            // date.
            if (banner != null && banner.FK4125Bis.HasValue && banner.FK4125Von.HasValue)
                NewPackage(data, FieldKey.FK4125, banner.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + banner.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (banner != null)
                NewOptionalPackage(data, FieldKey.FK4126, banner.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(data, FieldKey.FK4212, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (banner != null && banner.FK4234)
                ParsePsychoTherapy(banner.FK4235, data);

            if (banner != null && banner.FK4236)
            {
                // FK4228 is written as the fixed value "1", and only when the FK4236 flag is set.
                NewPackage(data, FieldKey.FK4228, "1");
            }

            if (banner != null && banner.FK4204)
            {
                NewPackage(data, FieldKey.FK4210, "1");
            }

            return data;
        }





        /// <summary>
        /// Parses the psychotherapy approval data of the given <code>Schein</code>.
        /// </summary>
        /// <param name="anerkennungsBescheidDatums">Aerztliche Bescheinigungsdaten (FK4235)</param>
        /// <param name="scheinData">
        ///     Bezugsobjekt an welches der geparste Teil angehängt wird.</param>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // FK4224 "1" is always written first, even for an empty approval list, and each
            // approval becomes an FK4234 child dated in yyyyMMdd form. Under each approval, FK4263
            // (from FK4299) and FK4238 (from FK4247) are optional.
            SubPackageData psyChonderPackage = NewPackage(scheinData, FieldKey.FK4224, "1");
            foreach (var fk4235 in anerkennungsBescheidDatums)
            {
                SubPackageData fk4235Package = NewPackage(psyChonderPackage, FieldKey.FK4234, fk4235.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                if (!string.IsNullOrWhiteSpace(fk4235.FK4299))
                {
                    NewPackage(fk4235Package, FieldKey.FK4263, fk4235.FK4299);
                }

                if (fk4235.FK4247.HasValue)
                {
                    NewPackage(fk4235Package, FieldKey.FK4238, fk4235.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // Approvals that carry FK4244 entries are detailed by ParseBewilligteLeistung.
                // Those with a null or empty list go to ParseNewPTFields instead, so each approval
                // takes exactly one of the two paths.
                if (fk4235.FK4244 != null && fk4235.FK4244.Count > 0)
                    ParseBewilligteLeistung(fk4235, fk4235Package);
                else
                    ParseNewPTFields(fk4235, fk4235Package);
            }
        }



        #region Private Helpers


        /// <summary>
        /// The order of these calls fixes the order of the sections in every Schein record: insured
        /// person and card, insurance and treatment data, services, Schein diagnoses, permanent
        /// diagnoses. The AKR flag is read once from the cost center, so both diagnosis lists are
        /// filtered by the same value.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;

            ParseChargingPhysician(container, scheinData);

            ParseTreatmentInformation(container, scheinData);

            ParseRendererLeistungen(container, scheinData);

            ParseSecrecyInformation(container, scheinData, AKRAktiv);

            ParsePatientDiagnoses(container, scheinData, AKRAktiv);
        }




        private static void ParsePatientDiagnoses(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // With AKR inactive, every permanent diagnosis is written; with AKR active, only those
            // marked IsAbrechnungsrelevant are written.
            foreach (PermanentScheinDiagnosis diag in container.PermanentDiagnoses)
            {
                if (!AKRAktiv
                    || diag.IsAbrechnungsrelevant)
                {
                    SubPackageData diagPackage = NewPackage(scheinData, FieldKey.DDiagnoseEinl370, diag.PermanentDiagnosis.FK3673);
                    // Sureness is always written here, even when it is unset, unlike the Schein
                    // diagnoses, which skip NotSet. Laterality is added only when it is not None.
                    NewPackage(diagPackage, FieldKey.SPFundDiag371, DiagnosticSurenessToString(diag.FK3674));
                    if (diag.FK3675 != SideLocalization.None)
                        NewPackage(diagPackage, FieldKey.Keorlat372, SideLocalizationToString(diag.FK3675));
                    AddTo(diagPackage, FieldKey.DachklVonAngab373, diag.FK3676, 60);
                    AddTo(diagPackage, FieldKey.DdokuRelFelder374, diag.FK3677, 60);
                }
            }
        }




        /// <summary>
        /// Writes the Schein's own diagnoses under the 210 field key, using the same AKR filter as
        /// the permanent diagnoses.
        /// </summary>
        private static void ParseSecrecyInformation(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                if (!AKRAktiv
                    || diag.IsAbrechnungsrelevant)
                {
                    SubPackageData sd = NewPackage(scheinData, FieldKey.DScheinDiagnose210, diag.CustomDiagnosis.Diagnosis.FK6001);

                    // Sureness is skipped both when it is NotSet and when it holds a value outside
                    // the enum, such as a cast integer with no named member.
                    if (diag.FK6003 != DiagnosticSureness.NotSet
                        && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                    {
                        NewPackage(sd, FieldKey.SpFundDiagnose211, DiagnosticSurenessToString(diag.FK6003));
                    }
                    if (diag.FK6004 != SideLocalization.None)
                        NewPackage(sd, FieldKey.KeOrLatSchine212, SideLocalizationToString(diag.FK6004));
                    AddTo(sd, FieldKey.DachklVonAngabenSchein713, diag.FK6006, 60);
                    AddTo(sd, FieldKey.DDokumByRelFelderSchein714, diag.FK6008, 60);
                }
            }
        }




        /// <summary>
        /// For each treatment day, one day package is written, and each service of that day is
        /// nested under it. Some additional details are appended directly to the service in input
        /// order. Others are built detached (null parent) and attached after the switch in a fixed
        /// order: begrARZ, begrARZArt, Hilfe, ueb, external lab, CheckArt, then BSNR/LANR and the
        /// ASV team number.
        /// </summary>
        private void ParseRendererLeistungen(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (var banner in container.Leistung.Keys)
            {
                SubPackageData bannerPackage = NewPackage(scheinData, FieldKey.DBehandlungsTagEbm2704, banner.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                foreach (Leistung leistung in container.Leistung[banner])
                {
                    SubPackageData leistungsPackage = NewPackage(bannerPackage, FieldKey.DLeistungsposition270, leistung.FK5001);

                    // Quantities from 2 to 999 are written padded to three digits, so 5 becomes
                    // "005". A quantity of 1 or of 1000 and above writes nothing.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        NewPackage(leistungsPackage, FieldKey.ABehandlungsTage4243, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    // These holders are reset for each service. A detail that occurs twice
                    // overwrites its holder, so only the last occurrence is attached, whereas the
                    // directly appended details appear once per occurrence.
                    SubPackageData begrARZArtPackage = null;
                    SubPackageData begrARZReferenzPackage = null;
                    SubPackageData hilfeLeistungsPackage = null;
                    SubPackageData pseudoLanrHilfePackage = null;
                    SubPackageData begrARZPackage = null;
                    SubPackageData bzPackage = null;
                    List<LeistungsZusatz> opCheckArt = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> opErsatz = new List<LeistungsZusatz>();
                    SubPackageData uebLeistungsPackage = null;
                    SubPackageData pseudoLanrHospitalPackage = null;
                    SubPackageData legMitExtLabPackage = null;
                    SubPackageData legMitExtLabTextPackage = null;
                    string asvId = null;
                    string asvTan = null;

                    // All texts of one detail kind are gathered by the base helper. A result that
                    // is null, empty or only whitespace is ignored.
                    string valueStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.ErbrachteLeistungEbm1, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(valueStr) && !string.IsNullOrEmpty(valueStr.Trim()))
                    {
                        // The cast selects the SubPackageData overload with no parent, so the
                        // package is created detached. Its value is used only when a begrARZ
                        // package exists.
                        bzPackage = NewPackage((SubPackageData)null, FieldKey.VBehandlungsfallEbm, valueStr);
                    }

                    valueStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.BehandelterKoerperteilmitVorgefundenenDiagnosen, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(valueStr) && !string.IsNullOrEmpty(valueStr.Trim()))
                    {
                        AddChunkedDataToPackage(leistungsPackage, FieldKey.VErgebnFundAngabeEbm2704, valueStr, 60);
                    }

                    valueStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.AufklaerungZulaessigkeitFristBeachten, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(valueStr) && !string.IsNullOrEmpty(valueStr.Trim()))
                    {
                        AddChunkedDataToPackage(leistungsPackage, FieldKey.VAufklZulsigkEbm2712, valueStr, 60);
                    }

                    valueStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.BeendigungTherapieoderZusatzweiterbildung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(valueStr) && !string.IsNullOrEmpty(valueStr.Trim()))
                    {
                        AddChunkedDataToPackage(leistungsPackage, FieldKey.VTherZusatzWeiterEbmm2749, valueStr, 60);
                    }

                    valueStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.TherapieStrahlung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(valueStr) && !string.IsNullOrEmpty(valueStr.Trim()))
                    {
                        AddChunkedDataToPackage(leistungsPackage, FieldKey.VTherapieStrahlungEbm2816, valueStr, 60);
                    }

                    valueStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.AngabedesLeistungserbringers1, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(valueStr) && !string.IsNullOrEmpty(valueStr.Trim()))
                    {
                        // Held only for its value, which is later chunked under the ueb package.
                        // On its own it is never attached.
                        pseudoLanrHospitalPackage = NewPackage((SubPackageData)null, FieldKey.VBegrARZebm2704, valueStr);
                    }

                    valueStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.BegruendungZuWahlArzt123Leistungserbringer1, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(valueStr) && !string.IsNullOrEmpty(valueStr.Trim()))
                    {
                        // Held only for its value, which is later chunked under the external lab
                        // package.
                        legMitExtLabTextPackage = NewPackage((SubPackageData)null, FieldKey.VKenntnisrefernz3302, valueStr);
                    }

                    // Parse all zusatzangabe for Leistung
                    foreach (LeistungsZusatz zusatzangabeLeistung in leistung.Zusatzangaben)
                    {
                        // Details that can be written at once are appended to the service in input
                        // order. Metastasis and time-shortfall entries are collected for pairing,
                        // and the ASV id and TAN are kept for the begrARZ block.
                        switch (zusatzangabeLeistung.Zusatzangabe)
                        {
                            case GnrZusatzangabe.BegruendungPflegerischenBetreuungsvertrag:
                                NewPackage(leistungsPackage, FieldKey.VBegrPflegebetreuungs1342, ReverseDate(zusatzangabeLeistung.Zusatztext));
                                break;
                            case GnrZusatzangabe.ZusaetzlicheAngabeZiffern2224:
                                NewPackage(leistungsPackage, FieldKey.VZusatzAngabeZiffer, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.AusnahmetatbestandSGBV:
                                // The exception reason is dropped for BBehandlung Scheine and
                                // written for every other Schein type.
                                if (container.Schein.ScheinType != ScheinType.BBehandlung)
                                    NewPackage(leistungsPackage, FieldKey.VAusnahmeTatbest, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.BegruendungFuerAnalogberechnung:
                                NewPackage(leistungsPackage, FieldKey.VBegrAnalogberech, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zulaessigkeit:
                                NewPackage(leistungsPackage, FieldKey.VAufklZulsigkeit, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.EndeAufklaerung:
                                NewPackage(leistungsPackage, FieldKey.VEndAufkllung, ReverseDate(zusatzangabeLeistung.Zusatztext));
                                break;
                            case GnrZusatzangabe.Uhrzeit:
                                NewPackage(leistungsPackage, FieldKey.VAnwndFrstZsatzNr, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.VersichVerschlThListbar:
                                NewPackage(leistungsPackage, FieldKey.VTherVerschlListb, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.AngewendeteFristZurNummer31:
                                NewPackage(leistungsPackage, FieldKey.VAnwndFrstzuNr31, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.BegruendungGewaehlte123Arzt123Leistungserbringer1:
                                begrARZReferenzPackage = NewPackage((SubPackageData)null, FieldKey.VKenntnisrefernz, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.AerzteMussZustimmen:
                                pseudoLanrHilfePackage = NewPackage((SubPackageData)null, FieldKey.VPseudoLaahrZuPKors, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.ErbrachteLeistungEbm2:
                                begrARZPackage = NewPackage((SubPackageData)null, FieldKey.VBegrARZebm, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.Datum:
                                NewPackage(leistungsPackage, FieldKey.VAuftrgEntlasDatEbm3575, ReverseDate(zusatzangabeLeistung.Zusatztext));
                                break;
                            case GnrZusatzangabe.InformationUeberMetastasen:
                                opCheckArt.Add(zusatzangabeLeistung);
                                break;
                            case GnrZusatzangabe.AnzahlDerEreignisse:
                                NewPackage(leistungsPackage, FieldKey.VAnzahlEreignisseOp, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.StundeMikrobiologie:
                                // The count is left-padded to three digits, so "7" becomes "007".
                                NewPackage(leistungsPackage, FieldKey.VAnzahlLaborLeistung, zusatzangabeLeistung.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.AnAmAETappAWA:
                                NewPackage(leistungsPackage, FieldKey.VArztAETAAMTAWA, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.LeistungAngefordertVon:
                                NewPackage(leistungsPackage, FieldKey.VLeistungAngVon, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.BegruendungZumHausbesuch:
                                NewPackage(leistungsPackage, FieldKey.VBegrHausbesuchEbms, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.AngabedesLeistungserbringers2:
                                begrARZArtPackage = NewPackage((SubPackageData)null, FieldKey.VBegrARZebm3575, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zeitunterschreitung:
                                opErsatz.Add(zusatzangabeLeistung);
                                break;
                            case GnrZusatzangabe.Zeitpunkt1Bestrahlung:
                                NewPackage(leistungsPackage, FieldKey.VZeitpunkt1Tele, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.Begruendung123:
                                hilfeLeistungsPackage = NewPackage((SubPackageData)null, FieldKey.VBegrHilfspersOp, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.BeiAbrechnungUengbeiAmbOPnachEBM:
                                // An empty text is written as the placeholder "999999", so the
                                // package always has a value.
                                uebLeistungsPackage = NewPackage((SubPackageData)null, FieldKey.VUUenGgatBeiAmbOP, string.IsNullOrEmpty(zusatzangabeLeistung.Zusatztext) ? "999999" : zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.SaeckehenzurNummer218:
                                legMitExtLabPackage = NewPackage((SubPackageData)null, FieldKey.DLeisMitExtLaboratoriumEbm2704, string.IsNullOrEmpty(zusatzangabeLeistung.Zusatztext) ? "999999" : zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASV_Id:
                                asvId = zusatzangabeLeistung.Zusatztext;
                                break;
                            case GnrZusatzangabe.ASV_TAN:
                                asvTan = zusatzangabeLeistung.Zusatztext;
                                break;
                            case GnrZusatzangabe.AnzahlBehandelteLinksrechts:
                                NewPackage(leistungsPackage, FieldKey.VAnzahlBehandelterWirbelbein, zusatzangabeLeistung.Zusatztext);
                                break;
                            case GnrZusatzangabe.Datum4214:
                                // This date goes to the Schein level, not to the service, and only
                                // for BHelferZuBLanr. The Any check across scheinData keeps it to
                                // the first non-empty occurrence among all services.
                                if (container.Schein.ScheinType == ScheinType.BHelferZuBLanr)
                                {
                                    if (!scheinData.SubPackages.Any(spd => spd.Field == FieldKey.FK4214Datum)
                                        && !string.IsNullOrEmpty(zusatzangabeLeistung.Zusatztext))
                                    {
                                        string reversedDate = DateUtils.ReverseDate(zusatzangabeLeistung.Zusatztext, false);
                                        NewPackage(scheinData, FieldKey.FK4214Datum, reversedDate);
                                    }
                                }
                                break;
                            // These kinds produce no output in this switch; some of them were
                            // already read through GetAllZusatztexteForZusatz above.
                            case GnrZusatzangabe.GKV_Arzttarif_2013:
                            case GnrZusatzangabe.GKV_Ueberweisung_Zusatzweiterbildung_2013:
                            case GnrZusatzangabe.GKV_Ueberweisung_MRGG_Vereinbarung_2013:
                            case GnrZusatzangabe.BeendigungTherapieoderZusatzweiterbildung:
                            case GnrZusatzangabe.ErbrachteLeistungEbm1:
                            case GnrZusatzangabe.GKV_Besond_Praxis_2013:
                            case GnrZusatzangabe.BehandelterKoerperteilmitVorgefundenenDiagnosen:
                            case GnrZusatzangabe.AufklaerungZulaessigkeitFristBeachten:
                            case GnrZusatzangabe.GKV_Serienbestimmung_2013:
                            case GnrZusatzangabe.GKV_SAPV_Verordnung:
                            case GnrZusatzangabe.GKV_Aeztliche_Bescheinigungsdaten:
                            case GnrZusatzangabe.GKV_Mutterschaftsuntersuchung:
                            case GnrZusatzangabe.GKV_Schwangerschaftsabbruch:
                            case GnrZusatzangabe.PKV_Erforderliche_Ermaessigung:
                            case GnrZusatzangabe.PKV_Steigerungssatz:
                            case GnrZusatzangabe.PKV_GOAe_Ziffer_bzw_Art_des_Beratungsgespraech:
                            case GnrZusatzangabe.TherapieStrahlung:
                            case GnrZusatzangabe.BegruendungZuWahlArzt123Leistungserbringer2:
                            case GnrZusatzangabe.AngabedesLeistungserbringers1:
                            case GnrZusatzangabe.BegruendungZuWahlArzt123Leistungserbringer1:
                                // Handled above or not transmitted
                                break;
                            default:
                                break;
                        }
                    }

                    if (begrARZPackage != null)
                    {
                        if (bzPackage != null)
                            AddChunkedDataToPackage(begrARZPackage, FieldKey.VBehandlungsfallEbm, bzPackage.Value, 60);

                        // The ASV id and TAN are nested only when the service has an ASV number
                        // and both values were supplied; if either is missing, neither is written.
                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !(string.IsNullOrEmpty(asvId) || string.IsNullOrEmpty(asvTan)))
                        {
                            NewPackage(begrARZPackage, FieldKey.VAsvBehandlungsfallId, asvId);
                            NewPackage(begrARZPackage, FieldKey.VAsvTanBehandlungsfall, asvTan);
                        }

                        // SubPackages is appended with AddLast, so the detached packages follow
                        // every directly appended detail.
                        leistungsPackage.SubPackages.AddLast(begrARZPackage);
                    }

                    if (begrARZArtPackage != null)
                    {
                        if (begrARZReferenzPackage != null)
                            begrARZArtPackage.SubPackages.AddLast(begrARZReferenzPackage);
                        leistungsPackage.SubPackages.AddLast(begrARZArtPackage);
                    }

                    if (hilfeLeistungsPackage != null)
                    {
                        if (pseudoLanrHilfePackage != null)
                            hilfeLeistungsPackage.SubPackages.AddLast(pseudoLanrHilfePackage);
                        leistungsPackage.SubPackages.AddLast(hilfeLeistungsPackage);
                    }

                    if (uebLeistungsPackage != null)
                    {
                        if (pseudoLanrHospitalPackage != null)
                            AddChunkedDataToPackage(uebLeistungsPackage, FieldKey.VBegrARZebm2704, pseudoLanrHospitalPackage.Value, 60);
                        leistungsPackage.SubPackages.AddLast(uebLeistungsPackage);
                    }

                    if (legMitExtLabPackage != null)
                    {
                        if (legMitExtLabTextPackage != null)
                            AddChunkedDataToPackage(legMitExtLabPackage, FieldKey.VKenntnisrefernz3302, legMitExtLabTextPackage.Value, 60);
                        leistungsPackage.SubPackages.AddLast(legMitExtLabPackage);
                    }

                    // Each metastasis entry gets at most one time-shortfall child with the same
                    // GroupPosition. A matched entry is removed so it cannot pair twice. With
                    // metastasis groups 1 and 2 and one shortfall in group 2, the first gets none
                    // and the second gets it. Unmatched shortfalls are not written.
                    foreach (var el in opCheckArt)
                    {
                        SubPackageData checkArt = NewPackage(leistungsPackage, FieldKey.ACheckArt, el.Zusatztext);
                        for (int j = 0; j < opErsatz.Count; j++)
                        {
                            if (el.GroupPosition == opErsatz[j].GroupPosition)
                            {
                                NewPackage(checkArt, FieldKey.VAenderBehandTagEbm, opErsatz[j].Zusatztext);
                                opErsatz.RemoveAt(j);
                                break;
                            }
                        }
                    }

                    string bsnr = GetBSNRForLeistung(leistung);

                    // For helper and hospital Scheine, the ASV hospital IK replaces the BSNR and
                    // the hospital pseudo LANR replaces the LANR, each independently whenever it
                    // is non-blank.
                    if (container.Schein.ScheinType == ScheinType.BHelfer || container.Schein.ScheinType == ScheinType.BHelferZuBLanr || container.Schein.ScheinType == ScheinType.BKrankenhaus)
                    {
                        if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
                        {
                            NewPackage(leistungsPackage, FieldKey.VPseudoAsvBsnr9812, leistung.IKNrASVHospital);
                        }
                        else
                        {
                            NewPackage(leistungsPackage, FieldKey.VPseudoBsnr9812, bsnr);
                        }

                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                        {
                            NewPackage(leistungsPackage, FieldKey.VPseudoAsvLanr9812, leistung.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(leistungsPackage, FieldKey.VPseudoLanr9812, leistung.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(leistungsPackage, FieldKey.VPseudoBsnr9812, bsnr);
                        NewPackage(leistungsPackage, FieldKey.VPseudoLanr9812, leistung.Lanr);
                    }

                    // The ASV team number is appended last, after the BSNR/LANR pair, and only
                    // when it is non-empty.
                    if (!String.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(leistungsPackage, FieldKey.DAsvTeamnummerDesArbeitgebers, leistung.ASVNr);
                    }
                }
            }
        }




        /// <summary>
        /// Writes the insurance and treatment fields: document flag, insurance numbers and kind,
        /// card read data, payer, special group, DMP flag, fee schedule, area, group, end date,
        /// subgroup and referral kind. egkUsed is local here and set only by a card read date.
        /// </summary>
        private void ParseTreatmentInformation(KVKScheinContainer container, PackageData scheinData)
        {
            bool egkUsed = false;

            NewPackage(scheinData, FieldKey.ADokumentenKennzeichen158, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.AVersicherungsNummer, container.KVK.VKNR);
            // The insurance kind is derived by KtabToString from the Schein's FK4106 together with
            // the card's special group and last read value.
            NewPackage(scheinData, FieldKey.AVersicherungsArtDe, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                // The reader approval number is written trimmed, and a value of only whitespace
                // writes nothing.
                NewPackage(scheinData, FieldKey.ABereitstellendeStelle, container.KVK.ReaderApprovalNumber.Trim());
            }

            if (container.KVK.LastRead != null)
            {
                egkUsed = true;
                NewPackage(scheinData, FieldKey.AAusgabedatum, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // The card's valid-from date is preferred. Without it, the fixed constant is written
            // only when the card was read and a CDM version is present; otherwise the field is
            // omitted.
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.ADefinitionsphase, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (egkUsed && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                string firstCDMDate = "20111001";
                NewPackage(scheinData, FieldKey.ADefinitionsphase, firstCDMDate);
            }

            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.AGultigkeitsdatum, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            var IK = container.KVK.IK;
            if (!string.IsNullOrEmpty(IK) && IK.Length == 7)
            {
                // A 7-character IK gets the "10" prefix, so "1234567" becomes "101234567". Values
                // of any other length, including null or empty ones, are written unchanged.
                IK = "10" + IK;
            }
            NewPackage(scheinData, FieldKey.AKostentraegerkennung, IK);

            if (egkUsed)
            {
                string kostentragerNameStr = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(kostentragerNameStr))
                {
                    // The payer name comes from the card and is written only when the card was
                    // read. It is trimmed and cut to 45 characters.
                    NewPackage(scheinData, FieldKey.ADeKostentraegernameNachFremddatei, kostentragerNameStr.Trim().Length > 45 ? kostentragerNameStr.Trim().Substring(0, 45) : kostentragerNameStr.Trim());
                }
            }

            string s00ID = _EgkKV;
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.NotSet)
            {
                // The enum's integer is formatted with "00", so group 4 becomes "04". An unset
                // group writes "00".
                s00ID = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.ABesondereGruppe, s00ID);

            string s00DMP = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.NotSet)
            {
                // The DMP flag follows the same rule: its integer is padded to two digits, and
                // "00" is written when it is NotSet.
                s00DMP = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.ADmpKennzeichnung, s00DMP);
            NewPackage(scheinData, FieldKey.ADachgebiet, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.AAbrechnungsgebietGemallKV, AbrechnungsGebietToString(container.Schein.FK4122));

            if (container.Schein.FK4123 != PersonenKreis.NotSet)
            {
                NewPackage(scheinData, FieldKey.APersonenkreisGemallKV, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // The end date is stored with hyphens, which are removed, so "yyyy-MM-dd" becomes
                // "yyyyMMdd".
                string endDateWithFormat = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.ADatumDesEndeSchein, endDateWithFormat);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.ASpaeterKontaktAufnahmeInRechtsFolgenbelehrt, "1");
            }

            NewPackage(scheinData, FieldKey.AScheinUntergruppe, ScheinSubGroupToString(container.Schein.FK4239));

            // The referral kind is written as its enum integer, unless it is null, Eigenleistung
            // or Verweigerung. The code and the contact date are nested only for the four listed
            // kinds, and the free-text info is added for any written kind.
            if (container.Schein.VermittlungsArt4103 != null
                && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.Eigenleistung
                && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.Verweigerung)
            {
                SubPackageData vermittlungsArtDetails = NewPackage(scheinData, FieldKey.AVermittlungsart, ((int)container.Schein.VermittlungsArt4103.Value).ToString());

                if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.UeberwiesenAnderenLeistungserbringer
                    || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.UeberwiesenIndirekt
                    || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.UeberwiesenLDBLMGEBG
                    || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZALVINIAAnderer)
                {
                    if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114))
                        NewPackage(vermittlungsArtDetails, FieldKey.SchlussselVermittlungsart, container.Schein.VermittlungsCode4114);
                    if (container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                        NewPackage(vermittlungsArtDetails, FieldKey.DatKontAufnZalviniaVermAnderLeis, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                    AddChunkedDataToPackage(vermittlungsArtDetails, FieldKey.InfoAnVermittlungsart, container.Schein.InfoVermittlungsArt4105, 60);
            }
        }




        /// <summary>
        /// Writes the insured person's identification, name, birth date, insurance number, VSDM
        /// update data and address from the card, plus the patient's gender. egkUsed is set only
        /// when a card-format number with a usable CDM version is written, and it later controls
        /// the default delivery-location value.
        /// </summary>
        private static void ParseChargingPhysician(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;

            String pid = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            // Member numbers are 6 to 12 digits, for example "1234567". Card numbers are one
            // capital letter followed by nine digits, for example "A123456789".
            String kvkRegExMemberId = "^\\d{6,12}$";

            String kvkRegexForCard = "^[A-Z]\\d{9}$";

            bool egkUsed = false;
            NewOptionalPackage(scheinData, FieldKey.KeyPatientNr, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.SchlussselScheinIdDerQuelle, pid);

            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                // Name parts longer than their limit are cut to it; shorter ones are written
                // trimmed. The limit is 20 for prefixes and titles and 45 for surname and first
                // name.
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.NamenszusatzvorVorsatzwort2018, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.NamenszusatzvorVorsatzwort2018, kvk.NameAffix.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.VorsatzwortNamensbestandteil3006, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.VorsatzwortNamensbestandteil3006, kvk.Vorsatzwort);
                }
            }

            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Vertragspartnernamen2012, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Vertragspartnernamen2012, kvk.Name);
            }

            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.VertragspartnerVornamen2013, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.VertragspartnerVornamen2013, kvk.FirstName);
            }

            NewPackage(scheinData, FieldKey.GeburtsdatumBetriebsstaette2016, kvk.DateOfBirthForADT(true));

            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.AkademischeTitel2017, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AkademischeTitel2017, kvk.Title.Trim());
                }
            }

            // "Surname, First name" is assembled only for the error message raised when the
            // membership number matches neither pattern.
            string name = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                name = kvk.Name;
            }

            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (name.Length > 0)
                {
                    name += ", ";
                }
                name += kvk.FirstName;
            }

            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (kvk.CardType != KVKCardType.NotSet)
                {
                    // With a card type set, a card-format number goes to field 3000, except for
                    // the one literal value excluded here by a case-insensitive compare. That
                    // value then fails the member-number pattern as well and throws.
                    if (Regex.IsMatch(kvk.MembershipID, kvkRegexForCard) && string.Compare(kvk.MembershipID, "T555558879", true) != 0)
                    {
                        NewPackage(scheinData, FieldKey.VersichertennumZurBetriebstatt3000, kvk.MembershipID);
                        if (kvk.LastRead.HasValue)
                        {
                            // The CDM version is written only when FixCDMVersion returns text, and
                            // only then does the card count as used for the later
                            // delivery-location default.
                            string FixedCDMVersion = AbstractParserMethod.FixCDMVersion(kvk.CDMVersion, false);
                            if (!string.IsNullOrEmpty(FixedCDMVersion))
                            {
                                // version des Kostentraegerdatensatzes
                                NewPackage(scheinData, FieldKey.VersionKostentraegerdatensatz2010g, FixedCDMVersion);
                                egkUsed = true;
                            }
                        }
                        if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                        {
                            // One VSDM entry is chosen for the card's quarter. Its timestamp is
                            // written in yyyyMMddHHmmss form, its status always, its error code
                            // only when it is above 0, and its checksum only when it is non-blank.
                            eGKVSDMData egkvsdmData = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                            if (egkvsdmData != null)
                            {
                                SubPackageData vsdmSP = NewPackage(scheinData, FieldKey.AenderungszeitstempelEgkVsd2011G,
                                                                   egkvsdmData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(vsdmSP, FieldKey.AenderungEgkVsdStatus2102G, egkvsdmData.StatusVSDUpdate.ToString());
                                if (egkvsdmData.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(vsdmSP, FieldKey.AenderungEgkVsdFehlercode2103G,
                                               egkvsdmData.ErrorCodeVSDUpdate.ToString());
                                }
                                if (!string.IsNullOrWhiteSpace(egkvsdmData.CheckSumVSDUpdate))
                                {
                                    NewPackage(vsdmSP, FieldKey.EgkVsdPruffsumme21042G,
                                               egkvsdmData.CheckSumVSDUpdate);
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(kvk.MembershipID, kvkRegExMemberId))
                    {
                        NewPackage(scheinData, FieldKey.Kbv_Versichertennummer, kvk.MembershipID);
                    }
                    else
                    {
                        // Aborts the whole Schein with the number and the assembled name when the
                        // number fits neither pattern.
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, name));
                    }
                }
                else
                {
                    // Without a card type, only the 6-to-12-digit member format is accepted.
                    if (Regex.IsMatch(kvk.MembershipID, kvkRegExMemberId))
                    {
                        NewPackage(scheinData, FieldKey.Kbv_Versichertennummer, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, name));
                    }
                }
            }

            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.BetriebsstaettenstrasseOhneHausnummer2020g, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.BetriebsstaettenstrasseOhneHausnummer2020g, kvk.StreetOhneHN.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.AnschriftHausnummer2022g, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AnschriftHausnummer2022g, kvk.Hausnummer.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.AnschriftZusatz2032g, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AnschriftZusatz2032g, kvk.AnschriftZusatz.Trim());
                }
            }

            string zipCodeOverride = kvk.ZipCodeSubstitute;
            // The verifier receives the substitute postal code by ref and may replace it before
            // the choice below.
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCodeOverride);

            // The substitute postal code is used only for PKV Scheine and only when it is
            // non-blank. Otherwise the card's own postal code is written, when present.
            if (!String.IsNullOrEmpty(zipCodeOverride) && !String.IsNullOrEmpty(zipCodeOverride.Trim()) && container.Schein.FK4106 == Ktab.PKV)
            {
                NewPackage(scheinData, FieldKey.PostleitzahlRegionsschluessel2026, zipCodeOverride.Trim());
            }
            else if (!String.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.PostleitzahlRegionsschluessel2026, kvk.ZipCode);
            }

            // The card's delivery-location code is preferred. Without it, "D" is written only when
            // the card counted as used and no post-box code exists either.
            if (!String.IsNullOrEmpty(kvk.WLC) && !String.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.Zustellort2028g, kvk.WLC.Trim());
            }
            else if (egkUsed)
            {
                if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.Zustellort2028g, "D");
                }
            }

            if (!String.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.KassenOrt2027g, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.KassenOrt2027g, kvk.City);
                }
            }

            if (!String.IsNullOrEmpty(kvk.PostfachZipCode) && !String.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostleitzahlPostfach3100, kvk.PostfachZipCode.Trim());
            }

            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PostfachOrt3104, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PostfachOrt3104, kvk.PostfachCity.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // The post box value is cleaned by the base helper and then limited to 8
                // characters.
                string cleanedPostfach = AbstractParserMethod.CleanPostfachString(kvk.Postfach);
                if (cleanedPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Postfach3105, cleanedPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfach3105, cleanedPostfach.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.WLCPostfach3106, kvk.PostfachWLC.Trim());
            }

            // A WOP of one or two characters is written trimmed. Without a usable WOP, "00" is
            // written when the CDM version compares at or above the given version; otherwise the
            // field is omitted.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.SchlussselVbrUztAllgNrWop3100, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.SchlussselVbrUztAllgNrWop3100, _EgkKV);
            }

            // Status mapping: Mitglied gives "1", Rentner "3" and
            // FamilienUeberFreiwilligVersichMit "5". Other types write no status field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.SchlussselKennVersichertenstatus, "1");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.SchlussselKennVersichertenstatus, "3");
                    break;
                case InsurantTypes.FamilienUeberFreiwilligVersichMit:
                    NewPackage(scheinData, FieldKey.SchlussselKennVersichertenstatus, "5");
                    break;
            }

            // Gender mapping: Female gives "W", Male "M", Divers "X" and Diverse "D". Any other
            // value falls to "U", so the field is always written.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.GeschlechtDesVersichertenEinheitlichenWertebereich, "W");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.GeschlechtDesVersichertenEinheitlichenWertebereich, "M");
                    break;
                case GenderDef.Divers:
                    NewPackage(scheinData, FieldKey.GeschlechtDesVersichertenEinheitlichenWertebereich, "X");
                    break;
                case GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.GeschlechtDesVersichertenEinheitlichenWertebereich, "D");
                    break;
                default:
                    NewPackage(scheinData, FieldKey.GeschlechtDesVersichertenEinheitlichenWertebereich, "U");
                    break;
            }
        }


        #endregion


    }

    #endregion
}
