/*
 * Builds the field trees of an accounting data export. Each Parse method returns one PackageData
 * of a fixed package type, and NewPackage hangs key/value nodes, and nodes nested under them, on
 * that tree. ADT0, ADT9, CON0 and CON9 carry header and trailer data such as today's date and the
 * configured quarter. BESA and RVSA describe the cost centers found in the schein containers.
 * Parse0101 to Parse0104 turn one KVKScheinContainer into a schein package: ParseCommonPackages
 * first appends patient and card fields (3000), schein fields (4000), services (5000), diagnoses
 * (6000) and permanent diagnoses (3670), in that order, before the fields of that schein type are
 * added. The config and cost center given to the constructor are read later through
 * CurrentAccountingConfig and CurrentCostCenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
using Gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Overrides the package builders of AbstractParserMethod; its own constants feed the BESA
    /// quarter and the two-digit defaults of the card fields.
    /// </summary>
    class ParserMethod22024 : AbstractParserMethod
    {
        /// <summary>
        /// Parsed into a Quarter only in ParseBesa; no other method here reads it.
        /// </summary>
        private const string _quarterString = "22024";
        private const string _EgkFlag = "1";
        /// <summary>
        /// Used as the default value "00" for FK4131, FK4132 and FK3116, and also as a numeric
        /// format string, so (int)value 4 becomes "04" and 12 stays "12".
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Hands both arguments to the base class; the methods below read them back as
        /// CurrentAccountingConfig and CurrentCostCenter.
        /// </summary>
        public ParserMethod22024(AccountingConfig config, CostCenter costCenter) :
            base(config, costCenter)
        { }

        #region - 01 - logical constants

        /// <summary>
        /// The trailer package has only its type set and no fields at all.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData{ Type = PackageDataType.ADT9 };
        }

        /// <summary>
        /// Header package for the accounting run. Required fields are written even when their value
        /// is null or empty, while FK0125, FK0111, FK0131 and FK0132 are written only when they
        /// hold text. FK9250 and FK9251 go through NewOptionalPackage instead of NewPackage.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var result = new PackageData
            {
                Type = PackageDataType.ADT0
            };

            NewPackage(result, FieldKey.FK0105, adt0Info.KbvNumber);

            // The receiver value comes from the base helper that derives it from the BSNR, called
            // with true.
            NewPackage(result, FieldKey.FK9102, GetEmpfaenger9102FromBSNR(true));

            NewPackage(result, FieldKey.FK9212, adt0Info.FK9212);

            #region Abrechnungsinstitution

            NewPackage(result, FieldKey.FK0102, adt0Info.Fk0102);
            NewPackage(result, FieldKey.FK0121, adt0Info.Fk0121);
            NewPackage(result, FieldKey.FK0122, adt0Info.Fk0122);                
            NewPackage(result, FieldKey.FK0123, adt0Info.Fk0123);
            NewPackage(result, FieldKey.FK0124, adt0Info.Fk0124);

            // A null or empty value leaves FK0125 out of the header entirely; the same rule
            // applies to FK0111, FK0131 and FK0132 below.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
                NewPackage(result, FieldKey.FK0125, adt0Info.Fk0125);

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
                NewPackage(result, FieldKey.FK0111, adt0Info.Fk0111);

            NewPackage(result, FieldKey.FK0126, adt0Info.Fk0126);
            NewPackage(result, FieldKey.FK0127, adt0Info.Fk0127);
            NewPackage(result, FieldKey.FK0128, adt0Info.Fk0128);                

            NewPackage(result, FieldKey.FK0129, adt0Info.Fk0129);
            NewPackage(result, FieldKey.FK0130, adt0Info.Fk0130);

            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
                NewPackage(result, FieldKey.FK0131, adt0Info.Fk0131);

            #endregion

            NewPackage(result, FieldKey.FK0103, adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
                NewPackage(result, FieldKey.FK0132, adt0Info.Fk0132);

            // Creation date is today, written as eight digits in yyyyMMdd with the invariant
            // culture, so the output does not depend on the server's locale.
            NewPackage(result, FieldKey.FK9115, DateTime.Today.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

            // The quarter comes from the accounting config and is written with its own ToString,
            // not from the fixed _quarterString.
            NewPackage(result, FieldKey.FK9204, CurrentAccountingConfig.Quartal.ToString());

            NewOptionalPackage(result, FieldKey.FK9250, adt0Info.FK9250);

            NewOptionalPackage(result, FieldKey.FK9251, adt0Info.FK9251);

            return result;
        }

        /// <summary>
        /// Container header: today's date, the encoding sign and the list of contained packages,
        /// both strings taken from the caller as they are.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            var result = new PackageData
            {
                Type = PackageDataType.CON0
            };

            NewPackage(result, FieldKey.FK9103, DateTime.Today.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

            NewPackage(result, FieldKey.FK9106, destEncodingSign);

            NewPackage(result, FieldKey.FK9132, containedPackages);

            return result;
        }

        /// <summary>
        /// Container trailer: the package has only its type set and carries no fields.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            var result = new PackageData
            {
                Type = PackageDataType.CON9
            };
            return result;
        }

        /// <summary>
        /// Yields null instead of a PackageData, so whatever consumes PRAX packages receives no
        /// object from this parser.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            // existiert für 22024 nicht mehr.
            return null;
        }

        /// <summary>
        /// The BESA package lists the cost centers used by the given scheine; both base helpers
        /// append to the same result, FK0201 entries first and FK0213 entries after them.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var result = new PackageData();
            result.Type = PackageDataType.BESA;

            // The quarter handed to the helper is built from the constant _quarterString, not from
            // the configured quarter.
            ParseBSNRs0201(result, scheine, new Quarter(_quarterString));

            ParseBSNRs0213(result, scheine);

            return result;
        }

        /// <summary>
        /// Builds the RVSA package. It returns null when the scheine yield no BSNR entries.
        /// Otherwise it writes one FK0201 per BSNR with a participation flag FK1011 of "1" or "0",
        /// and under "1" the device and analyte details from the cost center's certificates. Each
        /// BSNR in the loop must map to a cost center, or the whole call ends with
        /// InsufficientPrivilegesException.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            PackageData result = null;

            // The keys of this collection are used as BSNRs below; an empty collection skips the
            // database work and leaves result null.
            var testData = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

            if (testData.Count > 0)
            {
                // Both RoundRobinData instances share this one context, and it is disposed when
                // the block ends, including when the privilege exception is thrown.
                using (var ctx = new DbContext())
                {
                    // Mandanten mit RR-Vereinbarung
                    long[] moe = new long[1];
                    var rrInit = new RoundRobinData(ctx);
                    // Cost center id 0 is passed here, while the lookup further down passes each
                    // cc.ID; these certificates only supply the set of GOP codes to look for.
                    var rvCerts = rrInit.GetRVCertificates(0, "", moe, DateTime.MinValue);
                    // Distinct GOP codes; the Contains check skips duplicates, so a GOP on several
                    // certificates appears once.
                    List<String> gops = new List<string>();
                    foreach (var rv in rvCerts)
                    {
                        if (!gops.Contains(rv.GOP))
                            gops.Add(rv.GOP);
                    }

                    // Prüfen ob in diesem Quartal auch eigene RR-Leistungen abgerechnet wurde
                    var rrLeistungen = false;
                    // Scans every service of every container until the first FK5001 that matches a
                    // collected GOP; the three breaks stop all loops at that first hit. The flag
                    // is shared by all BSNRs, not computed per BSNR.
                    foreach (var kvkScheinContainer in scheine)
                    {
                        foreach (var leistungsliste in kvkScheinContainer.Leistung.Values)
                        {
                            foreach (var leistung in leistungsliste)
                            {
                                if (gops.Contains(leistung.FK5001))
                                {
                                    rrLeistungen = true;
                                    break;
                                }
                            }

                            if (rrLeistungen)
                                break;
                        }

                        if (rrLeistungen)
                            break;
                    }

                    //Anwendung checken
                    result = new PackageData();
                    result.Type = PackageDataType.RVSA;
                    // One FK0201 entry per BSNR key, in the order the test data yields them.
                    foreach (var bsnrLaNr in testData)
                    {
                        // A BSNR without a cost center the current user can resolve aborts the
                        // whole package with an exception instead of being skipped.
                        CostCenter cc = FindCostCenterByBSNR(bsnrLaNr.Key);
                        if (cc != null)
                        {
                            var bsnrSub = NewPackage(result, FieldKey.FK0201, bsnrLaNr.Key);
                            // Settings are read per cost center from the RoundRobin property path
                            // and decide participation, device unit and enabled materials.
                            var pc = PropertyServiceProvider.PropertyService.GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                            var participation = pc.GetBoolean("RV_Participation", false);
                            var unit = pc.GetInt64("RV_UnitUse", 0);
                            // The materials string is pipe separated, one "1" or other flag per
                            // material position; the empty default splits into a single empty
                            // entry, so no material counts as enabled.
                            string[] materials = pc.GetString("RV_Materials", string.Empty).Split('|');

                            // Both are needed: a participating cost center still gets FK1011 "0"
                            // when no service in the scheine used a round robin GOP, and the
                            // reverse case also gets "0".
                            if (participation && rrLeistungen)
                            {

                                var rvSub = NewPackage(bsnrSub, FieldKey.FK1011, "1");

                                long[] ruek = new long[1];
                                var rrIn = new RoundRobinData(ctx);
                                // Certificates of this cost center only; when the result is null
                                // or empty, FK1011 "1" is written with no child packages.
                                var rvCer = rrIn.GetRVCertificates(cc.ID, "", ruek, DateTime.MinValue);

                                if (rvCer != null && rvCer.Count > 0)
                                {
                                    // Maknummer
                                    if (unit == 0)
                                    {
                                        // With unit 0, FK1111 is written as "0" and no device
                                        // entries are nested under it.
                                        NewPackage(rvSub, FieldKey.FK1111, unit.ToString());
                                    }
                                    else
                                    {
                                        var mak = NewPackage(rvSub, FieldKey.FK1111, unit.ToString());
                                        // Lists the devices for the enabled materials under
                                        // FK1111, one FK1021/FK1022 pair per matching certificate.
                                        for (var i = 0; i < rvCer.Count; i++)
                                        {
                                            // MaterialID counts from 1 while the materials array
                                            // counts from 0. For MaterialID 3 and materials
                                            // "1|0|1", index 2 exists and is "1", so a Typ 2
                                            // certificate is listed; with materials "1|0" the
                                            // index is out of range and it is not.
                                            var materialIndex = rvCer[i].MaterialID - 1;
                                            if (rvCer[i].Typ == 2 && materialIndex >= 0 && (materials.Length - 1 >= materialIndex) && materials[materialIndex] == "1")
                                            {
                                                // The manufacturer is nested under the device type,
                                                // not placed beside it.
                                                var hmsg = NewPackage(mak, FieldKey.FK1021, rvCer[i].Unittyp);
                                                NewPackage(hmsg, FieldKey.FK1022, rvCer[i].Manufacturer);
                                            }
                                        }
                                    }

                                    // VOZ
                                    for (var i = 0; i < rvCer.Count; i++)
                                    {
                                        // Coverage status per certificate: 0 when its material is
                                        // not enabled, otherwise the certificate's Typ, except
                                        // that Typ 2 is reported as 0 when no unit is set. So Typ
                                        // 2 with unit 5 gives "2", Typ 2 with unit 0 gives "0",
                                        // and Typ 1 with a disabled material gives "0".
                                        long coverageStatus = 0;
                                        var id = rvCer[i].MaterialID - 1;
                                        if (id >= 0 && (materials.Length - 1 >= id) && materials[id] == "1")
                                        {
                                            if (unit == 0 && rvCer[i].Typ == 2)
                                                coverageStatus = 0;
                                            else
                                                coverageStatus = rvCer[i].Typ;
                                        }

                                        // Every certificate gets an FK1031 entry with an FK1041
                                        // child, whether or not its material is enabled; only the
                                        // status value differs.
                                        NewPackage(NewPackage(rvSub, FieldKey.FK1031, rvCer[i].AnalytID), FieldKey.FK1041,
                                            coverageStatus.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Non-participation, or no matching service in this quarter, is
                                // written as "0" without details.
                                NewPackage(bsnrSub, FieldKey.FK1011, "0");
                            }
                        }
                        else
                        {
                            // Thrown when a BSNR cannot be mapped to a cost center; any packages
                            // built so far for this call are discarded with result.
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }

            // Null when no BSNR entries were found, otherwise the filled RVSA package.
            return result;
        }

        #endregion

        #region - 02 - Schein

        /// <summary>
        /// Emergency schein package: common fields, then the FK4125 date range, FK4126 and FK4243
        /// when the schein is a NotfallSchein.
        /// </summary>
        internal override PackageData
            Parse0104(KVKScheinContainer container) //--------------------------------------------------------------
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.P0104;

            // When the schein is of another type the cast gives null and only the common fields
            // are written.
            var specificSchein = (container.Schein as NotfallSchein);
            if (specificSchein != null)
            {
                // FK4125 is written only when both ends of the range are set; the value is the two
                // dates joined as sixteen digits, yyyyMMdd followed by yyyyMMdd.
                if (specificSchein.FK4125Von.HasValue)
                {
                    if (specificSchein.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.FK4125,
                            specificSchein.FK4125Von.Value.ToString("yyyyMMdd",
                                System.Globalization.CultureInfo.InvariantCulture) +
                            specificSchein.FK4125Bis.Value.ToString("yyyyMMdd",
                                System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            }

            if (specificSchein != null)
            {
                NewOptionalPackage(scheinData, FieldKey.FK4126, specificSchein.FK4126);
                // FK4243 is written without an emptiness check, unlike FK4126 next to it.
                NewPackage(scheinData, FieldKey.FK4243, specificSchein.FK4243);
            }

            return scheinData;
        }

        /// <summary>
        /// Schein of type BelegaerztlicheBehandlung. FK4102 and the delivery date are written even
        /// when the cast fails; the subgroup fields, FK4233 ranges and FK4204 follow only for the
        /// matching type.
        /// </summary>
        internal override PackageData Parse0103 //-----------------------------------------------
            (KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.P0103;

            var specificSchein = (container.Schein as BelegaerztlicheBehandlung);
            // The creation date is read from the base schein, so it is written whatever the
            // concrete type is.
            NewPackage(scheinData, FieldKey.FK4102,
                container.Schein.CreationDate.ToString("yyyyMMdd",
                    System.Globalization.CultureInfo.InvariantCulture));

            if (specificSchein != null)
                NewOptionalPackage(scheinData, FieldKey.FK4126, specificSchein.FK4126);
            // The expected delivery date comes from the patient, not the schein, and is written
            // only when set.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK4206,
                    container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd",
                        System.Globalization.CultureInfo.InvariantCulture));
            }

            // Past this point specificSchein is never null, so its members are read without
            // further checks.
            if (specificSchein == null)
            {
                return scheinData;
            }

            // Subgroup Schein31 always writes the three lists, each passed to AddTo with 60, and
            // always writes FK4218 with FK4242 nested. Other subgroups write FK4218 only when it
            // has text.
            if (specificSchein.FK4239 == ScheinUntergruppe.Schein31)
            {
                AddTo(scheinData, FieldKey.FK4205, (List<string>)specificSchein.FK4205, 60);
                AddTo(scheinData, FieldKey.FK4207, (List<string>)specificSchein.FK4207, 60);
                AddTo(scheinData, FieldKey.FK4208, (List<string>)specificSchein.FK4208, 60);
                // FK4242 is nested under FK4218, so it never appears without its parent.
                NewPackage(NewPackage(scheinData, FieldKey.FK4218, specificSchein.FK4218),
                    FieldKey.FK4242, specificSchein.FK4242);
            }
            else
            {
                if (!String.IsNullOrEmpty(specificSchein.FK4218))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.FK4218, specificSchein.FK4218),
                        FieldKey.FK4242, specificSchein.FK4242);
                }
            }

            // One FK4233 entry per stored range, each value two yyyyMMdd dates joined into sixteen
            // digits; an empty collection writes none.
            foreach (var fk4233 in specificSchein.FK4233)
            {
                NewPackage(scheinData, FieldKey.FK4233,
                    fk4233.FK4233Von.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) +
                    fk4233.FK4233Bis.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            if (specificSchein != null)
            {
                // FK4204 is a flag written as "1" only when true; false leaves the field out.
                if (specificSchein.FK4204)
                    NewPackage(scheinData, FieldKey.FK4204, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Referral schein (Ueberweisung). It writes FK4102, FK4125, FK4126 and FK4206, then the
        /// subgroup-dependent lists, the referral sender or receiver data, FK4221 to FK4229 for
        /// subgroups 27 and 28, psychotherapy data and FK4204.
        /// </summary>
        internal override PackageData
            Parse0102(KVKScheinContainer container) //-----------------------------------------------
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.P0102;

            NewPackage(scheinData, FieldKey.FK4102,
                container.Schein.CreationDate.ToString("yyyyMMdd",
                    System.Globalization.CultureInfo.InvariantCulture));

            // A schein of another type gets only the common fields, FK4102 and the delivery date
            // before the early return below.
            var specificSchein = (container.Schein as Ueberweisung);
            if (specificSchein != null)
            {
                if (specificSchein.FK4125Von.HasValue)
                {
                    if (specificSchein.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.FK4125,
                            specificSchein.FK4125Von.Value.ToString("yyyyMMdd",
                                System.Globalization.CultureInfo.InvariantCulture) +
                            specificSchein.FK4125Bis.Value.ToString("yyyyMMdd",
                                System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            }

            if (specificSchein != null)
                NewOptionalPackage(scheinData, FieldKey.FK4126, specificSchein.FK4126);
            
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK4206,
                    container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd",
                        System.Globalization.CultureInfo.InvariantCulture));
            }

            if (specificSchein == null)
            {
                return scheinData;
            }

            // Schein21 and Schein27 write FK4205 without a null check and guard only FK4207 and
            // FK4208; every other subgroup guards all three lists.
            if (specificSchein.FK4239 == ScheinUntergruppe.Schein21)
            {
                AddTo(scheinData, FieldKey.FK4205, (List<string>)specificSchein.FK4205, 60);
                if (specificSchein.FK4207 != null)
                    AddTo(scheinData, FieldKey.FK4207, (List<string>)specificSchein.FK4207, 60);
                if (specificSchein.FK4208 != null)
                    AddTo(scheinData, FieldKey.FK4208, (List<string>)specificSchein.FK4208, 60);
            }
            else if (specificSchein.FK4239 == ScheinUntergruppe.Schein27)
            {
                AddTo(scheinData, FieldKey.FK4205, (List<string>)specificSchein.FK4205, 60);
                if (specificSchein.FK4207 != null)
                    AddTo(scheinData, FieldKey.FK4207, (List<string>)specificSchein.FK4207, 60);
                if (specificSchein.FK4208 != null)
                    AddTo(scheinData, FieldKey.FK4208, (List<string>)specificSchein.FK4208, 60);
            }
            else
            {
                if (specificSchein.FK4205 != null)
                    AddTo(scheinData, FieldKey.FK4205, (List<string>)specificSchein.FK4205, 60);
                if (specificSchein.FK4207 != null)
                    AddTo(scheinData, FieldKey.FK4207, (List<string>)specificSchein.FK4207, 60);
                if (specificSchein.FK4208 != null)
                    AddTo(scheinData, FieldKey.FK4208, (List<string>)specificSchein.FK4208, 60);
            }

            // FK4226 is used only when it has text and at least one of FK4242 or FK4249 does. The
            // child is FK4242 when set, otherwise FK4249, never both.
            if (!String.IsNullOrWhiteSpace(specificSchein.FK4226) &&
                (!String.IsNullOrWhiteSpace(specificSchein.FK4242) ||
                 !String.IsNullOrWhiteSpace(specificSchein.FK4249)))
            {
                var Fk4206 = NewPackage(scheinData, FieldKey.FK4226, specificSchein.FK4226);
                if (!String.IsNullOrWhiteSpace(specificSchein.FK4242))
                {
                    NewPackage(Fk4206, FieldKey.FK4242, specificSchein.FK4242);
                }
                else if (!String.IsNullOrWhiteSpace(specificSchein.FK4249))
                {
                    NewPackage(Fk4206, FieldKey.FK4249, specificSchein.FK4249);
                }
            }
            else
            {
                // Without a usable FK4226, FK4218 with FK4242 nested is written when FK4218 has
                // text; otherwise FK4219 is written unconditionally, even when empty.
                if (!String.IsNullOrEmpty(specificSchein.FK4218))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.FK4218, specificSchein.FK4218), FieldKey.FK4242,
                        specificSchein.FK4242);
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK4219, specificSchein.FK4219);
                }
            }

            // FK4220 is written only when it has text.
            if (!String.IsNullOrEmpty(specificSchein.FK4220))
            {
                NewPackage(scheinData, FieldKey.FK4220, specificSchein.FK4220);
            }

            // The referral kind and the extra receiver fields apply only to subgroups Schein27 and
            // Schein28.
            if (specificSchein.FK4239 == ScheinUntergruppe.Schein27 ||
                specificSchein.FK4239 == ScheinUntergruppe.Schein28)
            {
                // Maps the referral kind to its code: krankenhausbehandlung gives "4",
                // besondereVeranlassung "1", institutsermaechtigung "2", and heimbeatmung gives
                // "3" for Schein27 but "1" for Schein28. Any other kind writes no FK4221.
                switch (specificSchein.FK4221)
                {
                    case (UeberweisungsArt.krankenhausbehandlung): //Stationäre Behandlung im Krankenhaus
                        NewPackage(scheinData, FieldKey.FK4221, "4");
                        break;
                    case (UeberweisungsArt.besondereVeranlassung): //Besondere Veranlassung
                        NewPackage(scheinData, FieldKey.FK4221, "1");
                        break;
                    case (UeberweisungsArt.institutsermaechtigung): //Ermächtigte Einrichtung
                        NewPackage(scheinData, FieldKey.FK4221, "2");
                        break;
                    case (UeberweisungsArt.heimbeatmung): //Häusl. Heimbeatmung
                        if (specificSchein.FK4239 == ScheinUntergruppe.Schein28)
                            NewPackage(scheinData, FieldKey.FK4221, "1");
                        else
                            NewPackage(scheinData, FieldKey.FK4221, "3");
                        break;
                }

                // Only Schein27 carries FK4225. FK4241 is the preferred child and FK4248 the
                // fallback. Without them, FK4217 with FK4241 nested is written when FK4217 has
                // text, and with no FK4217 nothing is written.
                if (specificSchein.FK4239 == ScheinUntergruppe.Schein27)
                {
                    if (!String.IsNullOrWhiteSpace(specificSchein.FK4225) &&
                        (!String.IsNullOrWhiteSpace(specificSchein.FK4241) ||
                         !String.IsNullOrWhiteSpace(specificSchein.FK4248)))
                    {
                        var Fk4215 = NewPackage(scheinData, FieldKey.FK4225, specificSchein.FK4225);
                        if (!String.IsNullOrWhiteSpace(specificSchein.FK4241))
                        {
                            NewPackage(Fk4215, FieldKey.FK4241, specificSchein.FK4241);
                        }
                        else if (!String.IsNullOrWhiteSpace(specificSchein.FK4248))
                        {
                            NewPackage(Fk4215, FieldKey.FK4248, specificSchein.FK4248);
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(specificSchein.FK4217))
                        {
                            NewPackage(NewPackage(scheinData, FieldKey.FK4217, specificSchein.FK4217),
                                FieldKey.FK4241, specificSchein.FK4241);
                        }
                    }
                }

                // FK4229 is written for both subgroups whenever it has text.
                if (!String.IsNullOrEmpty(specificSchein.FK4229))
                {
                    NewPackage(scheinData, FieldKey.FK4229, specificSchein.FK4229);
                }
            }

            // The psychotherapy block is added only when the FK4234 flag is set; its content comes
            // from the FK4235 list.
            if (specificSchein.FK4234)
            {
                ParsePsychoTherapy(specificSchein.FK4235, scheinData);
            }

            if (specificSchein != null)
            {
                if (specificSchein.FK4204)
                    NewPackage(scheinData, FieldKey.FK4204, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Ambulatory schein (AmbulanteBehandlung): common fields, FK4102, FK4125, FK4126 and
        /// FK4206, then psychotherapy, FK4236 and FK4204 when the schein is of that type.
        /// </summary>
        internal override PackageData
            Parse0101(KVKScheinContainer container) //-----------------------------------------------
        {
            // Ambulanter Schein
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.P0101;

            NewPackage(scheinData, FieldKey.FK4102,
                container.Schein.CreationDate.ToString("yyyyMMdd",
                    System.Globalization.CultureInfo.InvariantCulture));

            var specificSchein = (container.Schein as AmbulanteBehandlung);
            if (specificSchein != null)
            {
                // Both ends must be set for FK4125; the checks are nested in the opposite order to
                // the other schein methods, with the same result.
                if (specificSchein.FK4125Bis.HasValue)
                {
                    if (specificSchein.FK4125Von.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.FK4125,
                            specificSchein.FK4125Von.Value.ToString("yyyyMMdd",
                                System.Globalization.CultureInfo.InvariantCulture) +
                            specificSchein.FK4125Bis.Value.ToString("yyyyMMdd",
                                System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            }

            if (specificSchein != null)
                NewOptionalPackage(scheinData, FieldKey.FK4126, specificSchein.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK4206,
                    container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd",
                        System.Globalization.CultureInfo.InvariantCulture));
            }

            if (specificSchein != null)
            {
                // Writes the psychotherapy block only when FK4234 is true on an ambulatory schein.
                if (specificSchein.FK4234)
                {
                    ParsePsychoTherapy(specificSchein.FK4235, scheinData);
                }
            }

            if (specificSchein != null)
            {
                // FK4236 is a flag written as "1" only when true.
                if (specificSchein.FK4236)
                {
                    NewPackage(scheinData, FieldKey.FK4236, "1");
                }
            }

            if (specificSchein != null)
            {
                if (specificSchein.FK4204)
                    NewPackage(scheinData, FieldKey.FK4204, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Writes FK4234 "1" and nests one FK4235 date entry per notice. Under each entry go FK4299
        /// when it has text, FK4247 when set, and then either the approved services or the newer
        /// fields. An empty list still writes FK4234 "1" with no children.
        /// </summary>
        protected override void ParsePsychoTherapy(System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums,
            PackageData scheinData)
        {
            var psychTherapie = NewPackage(scheinData, FieldKey.FK4234, "1");
            foreach (var anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {
                var psychSchein = NewPackage(psychTherapie, FieldKey.FK4235,
                    anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd",
                        System.Globalization.CultureInfo.InvariantCulture));
                if (!string.IsNullOrWhiteSpace(anerkennungsBescheidDatum.FK4299))
                {
                    NewPackage(psychSchein, FieldKey.FK4299, anerkennungsBescheidDatum.FK4299);
                }

                if (anerkennungsBescheidDatum.FK4247.HasValue)
                {
                    NewPackage(psychSchein, FieldKey.FK4247,
                        anerkennungsBescheidDatum.FK4247.Value.ToString("yyyyMMdd",
                            System.Globalization.CultureInfo.InvariantCulture));
                }
                // A notice with at least one FK4244 entry goes to ParseBewilligteLeistung; a null
                // or empty list goes to ParseNewPTFields instead, never both.
                if ((anerkennungsBescheidDatum.FK4244 != null) && (anerkennungsBescheidDatum.FK4244.Count > 0))
                {
                    ParseBewilligteLeistung(anerkennungsBescheidDatum, psychSchein);
                }
                else
                {
                    ParseNewPTFields(anerkennungsBescheidDatum, psychSchein);
                }
            }
        }

        #region - 22024 - Methods

        /// <summary>
        /// Fixes the order of the common blocks in every schein package. The cost center's
        /// AKR_Aktiv flag is read once and passed to both diagnosis methods.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            var akrAktiv = CurrentCostCenter.AKR_Aktiv;
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, akrAktiv);
            Parse3670(container, scheinData, akrAktiv);
        }

        /// <summary>
        /// One FK3673 entry per permanent diagnosis. When AKR is active, only those marked
        /// IsAbrechnungsrelevant are written; when it is off, all of them are.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis permanentDiagnosis in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || permanentDiagnosis.IsAbrechnungsrelevant)
                {
                    var subPackageData = NewPackage(scheinData, FieldKey.FK3673, permanentDiagnosis.PermanentDiagnosis.FK3673);
                    // Sureness is always written under FK3673, while the side FK3675 is left out
                    // when its value is 0.
                    NewPackage(subPackageData, FieldKey.FK3674, DiagnosticSurenessToString(permanentDiagnosis.FK3674));
                    if (permanentDiagnosis.FK3675 != 0)
                    {
                        NewPackage(subPackageData, FieldKey.FK3675, SideLocalizationToString(permanentDiagnosis.FK3675));
                    }
                    // The two text lists are nested under the diagnosis through AddTo, each with
                    // 60.
                    AddTo(subPackageData, FieldKey.FK3676, permanentDiagnosis.FK3676, 60);
                    AddTo(subPackageData, FieldKey.FK3677, permanentDiagnosis.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// One FK6001 entry per schein diagnosis, filtered by IsAbrechnungsrelevant only when AKR
        /// is active.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis diagnosis in container.Diagnoses)
            {
                if (!AKRAktiv || diagnosis.IsAbrechnungsrelevant)
                {
                    PackageData subPackageData = NewPackage(scheinData, FieldKey.FK6001, diagnosis.CustomDiagnosis.Diagnosis.FK6001);
                    // FK6003 is skipped both for None and for any numeric value that is not a
                    // defined member of DiagnosticSureness.
                    if ((diagnosis.FK6003 != DiagnosticSureness.None) && (Enum.IsDefined(typeof(DiagnosticSureness), diagnosis.FK6003)))
                    {
                        NewPackage(subPackageData, FieldKey.FK6003, DiagnosticSurenessToString(diagnosis.FK6003));
                    }
                    if (diagnosis.FK6004 != 0)
                    {
                        NewPackage(subPackageData, FieldKey.FK6004, SideLocalizationToString(diagnosis.FK6004));
                    }
                    AddTo(subPackageData, FieldKey.FK6006, diagnosis.FK6006, 60);
                    AddTo(subPackageData, FieldKey.FK6008, diagnosis.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Writes one FK5000 date entry per visit and one FK5001 entry per service under it. Add-on
        /// data comes from the service's Zusatzangaben in three passes: texts that are combined per
        /// kind first, then a switch over each entry, then nesting of the collected nodes. The
        /// sender fields FK5098 to FK5102 come last.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                var newPackage = NewPackage(scheinData, FieldKey.FK5000, visit.VisitStarts.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[visit])
                {
                    var sub22025 = NewPackage(newPackage, FieldKey.FK5001, leistung.FK5001);

                    // The count is written only from 2 to 999 and padded to three digits, so 7
                    // becomes "007" and 12 becomes "012"; 1 and values of 1000 or more write no
                    // FK5005.
                    if ((leistung.Quantity > 1) && (leistung.Quantity < 1000))
                        NewPackage(sub22025, FieldKey.FK5005, leistung.Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    // Nodes created with a null parent are held here and attached under the
                    // service or under each other after the switch, so their nesting does not
                    // depend on the order of the Zusatzangaben.
                    SubPackageData wiederholung = null;
                    SubPackageData letzteUntersuchung = null;
                    SubPackageData mengenangabe = null;
                    SubPackageData masseinheit = null;
                    SubPackageData sachkosten = null;
                    SubPackageData sachkostenBezeichnung = null;
                    List<LeistungsZusatz> opsZusaetze = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> catalogsByGroup = new List<LeistungsZusatz>();
                    SubPackageData omimG = null;
                    SubPackageData genName = null;
                    SubPackageData omimP = null;
                    SubPackageData artDerErkrankung = null;
                    string asvStart = null;
                    string asvEnd = null;
                    
                    // The combined FK5011 text is held back so it can be nested under FK5012; text
                    // made only of whitespace counts as empty.
                    string zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.FK5011, leistung.Zusatzangaben);
                    if ((!string.IsNullOrEmpty(zusatztext)) && (!string.IsNullOrEmpty(zusatztext.Trim())))
                        sachkostenBezeichnung = NewPackage(null, FieldKey.FK5011, zusatztext);

                    // FK5015, FK5016, FK5009 and FK5038 are written here as chunked data; the
                    // switch below ignores these kinds so they are not written twice.
                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.FK5015, leistung.Zusatzangaben);
                    if ((!string.IsNullOrEmpty(zusatztext)) && (!string.IsNullOrEmpty(zusatztext.Trim())))
                        AddChunkedDataToPackage(sub22025, FieldKey.FK5015, zusatztext);

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.FK5016, leistung.Zusatzangaben);
                    if ((!string.IsNullOrEmpty(zusatztext)) && (!string.IsNullOrEmpty(zusatztext.Trim())))
                        AddChunkedDataToPackage(sub22025, FieldKey.FK5016, zusatztext);

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.FK5009, leistung.Zusatzangaben);
                    if ((!string.IsNullOrEmpty(zusatztext)) && (!string.IsNullOrEmpty(zusatztext.Trim())))
                        AddChunkedDataToPackage(sub22025, FieldKey.FK5009, zusatztext);

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.FK5038, leistung.Zusatzangaben);
                    if ((!string.IsNullOrEmpty(zusatztext)) && (!string.IsNullOrEmpty(zusatztext.Trim())))
                        AddChunkedDataToPackage(sub22025, FieldKey.FK5038, zusatztext);

                    // The FK5072 and FK5073 texts are held back to be nested under FK5070 and
                    // FK5071.
                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.FK5072, leistung.Zusatzangaben);
                    if ((!string.IsNullOrEmpty(zusatztext)) && (!string.IsNullOrEmpty(zusatztext.Trim())))
                        genName = NewPackage(null, FieldKey.FK5072, zusatztext);

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.FK5073, leistung.Zusatzangaben);
                    if ((!string.IsNullOrEmpty(zusatztext)) && (!string.IsNullOrEmpty(zusatztext.Trim())))
                        artDerErkrankung = NewPackage(null, FieldKey.FK5073, zusatztext);

                    //...und dann die restlichen Tags:
                    foreach (LeistungsZusatz leistungsZusatz in leistung.Zusatzangaben)
                    {
                        // Each entry is handled by its kind in list order. Kinds without a case,
                        // and those in the final group, write nothing here.
                        switch (leistungsZusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.FK5025:
                                // FK5025, FK5026 and FK5034 are passed through ReverseDate before
                                // writing; the other direct fields are written as entered.
                                NewPackage(sub22025, FieldKey.FK5025, ReverseDate(leistungsZusatz.Zusatztext));
                                continue;
                            case GnrZusatzangabe.FK5036:
                                NewPackage(sub22025, FieldKey.FK5036, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5017:
                                // FK5017 is left out on private scheine.
                                if (container.Schein.ScheinType != ScheinType.Privat)
                                    NewPackage(sub22025, FieldKey.FK5017, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5018:
                                NewPackage(sub22025, FieldKey.FK5018, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5008:
                                NewPackage(sub22025, FieldKey.FK5008, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5026:
                                NewPackage(sub22025, FieldKey.FK5026, ReverseDate(leistungsZusatz.Zusatztext));
                                continue;
                            case GnrZusatzangabe.FK5019:
                                NewPackage(sub22025, FieldKey.FK5019, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5037:
                                NewPackage(sub22025, FieldKey.FK5037, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5023:
                                NewPackage(sub22025, FieldKey.FK5023, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5021:
                                // Assigning again means a second FK5021 entry replaces the first,
                                // so at most one survives; the same holds for FK5043, FK5012,
                                // FK5020, FK5042, FK5070, FK5071 and the two ASV strings.
                                letzteUntersuchung = NewPackage(null, FieldKey.FK5021, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5043:
                                masseinheit = NewPackage(null, FieldKey.FK5043, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5012:
                                sachkosten = NewPackage(null, FieldKey.FK5012, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5034:
                                NewPackage(sub22025, FieldKey.FK5034, ReverseDate(leistungsZusatz.Zusatztext));
                                continue;
                            case GnrZusatzangabe.FK5035:
                                // FK5035 entries are collected and written after the loop so each
                                // can be paired with an FK5041 of the same GroupPosition.
                                opsZusaetze.Add(leistungsZusatz);
                                continue;
                            case GnrZusatzangabe.FK5024:
                                NewPackage(sub22025, FieldKey.FK5024, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5013:
                                // FK5013 is left padded to at least three characters, so "5"
                                // becomes "005".
                                NewPackage(sub22025, FieldKey.FK5013, leistungsZusatz.Zusatztext.PadLeft(3, '0'));
                                continue;
                            case GnrZusatzangabe.FK5006:
                                NewPackage(sub22025, FieldKey.FK5006, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5002:
                                NewPackage(sub22025, FieldKey.FK5002, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5003:
                                NewPackage(sub22025, FieldKey.FK5003, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5020:
                                wiederholung = NewPackage(null, FieldKey.FK5020, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5041:
                                catalogsByGroup.Add(leistungsZusatz);
                                continue;
                            case GnrZusatzangabe.FK5040:
                                NewPackage(sub22025, FieldKey.FK5040, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5042:
                                mengenangabe = NewPackage(null, FieldKey.FK5042, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5070:
                                // An empty FK5070 text is replaced by "999999"; FK5071 below does
                                // the same.
                                omimG = NewPackage(null, FieldKey.FK5070, string.IsNullOrEmpty(leistungsZusatz.Zusatztext) ? "999999" : leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5071:
                                omimP = NewPackage(null, FieldKey.FK5071, string.IsNullOrEmpty(leistungsZusatz.Zusatztext) ? "999999" : leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK5074:
                                // The FK5074 and FK5075 values are kept as strings and used only
                                // under FK5012, and only when all three conditions further down
                                // hold.
                                asvStart = leistungsZusatz.Zusatztext;
                                continue;
                            case GnrZusatzangabe.FK5075:
                                asvEnd = leistungsZusatz.Zusatztext;
                                continue;
                            case GnrZusatzangabe.FK5010:
                                NewPackage(sub22025, FieldKey.FK5010, leistungsZusatz.Zusatztext);
                                continue;
                            case GnrZusatzangabe.FK4214:
                                // FK4214 goes on the schein package itself, not on the service,
                                // and only for Kollektiv scheine. The first non-empty value wins,
                                // because any existing FK4214 blocks later ones, including those
                                // from other services.
                                if (container.Schein.ScheinType == ScheinType.Kollektiv)
                                {
                                    if (!scheinData.SubPackages.Any(spd => spd.Field == FieldKey.FK4214) && !string.IsNullOrEmpty(leistungsZusatz.Zusatztext))
                                    {
                                        NewPackage(scheinData, FieldKey.FK4214, DateUtils.ReverseDate(leistungsZusatz.Zusatztext, false));
                                    }
                                }
                                continue;
                            // These kinds were handled above or are not exported, so they are
                            // skipped on purpose.
                            case GnrZusatzangabe.FK5004:
                            case GnrZusatzangabe.FK5005:
                            case GnrZusatzangabe.FK5007:
                            case GnrZusatzangabe.FK5009:
                            case GnrZusatzangabe.FK5011:
                            case GnrZusatzangabe.FK5014:
                            case GnrZusatzangabe.FK5015:
                            case GnrZusatzangabe.FK5016:
                            case GnrZusatzangabe.FK5022:
                            case GnrZusatzangabe.FK5027:
                            case GnrZusatzangabe.FK5028:
                            case GnrZusatzangabe.FK5029:
                            case GnrZusatzangabe.FK5030:
                            case GnrZusatzangabe.FK5031:
                            case GnrZusatzangabe.FK5032:
                            case GnrZusatzangabe.FK5033:
                            case GnrZusatzangabe.FK5038:
                            case GnrZusatzangabe.FK5039:
                            case GnrZusatzangabe.FK5072:
                            case GnrZusatzangabe.FK5073:
                                continue;
                        }
                    }

                    //Die ganzen Subpackages dran basteln:

                    if (sachkosten != null)
                    {
                        // The FK5011 text is written only under an FK5012 node; without FK5012 it
                        // is dropped.
                        if (sachkostenBezeichnung != null)
                            AddChunkedDataToPackage(sachkosten, FieldKey.FK5011, sachkostenBezeichnung.Value);

                        // The ASV period is nested only when the service has an ASV number and
                        // both the start and end texts are non-empty.
                        if (!String.IsNullOrEmpty(leistung.ASVNr) && !String.IsNullOrEmpty(asvStart) && !String.IsNullOrEmpty(asvEnd))
                        {
                            NewPackage(sachkosten, FieldKey.FK5074, asvStart);
                            NewPackage(sachkosten, FieldKey.FK5075, asvEnd);
                        }

                        // Attached last, so it follows all fields written directly during the
                        // switch.
                        sub22025.SubPackages.AddLast(sachkosten);
                    }

                    if (wiederholung != null)
                    {
                        // FK5021 appears only nested under FK5020; without FK5020 it is dropped.
                        if (letzteUntersuchung != null)
                            wiederholung.SubPackages.AddLast(letzteUntersuchung);

                        sub22025.SubPackages.AddLast(wiederholung);
                    }

                    if (mengenangabe != null)
                    {
                        // FK5043 appears only nested under FK5042; without FK5042 it is dropped.
                        if (masseinheit != null)
                            mengenangabe.SubPackages.AddLast(masseinheit);

                        sub22025.SubPackages.AddLast(mengenangabe);
                    }

                    if (omimG != null)
                    {
                        // The gene name text goes chunked under FK5070 and is dropped when there
                        // is no FK5070.
                        if (genName != null)
                            AddChunkedDataToPackage(omimG, FieldKey.FK5072, genName.Value);

                        sub22025.SubPackages.AddLast(omimG);
                    }

                    if (omimP != null)
                    {
                        // The illness text goes chunked under FK5071 and is dropped when there is
                        // no FK5071.
                        if (artDerErkrankung != null)
                            AddChunkedDataToPackage(omimP, FieldKey.FK5073, artDerErkrankung.Value);

                        sub22025.SubPackages.AddLast(omimP);
                    }

                    // Each FK5035 takes at most one FK5041 with the same GroupPosition, and the
                    // match is removed so it cannot pair twice. With FK5035 at groups 1 and 2 and
                    // FK5041 at groups 2 and 1, the first takes index 1 and the second index 0.
                    // FK5041 entries that never match are not written.
                    foreach (LeistungsZusatz leistungsZusatz in opsZusaetze)
                    {
                        var subPackageData = NewPackage(sub22025, FieldKey.FK5035, leistungsZusatz.Zusatztext);
                        for (int index = 0; index < catalogsByGroup.Count; index++)
                        {
                            if (leistungsZusatz.GroupPosition == catalogsByGroup[index].GroupPosition)
                            {
                                NewPackage(subPackageData, FieldKey.FK5041, catalogsByGroup[index].Zusatztext);
                                catalogsByGroup.RemoveAt(index);
                                break;
                            }
                        }

                    }

                    // The BSNR comes from the base helper for this service, so it can differ
                    // between services of one schein.
                    string laNr = GetBSNRForLeistung(leistung);
                    // For Normal, Kollektiv and Ueberweisung scheine, a hospital IK replaces
                    // FK5098 and a hospital pseudo LANR replaces FK5099. Each pair is either/or,
                    // never both.
                    if (container.Schein.ScheinType == ScheinType.Normal || container.Schein.ScheinType == ScheinType.Kollektiv || container.Schein.ScheinType == ScheinType.Ueberweisung)
                    {
                        if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
                        {
                            NewPackage(sub22025, FieldKey.FK5102, leistung.IKNrASVHospital); //ASV-Krankenhaus-IK bzw. Pseudo-IK des stationären Leistungserbringers
                        }
                        else
                        {
                            NewPackage(sub22025, FieldKey.FK5098, laNr);
                        }

                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                        {
                            NewPackage(sub22025, FieldKey.FK5101, leistung.PseudoLANRHospital); //Pseudo-LANR des stationären Leistungserbringers
                        }
                        else
                        {
                            NewPackage(sub22025, FieldKey.FK5099, leistung.Lanr);
                        }
                    }
                    else
                    {
                        // All other schein types always write the BSNR and the service's LANR.
                        NewPackage(sub22025, FieldKey.FK5098, laNr); //ANR/BSNR

                        NewPackage(sub22025, FieldKey.FK5099, leistung.Lanr);
                    }

                    // FK5100 is added after the sender fields whenever the service has an ASV
                    // number.
                    if (!String.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(sub22025, FieldKey.FK5100, leistung.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the schein and insurance card fields. Whether a card read date exists decides
        /// FK4109, the FK4133 fallback and FK4134. The card codes are then formatted as two digits,
        /// and the referral data is added under FK4103.
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            bool cardRead = false;
            NewPackage(scheinData, FieldKey.FK4101, container.Schein.FK4101.ToString(System.Globalization.CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.FK4104, container.KVK.VKNR);
            // The cost unit table value depends on the schein's value, the card's person group and
            // the card read date together.
            NewPackage(scheinData, FieldKey.FK4106, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
            // The reader approval number is written trimmed, and text made only of whitespace is
            // skipped.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK4108, container.KVK.ReaderApprovalNumber.Trim());
            }

            var kvkLastRead = container.KVK.LastRead;
            if (kvkLastRead.HasValue)
            {
                // cardRead records that a read date exists; it controls the FK4133 fallback and
                // FK4134 below.
                cardRead = true;
                NewPackage(scheinData, FieldKey.FK4109, kvkLastRead.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            string fallbackValidFrom;
            var kvkValidFrom = container.KVK.ValidFrom;
            if (kvkValidFrom.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK4133, kvkValidFrom.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }
            else if (cardRead && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                // Without a ValidFrom date, a read card with a CDM version gets this fixed
                // constant as FK4133; a card that was never read gets no FK4133.
                fallbackValidFrom = "20111001";
                NewPackage(scheinData, FieldKey.FK4133, fallbackValidFrom);
            }

            var kvkValidUntil = container.KVK.ValidUntil;
            if (kvkValidUntil.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK4110, kvkValidUntil.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            // A seven-character IK is prefixed with "10" to make nine, so "1234567" becomes
            // "101234567"; any other length, including null or empty, is written unchanged.
            string kostentraegerIk = container.KVK.IK;
            if (!string.IsNullOrEmpty(kostentraegerIk) && (kostentraegerIk.Length == 7))
            {
                kostentraegerIk = "10" + kostentraegerIk;
            }

            NewPackage(scheinData, FieldKey.FK4111, kostentraegerIk);
            // The original insurer name is written only for read cards, trimmed and cut to 45
            // characters; blank names are skipped.
            if (cardRead)
            {
                string originalKvName = container.KVK.OriginalKVName;
                if (!String.IsNullOrWhiteSpace(originalKvName))
                {
                    if (originalKvName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.FK4134, originalKvName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.FK4134, originalKvName.Trim());
                    }
                }
            }

            // An Undefined person group is written as "00", and a defined value as its number
            // padded to two digits.
            string besonderePersGruppe = _EgkKV;
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Undefined)
            {
                besonderePersGruppe = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.FK4131, besonderePersGruppe);
            // Same rule for the DMP mark: Undefined gives "00", otherwise the number padded to two
            // digits.
            string dmpKennz = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Undefined)
            {
                dmpKennz = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.FK4132, dmpKennz);
            NewPackage(scheinData, FieldKey.FK4121, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.FK4122, AbrechnungsGebietToString(container.Schein.FK4122));
            // FK4123 is left out when its value is 0.
            if (container.Schein.FK4123 != 0)
            {
                NewPackage(scheinData, FieldKey.FK4123, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are removed before writing, so "12-34" becomes "1234".
                string fk4124Value = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.FK4124, fk4124Value);
            }
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.FK4202, "1");
            }
            NewPackage(scheinData, FieldKey.FK4239, ScheinSubGroupToString(container.Schein.FK4239));
            // FK4103 is written as the enum's number only when a referral kind is set that is
            // neither Eigenmotivation nor UnbekannteVermittlungsart.
            if (container.Schein.VermittlungsArt4103 != null && 
                container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.Eigenmotivation && 
                container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.UnbekannteVermittlungsart)
            {
                var subPackageData = NewPackage(scheinData, FieldKey.FK4103, ((int)container.Schein.VermittlungsArt4103).ToString());

                // Only these four referral kinds carry FK4114 and FK4115, each nested under FK4103
                // and each only when present.
                if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TervinZALVINIA ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TervinoderZALVINIA ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TervinZentraleZALVINIA ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TervinPolDirektruf)
                {
                    if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114))
                    {
                        NewPackage(subPackageData, FieldKey.FK4114, container.Schein.VermittlungsCode4114);
                    }
                    if (container.Schein.DatumKontaktAufnahmeZALVINIA4115.HasValue)
                    {
                        NewPackage(subPackageData, FieldKey.FK4115, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
                // Free text about the referral kind is nested under FK4103 as chunked data.
                if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                {
                    AddChunkedDataToPackage(subPackageData, FieldKey.FK4105, container.Schein.InfoVermittlungsArt4105);
                }
            }
        }

        /// <summary>
        /// Writes the patient and card fields. It cuts names and addresses to their field lengths
        /// and sorts the membership ID into FK3119 or FK3105, or throws when neither format fits.
        /// It then adds the eGK status data, the address and post office box, and FK3108, and ends
        /// with the gender field.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData) //----------------
        {
            KVK kvk = container.KVK;
            string scheinId = container.Schein.ScheinId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // pattern1 accepts 6 to 12 digits only; pattern2 accepts one uppercase letter followed
            // by nine digits, so "A123456789" matches pattern2 and "12345678" matches pattern1.
            string pattern1 = "^\\d{6,12}$";
            string pattern2 = "^[A-Z]\\d{9}$";
            bool kvkNachschluessel = false;

            // Patient number and schein id go through NewOptionalPackage and are formatted with
            // the invariant culture.
            NewOptionalPackage(scheinData, FieldKey.FK3000, container.Patient.PatientNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.FK3003, scheinId);
            // Values over 20 characters are cut to their first 20 without trimming; shorter ones
            // are trimmed. Text made only of whitespace is skipped.
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.FK3100, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3100, kvk.NameAffix.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.FK3120, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    // Unlike the name affix and the title, a short Vorsatzwort is written without
                    // trimming.
                    NewPackage(scheinData, FieldKey.FK3120, kvk.Vorsatzwort);
                }
            }
            // Name and FirstName are read without a null check, so both must be set; each is cut
            // to 45 characters.
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.FK3101, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK3101, kvk.Name);
            }
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.FK3102, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK3102, kvk.FirstName);
            }
            NewPackage(scheinData, FieldKey.FK3103, kvk.DateOfBirthForADT(true));
            if ((!string.IsNullOrEmpty(kvk.Title)) && (kvk.Title.Trim().Length > 0))
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.FK3104, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3104, kvk.Title.Trim());
                }
            }
            // Builds "Name, FirstName" for the error message only; with just one part present
            // there is no comma.
            string patientName = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                patientName = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (patientName.Length > 0)
                {
                    patientName = patientName + ", ";
                }
                patientName += kvk.FirstName;
            }
            // An empty membership ID writes neither FK3119 nor FK3105 and throws nothing.
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                // With a known card type, the ID goes to FK3119 when it matches pattern2 and is
                // not the one ID excluded by the case-insensitive comparison. An excluded ID falls
                // through to pattern1, which it cannot match because it starts with a letter, so
                // it throws.
                if (kvk.CardType != KVKCardType.Undefined)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, pattern2) && string.Compare(kvk.MembershipID, "T555558879", true) != 0)
                    {
                        NewPackage(scheinData, FieldKey.FK3119, kvk.MembershipID);
                        if (kvk.LastRead.HasValue)
                        {
                            // FK3006 is written only for read cards whose fixed CDM version is
                            // non-empty; that sets kvkNachschluessel, which later allows the
                            // default FK3114.
                            string cdmVersion = FixCDMVersion(kvk.CDMVersion);
                            if (!string.IsNullOrEmpty(cdmVersion))
                            {
                                NewPackage(scheinData, FieldKey.FK3006, cdmVersion);
                                kvkNachschluessel = true; //eGK
                            }
                        }

                        // Only one status block is written: the container that VSDMDataUtil picks
                        // for the card's quarter.
                        if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0) //Echter eGK UpdateStatus...
                        {
                            eGKVSDMData bestVSDMDataContainer = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                            if (bestVSDMDataContainer != null)
                            {
                                // The update time has fourteen digits, yyyyMMddHHmmss, with the
                                // status nested under it. FK3012 is added only for error codes
                                // above 0 and FK3013 only when the checksum has text.
                                var subPackageData = NewPackage(scheinData, FieldKey.FK3010, bestVSDMDataContainer.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(subPackageData, FieldKey.FK3011, bestVSDMDataContainer.StatusVSDUpdate.ToString());
                                if (bestVSDMDataContainer.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(subPackageData, FieldKey.FK3012, bestVSDMDataContainer.ErrorCodeVSDUpdate.ToString());
                                }
                                if (!string.IsNullOrWhiteSpace(bestVSDMDataContainer.CheckSumVSDUpdate))
                                {
                                    NewPackage(subPackageData, FieldKey.FK3013, bestVSDMDataContainer.CheckSumVSDUpdate);
                                }
                            }
                        }
                    }
                    else if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, pattern1))
                    {
                        // Without pattern2 but with 6 to 12 digits, the ID goes to FK3105; any
                        // other form stops the whole schein with an exception that names the ID
                        // and the patient.
                        NewPackage(scheinData, FieldKey.FK3105, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
                    }
                }
                else if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, pattern1))
                {
                    NewPackage(scheinData, FieldKey.FK3105, kvk.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
                }
            }
            // Street, house number and address addition are cut to 46, 9 and 40 characters; only
            // the shorter values are trimmed.
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.FK3107, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3107, kvk.StreetOhneHN.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.FK3109, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3109, kvk.Hausnummer.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FK3115, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3115, kvk.AnschriftZusatz.Trim());
                }
            }

            string zipCode = kvk.ZipCodeSubstitute;
            // The helper may replace zipCode through ref, so the substitute value checked below
            // can differ from kvk.ZipCodeSubstitute.
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCode);

            // The substitute zip code is used only when the schein's cost unit table is
            // Ktab.Unbekannt; otherwise the card's ZipCode is written when set.
            if (!string.IsNullOrEmpty(zipCode) && !string.IsNullOrEmpty(zipCode.Trim()) && (container.Schein.FK4106 == Ktab.Unbekannt))
            {
                NewPackage(scheinData, FieldKey.FK3112, zipCode.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.FK3112, kvk.ZipCode);
            }
            // The card's country code wins. Without it, "D" is written only for eGK cards that got
            // an FK3006 and have no post office box country code.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3114, kvk.WLC.Trim());
            }
            else if (kvkNachschluessel)
            {
                if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.FK3114, "D");
                }
            }
            // The city is cut to 40 characters but is not trimmed in either case.
            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FK3113, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3113, kvk.City);
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3121, kvk.PostfachZipCode.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FK3122, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3122, kvk.PostfachCity.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // The post office box number is cleaned first, then cut to 8 characters or
                // trimmed.
                string postfach = CleanPostfachString(kvk.Postfach);
                if (postfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.FK3123, postfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3123, postfach.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3124, kvk.PostfachWLC.Trim());
            }
            // A WOP of one or two characters after trimming is written. Otherwise, a card whose
            // CDM version is at least the version compared here gets "00", and older or unknown
            // versions get no FK3116.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.FK3116, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.FK3116, _EgkKV);
            }
            // Mitglied is written as "1", Familienmitversicherter as "3" and Rentner as "5"; any
            // other insurant type writes no FK3108.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.FK3108, "1");
                    break;
                case InsurantTypes.Familienmitversicherter:
                    NewPackage(scheinData, FieldKey.FK3108, "3");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.FK3108, "5");
                    break;
            }
            // Every path writes exactly one FK3110 and returns, so gender is always the last field
            // of this block; any value not listed becomes "U".
            switch (container.Patient.Gender)
            {
                case Gender.Female:
                    NewPackage(scheinData, FieldKey.FK3110, "W");
                    return;
                case Gender.Male:
                    NewPackage(scheinData, FieldKey.FK3110, "M");
                    return;
                case Gender.Divers:
                    NewPackage(scheinData, FieldKey.FK3110, "X");
                    return;
                case Gender.Unbestimmt:
                    NewPackage(scheinData, FieldKey.FK3110, "D");
                    return;
                default:
                    NewPackage(scheinData, FieldKey.FK3110, "U");
                    return;
            }
        }

        #endregion

        #endregion
    }
}
