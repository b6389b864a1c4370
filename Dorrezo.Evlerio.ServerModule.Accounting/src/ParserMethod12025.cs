/*
 * Builds the KVDT package tree for an accounting run. Each method turns configuration, cost-center
 * data or a KVKScheinContainer into PackageData nodes, whose children are field entries keyed by
 * FieldKey and created through the base class helpers NewPackage, NewOptionalPackage, AddTo and
 * AddChunkedDataToPackage. Header and container records (ADT0, CON0, CON9, ADT9) come from fixed
 * values, the current date and the supplied Adt0Information. BESA and RVSA summarise all Scheine
 * of the run, and RVSA also reads certificates from the database and per-cost-center properties.
 * Every Schein parser first runs ParseCommonPackages and then appends the fields specific to its
 * Schein kind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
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
using Dorrezo.Common.DataContainer;
using System.Text.RegularExpressions;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parser für 12025
    /// </summary>
    internal class ParserMethod12025 : AbstractParserMethod
    {
        /// <summary>
        /// Length limit handed to AddTo and AddChunkedDataToPackage for every free-text field in
        /// this class. How a longer text is split or cut is decided inside those helpers, not here.
        /// </summary>
        const int MAX_NOTE_LENGTH = 60;
        /// <summary>
        /// Fixed quarter string used only by ParseBesa to build a Quarter for ParseBSNRs0201. ADT0
        /// takes its quarter from CurrentAccountingConfig.Quartal instead.
        /// </summary>
        const string _quarterString = "12025";
        /// <summary>
        /// Value "1" written for flag fields such as 0186 and 0185 when the matching boolean on the
        /// Schein is set. A false flag produces no field at all, not a "0".
        /// </summary>
        const string _EgkFlag = "1";
        /// <summary>
        /// Serves two roles: it is the default two-character value for fields 0179, 0180 and 0100,
        /// and it is the numeric format string passed to ToString, where "00" pads an enum's
        /// integer value to two digits, e.g. 4 becomes "04".
        /// </summary>
        const string _EgkKV = "00";

        /// <summary>
        /// Initializes a new instance of the <see cref="ParserMethod12025" /> class.
        /// </summary>
        /// <param name="config">The configuration.</param>
        /// <param name="costCenter">The cost center.</param>
        public ParserMethod12025(AccountingConfig config, CostCenter costCenter)
            : base (config, costCenter)
        {
        }

        #region Overrides

        /// <summary>
        /// Parses ADT9.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseAdt9()
        {
            // The ADT9 trailer carries no fields here; only its Type identifies it.
            return new PackageData() { Type = PackageDataType.ADT9 };
        }

        /// <summary>
        /// Parses ADT0.
        /// </summary>
        /// <param name="adt0Info">The adt0 information.</param>
        /// <returns></returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Header fields are appended in the order of the calls below, so reordering them
            // reorders the package. Most values are passed to NewPackage unconditionally. The
            // delivery date is today's date as yyyyMMdd in invariant culture, and the quarter
            // field 0476 is the configured Quartal as a string.
            var package = new PackageData();
            package.Type = PackageDataType.ADT0;
            // KBV Referenz
            NewPackage(package, FieldKey._0006, adt0Info.KbvNumber);
            // Empfänger (9102)
            NewPackage(package, FieldKey._0465, GetEmpfaenger9102FromBSNR(true));
            // Systemanbieter Technische Empfängerkennung ADT0 (9212)
            NewPackage(package, FieldKey._0480, adt0Info.FK9212);
            // Absender-Codierung
            NewPackage(package, FieldKey._0003, adt0Info.Fk0102);
            // Software-Version PVS (0121)
            NewPackage(package, FieldKey._0008, adt0Info.Fk0121);
            // Software-Version KVDT-Schnittstellenmodul (0122)
            NewPackage(package, FieldKey._0009, adt0Info.Fk0122);
            // Software-Hersteller / Kennung (0123)
            NewPackage(package, FieldKey._0010, adt0Info.Fk0123);
            // Softwarename (0124)
            NewPackage(package, FieldKey._0011, adt0Info.Fk0124);
            // Fk0125
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                // 0012, 0007, 0018 and 0019 are guarded by an emptiness check and are left out
                // when their source is null or empty. 0484 and 0485 at the end go through
                // NewOptionalPackage instead.
                NewPackage(package, FieldKey._0012, adt0Info.Fk0125);
            }
            // Version der Revisionsdatei PVS (0111)
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(package, FieldKey._0007, adt0Info.Fk0111);
            }
            // Hardware-Anbieter (0126)
            NewPackage(package, FieldKey._0013, adt0Info.Fk0126);
            // Hardware-Bezeichnung (0127)
            NewPackage(package, FieldKey._0014, adt0Info.Fk0127);
            // Betriebssystem-Anbieter (0128)
            NewPackage(package, FieldKey._0015, adt0Info.Fk0128);
            // Betriebssystem-Bezeichnung (0129)
            NewPackage(package, FieldKey._0016, adt0Info.Fk0129);
            // Arztnetz-Name (0130)
            NewPackage(package, FieldKey._0017, adt0Info.Fk0130);
            // Arztnetz-Kennung (0131)
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(package, FieldKey._0018, adt0Info.Fk0131);
            }
            // Kommunikation Version (0103)
            NewPackage(package, FieldKey._0004, adt0Info.Fk0103);
            // Supportkontakt Name (0132)
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(package, FieldKey._0019, adt0Info.Fk0132);
            }
            // Datenlieferungsdatum (0469)
            NewPackage(package, FieldKey._0469, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // Kalendarquartals (0476)
            NewPackage(package, FieldKey._0476, CurrentAccountingConfig.Quartal.ToString());
           
            // Name des Softwareanbieters (9250), optional
            NewOptionalPackage(package, FieldKey._0484, adt0Info.FK9250);
            // Produktbezeichnung (9251), optional
            NewOptionalPackage(package, FieldKey._0485, adt0Info.FK9251);
    
            return package;
        }

        /// <summary>
        /// Parses CON0.
        /// </summary>
        /// <param name="destEncodingSign">The destination encoding sign.</param>
        /// <param name="containedPackages">The contained packages.</param>
        /// <returns></returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // Container header: today's date as an eight-digit year-month-day string in invariant
            // culture. It is followed by the destination encoding sign and the contained-packages
            // list, both exactly as the caller passes them.
            var package = new PackageData { Type = PackageDataType.CON0 };
            NewPackage(package, FieldKey._0466, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(package, FieldKey._0468, destEncodingSign);
            NewPackage(package, FieldKey._0473, containedPackages);
            return package;
        }

        /// <summary>
        /// Parses CON9 
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseCon9()
        {
            // Like ADT9, the container trailer has no fields of its own.
            return new PackageData { Type = PackageDataType.CON9 };
        }

        /// <summary>
        /// Parses Praxis
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParsePrax()
        {
            // Returns null rather than an empty package, so callers receive no practice package
            // from this parser and must handle null.
            return null;
        }

        /// <summary>
        /// Parses the BESA.
        /// </summary>
        /// <param name="scheine">The scheine.</param>
        /// <returns></returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var besaData = new PackageData();
            besaData.Type = PackageDataType.BESA;

            // Both BESA parts go into the same package: first the entries from ParseBSNRs0201 for
            // the fixed quarter, then those from ParseBSNRs0213 without a quarter.
            ParseBSNRs0201(besaData, scheine, new Quarter(_quarterString));
            ParseBSNRs0213(besaData, scheine);
            return besaData;
        }

        /// <summary>
        /// Parses the RVSA.
        /// </summary>
        /// <param name="scheine">The scheine.</param>
        /// <returns></returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Collects the practice numbers, used below as dictionary keys, from the cost center
            // and the Scheine. When none are found, no database work is done and the method
            // returns null.
            var bsnrLaNrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

            if (bsnrLaNrs.Count > 0)
            {
                // One database context serves both certificate queries. It is disposed when the
                // package is returned or when an exception leaves the block.
                using (var dbContext = new Dorrezo.Common.Data.DbContext())
                {
                    long[] patientIds = new long[1];

                    // The first query passes cost-center ID 0, an empty string, a one-element id
                    // array and DateTime.MinValue. Only the GOP values of its results are used,
                    // collected into a list without duplicates.
                    var rvsCerts = new RoundRobinData(dbContext).GetRVCertificates(0, "", patientIds, System.DateTime.MinValue);
                    List<string> mehrfacheGOPs = new List<string>();
                    foreach (RVCertificate certificat in rvsCerts)
                    {
                        if (!mehrfacheGOPs.Contains(certificat.GOP))
                        {
                            mehrfacheGOPs.Add(certificat.GOP);
                        }
                    }
                    // vorhandeneGops becomes true as soon as any service of any Schein has an
                    // FK5001 found in that GOP list. Each of the three nested loops breaks in
                    // turn, so the search stops at the first hit; with no hit every service is
                    // checked and the flag stays false.
                    bool vorhandeneGops = false;

                    foreach (KVKScheinContainer container in scheine)
                    {

                        foreach (var leistungsListe in container.Leistung.Values)
                        {
                            foreach (var leistung in leistungsListe)
                            {
                                if (mehrfacheGOPs.Contains(leistung.FK5001))
                                {
                                    vorhandeneGops = true;
                                    break;
                                }
                            }
                            if (vorhandeneGops == true)
                            {
                                break;
                            }
                        }
                        if (vorhandeneGops == true)
                        {
                            break;
                        }
                    }

                    // A single RVSA package is built for all practice numbers, each getting its
                    // own participant node 0020 that holds the participation data below.
                    var rvsaData = new PackageData();
                    rvsaData.Type = PackageDataType.RVSA;


                    foreach (var keyValuePair in bsnrLaNrs)
                    {
                        // Each practice number needs a cost center. If FindCostCenterByBSNR
                        // returns null, the loop throws at the else branch, so no RVSA package is
                        // returned even if earlier practice numbers were already processed.
                        var rvCostCenter = FindCostCenterByBSNR(keyValuePair.Key);
                        if (rvCostCenter != null)
                        {

                            var rvsaParticipant = NewPackage(rvsaData, FieldKey._0020, keyValuePair.Key);

                            // Settings come from the cost center's property container under the
                            // RoundRobin path: a participation flag (default false), a unit-use
                            // count (default 0) and a '|'-separated material list (default empty).
                            IPropertyContainer propertyList = PropertyServiceProvider.PropertyService.GetPropertyContainer(rvCostCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);

                            bool participating = propertyList.GetBoolean("RV_Participation", false);
                            long rvLieferungen = propertyList.GetInt64("RV_UnitUse", 0);


                            // Position i of the split list belongs to material ID i+1, and a
                            // position holding exactly "1" marks that material as selected.
                            // Example: "1|0|1" selects material IDs 1 and 3 and leaves ID 2
                            // unselected.
                            string[] rvMaterialsBase = propertyList.GetString("RV_Materials", string.Empty).Split(new char[] { '|' });



                            // Field 0047 is "1" only when the cost center participates and at
                            // least one service of the run used a certificate GOP. Otherwise it is
                            // "0" and the participant gets no further details.
                            if (participating && vorhandeneGops == true)
                            {
                                var immatriculation = NewPackage(rvsaParticipant, FieldKey._0047, "1");

                                long[] costCenterPatientIds = new long[1];

                                // The second query is limited to this cost center's ID. If it
                                // returns null or an empty list, the 0047 node stays without
                                // children.
                                var costCenterCerts = new RoundRobinData(dbContext).GetRVCertificates(rvCostCenter.ID, "", costCenterPatientIds, System.DateTime.MinValue);

                                if (costCenterCerts != null && costCenterCerts.Count > 0)
                                {
                                    // 0048 always carries the unit-use count. A count of 0 gives
                                    // it no children. Otherwise it lists, for each certificate of
                                    // Typ 2 whose material is selected, a 0049 unit type with a
                                    // 0050 manufacturer.
                                    if (rvLieferungen == 0)
                                    {
                                        NewPackage(immatriculation, FieldKey._0048, rvLieferungen.ToString());
                                    }
                                    else
                                    {
                                        var unitUse = NewPackage(immatriculation, FieldKey._0048, rvLieferungen.ToString());

                                        foreach (RVCertificate certificat in costCenterCerts)
                                        {
                                            long materialIndex = certificat.MaterialID - 1;
                                            // The check materialIndex >= 0 and the Length
                                            // comparison keep the array access in range. Example:
                                            // with three list entries, MaterialID 4 gives index 3,
                                            // which exceeds Length - 1 = 2 and is skipped, as is
                                            // MaterialID 0.
                                            if (certificat.Typ == 2 && materialIndex >= 0 && rvMaterialsBase.Length - 1 >= materialIndex && rvMaterialsBase[materialIndex] == "1")
                                            {
                                                var unit = NewPackage(unitUse, FieldKey._0049, certificat.Unittyp);
                                                NewPackage(unit, FieldKey._0050, certificat.Manufacturer);
                                            }
                                        }
                                    }

                                    // Every certificate of the cost center gets a 0051 analyte
                                    // node with a 0052 type, whether or not its material is
                                    // selected. Example: selected material, Typ 2, unit-use count
                                    // 0 gives "0"; the same with count 5 gives "2"; an unselected
                                    // material gives "0" whatever its Typ.
                                    foreach (RVCertificate certificat in costCenterCerts)
                                    {
                                        long type = 0;
                                        long materialIndex = certificat.MaterialID - 1;
                                        if (rvMaterialsBase.Length - 1 >= materialIndex && rvMaterialsBase[materialIndex] == "1")
                                        {
                                            if (rvLieferungen == 0 && certificat.Typ == 2)
                                            {
                                                type = 0;
                                            }
                                            else
                                            {
                                                type = certificat.Typ;
                                            }
                                        }
                                        var analyt = NewPackage(immatriculation, FieldKey._0051, certificat.AnalytID);
                                        NewPackage(analyt, FieldKey._0052, type.ToString());
                                    }
                                }
                            }
                            else
                            {
                                NewPackage(rvsaParticipant, FieldKey._0047, "0");
                            }

                        }
                        else
                        {
                            // The message tells the user that the current account lacks access to
                            // the needed clients and should be switched or given rights. It aborts
                            // the whole RVSA build.
                            throw new InsufficientPrivilegesException(
                                                                    "Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                    return rvsaData;

                }
            }
            else
            {
                // No practice numbers: the caller receives null instead of an empty RVSA package.
                return null;
            }
        }

        /// <summary>
        /// Parses the 0104.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // ParseCommonPackages runs first, so the shared insured, card, service and diagnosis
            // fields lead every Schein package, and the emergency-specific fields are appended
            // after them.
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.SCHEIN_NFST;



            // If the Schein is not a NotfallSchein, only the common fields are returned. 0177
            // needs both ends of the FK4125 range and joins them as two yyyyMMdd dates without a
            // separator, giving a 16-character value.
            var nfst = container.Schein as NotfallSchein;
            if (nfst != null)
            {
                if (nfst.FK4125Von.HasValue)
                {
                    if (nfst.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey._0177, string.Concat(nfst.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture), nfst.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)));
                    }
                }
            }
            if (nfst != null)
            {
                // 0178 goes through NewOptionalPackage, while 0218 is passed to NewPackage even
                // when FK4243 is empty.
                NewOptionalPackage(scheinData, FieldKey._0178, nfst.FK4126);
                NewPackage(scheinData, FieldKey._0218, nfst.FK4243);
            }

            return scheinData;
        }

        /// <summary>
        /// Parses the 0103.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);

            package.Type = PackageDataType.SCHEIN_BEB;

            // 0159 uses the Schein's creation date and is written before the type check, so it
            // appears even when the Schein is not a BelegaerztlicheBehandlung.
            var beb = container.Schein as BelegaerztlicheBehandlung;
            NewPackage(package, FieldKey._0159, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (beb != null)
                NewOptionalPackage(package, FieldKey._0178, beb.FK4126);

            // 0188 comes from the patient, not the Schein, and is added whenever a delivery day is
            // set.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(package, FieldKey._0188, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Everything after this point needs the typed Schein. Other Schein kinds return with
            // only the common fields, 0159 and possibly 0188.
            if (beb == null)
            {
                return package;
            }

            // For the ScheinNotOrAmbDataCheck subgroup, the three note fields and the 0198/0217
            // pair are always written. For any other subgroup the notes are left out, and the pair
            // appears only when FK4218 is non-empty.
            if (beb.FK4239 == ScheinUntergruppe.ScheinNotOrAmbDataCheck)
            {
                AddTo(package, FieldKey._0187, beb.FK4205, MAX_NOTE_LENGTH);
                AddTo(package, FieldKey._0189, beb.FK4207, MAX_NOTE_LENGTH);
                AddTo(package, FieldKey._0190, beb.FK4208, MAX_NOTE_LENGTH);
                var abl = NewPackage(package, FieldKey._0198, beb.FK4218);
                NewPackage(abl, FieldKey._0217, beb.FK4242);
            }
            else
            {
                if (!string.IsNullOrEmpty(beb.FK4218))
                {
                    var abl = NewPackage(package, FieldKey._0198, beb.FK4218);
                    NewPackage(abl, FieldKey._0217, beb.FK4242);
                }
            }
            // Each FK4233 entry becomes one 0209 field made of two yyyyMMdd dates joined together,
            // so 16 characters per period. An empty list adds no 0209.
            foreach (var gebLesung in beb.FK4233)
            {
                NewPackage(package, FieldKey._0209, (gebLesung.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + gebLesung.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture)));
            }
            // 0186 with value "1" closes the package only when FK4204 is set.
            if (beb != null && beb.FK4204)
            {
                NewPackage(package, FieldKey._0186, _EgkFlag);
            }

            return package;
        }

        /// <summary>
        /// Parses the 0102.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);

            package.Type = PackageDataType.SCHEIN_UBS;
           
            // The creation date 0159 is written for any Schein kind. The FK4125 range 0177 and the
            // optional 0178 follow only for an Ueberweisung.
            NewPackage(package, FieldKey._0159, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
           

            var ubs = container.Schein as Ueberweisung;
            if (ubs != null)
            {
                if (ubs.FK4125Von.HasValue)
                {
                    if (ubs.FK4125Bis.HasValue)
                    {
                        NewPackage(package, FieldKey._0177, string.Concat(ubs.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture), ubs.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)));
                    }
                }
            }
            if (ubs != null)
                NewOptionalPackage(package, FieldKey._0178, ubs.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(package, FieldKey._0188, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // From here on ubs is known to be non-null. Other Schein kinds return with the common
            // fields, 0159 and possibly 0188.
            if (ubs == null)
            {
                return package;
            }

            // In AmbNotOrDataCheck and RetransferDataCheck, 0187 is added unconditionally, while
            // 0189 and 0190 need a non-null source. For every other subgroup all three need a
            // non-null source. These are null checks only, so an empty string still reaches AddTo.
            if (ubs.FK4239 == ScheinUntergruppe.AmbNotOrDataCheck)
            {
                AddTo(package, FieldKey._0187, ubs.FK4205, MAX_NOTE_LENGTH);
                if (ubs.FK4207 != null)
                {
                    AddTo(package, FieldKey._0189, ubs.FK4207, MAX_NOTE_LENGTH);
                }

                if (ubs.FK4208 != null)
                {
                    AddTo(package, FieldKey._0190, ubs.FK4208, MAX_NOTE_LENGTH);
                }

            }
            else if (ubs.FK4239 == ScheinUntergruppe.RetransferDataCheck)
            {
                AddTo(package, FieldKey._0187, ubs.FK4205, MAX_NOTE_LENGTH);

                if (ubs.FK4207 != null)
                {
                    AddTo(package, FieldKey._0189, ubs.FK4207, MAX_NOTE_LENGTH);
                }

                if (ubs.FK4208 != null)
                {
                    AddTo(package, FieldKey._0190, ubs.FK4208, MAX_NOTE_LENGTH);
                }
            }
            else
            {
                if (ubs.FK4205 != null)
                {
                    AddTo(package, FieldKey._0187, ubs.FK4205, MAX_NOTE_LENGTH);
                }

                if (ubs.FK4207 != null)
                {
                    AddTo(package, FieldKey._0189, ubs.FK4207, MAX_NOTE_LENGTH);
                }

                if (ubs.FK4208 != null)
                {
                    AddTo(package, FieldKey._0190, ubs.FK4208, MAX_NOTE_LENGTH);
                }
            }

            // The referring-doctor block uses 0206 when FK4226 is filled and either FK4242 or
            // FK4249 is filled; its one child is 0217 from FK4242, with 0224 from FK4249 used only
            // if FK4242 is blank. Example: FK4226 set, FK4242 blank, FK4249 set gives 0206 with
            // 0224. Otherwise 0198/0217 is written when FK4218 is non-empty, else 0199.
            if (!string.IsNullOrWhiteSpace(ubs.FK4226) && (!string.IsNullOrWhiteSpace(ubs.FK4242) || !string.IsNullOrWhiteSpace(ubs.FK4249))) // Check 3
            {
                var abl = NewPackage(package, FieldKey._0206, ubs.FK4226);
                if (!string.IsNullOrWhiteSpace(ubs.FK4242))
                {
                    NewPackage(abl, FieldKey._0217, ubs.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(ubs.FK4249))
                {
                    NewPackage(abl, FieldKey._0224, ubs.FK4249);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(ubs.FK4218))
                {
                    var abl = NewPackage(package, FieldKey._0198, ubs.FK4218);
                    NewPackage(abl, FieldKey._0217, ubs.FK4242);
                }
                else
                {
                    NewPackage(package, FieldKey._0199, ubs.FK4219);
                }
            }

            // 0200 is added only for a non-empty FK4220, independently of the subgroup.
            if (!string.IsNullOrEmpty(ubs.FK4220))
            {
                NewPackage(package, FieldKey._0200, ubs.FK4220);
            }
            // Transfer kind 0201, the 0205/0197 block and 0207 are produced only for the
            // RetransferDataCheck and LaborAnforderungDataCheck subgroups.
            if (ubs.FK4239 == ScheinUntergruppe.RetransferDataCheck || ubs.FK4239 == ScheinUntergruppe.LaborAnforderungDataCheck)
            {
                // An FK4221 value without a case here writes no 0201. Auftragsleistung is the only
                // case whose code depends on the subgroup.
                switch (ubs.FK4221)
                {
                    case UeberweisungsArt.NotfallTransfer: NewPackage(package, FieldKey._0201, "4"); break;
                    case UeberweisungsArt.AmbulanteOpVeranlasst: NewPackage(package, FieldKey._0201, "1"); break;
                    case UeberweisungsArt.NotfallKrankenhausVeranlasst: NewPackage(package, FieldKey._0201, "2"); break;
                    case UeberweisungsArt.Auftragsleistung:
                        if (ubs.FK4239 == ScheinUntergruppe.LaborAnforderungDataCheck)
                            NewPackage(package, FieldKey._0201, "1");
                        else
                            NewPackage(package, FieldKey._0201, "3");
                        break;
                }
                // Retransfer only. This follows the same priority pattern as the 0206 block: 0205
                // with 0216 from FK4241, or else 0223 from FK4248. The fallback 0197/0216 needs a
                // non-empty FK4217 and otherwise writes nothing.
                if (ubs.FK4239 == ScheinUntergruppe.RetransferDataCheck)
                {
                    if (!string.IsNullOrWhiteSpace(ubs.FK4225) && (!string.IsNullOrWhiteSpace(ubs.FK4241) || !string.IsNullOrWhiteSpace(ubs.FK4248))) // Check 2, Check 5
                    {
                        var abm = NewPackage(package, FieldKey._0205, ubs.FK4225);
                        if (!string.IsNullOrWhiteSpace(ubs.FK4241))
                        {
                            NewPackage(abm, FieldKey._0216, ubs.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(ubs.FK4248))
                        {
                            NewPackage(abm, FieldKey._0223, ubs.FK4248);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(ubs.FK4217))
                        {
                            var abm = NewPackage(package, FieldKey._0197, ubs.FK4217);
                            NewPackage(abm, FieldKey._0216, ubs.FK4241);
                        }

                    }
                }
                if (!string.IsNullOrEmpty(ubs.FK4229))
                {
                    NewPackage(package, FieldKey._0207, ubs.FK4229);
                }

            }
            // Psychotherapy data follow when FK4234 is set. ParsePsychoTherapy always opens a 0210
            // node, even when the FK4235 list is empty.
            if (ubs.FK4234)
            {
                ParsePsychoTherapy(ubs.FK4235, package);
            }
           
            if (ubs != null && ubs.FK4204)
            {
                NewPackage(package, FieldKey._0186, _EgkFlag);
            }
            return package;
        }

        /// <summary>
        /// Parses the 0101.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);

            package.Type = PackageDataType.SCHEIN_AMB;

            NewPackage(package, FieldKey._0159, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            var amb = container.Schein as AmbulanteBehandlung;
            if (amb != null)
            {
                // 0177 needs both FK4125 ends. The nesting checks them in the reverse order of the
                // other Scheine, but the condition and the 16-character joined value are the same.
                if (amb.FK4125Bis.HasValue)
                {
                    if (amb.FK4125Von.HasValue)
                    {
                        NewPackage(package, FieldKey._0177, string.Concat(amb.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture), amb.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)));
                    }
                }
            }
            if (amb != null)
                NewOptionalPackage(package, FieldKey._0178, amb.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(package, FieldKey._0188, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (amb != null && amb.FK4234)
            {
                ParsePsychoTherapy(amb.FK4235, package);
            }

            // FK4236 adds a fixed 0212 with value "1". As with 0186, nothing is written when the
            // flag is false.
            if (amb != null && amb.FK4236)
            {
                NewPackage(package, FieldKey._0212, "1");
            }
            if (amb != null && amb.FK4204)
            {
                NewPackage(package, FieldKey._0186, _EgkFlag);
            }

            return package;
        }

        /// <summary>
        /// Parses the psycho therapy.
        /// </summary>
        /// <param name="anerkennungsBescheidDatums">The anerkennungs bescheid datums.</param>
        /// <param name="scheinData">The schein data.</param>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // 0210 is always opened with "1". It holds one 0211 node per recognition entry, dated
            // yyyyMMdd in invariant culture.
            var psychTherData = NewPackage(scheinData, FieldKey._0210, "1");

            foreach (var ptMerkmale in anerkennungsBescheidDatums)
            {
                var anerkennungData = NewPackage(psychTherData, FieldKey._0211, ptMerkmale.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                // 0244 and 0222 are optional children of that entry's 0211 node, added only when
                // FK4299 is non-blank or FK4247 has a value.
                if (!string.IsNullOrWhiteSpace(ptMerkmale.FK4299))
                {
                    NewPackage(anerkennungData, FieldKey._0244, ptMerkmale.FK4299);
                }
                if (ptMerkmale.FK4247 != null)
                {
                    NewPackage(anerkennungData, FieldKey._0222, ptMerkmale.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // An entry with at least one FK4244 item goes through ParseBewilligteLeistung;
                // every other entry, including one with a null FK4244, goes through
                // ParseNewPTFields. Each entry takes exactly one of the two paths.
                if (ptMerkmale.FK4244 != null && ptMerkmale.FK4244.Count > 0)
                {
                    this.ParseBewilligteLeistung(ptMerkmale, anerkennungData);
                }
                else
                {
                    this.ParseNewPTFields(ptMerkmale, anerkennungData);
                }
            }
        }

        #endregion

        /// <summary>
        /// Parses the common packages. Common packages are Parse3000, Parse4000, Parse5000, Parse6000 and Parse3670
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {

            // AKR_Aktiv is read once and passed to both diagnosis parsers. With it on, only
            // diagnoses marked IsAbrechnungsrelevant are exported; with it off, all of them are.
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;

            // The order is fixed: insured person, card and Schein header, services, diagnoses,
            // then permanent diagnoses. Each call appends to scheinData, so swapping calls changes
            // the order of fields in the package.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Each included permanent diagnosis yields a 0153 node with the FK3673 code. 0154
            // sureness is always added, 0155 only for a defined side, and the two remarks go
            // through AddTo with the note limit.
            foreach (var diag in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    var perDiagData = NewPackage(scheinData, FieldKey._0153, diag.PermanentDiagnosis.FK3673);
                    NewPackage(perDiagData, FieldKey._0154, DiagnosticSurenessToString(diag.FK3674));
                    if (diag.FK3675 != SideLocalization.Undefined)
                        NewPackage(perDiagData, FieldKey._0155, SideLocalizationToString(diag.FK3675));
                    AddTo(perDiagData, FieldKey._0156, diag.FK3676, MAX_NOTE_LENGTH);
                    AddTo(perDiagData, FieldKey._0157, diag.FK3677, MAX_NOTE_LENGTH);
                }
            }
        }

        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var diag in container.Diagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    var diaginfo = NewPackage(scheinData, FieldKey._0356, diag.CustomDiagnosis.Diagnosis.FK6001);
                    // Sureness is skipped both for Undefined and for integer values that the enum
                    // does not define. Parse3670 writes FK3674 without this check.
                    if (diag.FK6003 != DiagnosticSureness.Undefined && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                        NewPackage(diaginfo, FieldKey._0357, DiagnosticSurenessToString(diag.FK6003));
                    if (diag.FK6004 != SideLocalization.Undefined)
                        NewPackage(diaginfo, FieldKey._0358, SideLocalizationToString(diag.FK6004));
                    AddTo(diaginfo, FieldKey._0359, diag.FK6006, MAX_NOTE_LENGTH);
                    AddTo(diaginfo, FieldKey._0360, diag.FK6008, MAX_NOTE_LENGTH);
                }
            }
        }

        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // There is one 0294 node per visit key, dated by VisitStarts. Every service of that
            // visit becomes a 0295 node beneath it carrying the FK5001 code.
            foreach (var visit in container.Leistung.Keys)
            {
                var vis = NewPackage(scheinData, FieldKey._0294, visit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (var leistung in container.Leistung[visit])
                {
                    var leistungesa = NewPackage(vis, FieldKey._0295, leistung.FK5001);
                    // Quantity 0299 is written only for values 2 to 999, left-padded to three
                    // digits: 7 becomes "007" and 12 becomes "012". A quantity of 1, 0 or 1000 and
                    // above writes no 0299.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                        NewPackage(leistungesa, FieldKey._0299, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));

                    //GNR-Zusatzangaben
                    SubPackageData zusGnrLenr = null;
                    // These locals hold nodes that must be nested under each other. They are
                    // created detached, with a null parent, while the additions are scanned, and
                    // are attached to the service node only after the scan, once it is known which
                    // parent nodes exist.
                    SubPackageData zusGnrLenrZusatz = null;
                    SubPackageData zusGnrLeza = null;
                    SubPackageData sbuLabGoae = null;
                    SubPackageData spLabGoae = null;
                    SubPackageData zusGnrLese = null;
                    SubPackageData zusGnrLeseText = null;
                    // These two lists keep the raw WeitereBegruendung and
                    // AnteilGOAEKOSTENTRAEGERawExtra additions, so they can be paired by
                    // GroupPosition after the scan.
                    var zusGnrLese2 = new List<LeistungsZusatz>();
                    var zusGnrLenr2 = new List<LeistungsZusatz>();
                    SubPackageData zusGnrPersonalSach = null;
                    SubPackageData zusGnrPersonalSachLifetime = null;
                    SubPackageData zusGnrPersonalSachTraeger = null;
                    SubPackageData zusGnrPersonalSachLifetimeTraeger = null;
                    // These strings hold values that are written only as children of another node:
                    // 0342 to 0344 under 0306, and 0331/0332 under 0330.
                    String asvMorbi = null;
                    String asvAufnahmeDatum = null;
                    String asvEndeDatum = null;
                    String identHashString = null;
                    String identHashWert = null;

                    //0305
                    var zusGnr = GetAllZusatztexteForZusatz(GnrZusatzangabe.Dosis, leistung.Zusatzangaben);
                    // The Dosis text becomes a detached 0305 node. It reaches the output only as
                    // chunks under 0306, so without a Katheterverfahren addition it is not
                    // exported.
                    if (!string.IsNullOrEmpty(zusGnr) && !string.IsNullOrEmpty(zusGnr.Trim()))
                        zusGnrLeseText = NewPackage(null, FieldKey._0305, zusGnr);
                    //0308
                    zusGnr = GetAllZusatztexteForZusatz(GnrZusatzangabe.Zuschlaege, leistung.Zusatzangaben);
                    // Zuschlaege, Hinweise, Multiplikationsfaktor and AnalogeBewertung texts go
                    // directly under the service, split by AddChunkedDataToPackage at the note
                    // limit. The Trim test skips text that is only whitespace.
                    if (!string.IsNullOrEmpty(zusGnr) && !string.IsNullOrEmpty(zusGnr.Trim()))
                        AddChunkedDataToPackage(leistungesa, FieldKey._0308, zusGnr, MAX_NOTE_LENGTH);
                    //0309
                    zusGnr = GetAllZusatztexteForZusatz(GnrZusatzangabe.Hinweise, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusGnr) && !string.IsNullOrEmpty(zusGnr.Trim()))
                        AddChunkedDataToPackage(leistungesa, FieldKey._0309, zusGnr, MAX_NOTE_LENGTH);
                    //0303
                    zusGnr = GetAllZusatztexteForZusatz(GnrZusatzangabe.Multiplikationsfaktor, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusGnr) && !string.IsNullOrEmpty(zusGnr.Trim()))
                        AddChunkedDataToPackage(leistungesa, FieldKey._0303, zusGnr, MAX_NOTE_LENGTH);
                    //0323
                    zusGnr = GetAllZusatztexteForZusatz(GnrZusatzangabe.AnalogeBewertung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusGnr) && !string.IsNullOrEmpty(zusGnr.Trim()))
                        AddChunkedDataToPackage(leistungesa, FieldKey._0323, zusGnr, MAX_NOTE_LENGTH);
                    //0340
                    zusGnr = GetAllZusatztexteForZusatz(GnrZusatzangabe.DosisdatenAngabeLeistungsinhalt, leistung.Zusatzangaben);
                    // 0340 and 0341 are created detached like 0305 and reach the output only as
                    // chunks under 0338 and 0339 respectively.
                    if (!string.IsNullOrEmpty(zusGnr) && !string.IsNullOrEmpty(zusGnr.Trim()))
                        zusGnrPersonalSachLifetime = NewPackage(null, FieldKey._0340, zusGnr);
                    //0341
                    zusGnr = GetAllZusatztexteForZusatz(GnrZusatzangabe.FormelDesSteigerungssatzes, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusGnr) && !string.IsNullOrEmpty(zusGnr.Trim()))
                        zusGnrPersonalSachLifetimeTraeger = NewPackage(null, FieldKey._0341, zusGnr);

                    // A single pass over all additions. Some cases write straight under the
                    // service, some store a detached node or a string for later nesting, and the
                    // rest are ignored. If an addition kind occurs twice, direct cases add two
                    // fields, while stored nodes and strings keep only the last occurrence.
                    foreach (var aTsatzZusatzangabe in leistung.Zusatzangaben)
                    {
                        switch (aTsatzZusatzangabe.Zusatzangabe)
                        {
                            case GnrZusatzangabe.BetaeubungsmittelDatum:
                                //0317 Umwandeln in jjjjmmtt
                                NewPackage(leistungesa, FieldKey._0317, ReverseDate(aTsatzZusatzangabe.Zusatztext));
                                break;
                            case GnrZusatzangabe.FormelFuerTechnischenLeistungsfaktor:
                                NewPackage(leistungesa, FieldKey._0321, aTsatzZusatzangabe.Zusatztext);
                                break;
                            // Ursache is left out for a BelegaerztlicheBehandlung Schein and
                            // written as 0310 for all other kinds.
                            case GnrZusatzangabe.Ursache:
                                //0310
                                if (container.Schein.ScheinType != ScheinType.BelegaerztlicheBehandlung)
                                {
                                    NewPackage(leistungesa, FieldKey._0310, aTsatzZusatzangabe.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Zeit:
                                NewPackage(leistungesa, FieldKey._0311, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Seitenlokalisation:
                                //0302
                                NewPackage(leistungesa, FieldKey._0302, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Technischeinheiten:
                                //0318 Umwandeln in jjjjmmtt
                                NewPackage(leistungesa, FieldKey._0318, ReverseDate(aTsatzZusatzangabe.Zusatztext));
                                break;
                            case GnrZusatzangabe.Datum:
                                NewPackage(leistungesa, FieldKey._0312, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Ort:
                                NewPackage(leistungesa, FieldKey._0322, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.FormelFuerDenTechnischenLeistungsFaktor:
                                NewPackage(leistungesa, FieldKey._0315, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.FormelFuerDenAerztlichenLeistungsFaktor:
                                zusGnrLenrZusatz = NewPackage(null, FieldKey._0314, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.AnteilKostentraegerGewuenscht:
                                sbuLabGoae = NewPackage(null, FieldKey._0328, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Katheterverfahren:
                                zusGnrLese = NewPackage(null, FieldKey._0306, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.RodinVolumen:
                                //0319 Umwandeln in jjjjmmtt
                                NewPackage(leistungesa, FieldKey._0319, ReverseDate(aTsatzZusatzangabe.Zusatztext));
                                break;
                            case GnrZusatzangabe.WeitereBegruendung:
                                zusGnrLese2.Add(aTsatzZusatzangabe);
                                break;
                            case GnrZusatzangabe.Bestrahlungsdosis:
                                NewPackage(leistungesa, FieldKey._0316, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Anzahl:
                                // Anzahl is left-padded to three digits, so "5" gives "005". Texts
                                // of three or more characters pass unchanged.
                                NewPackage(leistungesa, FieldKey._0307, aTsatzZusatzangabe.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.Frequenz:
                                NewPackage(leistungesa, FieldKey._0300, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Seiten:
                                NewPackage(leistungesa, FieldKey._0296, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Faktor:
                                NewPackage(leistungesa, FieldKey._0297, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.BegruendungkonventionelleTherapie:
                                zusGnrLenr = NewPackage(null, FieldKey._0313, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.AnteilGOAEKOSTENTRAEGERawExtra:
                                zusGnrLenr2.Add(aTsatzZusatzangabe);
                                break;
                            case GnrZusatzangabe.FormelFuerGOAEKOSTENTRAEGERawExtra:
                                NewPackage(leistungesa, FieldKey._0325, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.IdentifikationsNummer:
                                spLabGoae = NewPackage(null, FieldKey._0330, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.unbekannt_5051:
                                identHashString = aTsatzZusatzangabe.Zusatztext;
                                break;
                            case GnrZusatzangabe.unbekannt_5052:
                                identHashWert = aTsatzZusatzangabe.Zusatztext;
                                break;
                            case GnrZusatzangabe.unbekannt_5042:
                                zusGnrLeza = NewPackage(null, FieldKey._0327, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.DemarkationsLinie:
                                // An empty or null DemarkationsLinie or IntraokulaerLinse text is
                                // replaced by "999999" before the detached node is created, so
                                // these nodes never carry an empty value.
                                zusGnrPersonalSach = NewPackage(null, FieldKey._0338, String.IsNullOrEmpty(aTsatzZusatzangabe.Zusatztext) ? "999999" : aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.IntraokulaerLinse:
                                zusGnrPersonalSachTraeger = NewPackage(null, FieldKey._0339, String.IsNullOrEmpty(aTsatzZusatzangabe.Zusatztext) ? "999999" : aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.unbekannt_5074:
                                asvMorbi = aTsatzZusatzangabe.Zusatztext;
                                break;
                            case GnrZusatzangabe.unbekannt_5075:
                                asvAufnahmeDatum = aTsatzZusatzangabe.Zusatztext;
                                break;
                            case GnrZusatzangabe.unbekannt_5076:
                                asvEndeDatum = aTsatzZusatzangabe.Zusatztext;
                                break;
                            case GnrZusatzangabe.Dosisangabe:
                                NewPackage(leistungesa, FieldKey._0304, aTsatzZusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.DatumAnfang:
                                // DatumAnfang writes 0196 at Schein level, not under the service,
                                // and only for an Ueberweisung. scheinData is shared by every
                                // service of the Schein, and the Any check keeps only the first
                                // non-empty date found across all of them.
                                if (container.Schein.ScheinType == ScheinType.Ueberweisung)
                                {
                                    if (!scheinData.SubPackages.Any(spd => spd.Field == FieldKey._0196) && !string.IsNullOrEmpty(aTsatzZusatzangabe.Zusatztext))
                                    {
                                        string fromDateStr = DateUtils.ReverseDate(aTsatzZusatzangabe.Zusatztext, false);
                                        NewPackage(scheinData, FieldKey._0196, fromDateStr);
                                    }
                                }
                                break;
                            // The remaining cases add nothing here. Dosis, Zuschlaege, Hinweise,
                            // Multiplikationsfaktor, AnalogeBewertung,
                            // DosisdatenAngabeLeistungsinhalt and FormelDesSteigerungssatzes were
                            // already collected through GetAllZusatztexteForZusatz before the
                            // loop.
                            case GnrZusatzangabe.unbekannt_5004:
                                break;
                            case GnrZusatzangabe.unbekannt_5005:
                                break;
                            case GnrZusatzangabe.Tagesdosis:
                                break;
                            case GnrZusatzangabe.Multiplikationsfaktor:
                                break;
                            case GnrZusatzangabe.Dosis:
                                break;
                            case GnrZusatzangabe.Anzahl2:
                                break;
                            case GnrZusatzangabe.Zuschlaege:
                                break;
                            case GnrZusatzangabe.Hinweise:
                                break;
                            case GnrZusatzangabe.unbekannt_5022:
                                break;
                            case GnrZusatzangabe.Zusaetzlich:
                                break;
                            case GnrZusatzangabe.WeitereKommentare:
                                break;
                            case GnrZusatzangabe.MehrfacheBehandlung:
                                break;
                            case GnrZusatzangabe.KategorieTherapiegespraech:
                                break;
                            case GnrZusatzangabe.ZeitraumZusatzleistung:
                                break;
                            case GnrZusatzangabe.FormelKostenpauschale:
                                break;
                            case GnrZusatzangabe.BeginndesTherapiegespraechs:
                                break;
                            case GnrZusatzangabe.AnalogeBewertung:
                                break;
                            case GnrZusatzangabe.DauerDesTherapiegespraechs:
                                break;
                            case GnrZusatzangabe.Zeitpunkt:
                                break;
                            case GnrZusatzangabe.PunktwertFaktor:
                                break;
                            case GnrZusatzangabe.unbekannt_5046:
                                break;
                            case GnrZusatzangabe.unbekannt_5047:
                                break;
                            case GnrZusatzangabe.unbekannt_5048:
                                break;
                            case GnrZusatzangabe.unbekannt_5049:
                                break;
                            case GnrZusatzangabe.DosisdatenAngabeLeistungsinhalt:
                                break;
                            case GnrZusatzangabe.FormelDesSteigerungssatzes:
                                break;
                        }
                    }
                    // The attachment order after the scan fixes the order of these subfields under
                    // the service: 0306, 0313, 0327, 0330, 0338, 0339, then the 0320 pairs, then
                    // the practice and doctor numbers and the ASV number.
                    if (zusGnrLese != null)
                    {
                        if (zusGnrLeseText != null)
                        {
                            AddChunkedDataToPackage(zusGnrLese, FieldKey._0305, zusGnrLeseText.Value, MAX_NOTE_LENGTH);
                        }
                        // ASV fields 0342 and 0343 need the service's ASVNr plus both stored
                        // morbidity and admission values, and 0344 is added only if an end date
                        // was also given. Example: ASVNr set with 5074 and 5075 present but no
                        // 5076 gives 0342 and 0343 only.
                        if (!String.IsNullOrEmpty(leistung.ASVNr) && !String.IsNullOrEmpty(asvMorbi) && !String.IsNullOrEmpty(asvAufnahmeDatum))
                        {
                            NewPackage(zusGnrLese, FieldKey._0342, asvMorbi);
                            NewPackage(zusGnrLese, FieldKey._0343, asvAufnahmeDatum);
                            if (!string.IsNullOrWhiteSpace(asvEndeDatum))
                            {
                                NewPackage(zusGnrLese, FieldKey._0344, asvEndeDatum);
                            }
                        }
                        leistungesa.SubPackages.AddLast(zusGnrLese);
                    }
                    // 0314 appears only nested under 0313, and 0328 only under 0327. Without their
                    // parent addition, the stored child node is never attached.
                    if (zusGnrLenr != null)
                    {
                        if (zusGnrLenrZusatz != null)
                        {
                            zusGnrLenr.SubPackages.AddLast(zusGnrLenrZusatz);
                        }
                        leistungesa.SubPackages.AddLast(zusGnrLenr);
                    }
                    if (zusGnrLeza != null)
                    {
                        if (sbuLabGoae != null)
                        {
                            zusGnrLeza.SubPackages.AddLast(sbuLabGoae);
                        }
                        leistungesa.SubPackages.AddLast(zusGnrLeza);
                    }
                    // 0331 and 0332 are added only when they are non-blank and a 0330 node exists
                    // to hold them; without an IdentifikationsNummer addition they are not
                    // written.
                    if (spLabGoae != null)
                    {
                        if (!string.IsNullOrWhiteSpace(identHashString))
                        {
                            NewPackage(spLabGoae, FieldKey._0331, identHashString);
                        }
                        if (!string.IsNullOrWhiteSpace(identHashWert))
                        {
                            NewPackage(spLabGoae, FieldKey._0332, identHashWert);
                        }
                        leistungesa.SubPackages.AddLast(spLabGoae);
                    }
                    if (zusGnrPersonalSach != null)
                    {
                        if (zusGnrPersonalSachLifetime != null)
                        {
                            AddChunkedDataToPackage(zusGnrPersonalSach, FieldKey._0340, zusGnrPersonalSachLifetime.Value, MAX_NOTE_LENGTH);
                        }
                        leistungesa.SubPackages.AddLast(zusGnrPersonalSach);
                    }
                    if (zusGnrPersonalSachTraeger != null)
                    {
                        if (zusGnrPersonalSachLifetimeTraeger != null)
                        {
                            AddChunkedDataToPackage(zusGnrPersonalSachTraeger, FieldKey._0341, zusGnrPersonalSachLifetimeTraeger.Value, MAX_NOTE_LENGTH);
                        }
                        leistungesa.SubPackages.AddLast(zusGnrPersonalSachTraeger);
                    }
                    // Each WeitereBegruendung becomes a 0320 node and takes at most one 0326 with
                    // the same GroupPosition; the matched entry is removed so it cannot be paired
                    // twice. Example: two 0320 texts and one 0326 all in group 1 give the 0326 to
                    // the first 0320 only. A 0326 with no matching group is not written.
                    foreach (var zusGnrCommon in zusGnrLese2)
                    {
                        var zusGnrCommon2 = NewPackage(leistungesa, FieldKey._0320, zusGnrCommon.Zusatztext);
                        for (int i = 0; i < zusGnrLenr2.Count; i++)
                        {
                            //0326 bei jedem Zusatztext aus der Liste (aTForm) der aTsatzzusatzangaben zuordnen, die im gleichen ATSTRUKTURID waren
                            if (zusGnrCommon.GroupPosition == zusGnrLenr2[i].GroupPosition)
                            {
                                NewPackage(zusGnrCommon2, FieldKey._0326, zusGnrLenr2[i].Zusatztext);
                                zusGnrLenr2.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // The practice number for the service comes from GetBSNRForLeistung and is
                    // written as 0350 unless replaced below.
                    var aTFormBSNR = GetBSNRForLeistung(leistung);

                    // For Ueberweisung, AmbulanteBehandlung and NotfallSchein, an ASV hospital IK
                    // number replaces 0350 with 0353, and a hospital pseudo-LANR replaces 0351
                    // with 0352; each replacement is independent. All other Schein kinds always
                    // get 0350 and 0351.
                    if (container.Schein.ScheinType == ScheinType.Ueberweisung || container.Schein.ScheinType == ScheinType.AmbulanteBehandlung || container.Schein.ScheinType == ScheinType.NotfallSchein)
                    {
                        if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
                        {
                            NewPackage(leistungesa, FieldKey._0353, leistung.IKNrASVHospital);
                        }
                        else
                        {
                            NewPackage(leistungesa, FieldKey._0350, aTFormBSNR);
                        }

                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                        {
                            NewPackage(leistungesa, FieldKey._0352, leistung.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(leistungesa, FieldKey._0351, leistung.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(leistungesa, FieldKey._0350, aTFormBSNR);
                        NewPackage(leistungesa, FieldKey._0351, leistung.Lanr);

                    }
                    // 0354 closes the service node when an ASV number is set.
                    if (!String.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(leistungesa, FieldKey._0354, leistung.ASVNr);

                    }
                }
            }
        }

        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            var hasKVKReadDate = false;

            // Writes the Scheinart as an invariant number, the VKNR and the Ktab code.
            // KtabToString also receives the special person group and the card read date.
            NewPackage(scheinData, FieldKey._0158, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture)); //Scheinart
            NewPackage(scheinData, FieldKey._0161, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey._0163, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead)); //berücksichtigung echte egk´s
            // The reader approval number is written trimmed and skipped when blank.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey._0165, container.KVK.ReaderApprovalNumber.Trim());
            }

            // hasKVKReadDate records whether the card has a read date. It later decides the 0181
            // fallback and whether 0182 is written.
            if (container.KVK.LastRead.HasValue)
            {
                hasKVKReadDate = true;
                NewPackage(scheinData, FieldKey._0166, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (container.KVK.ValidFrom.HasValue)
            {
                NewPackage(scheinData, FieldKey._0181, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else
            {
                // Without ValidFrom, a read card with a CDM version gets the fixed dummyDate as
                // 0181. If the read date or the CDM version is missing, 0181 is omitted.
                if (hasKVKReadDate == true && !string.IsNullOrEmpty(container.KVK.CDMVersion))
                {
                    string dummyDate = "20111001";
                    NewPackage(scheinData, FieldKey._0181, dummyDate);
                }
            }

            if (container.KVK.ValidUntil.HasValue)
            {
                NewPackage(scheinData, FieldKey._0167, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A seven-character IK is prefixed with "10" to make nine characters, e.g. "1234567"
            // becomes "101234567". Any other length, including empty or null, passes to 0168
            // unchanged.
            string kvknr = container.KVK.IK;
            if (!String.IsNullOrEmpty(kvknr) && kvknr.Length == 7)
            {
                kvknr = @"10" + kvknr;
            }

            NewPackage(scheinData, FieldKey._0168, kvknr);

            // The KV name 0182 is written only for read cards, trimmed and cut to 45 characters,
            // so a 50-character name keeps its first 45.
            if (hasKVKReadDate == true)
            {
                string KVName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(KVName))
                {
                    if (KVName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey._0182, KVName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey._0182, KVName.Trim());
                    }

                }
            }

            // Both 0179 and 0180 default to "00". A defined enum value is formatted with "00", so
            // a value of 4 becomes "04" and 12 stays "12".
            var bVerArt = _EgkKV;
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Undefined)
                bVerArt = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);

            NewPackage(scheinData, FieldKey._0179, bVerArt);

            var dmpKz = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Undefined)
                dmpKz = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);

            NewPackage(scheinData, FieldKey._0180, dmpKz);
            NewPackage(scheinData, FieldKey._0173, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey._0174, AbrechnungsGebietToString(container.Schein.FK4122));
            // 0175 is skipped for an Undefined PersonenKreis, while 0173 and 0174 are always
            // written.
            if (container.Schein.FK4123 != PersonenKreis.Undefined)
                NewPackage(scheinData, FieldKey._0175, PersonenKreisToString(container.Schein.FK4123));

            // Hyphens are removed before writing, e.g. "12-345" becomes "12345".
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                var arztNummer = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey._0176, arztNummer);
            }

            //0185 Sonstige Kostenträgerabrechnung
            if (container.Schein.FK4202)
                NewPackage(scheinData, FieldKey._0185, _EgkFlag);

            // 0215 carries the subgroup for every Schein.
            NewPackage(scheinData, FieldKey._0215, ScheinSubGroupToString(container.Schein.FK4239));

            // 0160 is the integer value of VermittlungsArt4103. It is written unless that value is
            // null, Unbekannt or SonstigerGrundBehinderung.
            if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.Unbekannt && container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.SonstigerGrundBehinderung)
            {
                var vVermittlung = NewPackage(scheinData, FieldKey._0160, ((int)container.Schein.VermittlungsArt4103.Value).ToString());

                // Code 0171 and contact date 0172 are written only for these four kinds. The code
                // is stripped of hyphens and then re-hyphenated, so the output form depends only
                // on GetVermittlungsCodeWithHyphens and not on how the stored code was hyphenated.
                if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Zusatzpersonalisierung ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Terminservicestelle ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Selektivvertrag ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Integrierteversorgung)
                {
                    if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114))
                    {
                        var dummyCode = GetVermittlungsCodeWithHyphens(GetVermittlungsCodeWithoutHyphens(container.Schein.VermittlungsCode4114));
                        NewPackage(vVermittlung, FieldKey._0171, dummyCode);
                    }

                    if (container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                    {
                        NewPackage(vVermittlung, FieldKey._0172, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }

                // The info text 0162 is added for any kind that passed the outer check, chunked at
                // the note limit.
                if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                {
                    AddChunkedDataToPackage(vVermittlung, FieldKey._0162, container.Schein.InfoVermittlungsArt4105, MAX_NOTE_LENGTH);
                }
            }
        }

        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;

            string scheinIDString = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Two patterns decide the insured-number field: 6 to 12 digits only is accepted for
            // 0089, and one capital letter followed by nine digits for 0101.
            string kvkPersonNumberRegex = @"^\d{6,12}$";
            string kvkCDMRegex = @"^[A-Z]\d{9}$";
            // regexMatched becomes true only when an eGK-style number was written and a non-empty
            // CDM version followed. It later decides whether 0098 falls back to "D".
            bool regexMatched = false;

            //Zusätzliche Patientennummer
            NewOptionalPackage(scheinData, FieldKey._0076, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            //Scheinnummer
            NewOptionalPackage(scheinData, FieldKey._0077, scheinIDString);
            // Namenszusatz
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                // Name affix, prefix word and title are limited to 20 characters. A longer value
                // is cut from the raw string; a shorter one is trimmed, except the prefix word,
                // which is written as is.
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey._0084, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._0084, kvk.NameAffix.Trim());
                }
            }
            // Vorsatzwort
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey._0102, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._0102, kvk.Vorsatzwort);
                }
            }
            //VersNachname
            if (kvk.Name.Length > 45)
            {
                // Surname and first name are cut to 45 characters. Both are read without a null
                // check, so these properties must be set.
                NewPackage(scheinData, FieldKey._0085, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey._0085, kvk.Name);
            }

            //VersVorname
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey._0086, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey._0086, kvk.FirstName);
            }

            //VersDoB
            NewPackage(scheinData, FieldKey._0087, kvk.DateOfBirthForADT(true));

            //Titel
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey._0088, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._0088, kvk.Title.Trim());
                }
            }

            // versName builds "Name, FirstName" for the error message only. If one part is empty
            // no comma is added, so a surname alone gives just the surname.
            string versName = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                versName = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (versName.Length > 0)
                {
                    versName += ", ";
                }
                versName += kvk.FirstName;
            }

            // With a known card type, an eGK-style ID goes to 0101 unless it equals the excluded
            // literal, compared ignoring case. A digits-only ID goes to 0089, and anything else
            // throws. With an Undefined card type only a digits-only ID is accepted. An empty ID
            // writes neither field.
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (kvk.CardType != KVKCardType.Undefined)
                {
                    // eGK ab KT 4926
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, kvkCDMRegex) && string.Compare(kvk.MembershipID, "T555558879", true) != 0)
                    {
                        NewPackage(scheinData, FieldKey._0101, kvk.MembershipID);

                        //ElgaPackages
                        if (kvk.LastRead.HasValue)
                        {
                            // CDM version 0079 requires a card read date. FixCDMVersion is called
                            // with false, and an empty result writes nothing and leaves
                            // regexMatched false.
                            string cdmVersion = FixCDMVersion(kvk.CDMVersion, false);
                            if (!String.IsNullOrEmpty(cdmVersion))
                            {
                                NewPackage(scheinData, FieldKey._0079, cdmVersion);
                                regexMatched = true;
                            }
                        }

                        if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                        {

                            // One VSDM entry is picked for the card's quarter. Its timestamp goes
                            // to 0080 as yyyyMMddHHmmss with status 0081, error code 0082 only
                            // when positive, and checksum 0083 only when non-blank.
                            eGKVSDMData feld3002VSD = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                            if (feld3002VSD != null)
                            {
                                SubPackageData feld3002 = NewPackage(scheinData, FieldKey._0080, feld3002VSD.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(feld3002, FieldKey._0081, feld3002VSD.StatusVSDUpdate.ToString());
                                if (feld3002VSD.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(feld3002, FieldKey._0082, feld3002VSD.ErrorCodeVSDUpdate.ToString());
                                }
                                if (!string.IsNullOrWhiteSpace(feld3002VSD.CheckSumVSDUpdate))
                                {
                                    NewPackage(feld3002, FieldKey._0083, feld3002VSD.CheckSumVSDUpdate);
                                }
                            }
                        }

                    }
                    else if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, kvkPersonNumberRegex))
                    {
                        NewPackage(scheinData, FieldKey._0089, kvk.MembershipID);
                    }
                    else
                    {
                        // The message names the rejected ID and the patient built in versName. The
                        // exception leaves this method, so no package is completed for this
                        // Schein.
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, versName));
                    }
                }
                else
                {
                    // egk bzw. ksk, ungültig nur zahlen erlaubt
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, kvkPersonNumberRegex))
                    {
                        NewPackage(scheinData, FieldKey._0089, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, versName));
                    }
                }
            }

            // Address length limits: street 46, house number 9, address addition and city 40
            // characters. A cut value is taken from the raw string, while a short value is trimmed
            // (the city is not trimmed).
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey._0091, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._0091, kvk.StreetOhneHN.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey._0093, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._0093, kvk.Hausnummer.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey._0099, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._0099, kvk.AnschriftZusatz.Trim());
                }
            }

            // VerifyZipCodeAndSubstitution may change zip through ref. The substitute goes to 0096
            // only for Ktab G0; otherwise the card's ZipCode is used if non-empty.
            string zip = kvk.ZipCodeSubstitute;
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zip);
            if (!string.IsNullOrEmpty(zip) && !string.IsNullOrEmpty(zip.Trim()) && container.Schein.FK4106 == Ktab.G0)
            {
                NewPackage(scheinData, FieldKey._0096, zip.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey._0096, kvk.ZipCode);
            }

            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey._0098, kvk.WLC.Trim());
            }
            else
            {
                if (regexMatched == true)
                {
                    //Wenn egk und wicl ist leer und postbox leer dann "D"
                    if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                    {
                        NewPackage(scheinData, FieldKey._0098, "D");
                    }
                }
            }

            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey._0097, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._0097, kvk.City);
                }
            }

            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey._0103, kvk.PostfachZipCode.Trim());
            }

            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey._0104, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._0104, kvk.PostfachCity.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                //Sonderzeichen entfernen
                string postfachString = AbstractParserMethod.CleanPostfachString(kvk.Postfach);
                // The PO box is cleaned by CleanPostfachString before the 8-character limit is
                // applied, so the limit counts the cleaned characters.
                if (postfachString.Length > 8)
                {
                    NewPackage(scheinData, FieldKey._0105, postfachString.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._0105, postfachString.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey._0106, kvk.PostfachWLC.Trim());
            }

            // 0100 takes WOP when its trimmed value has one or two characters. Otherwise it gets
            // "00" when the CDM version compares at or above "5.2.0"; in all other cases it is
            // omitted.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey._0100, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                //Laut BB-RZV: Es wird immer der Internationale-Code durch die netz geschickt, wenn er nicht gesetzt ist und die elektonische karte vorliegt.  -> ticket: NIETSD171591
                NewPackage(scheinData, FieldKey._0100, _EgkKV);
            }


            // Insurant types other than Primary, Family and Pensioner write no 0092.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Primary:
                    NewPackage(scheinData, FieldKey._0092, "1");
                    break;
                case InsurantTypes.Family:
                    NewPackage(scheinData, FieldKey._0092, "3");
                    break;
                case InsurantTypes.Pensioner:
                    NewPackage(scheinData, FieldKey._0092, "5");
                    break;
            }

            // 0094 is always written, because any gender value not listed falls to the default
            // "U".
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey._0094, "W"); //Weiblich
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey._0094, "M"); //Männlich
                    break;
                case GenderDef.Divers:
                    NewPackage(scheinData, FieldKey._0094, "X");
                    break;
                case GenderDef.NotSpecified:
                    NewPackage(scheinData, FieldKey._0094, "D");
                    break;
                default:
                    NewPackage(scheinData, FieldKey._0094, "U"); //Unbekannt
                    break;
            }
        }
    }
}
