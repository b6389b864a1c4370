/*
 * Builds the package tree of an accounting transmission for one cost center. It covers the header
 * and footer packages of the transmission and of the software block, a collective-data block, a
 * device-usage block, and one package per Schein with its patient, card, service and diagnosis
 * fields. Each Parse method creates a PackageData of a given Type and fills it through the
 * inherited NewPackage, NewOptionalPackage, AddTo and AddChunkedDataToPackage helpers, nesting
 * SubPackageData where a field belongs to a parent field. The four Schein parsers each start with
 * ParseCommonPackages and then add the fields specific to their Schein kind. ParseRvsa also reads
 * certificates from the database and per-cost-center settings from the property service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Dal.RoundRobin;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Implementation of kbv accounting revision 3.2019
    /// </summary>
    internal class ParserMethod32018 : AbstractParserMethod
    {
        /// <summary>
        /// Flag for egk cards
        /// </summary>
        private const string _EgkFlag = "1";
        /// <summary>
        /// KV Flag for egk cards
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Constructor for class
        /// </summary>
        /// <param name="config">Config file for accounting</param>
        /// <param name="costCenter">Cost center for accounting</param>
        public ParserMethod32018(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }
        
        #region implementing abstract class methods
        /// <summary>
        /// Returns a footer package whose only content is its TransmissionFooter type; no fields
        /// are added.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData piPackage = new PackageData
            {
                Type = PackageDataType.TransmissionFooter,
            };
            return piPackage;
        }

        /// <summary>
        /// Fills the transmission header from adt0Info. Mandatory fields are passed to NewPackage
        /// unconditionally. The practice sub-level, telephone number, prefix word and doctor stamp
        /// are added only when their source string is non-null and non-empty.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData rootPackage = new PackageData();
            rootPackage.Type = PackageDataType.TransmissionHeader;
            NewPackage(rootPackage, FieldKey.ArztEindeutigeIdentifikationsnummer, adt0Info.KbvNumber);
            // The recipient value is not taken from adt0Info; it is derived by
            // GetEmpfaenger9102FromBSNR, called with true.
            NewPackage(rootPackage, FieldKey.BSNRBlockBildenEmpfaengerOhneNACHDEMStandard20151Quartal, GetEmpfaenger9102FromBSNR(true));
            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenKVName, adt0Info.FK9212);
            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenKVIKNummer, adt0Info.Fk0102);
            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenPraxisName, adt0Info.Fk0121);
            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenPraxisStrasseundNummer, adt0Info.Fk0122);
            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenPraxisPostleitzahl, adt0Info.Fk0123);
            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenPraxisOrt, adt0Info.Fk0124);

            // A null or empty value for this optional field writes no package at all, rather than
            // an empty one.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(rootPackage, FieldKey.WPAdrBlockBildenPraxisWLCEbene1, adt0Info.Fk0125);
            }

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(rootPackage, FieldKey.WPAdrBlockBildenTelefonnummer, adt0Info.Fk0111);
            }

            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenArztname, adt0Info.Fk0126);

            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenArztBezDuAnrede, adt0Info.Fk0127);
            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenArztBezDuTitel, adt0Info.Fk0128);
            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenArztBezDuNamenszusatz, adt0Info.Fk0129);
            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenArztBezDuNachname, adt0Info.Fk0130);

            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(rootPackage, FieldKey.WPAdrBlockBildenArztBezDuVorsatzwort, adt0Info.Fk0131);
            }

            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenBSNR, adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(rootPackage, FieldKey.WPAdrBlockBildenArztstempel1, adt0Info.Fk0132);
            }

            // Today's date is formatted as yyyyMMdd with the invariant culture, so the value does
            // not depend on the server's regional settings.
            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenDateiredaktionelleAenderung, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(rootPackage, FieldKey.WPAdrBlockBildenAbrechnungsquartal, CurrentAccountingConfig.Quartal.ToString());//Verwendung des Quartals aus dem GUI

            // These two fields go through NewOptionalPackage without a local emptiness check,
            // leaving the handling of empty values to that helper.
            NewOptionalPackage(rootPackage, FieldKey.WPAdrBlockBildenVerbundzentraleKVIKNummer, adt0Info.FK9250);
            NewOptionalPackage(rootPackage, FieldKey.WPAdrBlockBildenVerbundzentraleName, adt0Info.FK9251);
            return rootPackage;
        }

        /// <summary>
        /// Software header made of today's date, the character-set sign and the group-code string;
        /// both strings from the caller are written as given.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData rootPackage = new PackageData();
            rootPackage.Type = PackageDataType.SoftwareHeader;
            NewPackage(rootPackage, FieldKey.WPHinweisederSoftware, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(rootPackage, FieldKey.WPZeichensatzSignatur, destEncodingSign);
            NewPackage(rootPackage, FieldKey.WPGruppencode, containedPackages);
            return rootPackage;
        }

        /// <summary>
        /// Footer of the software block; like ParseAdt9 it only sets the package type.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            PackageData rootPackage = new PackageData();
            rootPackage.Type = PackageDataType.SoftwareFooter;
            return rootPackage;
        }

        /// <summary>
        /// Returns null instead of a package, so callers must accept a null result for this block.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Collective-data header whose per-BSNR content comes from ParseBSNRs0201 over the given
        /// Scheine, with null passed as the third argument.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData rootPackage = new PackageData();
            rootPackage.Type = PackageDataType.AbrechnungssammeldatenHeader;

            this.ParseBSNRs0201(rootPackage, scheine, null);

            return rootPackage;
        }

        /// <summary>
        /// Produces the device-usage block per BSNR. It returns null when GetBSNRLaNr yields no
        /// BSNR; otherwise it returns a DevicesHeader package with one BSNR entry per key. It
        /// throws InsufficientPrivilegesException at the first BSNR without a matching cost center,
        /// so a partly built package is never returned.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // KBV Specification 2.1 and above: 4.2.1
            Dictionary<string, Dictionary<string, long>> bsnrLaNr = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

            PackageData rootPackage = null;
            if (bsnrLaNr.Count > 0)
            {
                // One DbContext serves both certificate queries and is disposed only after every
                // BSNR has been processed.
                using (DbContext dbContext = new DbContext())
                {
                    // GetRVCertificates takes a one-element long array; a fresh array is created
                    // before each of the two calls.
                    long[] lastUpdate = new long[1];
                    // Called with cost center id 0 and an empty string; the resulting list is used
                    // only to collect the GOP codes below.
                    List<RVCertificate> certificates = new RoundRobinData(dbContext).GetRVCertificates(0, string.Empty, lastUpdate, DateTime.MinValue);

                    // Distinct GOP codes of these certificates; the Contains check skips
                    // duplicates, so each code is stored once.
                    List<String> relevantGOP = new List<String>();
                    foreach (RVCertificate certificate in certificates)
                    {
                        if (!relevantGOP.Contains(certificate.GOP))
                        {
                            relevantGOP.Add(certificate.GOP);
                        }
                    }

                    // Becomes true at the first Leistung of any Schein whose FK5001 code appears
                    // in relevantGOP. No Scheine, or no matching code, leaves it false.
                    bool roundRobinNeeded = false;

                    foreach (KVKScheinContainer container in scheine)
                    {
                        foreach (List<Leistung> leistungsList in container.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungsList)
                            {
                                if (relevantGOP.Contains(leistung.FK5001))
                                {
                                    roundRobinNeeded = true;
                                    break;
                                }
                            }
                            // A break only leaves the innermost loop, so the flag is tested again
                            // at each outer level to end the whole search after the first match.
                            if (roundRobinNeeded)
                            {
                                break;
                            }
                        }
                        if (roundRobinNeeded)
                        {
                            break;
                        }
                    }

                    // The header is created as soon as at least one BSNR exists, even when
                    // round-robin output is not needed for any of them.
                    rootPackage = new PackageData();
                    rootPackage.Type = PackageDataType.DevicesHeader;
                    foreach (KeyValuePair<string, Dictionary<string, long>> kvp in bsnrLaNr)
                    {
                        // For each cost center
                        CostCenter costCenter = this.FindCostCenterByBSNR(kvp.Key);

                        if (costCenter != null)
                        {
                            SubPackageData costCenterHeader = NewPackage(rootPackage, FieldKey.BSNRBlockBildenBSNR, kvp.Key);

                            // Reads per-cost-center settings under the RoundRobin path. When a
                            // value is absent, participation defaults to false, unit use to 0 and
                            // materials to an empty string.
                            IPropertyContainer costCenterRoundRobin = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);

                            bool roundRobin = costCenterRoundRobin.GetBoolean("RV_Participation", false);
                            long unitUse = costCenterRoundRobin.GetInt64("RV_UnitUse", 0);
                            // Materials is a '|'-separated flag list read by position with a
                            // 1-based MaterialID. For "1|0|1", MaterialID 1 reads index 0 ("1"),
                            // MaterialID 2 reads index 1 ("0") and MaterialID 3 reads index 2
                            // ("1"). An empty setting splits into a single empty element.
                            string[] materials = costCenterRoundRobin.GetString("RV_Materials", string.Empty).Split('|');

                            // Both operands are bool, so the non-short-circuit & gives the same
                            // result as &&. Device output needs both participation and a matching
                            // GOP; otherwise the else branch writes "0".
                            if (roundRobin & roundRobinNeeded)
                            {
                                //if RR participation and RR is needed
                                SubPackageData rrHeader = NewPackage(costCenterHeader, FieldKey.VdARRBlockBildenVerwendungRauchmelder, "1");

                                lastUpdate = new long[1];
                                // The second query is scoped to this cost center's ID, and only
                                // these certificates are reported under the BSNR.
                                List<RVCertificate> unitCertificates = new RoundRobinData(dbContext).GetRVCertificates(costCenter.ID, string.Empty, lastUpdate, DateTime.MinValue);

                                // With participation but no certificate for the cost center, only
                                // the "1" marker is written under the BSNR.
                                if ((unitCertificates != null) && (unitCertificates.Count > 0))
                                {
                                    // A unit use of 0 is written as the count "0" with no type
                                    // entries beneath it.
                                    if (unitUse == 0)
                                    {
                                        NewPackage(rrHeader, FieldKey.VdARRBlockBildenVerwendungRauchmelderAnzahl, (unitUse).ToString());
                                    }
                                    else
                                    {
                                        // With a nonzero count, an A entry is written for each
                                        // type-2 certificate whose material flag is "1", with the
                                        // manufacturer nested under the type name.
                                        SubPackageData unitHeader = NewPackage(rrHeader, FieldKey.VdARRBlockBildenVerwendungRauchmelderAnzahl, (unitUse).ToString());
                                        for (int i = 0; i < unitCertificates.Count; i++)
                                        {
                                            // The MaterialID <= materials.Length test comes first,
                                            // so && keeps IDs larger than the flag count from
                                            // indexing past the array.
                                            if ((unitCertificates[i].Typ == 2) && (unitCertificates[i].MaterialID <= materials.Length && materials[unitCertificates[i].MaterialID - 1] == "1"))
                                            {
                                                NewPackage(
                                                    NewPackage(unitHeader, FieldKey.VdARRBlockBildenVerwendungRauchmelderATypBezeichnung, unitCertificates[i].Unittyp),
                                                    FieldKey.VdARRBlockBildenVerwendungRauchmelderAHersteller,
                                                    unitCertificates[i].Manufacturer);
                                            }
                                        }
                                    }


                                    // Every certificate of the cost center gets a B entry with its
                                    // AnalytID, whether or not its material is flagged; only the
                                    // device-type value depends on the flag.
                                    for (int i = 0; i < unitCertificates.Count; i++)
                                    {
                                        long deviceType = 0;
                                        // Worked cases: a flagged type-2 certificate gives 0 when
                                        // unitUse is 0 and 2 when unitUse is 3. A flagged type-1
                                        // certificate gives 1 in both cases. An unflagged
                                        // certificate keeps 0.
                                        if (unitCertificates[i].MaterialID <= materials.Length && materials[unitCertificates[i].MaterialID - 1] == "1")
                                        {
                                            if (unitUse == 0 && unitCertificates[i].Typ == 2)
                                            {
                                                //without units in use, a unit device is reported with type 0
                                                deviceType = 0;
                                            }
                                            else
                                            {
                                                deviceType = unitCertificates[i].Typ;
                                            }
                                        }
                                        NewPackage(
                                            NewPackage(rrHeader, FieldKey.VdARRBlockBildenVerwendungRauchmelderBTypBezeichnung, unitCertificates[i].AnalytID),
                                            FieldKey.VdARRBlockBildenVerwendungRauchmelderBVerwendungsarterfassungsfaehigesGeraet, deviceType.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Without participation, or when no Leistung carries a relevant
                                // GOP, the BSNR gets the marker "0" and no device entries.
                                NewPackage(costCenterHeader, FieldKey.VdARRBlockBildenVerwendungRauchmelder, "0");
                            }
                        }
                        else
                        {
                            // Raised when FindCostCenterByBSNR returns null; the German message
                            // asks the user to switch user or change the access rights.
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }
            return rootPackage;
        }

        /// <summary>
        /// Emergency Schein: common packages first, then the treatment period and, for
        /// NotfallSchein instances, FK4126 and FK4243. A Schein of any other class returns with
        /// only the common packages.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.ScheinNotfaelle;
            NotfallSchein notfallSchein = container.Schein as NotfallSchein;
            if (null != notfallSchein)
            {
                // The period is written only when both ends are set, as the start in yyyyMMdd
                // followed by the end in yyyyMMdd in one 16-character value.
                if (notfallSchein.FK4125Von.HasValue && notfallSchein.FK4125Bis.HasValue)
                {
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab182eTabBehandlungszeitraumMonatGenau,
                    notfallSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                    notfallSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

            if (null == notfallSchein)
            {
                return scheinData;
            }

            NewOptionalPackage(scheinData, FieldKey.BehandlungAmbulanterTab183ejahr, notfallSchein.FK4126);

            // Unlike FK4126 just above, FK4243 goes through NewPackage rather than the optional
            // variant.
            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab224VerwendbareUrkundennummerWeiterbehandler, notfallSchein.FK4243);

            return scheinData;
        }

        /// <summary>
        /// Schein of the Belegarzt kind. The creation date and the delivery day are written for any
        /// Schein class; the operation keys, findings, periods and mediation flag need a
        /// BelegaerztlicheBehandlung instance.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.ScheinBelegaerztlicheBehandlung;

            BelegaerztlicheBehandlung belegArztSchein = container.Schein as BelegaerztlicheBehandlung;

            // The Schein's CreationDate in yyyyMMdd; it is written before the result of the cast
            // is checked.
            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab168DatumdesBehandlungsfallsauf2Stellen, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            if (null != belegArztSchein)
                NewOptionalPackage(scheinData, FieldKey.BehandlungAmbulanterTab183ejahr, belegArztSchein.FK4126);

            // The delivery day comes from the patient, not from the Schein, so it is also written
            // when the cast to BelegaerztlicheBehandlung fails.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab198DatumErsterSchwangerschaft,
                container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (null == belegArztSchein)
            {
                return scheinData;
            }

            // For the pre-operative subgroup, the three operation key lists are passed to AddTo
            // with a limit of 60, and FK4218 with nested FK4242 is written unconditionally. In
            // other subgroups that pair is written only when FK4218 is non-empty.
            if (belegArztSchein.FK4239 == ScheinUntergruppe.BelegarztPraeoperativeUntersuchung) //Subgroup 31
            {
                // The casts need FK4205, FK4207 and FK4208 to be List<string> instances or null;
                // any other collection type throws InvalidCastException.
                this.AddTo(scheinData, FieldKey.BehandlungAmbulanterTab178OperationsschluesselBezeichnungESK, (List<string>)belegArztSchein.FK4205, 60);
                this.AddTo(scheinData, FieldKey.BehandlungAmbulanterTab186OperationsschluesselBezeichnungESKmodular, (List<string>)belegArztSchein.FK4207, 60);
                this.AddTo(scheinData, FieldKey.BehandlungAmbulanterTab187OperationsschluesselBezeichnungESKagendenPACS, (List<string>)belegArztSchein.FK4208, 60);

                NewPackage(
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab174WichtigeBefunde, belegArztSchein.FK4218),
                    FieldKey.BehandlungAmbulanterTab223VerwendbareUrkundennummer, belegArztSchein.FK4242);
            }
            else if (!string.IsNullOrEmpty(belegArztSchein.FK4218))
            {
                NewPackage(
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab174WichtigeBefunde, belegArztSchein.FK4218),
                    FieldKey.BehandlungAmbulanterTab223VerwendbareUrkundennummer, belegArztSchein.FK4242);
            }

            // One period package per FK4233 entry, each holding the start date followed by the end
            // date, both in yyyyMMdd.
            foreach (FK4233 datum in belegArztSchein.FK4233)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab177Behandlungszeitraum, datum.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + datum.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Writes "1" only when FK4204 is true; the null test repeats the earlier return and
            // always passes here.
            if (null != belegArztSchein && belegArztSchein.FK4204 == true)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab214VermittlungstatusZALVINIA, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Referral Schein: the common packages, creation date, period, FK4126 and delivery day,
        /// then referral details that depend on the subgroup FK4239. A Schein that is not an
        /// Ueberweisung returns after the delivery day.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.ScheinUeberweisung;

            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab168DatumdesBehandlungsfallsauf2Stellen, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            Ueberweisung ueberweisungSchein = container.Schein as Ueberweisung;

            if (null != ueberweisungSchein)
            {
                // Same period rule as the other Schein parsers: both ends must be set.
                if (ueberweisungSchein.FK4125Von.HasValue && ueberweisungSchein.FK4125Bis.HasValue)
                {
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab182eTabBehandlungszeitraumMonatGenau,
                    ueberweisungSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                    ueberweisungSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

            if (null != ueberweisungSchein)
                NewOptionalPackage(scheinData, FieldKey.BehandlungAmbulanterTab183ejahr, ueberweisungSchein.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab198DatumErsterSchwangerschaft,
                container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (null == ueberweisungSchein)
            {
                return scheinData;
            }

            // In subgroups Muetterberatung and Zwangsbehandlung, FK4205 is handed to AddTo without
            // a null check, while FK4207 and FK4208 are skipped when null. In all other subgroups
            // each of the three lists is skipped when null.
            if (ueberweisungSchein.FK4239 == ScheinUntergruppe.Muetterberatung)    //Subgroup 21
            {
                this.AddTo(scheinData, FieldKey.BehandlungAmbulanterTab178OperationsschluesselBezeichnungESK, (List<string>)ueberweisungSchein.FK4205, 60);
                if (null != ueberweisungSchein.FK4207)
                    this.AddTo(scheinData, FieldKey.BehandlungAmbulanterTab186OperationsschluesselBezeichnungESKmodular, (List<string>)ueberweisungSchein.FK4207, 60);
                if (null != ueberweisungSchein.FK4208)
                    this.AddTo(scheinData, FieldKey.BehandlungAmbulanterTab187OperationsschluesselBezeichnungESKagendenPACS, (List<string>)ueberweisungSchein.FK4208, 60);
            }
            else if (ueberweisungSchein.FK4239 == ScheinUntergruppe.Zwangsbehandlung)  //Subgroup 27
            {
                this.AddTo(scheinData, FieldKey.BehandlungAmbulanterTab178OperationsschluesselBezeichnungESK, (List<string>)ueberweisungSchein.FK4205, 60);
                if (null != ueberweisungSchein.FK4207)
                    this.AddTo(scheinData, FieldKey.BehandlungAmbulanterTab186OperationsschluesselBezeichnungESKmodular, (List<string>)ueberweisungSchein.FK4207, 60);
                if (null != ueberweisungSchein.FK4208)
                    this.AddTo(scheinData, FieldKey.BehandlungAmbulanterTab187OperationsschluesselBezeichnungESKagendenPACS, (List<string>)ueberweisungSchein.FK4208, 60);
            }
            else
            {
                if (null != ueberweisungSchein.FK4205)
                    this.AddTo(scheinData, FieldKey.BehandlungAmbulanterTab178OperationsschluesselBezeichnungESK, (List<string>)ueberweisungSchein.FK4205, 60);
                if (null != ueberweisungSchein.FK4207)
                    this.AddTo(scheinData, FieldKey.BehandlungAmbulanterTab186OperationsschluesselBezeichnungESKmodular, (List<string>)ueberweisungSchein.FK4207, 60);
                if (null != ueberweisungSchein.FK4208)
                    this.AddTo(scheinData, FieldKey.BehandlungAmbulanterTab187OperationsschluesselBezeichnungESKagendenPACS, (List<string>)ueberweisungSchein.FK4208, 60);
            }

            // Free text FK4226 is used only when it is non-blank and at least one of FK4242 or
            // FK4249 is non-blank; FK4242 wins when both are set. For example, FK4226 "x", FK4242
            // blank and FK4249 "y" nests FK4249 under the free text.
            if (!string.IsNullOrWhiteSpace(ueberweisungSchein.FK4226)
                && (!string.IsNullOrWhiteSpace(ueberweisungSchein.FK4242)
                    || !string.IsNullOrWhiteSpace(ueberweisungSchein.FK4249)))
            {
                SubPackageData textpackage = NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab184Freitext, ueberweisungSchein.FK4226);

                if (!string.IsNullOrWhiteSpace(ueberweisungSchein.FK4242))
                {
                    NewPackage(textpackage, FieldKey.BehandlungAmbulanterTab223VerwendbareUrkundennummer, ueberweisungSchein.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(ueberweisungSchein.FK4249))
                {
                    NewPackage(textpackage, FieldKey.BehandlungAmbulanterTab230VerwendbareUrkundennummerParallel177, ueberweisungSchein.FK4249);
                }
            }
            else
            {
                // Fallback when the free-text condition fails: FK4218 with FK4242 nested beneath,
                // or, when FK4218 is empty, the encrypted findings FK4219.
                if (!string.IsNullOrEmpty(ueberweisungSchein.FK4218))
                {
                    NewPackage(
                        NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab174WichtigeBefunde, ueberweisungSchein.FK4218),
                        FieldKey.BehandlungAmbulanterTab223VerwendbareUrkundennummer, ueberweisungSchein.FK4242);
                }
                else
                {
                    // Reached only when FK4218 is empty; FK4219 is passed to NewPackage whatever
                    // its content.
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab175WichtigeBefundeVerschluesselt, ueberweisungSchein.FK4219);
                }
            }

            if (!string.IsNullOrEmpty(ueberweisungSchein.FK4220))
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab176KrankenhausUeberNachenstehendePunkte, ueberweisungSchein.FK4220);
            }

            // The referral type, the eGK extra info and the billing reason FK4229 are written only
            // for the subgroups Zwangsbehandlung and HausarztzentrierteVersorgung.
            if (ueberweisungSchein.FK4239 == ScheinUntergruppe.Zwangsbehandlung || ueberweisungSchein.FK4239 == ScheinUntergruppe.HausarztzentrierteVersorgung)
            {
                // Maps FK4221 to a code: Chemotherapie gives "4", Konsiliaruntersuchung "1" and
                // WeiterbehandlungFallabschluss "2". Strahlentherapie gives "1" or "3" depending
                // on the subgroup. Any other value writes no field.
                switch (ueberweisungSchein.FK4221)
                {
                    case UeberweisungsArt.Chemotherapie:
                        NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab179UeberweisungBemerkungenArtderUeberweisung, "4");
                        break;

                    case UeberweisungsArt.Konsiliaruntersuchung:
                        NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab179UeberweisungBemerkungenArtderUeberweisung, "1");
                        break;


                    case UeberweisungsArt.WeiterbehandlungFallabschluss:
                        NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab179UeberweisungBemerkungenArtderUeberweisung, "2");
                        break;

                    case UeberweisungsArt.Strahlentherapie:
                        // In the HausarztzentrierteVersorgung subgroup Strahlentherapie shares
                        // code "1" with Konsiliaruntersuchung; under Zwangsbehandlung it is "3".
                        if (ueberweisungSchein.FK4239 == ScheinUntergruppe.HausarztzentrierteVersorgung)
                        {
                            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab179UeberweisungBemerkungenArtderUeberweisung, "1");
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab179UeberweisungBemerkungenArtderUeberweisung, "3");
                        }
                        break;
                }

                // eGK extra info for Zwangsbehandlung only. FK4225 is used when it and at least
                // one of FK4241 or FK4248 are non-blank, with FK4241 preferred. Otherwise FK4217
                // is written, with FK4241 nested, when FK4217 is non-empty.
                if (ueberweisungSchein.FK4239 == ScheinUntergruppe.Zwangsbehandlung)
                {
                    if (!string.IsNullOrWhiteSpace(ueberweisungSchein.FK4225)
                        && (!string.IsNullOrWhiteSpace(ueberweisungSchein.FK4241)
                            || !string.IsNullOrWhiteSpace(ueberweisungSchein.FK4248)))
                    {
                        SubPackageData textpackage = NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab222ZusatzinfoEGK, ueberweisungSchein.FK4225);

                        if (!string.IsNullOrWhiteSpace(ueberweisungSchein.FK4241))
                        {
                            NewPackage(textpackage, FieldKey.BehandlungAmbulanterTab233GesundheitsIDCSOC, ueberweisungSchein.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(ueberweisungSchein.FK4248))
                        {
                            NewPackage(textpackage, FieldKey.BehandlungAmbulanterTab240GesundheitsIDummerParallelSOC, ueberweisungSchein.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(ueberweisungSchein.FK4217))
                    {
                        NewPackage(
                            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab173ZusatzinformationenaufderEGK, ueberweisungSchein.FK4217),
                            FieldKey.BehandlungAmbulanterTab233GesundheitsIDCSOC, ueberweisungSchein.FK4241);
                    }
                }
                if (!string.IsNullOrEmpty(ueberweisungSchein.FK4229))
                {
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab180AbrechnungstechnischBegruendeterVeranlassungsfall, ueberweisungSchein.FK4229);
                }

            }

            //Change in Version 5.9

            if (ueberweisungSchein.FK4234)
            {
                // Reached only when FK4234 is set; ueberweisungSchein cannot be null here because
                // of the earlier return.
                this.ParsePsychoTherapy(ueberweisungSchein.FK4235, scheinData);
            }

            if (null != ueberweisungSchein && ueberweisungSchein.FK4204 == true)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab214VermittlungstatusZALVINIA, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Ambulatory Schein: the common packages, creation date, period, FK4126 and delivery day.
        /// For AmbulanteBehandlung instances it adds the psychotherapy block and the DMP and
        /// mediation flags.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            this.ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.ScheinAmbulanteBehandlung;
            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab168DatumdesBehandlungsfallsauf2Stellen, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            AmbulanteBehandlung ambBehandlungsschein = container.Schein as AmbulanteBehandlung;

            if (null != ambBehandlungsschein)
            {
                // The period needs both FK4125Von and FK4125Bis; with only one of them set, no
                // period is written.
                if (ambBehandlungsschein.FK4125Bis.HasValue && ambBehandlungsschein.FK4125Von.HasValue)
                {
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab182eTabBehandlungszeitraumMonatGenau,
                    ambBehandlungsschein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                    ambBehandlungsschein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

            if (null != ambBehandlungsschein)
                NewOptionalPackage(scheinData, FieldKey.BehandlungAmbulanterTab183ejahr, ambBehandlungsschein.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab198DatumErsterSchwangerschaft,
                container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            //Change in Version 5.9
            if (null != ambBehandlungsschein && ambBehandlungsschein.FK4234)
            {
                // The psychotherapy block is built only when FK4234 is set and the Schein is an
                // AmbulanteBehandlung.
                this.ParsePsychoTherapy(ambBehandlungsschein.FK4235, scheinData);
            }

            if (null != ambBehandlungsschein && ambBehandlungsschein.FK4236)
            {
                // FK4236 writes the prevention marker "1"; false writes nothing.
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab218DMPPraeventionVorsorgeUntersuchung, "1");
            }

            if (null != ambBehandlungsschein && ambBehandlungsschein.FK4204 == true)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab214VermittlungstatusZALVINIA, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Parse and write psycho therapy information into Package xml
        /// </summary>
        /// <param name="anerkennungsBescheidDatums">list of AB, FK4235</param>
        /// <param name="scheinData">0103/0102 xdt-package</param>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // The head package with "1" is written even for an empty list, so callers invoke this
            // only when FK4234 is set.
            SubPackageData psychoHeadPackage = NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab209Psychotherapie, "1");

            foreach (FK4235 fk4235 in anerkennungsBescheidDatums)
            {
                // One package per approval entry, holding its FK4235Value date; the optional
                // fields below nest under this package.
                SubPackageData psychoPackage = NewPackage(psychoHeadPackage, FieldKey.BehandlungAmbulanterTab210Psychotherapievom, fk4235.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                // The file reference FK4299 is added only when it is non-blank; the FK4247 date
                // only when it has a value.
                if (false == string.IsNullOrWhiteSpace(fk4235.FK4299))
                {
                    NewPackage(psychoPackage, FieldKey.BehandlungAmbulanterTab229Aktenzeichen, fk4235.FK4299);
                }

                if (fk4235.FK4247.HasValue)
                {
                    NewPackage(psychoPackage, FieldKey.BehandlungAmbulanterTab221VorgangsnnrVersicherungstraeger, fk4235.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // Entries with at least one approved service in FK4244 are written by
                // ParseBewilligteLeistung; a null or empty FK4244 routes the entry to
                // ParseNewPTFields instead.
                if (fk4235.FK4244 != null && fk4235.FK4244.Count > 0)
                {
                    this.ParseBewilligteLeistung(fk4235, psychoPackage);
                }
                else
                {
                    this.ParseNewPTFields(fk4235, psychoPackage);
                }
            }
        }

        /// <summary>
        /// Parse common package for belegarzt, ambulante, überweisung und notfall
        /// </summary>
        /// <param name="container">KVK schein container</param>
        /// <param name="scheinData">Root schein package data</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The AKR state is read once from the current cost center and passed to both diagnosis
            // steps, so they apply the same filter.
            bool akrAktiv = this.CurrentCostCenter.AKR_Aktiv;

            // The patient, Schein, service, diagnosis and permanent-diagnosis steps all write into
            // the same scheinData; none returns a value, and each caller sets the Schein Type only
            // after they finish.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData,akrAktiv);
            Parse3670(container, scheinData,akrAktiv);
        }

        /// <summary>
        /// Parse 3670 Package (PermanentDiagnosis)
        /// </summary>
        /// <param name="container">KVK schein container</param>
        /// <param name="scheinData">Root schein package data</param>
        /// <param name="akrAktiv">Is AKR currently active</param>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool akrAktiv)
        {
            // With AKR active, only permanent diagnoses marked IsAbrechnungsrelevant are written;
            // with AKR inactive, all of them are.
            foreach (PermanentScheinDiagnosis spd in container.PermanentDiagnoses)
            {
                if (!akrAktiv || spd.IsAbrechnungsrelevant)
                {
                    //Diags. (Old) Dauerdiagnose
                    SubPackageData sub = NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab153Diagnose, spd.PermanentDiagnosis.FK3673);
                    // Unlike Parse6000, the sureness value is written for every permanent
                    // diagnosis, with no test for NA or undefined values.
                    NewPackage(sub, FieldKey.BehandlungAmbulanterTab154DiagnoseSicherheit, DiagnosticSurenessToString(spd.FK3674));
                    // A side localization of NA leaves the field out.
                    if (spd.FK3675 != SideLocalization.NA)
                    {
                        NewPackage(sub, FieldKey.BehandlungAmbulanterTab155SeitenlokalisationDefAamp, SideLocalizationToString(spd.FK3675));
                    }
                    // Free text and encrypted free text are passed to AddTo with a limit of 60.
                    AddTo(sub, FieldKey.BehandlungAmbulanterTab156Freitext, spd.FK3676, 60);

                    AddTo(sub, FieldKey.BehandlungAmbulanterTab157FreitextDiagnosenverschluesselt, spd.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Parse 6000 Package (Schein Diagnoses)
        /// </summary>
        /// <param name="container">KVK schein container</param>
        /// <param name="scheinData">Root schein package data</param>
        /// <param name="akrAktiv">Is AKR currently active</param>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool akrAktiv)
        {
            // Same AKR filter as Parse3670, applied to the Schein diagnoses.
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                if (!akrAktiv || diag.IsAbrechnungsrelevant)
                {
                    SubPackageData sub = NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab264AngabenzurDiagnoseICD10GMEbene3,
                        diag.CustomDiagnosis.Diagnosis.FK6001);

                    // Sureness is written only when it is not NA and is a declared enum member, so
                    // an integer cast to DiagnosticSureness outside the declared values is
                    // dropped.
                    if (diag.FK6003 != DiagnosticSureness.NA && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                    {
                        NewPackage(sub, FieldKey.BehandlungAmbulanterTab265DiagnosensicherheitKATSICHERHEIT, DiagnosticSurenessToString(diag.FK6003));
                    }

                    if (diag.FK6004 != SideLocalization.NA)
                    {
                        NewPackage(sub, FieldKey.BehandlungAmbulanterTab266SeitenlokalisationKATSEITE, SideLocalizationToString(diag.FK6004));
                    }

                    AddTo(sub, FieldKey.BehandlungAmbulanterTab267Freitext, diag.FK6006, 60);

                    AddTo(sub, FieldKey.BehandlungAmbulanterTab268Freitextverschluesselt, diag.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Parse 5000 Package (Leistung package)
        /// </summary>
        /// <param name="container">KVK schein container</param>
        /// <param name="scheinData">Root schein package data</param>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // One date block per PatientVisit, keyed by VisitStarts in yyyyMMdd, with each
            // Leistung of that visit nested beneath it.
            foreach (PatientVisit pv in container.Leistung.Keys)
            {
                SubPackageData fall = NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab203EinzelleistungEBMFall01DatumFallblock,
                    pv.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                foreach (Leistung l in container.Leistung[pv])
                {
                    SubPackageData l5000 = NewPackage(fall, FieldKey.BehandlungAmbulanterTab204EinzelleistungEBMLeistungID,
                        l.FK5001);

                    // Quantity is written only for values from 2 to 999, padded to three digits: 5
                    // becomes "005" and 42 becomes "042". A quantity of 1 or less, or of 1000 or
                    // more, writes nothing.
                    if (l.Quantity > 1 && l.Quantity < 1000)
                    {
                        NewPackage(l5000, FieldKey.BehandlungAmbulanterTab208AnzahlLeistung, l.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    // These variables hold packages created with a null parent. They are attached
                    // to l5000 only after the switch, and only in the parent–child combinations
                    // checked there.
                    SubPackageData zusatzSyndrom = null;
                    SubPackageData zusatzMulti = null;
                    SubPackageData zusatzMorbAls = null;
                    SubPackageData zusatzSingle = null;
                    SubPackageData leistungFreitextGruppe = null;
                    SubPackageData textpackage = null;
                    // lzListe collects Liste_Parallel entries and gruppenListe collects
                    // Liste_Parallel_gruppiert entries; the two are paired by GroupPosition after
                    // the switch.
                    List<LeistungsZusatz> lzListe = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> gruppenListe = new List<LeistungsZusatz>();
                    SubPackageData gop88500Package = null;
                    SubPackageData gop88500Wirkstoffpackage = null;
                    SubPackageData gop88500KennzeichenGruppe = null;
                    SubPackageData gop88500Kennzeichenpackage = null;
                    string datumWirkstoffe = null;
                    string datumKennzeichen = null;

                    // Text-type Zusatzangaben are gathered before the switch with
                    // GetAllZusatztexteForZusatz, which is why the switch does nothing for those
                    // kinds. A result made only of whitespace counts as empty.
                    string packListe = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.Pack_Liste_des_Arzneimittel_Rahmenvertrags_zur_spez_Schmerztherapie, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(packListe) && !string.IsNullOrEmpty(packListe.Trim()))
                    {
                        // The pack list is kept as a detached package and later copied in pieces
                        // of 60 into leistungFreitextGruppe; without a Geloest entry it is not
                        // written.
                        textpackage = NewPackage((SubPackageData)null, FieldKey.BehandlungAmbulanterTab210AbrechnungsobergrenzeEcSM, packListe);
                    }

                    packListe = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.Begruendung, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(packListe) && !string.IsNullOrEmpty(packListe.Trim()))
                    {
                        // Justification, group text, diagnosis text and description are each added
                        // directly under l5000 in pieces of 60.
                        this.AddChunkedDataToPackage(l5000, FieldKey.BehandlungAmbulanterTab213Freitext, packListe, 60);
                    }

                    packListe = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.Gruppenfreitext, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(packListe) && !string.IsNullOrEmpty(packListe.Trim()))
                    {
                        this.AddChunkedDataToPackage(l5000, FieldKey.BehandlungAmbulanterTab214Gruppenfreitext, packListe, 60);
                    }

                    packListe = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.Diagnosefreitext, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(packListe) && !string.IsNullOrEmpty(packListe.Trim()))
                    {
                        this.AddChunkedDataToPackage(l5000, FieldKey.BehandlungAmbulanterTab208Diagnosefreitext, packListe, 60);
                    }

                    packListe = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.Bezeichnung, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(packListe) && !string.IsNullOrEmpty(packListe.Trim()))
                    {
                        this.AddChunkedDataToPackage(l5000, FieldKey.BehandlungAmbulanterTab228BezeichnungCare57, packListe, 60);
                    }

                    packListe = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.GOP_88500_Datum_EstLevel, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(packListe) && !string.IsNullOrEmpty(packListe.Trim()))
                    {
                        // These two detached packages serve only as carriers of text; their Value
                        // is later copied into the matching GOP 88500 group.
                        gop88500Wirkstoffpackage = NewPackage((SubPackageData)null, FieldKey.BehandlungAmbulanterTab242WirkstoffeBegruendung88500NummerEstLevel, packListe);
                    }

                    packListe = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.GOP_88500_Datum_EstLevel_Kennzeichen, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(packListe) && !string.IsNullOrEmpty(packListe.Trim()))
                    {
                        gop88500Kennzeichenpackage = NewPackage((SubPackageData)null, FieldKey.BehandlungAmbulanterTab243WirkstoffeBegruendung88500KennzeichenEstLevel, packListe);
                    }

                    //Zusatzangaben
                    foreach (LeistungsZusatz zusatz in l.Zusatzangaben)
                    {
                        // Kinds written straight under l5000 produce one package per occurrence.
                        // Kinds stored in a variable keep only their last occurrence, because each
                        // match overwrites the variable.
                        switch (zusatz.Zusatzangabe)
                        {
                            case Keytabs.GnrZusatzangabe.Datum_Sakrale_Manipulation:
                                // ReverseDate is applied before writing; the same conversion is
                                // used for the two vertebroplasty dates.
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab217DatumderSakralenManipulationdotdotdotmit, ReverseDate(zusatz.Zusatztext));//date has to be reverted
                                break;
                            case Keytabs.GnrZusatzangabe.GOP_88214_Menge_Serum:
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab225MengeSerumdotdotEmbGramm, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.GSF_Geburtsdatum:
                                // The GSF birth date is left out for Scheine of type
                                // MuetterKindpass.
                                if (container.Schein.ScheinType != ScheinType.MuetterKindpass)
                                {
                                    NewPackage(l5000, FieldKey.BehandlungAmbulanterTab211GSFGeburtsdatum, zusatz.Zusatztext);
                                }
                                break;
                            case Keytabs.GnrZusatzangabe.GSF_Geburtsgewicht:
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab212GSFGeburtsgewicht, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Geschlecht_des_Kindes_Mutterpass:
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab221GeschlechtdesKindesMutterpass, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.GOP_88212_34781_Datum_Vertebroplastie:
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab225DatumderVertebroplastieII13067, ReverseDate(zusatz.Zusatztext));//date has to be formatted
                                break;
                            case Keytabs.GnrZusatzangabe.Anzahl_Wirbelkoerper:
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab218AnzahlderWirbelkoerper, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Morbus_Alzheimer_Stadium:
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab226MorbusAlzheimerSchweregrad, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Anzahl_Bausteine:
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab215AnzahlderBausteine3Stellen, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Pruefung_Details:
                                zusatzMulti = NewPackage((SubPackageData)null, FieldKey.BehandlungAmbulanterTab223MethodevalentedetailliertkodiertPruefung, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Objekt:
                                zusatzSingle = NewPackage((SubPackageData)null, FieldKey.BehandlungAmbulanterTab231Begutachtungsobjekt, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Geloest:
                                leistungFreitextGruppe = NewPackage((SubPackageData)null, FieldKey.BehandlungAmbulanterTab206Leistungsausloeser, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.GOP_88212_34795_Datum1_vertebroplastie:
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab224DatumderVertebroplastieIron1, ReverseDate(zusatz.Zusatztext));//date has to be formatted
                                break;
                            case Keytabs.GnrZusatzangabe.Liste_Parallel:
                                lzListe.Add(zusatz);
                                break;
                            case Keytabs.GnrZusatzangabe.Stelle:
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab233Lokalisation, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Anzahl:
                                // Padded to three digits, so "7" becomes "007"; text of three or
                                // more characters is left unchanged.
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab207AnzahlBegutachtungsobjekte3Stellen, zusatz.Zusatztext.PadLeft(3, '0'));//has to be formatted correct
                                break;
                            case Keytabs.GnrZusatzangabe.Strom:
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab219Stromquelle, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Beratung_Lebensende:
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab202FreitextderArztreferenzbearbeitung, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Pruefung_Hinweis:
                                zusatzSyndrom = NewPackage((SubPackageData)null, FieldKey.BehandlungAmbulanterTab220Methodenvalenz, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Liste_Parallel_gruppiert:
                                gruppenListe.Add(zusatz);
                                break;
                            case Keytabs.GnrZusatzangabe.Code_Sonstiges:
                                NewPackage(l5000, FieldKey.BehandlungAmbulanterTab216CodesonstigesCareKomplex, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Pack_Substanz:
                                zusatzMorbAls = NewPackage((SubPackageData)null, FieldKey.BehandlungAmbulanterTab205Arzneimittel, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.GOP_88500_Wirkstoffe:
                                // An empty Zusatztext is replaced by the string "999999"; the
                                // Kennzeichen group below uses the same substitution.
                                gop88500Package = NewPackage((SubPackageData)null, FieldKey.BehandlungAmbulanterTab240WirkstoffeBegruendung88500,
                                    string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.GOP_88500_Kennzeichen:
                                gop88500KennzeichenGruppe = NewPackage((SubPackageData)null, FieldKey.BehandlungAmbulanterTab241KennzeichenBegruendung88500,
                                    string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.ASV_Datum_Wirkstoffe:
                                // The two ASV dates are only stored here; they are written later
                                // under leistungFreitextGruppe when the conditions there hold.
                                datumWirkstoffe = zusatz.Zusatztext;
                                break;
                            case Keytabs.GnrZusatzangabe.ASV_Datum_Kennzeichen:
                                datumKennzeichen = zusatz.Zusatztext;
                                break;

                            //already handled before the switch
                            case Keytabs.GnrZusatzangabe.GOP_88500_Datum_EstLevel:
                            case Keytabs.GnrZusatzangabe.GOP_88500_Datum_EstLevel_Kennzeichen:
                            case Keytabs.GnrZusatzangabe.Diagnosefreitext:
                            case Keytabs.GnrZusatzangabe.Gruppenfreitext:
                            case Keytabs.GnrZusatzangabe.Begruendung:
                            case Keytabs.GnrZusatzangabe.Bezeichnung:
                            case Keytabs.GnrZusatzangabe.Pack_Liste_des_Arzneimittel_Rahmenvertrags_zur_spez_Schmerztherapie:
                                break;
                        }
                    }

                    // The trigger group is attached only when a Geloest entry exists; the pack
                    // list and the ASV dates depend on it and are dropped without it.
                    if (null != leistungFreitextGruppe)
                    {
                        if (null != textpackage)
                        {
                            this.AddChunkedDataToPackage(leistungFreitextGruppe, FieldKey.BehandlungAmbulanterTab210AbrechnungsobergrenzeEcSM, textpackage.Value, 60);
                        }

                        // ASV dates need an ASV team number and both date texts, and GOPs 88500 to
                        // 88699 are still excluded. FK5001 "88510" gets no dates. "01234", parsed
                        // as 1234, or a non-numeric code leaves isGop885xx false, so the dates are
                        // written.
                        if (!string.IsNullOrEmpty(l.ASVNr) &&
                            !string.IsNullOrEmpty(datumWirkstoffe) && !string.IsNullOrEmpty(datumKennzeichen))
                        {
                            //GOPs from 88500 to 88699 get no ASV dates
                            bool isGop885xx = false;
                            int gopNumber = 0;
                            if (!string.IsNullOrEmpty(l.FK5001) && int.TryParse(l.FK5001, out gopNumber) && gopNumber >= 88500 && gopNumber <= 88699)
                            {
                                isGop885xx = true;
                            }

                            if (!isGop885xx)
                            {
                                NewPackage(leistungFreitextGruppe, FieldKey.BehandlungAmbulanterTab238DatumZuckerEstLevel, datumWirkstoffe);
                                NewPackage(leistungFreitextGruppe, FieldKey.BehandlungAmbulanterTab239DatumProteinEstLevel, datumKennzeichen);
                            }
                        }
                        // AddLast places the group at the end of l5000's sub-packages, after the
                        // fields written during the switch.
                        l5000.SubPackages.AddLast(leistungFreitextGruppe);
                    }

                    // Pruefung_Details (zusatzMulti) nests under Pruefung_Hinweis (zusatzSyndrom);
                    // without a Pruefung_Hinweis entry the details are not written.
                    if (null != zusatzSyndrom)
                    {
                        if (null != zusatzMulti)
                        {
                            zusatzSyndrom.SubPackages.AddLast(zusatzMulti);
                        }
                        l5000.SubPackages.AddLast(zusatzSyndrom);
                    }

                    // Objekt (zusatzSingle) nests under Pack_Substanz (zusatzMorbAls) in the same
                    // way and is dropped when no Pack_Substanz entry exists.
                    if (null != zusatzMorbAls)
                    {
                        if (null != zusatzSingle)
                        {
                            zusatzMorbAls.SubPackages.AddLast(zusatzSingle);
                        }
                        l5000.SubPackages.AddLast(zusatzMorbAls);
                    }

                    // Each EstLevel text is copied in pieces of 60 into its GOP 88500 group.
                    // Without GOP_88500_Wirkstoffe or GOP_88500_Kennzeichen respectively, that
                    // text is not written.
                    if (null != gop88500Package)
                    {
                        if (null != gop88500Wirkstoffpackage)
                        {
                            this.AddChunkedDataToPackage(gop88500Package, FieldKey.BehandlungAmbulanterTab242WirkstoffeBegruendung88500NummerEstLevel, gop88500Wirkstoffpackage.Value, 60);
                        }
                        l5000.SubPackages.AddLast(gop88500Package);
                    }

                    if (null != gop88500KennzeichenGruppe)
                    {
                        if (null != gop88500Kennzeichenpackage)
                        {
                            this.AddChunkedDataToPackage(gop88500KennzeichenGruppe, FieldKey.BehandlungAmbulanterTab243WirkstoffeBegruendung88500KennzeichenEstLevel, gop88500Kennzeichenpackage.Value, 60);
                        }
                        l5000.SubPackages.AddLast(gop88500KennzeichenGruppe);
                    }

                    // Each parallel-list entry is paired with the first remaining grouped entry at
                    // the same GroupPosition, which is then removed so it cannot pair again. Two
                    // list entries at position 1 and one grouped entry at 1 give the text only to
                    // the first list entry. Grouped entries with no matching list entry are not
                    // written.
                    foreach (LeistungsZusatz r in lzListe)
                    {
                        SubPackageData listenPackage = NewPackage(l5000, FieldKey.BehandlungAmbulanterTab230Paralleldokumentationlistenformal, r.Zusatztext);

                        for (int i = 0; i < gruppenListe.Count; i++)
                        {
                            if (r.GroupPosition == gruppenListe[i].GroupPosition)
                            {
                                NewPackage(listenPackage, FieldKey.BehandlungAmbulanterTab237Freitext, gruppenListe[i].Zusatztext);
                                gruppenListe.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    //Get the correct BSNR under which the leistungen should be grouped depending if is LanrHospital or not
                    //PseudolanrHospital is the LANR which is used for producing leistungen and for creating scheine
                    string perfConductHealthCareProvider = this.GetBSNRForLeistung(l);
                    // The BSNR is determined per Leistung by GetBSNRForLeistung rather than taken
                    // from the Schein, so services of one Schein can carry different BSNRs.
                    NewPackage(l5000, FieldKey.BehandlungAmbulanterTab217BSNRderLeistung, perfConductHealthCareProvider);

                    // For Krankenhaus, Mammographiescreening and Belegarzt Scheine with a
                    // non-blank PseudoLANRHospital, that number is written in a separate field
                    // instead of the LANR; all other cases write l.Lanr.
                    if ((container.Schein.ScheinType == ScheinType.Krankenhaus ||
                        container.Schein.ScheinType == ScheinType.Mammographiescreening ||
                        container.Schein.ScheinType == ScheinType.Belegarzt) &&
                        !string.IsNullOrWhiteSpace(l.PseudoLANRHospital))
                    {
                        NewPackage(l5000, FieldKey.BehandlungAmbulanterTab219NummerdesunterwachungsundWiederbelebungsverantwortlichenArztes,
                        l.PseudoLANRHospital);
                    }
                    else
                    {
                        NewPackage(l5000, FieldKey.BehandlungAmbulanterTab218ArztnummerMitWaSetting, l.Lanr);
                    }

                    // The ASV team number is written only when present; it also gates the ASV
                    // dates above.
                    if (!string.IsNullOrEmpty(l.ASVNr))
                    {
                        NewPackage(l5000, FieldKey.BehandlungAmbulanterTab231ASVTeamnummer, l.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Parse 4000 Package (Schein-Block)
        /// </summary>
        /// <param name="container">KVK schein container</param>
        /// <param name="scheinData">Root schein package data</param>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Set when the card has a LastRead date; it gates both the ValidFrom fallback and the
            // KV name below.
            bool kvkRead = false;

            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab174ScheinnummerlfdvorKontroll, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab195Versichertennummer, container.KVK.VKNR);
            // The KTAB value is derived by KtabToString from FK4106, the special person group and
            // the last read date.
            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab179SchluesselKTABGezaehlt, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            // The reader approval number is written trimmed, and only when something remains after
            // trimming.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab189GeprueftStempel, container.KVK.ReaderApprovalNumber.Trim());
            }

            if (container.KVK.LastRead.HasValue)
            {
                kvkRead = true;
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab190Einlesedatum, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // An explicit ValidFrom date wins; the fixed fallback applies only to a read card that
            // has a CDM version.
            if (container.KVK.ValidFrom.HasValue)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab200GueltigeitGueltigvon, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (kvkRead && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                //if version number is present and validFrom is not we add the first of october 2011 (which is the start of the v5* format)
                //01.10.2011
                string validFrom = "20111001";
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab200GueltigeitGueltigvon, validFrom);
            }

            if (container.KVK.ValidUntil.HasValue)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab191Gueltigkeitbis, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A seven-digit IK is prefixed with "10" to give nine digits, so "1234567" becomes
            // "101234567". Other lengths pass unchanged, and a null or empty IK is still passed to
            // NewPackage.
            string iknumber = container.KVK.IK;

            if (!string.IsNullOrEmpty(iknumber))
            {
                if (iknumber.Length == 7)
                {
                    iknumber = "10" + iknumber;
                }
            }
            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab192IKNummer, iknumber);

            if (kvkRead)
            {
                string kvName = container.KVK.OriginalKVName;

                // The trimmed KV name is capped at 45 characters and written only for a read card.
                if (!string.IsNullOrWhiteSpace(kvName))
                {
                    if (kvName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab204KVNAMEkommtvonKVK, kvName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab204KVNAMEkommtvonKVK, kvName.Trim());
                    }
                }
            }

            // _EgkKV serves both as the default "00" and as a numeric format string, so the enum
            // value is zero-padded to two digits: 7 becomes "07" and 12 stays "12".
            string packageContent = _EgkKV;

            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Nichts)
            {
                packageContent = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }

            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab201SonderkennzeichenBesondereVersichertengruppe2Stellen, packageContent);

            // Reset to "00" so the DMP field does not inherit the special-group value.
            packageContent = _EgkKV;

            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Nichts)
            {
                packageContent = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }

            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab202KennzeichenDisease_Management_Programme2Stellen, packageContent);

            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab195GebuehrenordnungskennzeichenKST1TAB185, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab196AbrechnungsgebietKST2TAB242, AbrechnungsGebietToString(container.Schein.FK4122));

            // The special person circle is written only when it is not Nichts.
            if (container.Schein.FK4123 != PersonenKreis.Nichts)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab197BesondererPersonenkreis9101, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are removed before writing, so "12-34-56" becomes "123456".
                string fk4124New = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab224ArztnummerderzuBehandlndenBses, fk4124New);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab213ZahlungErhalten, "1");
            }

            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab236Scheinuntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Parse 3000 Package (patient)
        /// </summary>
        /// <param name="container">KVK schein container</param>
        /// <param name="scheinData">Root schein package data</param>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            string scheinid = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // regexForEgk accepts 6 to 12 digits; regexForNew accepts one uppercase letter
            // followed by exactly nine digits, such as "A123456789".
            string regexForEgk = @"^\d{6,12}$";
            string regexForNew = @"^[A-Z]\d{9}$";
            // Set only when the CDM version field is written; it later allows the residence code
            // "D" when neither WLC nor postbox WLC is present.
            bool cardOld = false;

            NewOptionalPackage(scheinData, FieldKey.BehandlungAmbulanterTab175PatientennummerpatVerwaltungssystemdesArztes, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.BehandlungAmbulanterTab176PseudofeldEindeutigeBelegnummerEinlesevorgang, scheinid);
            // A name affix longer than 20 characters is cut to its first 20 without trimming; a
            // shorter one is trimmed. Title follows the same rule, while the prefix word below is
            // not trimmed.
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                if (kvk.NameAffix.Length > 20)
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab183Namenszusatz, kvk.NameAffix.Substring(0, 20));
                else
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab183Namenszusatz, kvk.NameAffix.Trim());
            }

            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20) //normally 23 chars but backwards compatibility
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab214Vorsatzwort, kvk.Vorsatzwort.Substring(0, 20));
                else
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab214Vorsatzwort, kvk.Vorsatzwort);
            }

            // Name and FirstName are read through Length without a null check, so both must be
            // non-null. Values longer than 45 are cut, and shorter ones are written untrimmed.
            if (kvk.Name.Length > 45)
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab184PatientNachname, kvk.Name.Substring(0, 45));
            else
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab184PatientNachname, kvk.Name);

            if (kvk.FirstName.Length > 45)
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab185PatientVorname, kvk.FirstName.Substring(0, 45));
            else
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab185PatientVorname, kvk.FirstName);

            // The birth date is formatted by DateOfBirthForADT, called with true.
            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab186PatientGeburtsdatum, kvk.DateOfBirthForADT(true));

            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab187Titel, kvk.Title.Substring(0, 20));
                else
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab187Titel, kvk.Title.Trim());
            }

            // fullname is used only in the exception messages for an invalid membership ID. Name
            // "A" and FirstName "B" give "A, B"; with only one of them set, there is no comma.
            string fullname = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                fullname = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (fullname.Length > 0)
                {
                    fullname += ", ";
                }
                fullname += kvk.FirstName;
            }

            // MembershipID has three cases. Empty means the card was not read, and only a
            // historical number of 6 to 12 digits is written. Set with a card type, it must match
            // the new format. Set without a card type, it must match the 6-to-12-digit form. A
            // mismatch in either of the last two cases throws.
            if (string.IsNullOrEmpty(kvk.MembershipID))
            {
                //kvk not read
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, regexForEgk))
                {
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab188KVNrbeiKValtobisVerfahrensanpassung, kvk.HistoricalKVKNumber);
                }
            }
            else if (kvk.CardType != KVKCardType.Nichts)
            {
                //kvk was read
                if (Regex.IsMatch(kvk.MembershipID, regexForNew))
                {
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab212VUnummer, kvk.MembershipID);
                    // The status code is the card-type enum value minus one, so an enum value of 2
                    // gives 1.
                    int cardType = (int)kvk.CardType;
                    cardType--;
                    if (kvk.LastRead.HasValue)
                    {
                        //conditional writing of 3662
                        if (container.Schein.FK4239 != ScheinUntergruppe.Muetterberatung && container.Schein.FK4239 != ScheinUntergruppe.Zwangsbehandlung && container.Schein.FK4239 != ScheinUntergruppe.HausarztzentrierteVersorgung)
                        {
                            // The CDM version field is skipped for three subgroups. FixCDMVersion,
                            // called with false, formats the version, and cardOld is set only when
                            // a non-empty result is written.
                            string formattedCDMVer = FixCDMVersion(kvk.CDMVersion, false);
                            if (!string.IsNullOrEmpty(formattedCDMVer))
                            {
                                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab198VersichertenartESKVersionGEBUEVENZ, formattedCDMVer);
                                cardOld = true;
                            }
                        }
                        //if sds check ok and ve is blank: set ve to 3
                        if (string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                        {
                            // Without a reader approval number, a reduced value of 1 or above 3
                            // becomes 3. Enum 2 gives 1 and then "3"; enum 5 gives 4 and then "3";
                            // enum 3 gives "2". With an approval number the status is "0".
                            if (cardType == 1 || cardType > 3)
                            {
                                cardType = 3;
                            }
                            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab197PruefungVersichertenstatus, cardType.ToString());
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab197PruefungVersichertenstatus, "0");
                        }
                    }
                    else
                    {
                        //if not read set prefilled
                        NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab197PruefungVersichertenstatus, "0");
                    }
                }
                else
                {
                    //no kvk membership id
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, fullname));
                }

                // For a read card, a historical number of 6 to 12 digits is written next to the VU
                // number.
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, regexForEgk)) //kvk Nummer bei KV alt bis vN5.2.0
                {
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab188KVNrbeiKValtobisVerfahrensanpassung, kvk.HistoricalKVKNumber);
                }

                // Since Version 20190401 of Kap6
                if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                {
                    // From all VSDM update entries the helper picks one for the card's quarter; a
                    // null result writes no VSDM block.
                    eGKVSDMData vsdmData = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                    if (vsdmData != null)
                    {
                        // The timestamp has seconds precision (yyyyMMddHHmmss). Status, an error
                        // code above 0 and a non-blank check sum nest beneath it.
                        SubPackageData vsdmContainer = NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab193ZeitstempelVSDUpdate, vsdmData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                        NewPackage(vsdmContainer, FieldKey.BehandlungAmbulanterTab194StatusVSDUpdate, vsdmData.StatusVSDUpdate.ToString());
                        if (vsdmData.ErrorCodeVSDUpdate > 0)
                        {
                            NewPackage(vsdmContainer, FieldKey.BehandlungAmbulanterTab195FehlercodeVSDUpdate, vsdmData.ErrorCodeVSDUpdate.ToString());
                        }
                        if (!string.IsNullOrWhiteSpace(vsdmData.CheckSumVSDUpdate))
                        {
                            NewPackage(vsdmContainer, FieldKey.BehandlungAmbulanterTab196PruefzifferVSDUpdate, vsdmData.CheckSumVSDUpdate);
                        }
                    }
                }

            }
            else if (Regex.IsMatch(kvk.MembershipID, regexForEgk))
            {
                // A membership ID without a card type, in the 6-to-12-digit form, goes into the
                // old KV-number field, and no VU number is written.
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab188KVNrbeiKValtobisVerfahrensanpassung, kvk.MembershipID);
            }
            else
            {
                //no kvk membership id
                throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, fullname));
            }

            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                // Street is cut to 46 characters, house number to 9 and address suffix to 40.
                // Longer values are cut without trimming; shorter ones are trimmed.
                if (kvk.StreetOhneHN.Length > 46)
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab178PatStrasseohneHausnr, kvk.StreetOhneHN.Substring(0, 46));
                else
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab178PatStrasseohneHausnr, kvk.StreetOhneHN.Trim());
            }

            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab180PatHausnummer, kvk.Hausnummer.Substring(0, 9));
                else
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab180PatHausnummer, kvk.Hausnummer.Trim());
            }

            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab186PatAnschriftenzusatz, kvk.AnschriftZusatz.Substring(0, 40));
                else
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab186PatAnschriftenzusatz, kvk.AnschriftZusatz.Trim());
            }

            // ZipCodeSubstitute is passed by ref, so VerifyZipCodeAndSubstitution may replace it
            // before the test below.
            string zipCode = kvk.ZipCodeSubstitute;
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCode);
            // The substitute is used only when it is non-blank and FK4106 is Ktab.Unbekannt.
            // Otherwise the card's ZipCode is written when non-empty, and with neither, no postal
            // code is written.
            if (!string.IsNullOrEmpty(zipCode) && !string.IsNullOrEmpty(zipCode.Trim()) && container.Schein.FK4106 == Ktab.Unbekannt)
            {
                //SBR Changes implemented for this. What they mean:
                /*·                     If the patient or his/her proxy has informed the physician no later than 14 days after the first
                 *                      reception day of the quarter or during the quarter that the address tool does not exist anymore,
                 *                      this address tool has to be used even if no card entry exists.
                 *                      If the address has changed at the time when Card has been read, the postal code from the eCard
                 *                      must be used in the documentation file.
                 *                      In all other cases, the old postal code has to be filled in the documentation file per the address
                 *                      tool on the patient's insurance card.
                 * */
                //Only the from the eGK read Postleitzahl is allowed when Schein is covered by insurance
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab183PatPostleitzahl, zipCode.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab183PatPostleitzahl, kvk.ZipCode);
            }

            // The trimmed WLC wins. Without it, a card whose CDM version was written and that has
            // no postbox WLC gets the code "D".
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab185PatLandkreiskennzeichenWohnortunddamEvGemeindeteil4Stellen, kvk.WLC.Trim());
            }
            else if (cardOld)
            {
                if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab185PatLandkreiskennzeichenWohnortunddamEvGemeindeteil4Stellen, "D");
                }
            }

            // City is cut to 40 characters; a null or empty city writes nothing, and a shorter
            // value is written untrimmed.
            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab184PatOrt, kvk.City.Substring(0, 40));
                else
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab184PatOrt, kvk.City);
            }

            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab187PatPostfachPLZ, kvk.PostfachZipCode.Trim());
            }

            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab188PatPostfachOrt, kvk.PostfachCity.Substring(0, 40));
                else
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab188PatPostfachOrt, kvk.PostfachCity.Trim());
            }

            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // CleanPostfachString is applied first, and the cleaned text is then capped at
                // eight characters.
                string postfachClean = AbstractParserMethod.CleanPostfachString(kvk.Postfach);

                if (postfachClean.Length > 8)
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab189Postfach, postfachClean.Substring(0, 8));
                else
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab189Postfach, postfachClean.Trim());
            }

            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab190PatLandkreiskennzeichenPostfachundGemeindeteilPostfach, kvk.PostfachWLC.Trim());
            }

            // WOP is written trimmed only when it has one or two characters. Otherwise "00" is
            // written for a CDM version of 5.2.0 or later according to CompareCDMVersion; in every
            // other case nothing is written.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) &&
                    container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab181Wohnsitzprinzip2StellenWohnortprinzip, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab181Wohnsitzprinzip2StellenWohnortprinzip, _EgkKV);
            }

            // Only three insurant types produce an area code ("1", "3" or "5"); every other type
            // writes no field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Pensioner:
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab182AbrechnungsbereichWohnort2Stellen, "1");
                    break;
                case InsurantTypes.ForeignPensioner:
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab182AbrechnungsbereichWohnort2Stellen, "3");
                    break;
                case InsurantTypes.Family:
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab182AbrechnungsbereichWohnort2Stellen, "5");
                    break;
            }

            // A gender code is written in every case; any value other than Female, Male or Diverse
            // becomes "U".
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab187PatGeschlecht, "W");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab187PatGeschlecht, "M");
                    break;
                case GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab187PatGeschlecht, "X");
                    break;
                default:
                    NewPackage(scheinData, FieldKey.BehandlungAmbulanterTab187PatGeschlecht, "U");
                    break;
            }
        }
        #endregion //implementing abstract class methods
    }
}
