/*
 * Builds the tree of KVDT records for one accounting run from cost-center settings, round-robin
 * certificates, insurance card data and Schein containers. Fields are PackageData or
 * SubPackageData nodes made by NewPackage, and their order in the output follows the order of the
 * calls. ParseAdt0 and ParseAdt9 write the outer header and trailer records, ParseCon0 and
 * ParseCon9 write the inner ones, and ParseBesa and ParseRvsa write the service-location records.
 * Parse0101 to Parse0104 each turn one Schein container into a record. Each of those first runs
 * ParseCommonPackages, which appends patient, Schein, service and diagnosis fields in a fixed
 * order, and then adds the fields that belong to its own Schein kind.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Helper class that handles creation of XDT package streams.
    /// </summary>
    internal class ParserMethod22019 : AbstractParserMethod
    {
        private const string _EgkFlag = "1";
        /// <summary>
        /// Used in two ways: as the default two-character value, and as a numeric format string, so
        /// that ToString("00") pads an enum value to two digits, for example 4 becomes "04" and 12
        /// stays "12".
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Hands both arguments to the base class. The methods here later read the quarter through
        /// CurrentAccountingConfig and the AKR flag through CurrentCostCenter, so a parser instance
        /// belongs to one configuration and one cost center.
        /// </summary>
        public ParserMethod22019(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
        {
        }
        #region XDT 225 specific methods

        /// <summary>
        /// The trailer record has no fields of its own. Only its Type is set, and the caller
        /// supplies anything else it needs.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData package = new PackageData()
            {
                Type = PackageDataType.KVDT22019Adt9
            };
            return package;
        }

        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Header record. The fields are appended in the order the KVDT header expects. Fields
            // 0125, 0111, 0131 and 0132 are written only when they are non-empty, while every
            // other field from adt0Info is written as given, even when empty.
            PackageData retVal = new PackageData();
            retVal.Type = PackageDataType.KVDT22019Adt0;
            NewPackage(retVal, FieldKey.BSNR222019, adt0Info.KbvNumber);
            NewPackage(retVal, FieldKey.AdtEmfaenger9102, GetEmpfaenger9102FromBSNR(true));
            NewPackage(retVal, FieldKey.LeistungsartenMandant9212, adt0Info.FK9212);
            NewPackage(retVal, FieldKey.Versichertenart0102, adt0Info.Fk0102);
            NewPackage(retVal, FieldKey.KBVPruefungsnummer0121, adt0Info.Fk0121);
            NewPackage(retVal, FieldKey.KBVPruefszenario0122, adt0Info.Fk0122);
            NewPackage(retVal, FieldKey.KBVStandsdatum0123, adt0Info.Fk0123);
            NewPackage(retVal, FieldKey.KBVVersion0124, adt0Info.Fk0124);
            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
                NewPackage(retVal, FieldKey.KBVInformationVersion0125, adt0Info.Fk0125);
            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
                NewPackage(retVal, FieldKey.ProduktIDKrankenhaus0111, adt0Info.Fk0111);
            NewPackage(retVal, FieldKey.Betriebsart0126, adt0Info.Fk0126);
            NewPackage(retVal, FieldKey.Abrechnungstyp0127, adt0Info.Fk0127);
            NewPackage(retVal, FieldKey.Rechenzentrumsnummer0128, adt0Info.Fk0128);
            NewPackage(retVal, FieldKey.VersionNummern0129KBV, adt0Info.Fk0129);
            NewPackage(retVal, FieldKey.VersionNummern0130OpenISIG, adt0Info.Fk0130);
            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
                NewPackage(retVal, FieldKey.ConformationClass0131, adt0Info.Fk0131);
            NewPackage(retVal, FieldKey.NormSatzbasis0103, adt0Info.Fk0103);
            if (!String.IsNullOrEmpty(adt0Info.Fk0132))
                NewPackage(retVal, FieldKey.ZertifizierungsID0132, adt0Info.Fk0132);
            // The takeover date is taken from the server clock at build time in yyyyMMdd form with
            // the invariant culture, so two runs on different days give different headers for the
            // same data.
            NewPackage(retVal, FieldKey.DatumUebernahme0469, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The business-year field is filled straight from the configured quarter's ToString,
            // so its format depends on that type and not on this method.
            NewPackage(retVal, FieldKey.GeschaeftsJahrUng0476_0477, CurrentAccountingConfig.Quartal.ToString());

            //Health Professions District
            NewOptionalPackage(retVal, FieldKey.BeruflicheFachrichtungUng9250, adt0Info.FK9250);

            //Dental accounting quarter
            NewOptionalPackage(retVal, FieldKey.ZahnaerztlicheAbrGeschaeftsJahr9251, adt0Info.FK9251);
            return retVal;
        }

        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // Inner header record. It holds today's date, the encoding sign and the
            // contained-record text, all passed through without checks, so the caller must supply
            // values that are already in the right format.
            PackageData conObject = new PackageData { Type = PackageDataType.KVDT22019Con0 };            
            NewPackage(conObject, FieldKey.KonsultationsdatumUebernahme0466, (DateTime.Today).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(conObject, FieldKey.Zeichenz0468, destEncodingSign);
            NewPackage(conObject, FieldKey.AbrKonsEnthalteneSaetzeINUng0478_0473, containedPackages);
            return conObject;
        }

        internal override PackageData ParseCon9()
        {
            // Inner trailer record. As with ParseAdt9, only its Type is set.
            PackageData package = new PackageData
            {
                Type = PackageDataType.KVDT22019Con9
            };
            return package;
        }

        /// <summary>
        /// Creates a "Mandantensatz" package if neccessary.
        /// </summary>
        /// <returns>Always null.</returns>
        internal override PackageData ParsePrax()
        {
            //RV is not part of the 225
            return null;
        }

        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // The service-location record is filled completely by the base helper ParseBSNRs0201,
            // which is called with null as its third argument.
            PackageData retVal = new PackageData();
            retVal.Type = PackageDataType.KVDT22019Besa;
            ParseBSNRs0201(retVal, scheine, null);
            return retVal;
        }

        /// <summary>
        /// Creates a "RV Service Location" package if neccessary.
        /// </summary>
        /// <returns>A Mandantensatz PackageData if there are any RV Service Locations or null if not.</returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Outer keys are BSNRs that are looked up as cost centers below. The inner
            // dictionaries are not read in this method. When the map is empty, the method returns
            // null without opening a database context.
            Dictionary<string, Dictionary<string, long>> relevantMandantenBSNRLaNrs =
                CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

            PackageData retVal = null;
            if (relevantMandantenBSNRLaNrs.Count > 0)
            {
                using (Dorrezo.Common.Data.DbContext dbContext = new Dorrezo.Common.Data.DbContext())
                {
                    // This first certificate query uses cost-center argument 0 and is used only to
                    // gather the GOP codes of all certificates. Those codes decide below whether
                    // any billed service is a round-robin service.
                    long[] quarter = new long[1];
                    IList<Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate> rvCertificates =
                        new Dorrezo.Evlerio.Dal.RoundRobin.RoundRobinData(dbContext).GetRVCertificates(0, String.Empty,
                        quarter, DateTime.MinValue);
                    // Builds a distinct list of GOP codes. Duplicates are skipped, so each code
                    // appears only once when the service codes are checked against it.
                    IList<string> bsnrsInRoundRobin = new List<string>();
                    foreach (Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate certificate in rvCertificates)
                    {
                        if (!bsnrsInRoundRobin.Contains(certificate.GOP))
                            bsnrsInRoundRobin.Add(certificate.GOP);
                    }

                    // Set to true as soon as any service of any Schein has an FK5001 code found in
                    // the GOP list. The three breaks leave all the nested loops on the first
                    // match, because only the presence of such a service matters.
                    bool containsRVNumbers = false;

                    foreach (KVKScheinContainer scheinContainer in scheine)
                    {
                        foreach (List<Leistung> leistungen in scheinContainer.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungen)
                            {
                                if (bsnrsInRoundRobin.Contains(leistung.FK5001))
                                {
                                    containsRVNumbers = true;
                                    break;
                                }
                            }

                            if (containsRVNumbers) break;
                        }

                        if (containsRVNumbers) break;
                    }


                    // The Rvsa package is created before the loop over BSNRs. Each BSNR either
                    // adds a 10130 node or throws, so on success the result holds one node per
                    // mapped BSNR.
                    retVal = new PackageData();
                    retVal.Type = PackageDataType.KVDT22019Rvsa;

                    foreach (KeyValuePair<string, Dictionary<string, long>> bsnrMapping in relevantMandantenBSNRLaNrs)
                    {
                        // A BSNR that cannot be resolved to a cost center stops the whole method
                        // with InsufficientPrivilegesException. Nodes already built for earlier
                        // BSNRs are lost with the discarded return value.
                        CostCenter currentCostcenter = this.FindCostCenterByBSNR(bsnrMapping.Key);
                        if (currentCostcenter != null)
                        {
                            // One 10130 node per BSNR. The participation flag and everything below
                            // it hang from this node.
                            SubPackageData rvCertPackage = NewPackage(retVal, FieldKey.BsnrAngeboteneRehaLeistungInKrankenHausUng10130, bsnrMapping.Key);

                            // The round-robin settings are read per cost center from the
                            // "/RoundRobin/" property path. Missing settings fall back to false
                            // for participation, 0 for unit use and an empty string for the
                            // material list.
                            Services.PropertyService.Common.IPropertyContainer rvProperties =
                                Services.PropertyService.Common.PropertyServiceProvider.PropertyService.
                                GetPropertyContainer(currentCostcenter.ID, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                            bool rvParticipation = rvProperties.GetBoolean("RV_Participation", false);
                            long unitUse = rvProperties.GetInt64("RV_UnitUse", 0);
                            // RV_Materials is a pipe-separated list of flags, and "1" marks a
                            // material as used. An empty setting splits to one empty entry, so no
                            // material counts as used. For a setting of "1|0|1", MaterialID 3
                            // reads index 2 here and counts as used. A MaterialID past the end of
                            // the list counts as not used.
                            string[] materialUse = rvProperties.GetString("RV_Materials", String.Empty).Split('|');

                            // Both conditions are needed. containsRVNumbers was computed across
                            // all Scheine, not per BSNR, so one matching service anywhere marks
                            // every participating BSNR as used. Otherwise the else branch writes
                            // "0".
                            if (rvParticipation && containsRVNumbers)
                            {
                                /*
                                * 47 Verwendung?  ja= 1 ; nein = 0
                                */
                                SubPackageData rvParticipationPackage =
                                    NewPackage(rvCertPackage, FieldKey.VerwendungAngeboteneLeistungInKrankenhaus10130_10132, "1");

                                /*
                                * 48 Benutzungsentgelt vom Krankenhaus  ja = 1, nein = 0
                                */
                                long[] aQuartal = new long[1];
                                // Second certificate query, this time for the current cost
                                // center's ID. These certificates drive the usage-fee, unit-type
                                // and analyte entries. When the list is null or empty, only the
                                // "1" participation node is written.
                                IList<Dorrezo.Evlerio.Beo.RoundRobin.RVCertificate> bsnrCertificates =
                                     new Dorrezo.Evlerio.Dal.RoundRobin.RoundRobinData(dbContext).GetRVCertificates(currentCostcenter.ID, String.Empty,
                                     aQuartal, DateTime.MinValue);
                                if (bsnrCertificates != null && bsnrCertificates.Count > 0)
                                {
                                    // With a unit use of 0, the usage-fee node is written as "0"
                                    // with no children. Any other value is written as is, and
                                    // unit-type entries are added beneath it.
                                    if (unitUse == 0)
                                    {
                                        NewPackage(rvParticipationPackage, FieldKey.BenutzungsentgeltKHAngeboteneRehaLeistung10130_10132, unitUse.ToString());
                                    }
                                    else
                                    {
                                        SubPackageData rvUnitUsePackage =
                                            NewPackage(rvParticipationPackage, FieldKey.BenutzungsentgeltKHAngeboteneRehaLeistung10130_10132, unitUse.ToString());

                                        for (int i = 0; i < bsnrCertificates.Count; i++)
                                        {
                                            // Only certificates of Typ 2 whose material flag in
                                            // RV_Materials is "1" produce a unit-type node. Each
                                            // such node carries the certificate's manufacturer as
                                            // its own child, so a usage-fee node may have several
                                            // unit type and manufacturer pairs.
                                            if (bsnrCertificates[i].Typ == 2 && bsnrCertificates[i].MaterialID <= materialUse.Length && materialUse[bsnrCertificates[i].MaterialID - 1] == "1")
                                            {
                                                NewPackage(NewPackage(rvUnitUsePackage, FieldKey.UnittypenAngeboteneRehaLeistung10130_10134, bsnrCertificates[i].Unittyp), FieldKey.HersteallerAngeboteneRehaLeistungInKrankenHaus10130_10135, bsnrCertificates[i].Manufacturer);
                                            }
                                        }
                                    }

                                    /*
                                    * 51 Analytnummer
                                    */
                                    for (int i = 0; i < bsnrCertificates.Count; i++)
                                    {
                                        // Every certificate produces one analyte entry. Its
                                        // material value stays 0 unless its flag is "1", and then
                                        // it takes the certificate's Typ. Traces: Typ 1 with flag
                                        // "1" gives "1"; Typ 2 with flag "1" and unit use 0 gives
                                        // "0"; any Typ with flag "0" gives "0".
                                        long materialUsed = 0;
                                        if (bsnrCertificates[i].MaterialID <= materialUse.Length && materialUse[bsnrCertificates[i].MaterialID - 1] == "1")
                                        {
                                            //If Room Unit is not used but Equipment Unit is used, overwrite with Unittype 0 to prevent too many entries.
                                            if (unitUse == 0 && bsnrCertificates[i].Typ == 2)
                                            {
                                                materialUsed = 0;
                                            }
                                            else
                                            {
                                                materialUsed = bsnrCertificates[i].Typ;
                                            }
                                        }
                                        // Analyte entries hang from the participation node, not
                                        // from the usage-fee node. Each has its material-used
                                        // value as a child.
                                        NewPackage(NewPackage(rvParticipationPackage, FieldKey.LaborNummerAngeboteneRehaLeistungInKrankenHaus10130_10136, bsnrCertificates[i].AnalytID), FieldKey.MaterialVerwendetAngeboteneRehaLeistung10130_10137, materialUsed.ToString());
                                    }
                                }

                            }
                            else
                            {
                                // Written when the cost center does not take part or when no
                                // billed service matched a certificate GOP, so every BSNR still
                                // gets an explicit usage value.
                                NewPackage(rvCertPackage, FieldKey.VerwendungAngeboteneLeistungInKrankenhaus10130_10132, "0");
                            }
                        }
                        else
                        {
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }
            // Null when no BSNR mapping was found. The caller has to handle a missing Rvsa record.
            return retVal;
        }
        
        /// <summary>
        /// ScheinContainer methods The Long ONG
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // The common fields come first, so the emergency-specific fields are appended after
            // them. Setting Type afterwards does not change the order.
            PackageData retVal = new PackageData();
            ParseCommonPackages(container, retVal);
            retVal.Type = PackageDataType.KVDT22019Notfallschein;

            NotfallSchein notfallSchein = container.Schein as NotfallSchein;
            if (notfallSchein != null)
            {
                // The 4125 treatment period is written only when both dates exist. Its value is
                // the two yyyyMMdd dates joined into one 16-character string.
                if ((notfallSchein.FK4125Von.HasValue) && (notfallSchein.FK4125Bis.HasValue))
                    NewPackage(retVal, FieldKey.BehandlungsfallVom4125Bis4125, notfallSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                                                                               notfallSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // When the Schein is not a NotfallSchein, the record contains only the common fields.
            // Otherwise 4126 is optional and 4243 is always written.
            if (notfallSchein != null)
            {
                NewOptionalPackage(retVal, FieldKey.Art4126, notfallSchein.FK4126);
                NewPackage(retVal, FieldKey.Notfallbehandlung4243, notfallSchein.FK4243);
            }
            return retVal;
        }

        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData retVal = new PackageData();
            // Belegarzt record. Common fields first, then the Schein-specific ones.
            ParseCommonPackages(container, retVal);
            retVal.Type = PackageDataType.KVDT22019BelegaerztlicheBehandlung;

            BelegaerztlicheBehandlung belegaerztlicheBehandlung = container.Schein as BelegaerztlicheBehandlung;
            // Field 4129 comes from the Schein's creation date and is written even when the cast
            // below fails, so it is present for every container passed in.
            NewPackage(retVal, FieldKey.BehandlungsfallUeberweisungAm4129, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (belegaerztlicheBehandlung != null)
                NewOptionalPackage(retVal, FieldKey.Art4126, belegaerztlicheBehandlung.FK4126);

            // The delivery day comes from the patient, not from the Schein. It is written whenever
            // a value is set, whatever the Schein's subtype.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(retVal, FieldKey.EntbindungstagEntlassungMutterKindAm4134, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Containers whose Schein is not a BelegaerztlicheBehandlung stop here, after the
            // generic fields, so none of the subgroup-specific fields below are tried.
            if (belegaerztlicheBehandlung == null)
            {
                return retVal;
            }

            // For subgroup Satz65a, the referrer fields are added and 4218 with its 4242 child is
            // written even when 4218 is empty. For other subgroups, 4218 and 4242 appear only when
            // 4218 has text.
            if (belegaerztlicheBehandlung.FK4239 == ScheinUntergruppe.Satz65a)
            {
                AddTo(retVal, FieldKey.Erstueberweisender4205, belegaerztlicheBehandlung.FK4205, 60);
                AddTo(retVal, FieldKey.ArztNr4207, belegaerztlicheBehandlung.FK4207, 60);
                AddTo(retVal, FieldKey.BSNr4208, belegaerztlicheBehandlung.FK4208, 60);
                NewPackage(NewPackage(retVal, FieldKey.MeldeNrFremdkassenfall4218, belegaerztlicheBehandlung.FK4218), FieldKey.HealthProfessionUeberweisung4242, belegaerztlicheBehandlung.FK4242);
            }
            else if (!String.IsNullOrEmpty(belegaerztlicheBehandlung.FK4218))
            {
                NewPackage(NewPackage(retVal, FieldKey.MeldeNrFremdkassenfall4218, belegaerztlicheBehandlung.FK4218), FieldKey.HealthProfessionUeberweisung4242, belegaerztlicheBehandlung.FK4242);
            }

            // Each inpatient stay produces its own 4233 field, which joins the from and to dates
            // into 16 characters. An empty FK4233 list adds nothing.
            foreach (FK4233 stationaererAufenthalt in belegaerztlicheBehandlung.FK4233)
            {
                NewPackage(retVal, FieldKey.StationaereBehandlungVonBis4233, stationaererAufenthalt.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                                                                             stationaererAufenthalt.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            /*BugFix #2905*/
            //Emergency flag
            if (belegaerztlicheBehandlung != null)
            {
                // The emergency flag is written as "1" only when FK4204 is set. It is never
                // written as "0".
                if (belegaerztlicheBehandlung.FK4204)
                {
                    NewPackage(retVal, FieldKey.Notfall, "1");
                }
            }
            /*BugFix #2905*/
            return retVal;
        }

        /// <summary>
        /// ScheinContainer methods The Short ONG
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // Referral record. As with the other Schein methods, the common fields come first.
            PackageData retVal = new PackageData();
            ParseCommonPackages(container, retVal);
            retVal.Type = PackageDataType.KVDT22019UeberweisungKrankenhaus;

            // As in Parse0103, 4129 uses the Schein's creation date and is written before the type
            // check.
            NewPackage(retVal, FieldKey.BehandlungsfallUeberweisungAm4129, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            Ueberweisung ueberweisung = container.Schein as Ueberweisung;

            if (ueberweisung != null)
            {
                if ((ueberweisung.FK4125Von.HasValue) && (ueberweisung.FK4125Bis.HasValue))
                    NewPackage(retVal, FieldKey.BehandlungsfallVom4125Bis4125, ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                                                                               ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (ueberweisung != null)
                NewOptionalPackage(retVal, FieldKey.Art4126, ueberweisung.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(retVal, FieldKey.EntbindungstagEntlassungMutterKindAm4134, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            
            // When the Schein is not an Ueberweisung, the method returns after the generic and
            // delivery-day fields.
            if (ueberweisung == null)
            {
                return retVal;
            }

            // For Satz27 and Satz21, 4205 is passed to AddTo without a null check. Every other
            // subgroup, the follow-up referral case, checks all three referrer fields for null
            // first.
            if (ueberweisung.FK4239 == ScheinUntergruppe.Satz27)
            {
                AddTo(retVal, FieldKey.Erstueberweisender4205, ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null)
                    AddTo(retVal, FieldKey.ArztNr4207, ueberweisung.FK4207, 60);
                if (ueberweisung.FK4208 != null)
                    AddTo(retVal, FieldKey.BSNr4208, ueberweisung.FK4208, 60);
            }
            else if (ueberweisung.FK4239 == ScheinUntergruppe.Satz21)
            {
                AddTo(retVal, FieldKey.Erstueberweisender4205, ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null)
                    AddTo(retVal, FieldKey.ArztNr4207, ueberweisung.FK4207, 60);
                if (ueberweisung.FK4208 != null)
                    AddTo(retVal, FieldKey.BSNr4208, ueberweisung.FK4208, 60);
            }
            else//normal folgeue
            {
                if (ueberweisung.FK4205 != null)
                    AddTo(retVal, FieldKey.Erstueberweisender4205, ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null)
                    AddTo(retVal, FieldKey.ArztNr4207, ueberweisung.FK4207, 60);
                if (ueberweisung.FK4208 != null)
                    AddTo(retVal, FieldKey.BSNr4208, ueberweisung.FK4208, 60);
            }

            // Field 4226 is written only when it has text and at least one of 4242 and 4249 has
            // text. When both have text, 4242 wins and 4249 is left out. Failing that, a non-empty
            // 4218 is written with its 4242 child. Otherwise FK4219 is written under the
            // NameInklVorsatzinklTitelUeberweisung4218 key.
            if (!String.IsNullOrWhiteSpace(ueberweisung.FK4226) && (!String.IsNullOrWhiteSpace(ueberweisung.FK4242) || !String.IsNullOrWhiteSpace(ueberweisung.FK4249)))
            {
                SubPackageData healthProfessionSchein = NewPackage(retVal, FieldKey.BefundInSchriftform4226, ueberweisung.FK4226);

                if (!String.IsNullOrWhiteSpace(ueberweisung.FK4242))
                {
                    NewPackage(healthProfessionSchein, FieldKey.HealthProfessionUeberweisung4242, ueberweisung.FK4242);
                }
                else if (!String.IsNullOrWhiteSpace(ueberweisung.FK4249))
                {
                    NewPackage(healthProfessionSchein, FieldKey.VerwendungEinerInstitutionsnummerImBefund4249, ueberweisung.FK4249);
                }
            }
            else if (!String.IsNullOrEmpty(ueberweisung.FK4218))
            {
                NewPackage(NewPackage(retVal, FieldKey.MeldeNrFremdkassenfall4218, ueberweisung.FK4218), FieldKey.HealthProfessionUeberweisung4242, ueberweisung.FK4242);
            }
            else
            {
                // This fallback writes FK4219 without checking it for emptiness, so a referral
                // with neither 4226 nor 4218 data still gets this field.
                NewPackage(retVal, FieldKey.NameInklVorsatzinklTitelUeberweisung4218, ueberweisung.FK4219);
            }

            if (!String.IsNullOrEmpty(ueberweisung.FK4220))
            {
                NewPackage(retVal, FieldKey.NameUeberweisung4220, ueberweisung.FK4220);
            }

            // Referral-type codes apply only to subgroups Satz27 and Satz28, and both are written
            // under the Ueberweisungsart_Satz27 key.
            if (ueberweisung.FK4239 == ScheinUntergruppe.Satz27 || ueberweisung.FK4239 == ScheinUntergruppe.Satz28)
            {
                // Mapping: FlachgradigeSchmerztherapie gives "4", NotfallBehandlung "1" and
                // PraeOPVereinbarung "2". RoutineUeberweisung gives "1" under Satz28 and "3" under
                // Satz27. Any other FK4221 value writes no referral type.
                switch(ueberweisung.FK4221)
                {
                    case UeberweisungsArt.FlachgradigeSchmerztherapie:
                        NewPackage(retVal, FieldKey.Ueberweisungsart_Satz27, "4"); 
                        break;
                    case UeberweisungsArt.NotfallBehandlung:
                        NewPackage(retVal, FieldKey.Ueberweisungsart_Satz27, "1"); 
                        break;
                    case UeberweisungsArt.PraeOPVereinbarung:
                        NewPackage(retVal, FieldKey.Ueberweisungsart_Satz27, "2");
                        break;
                    case UeberweisungsArt.RoutineUeberweisung:
                        if (ueberweisung.FK4239 == ScheinUntergruppe.Satz28)
                        {
                            NewPackage(retVal, FieldKey.Ueberweisungsart_Satz27, "1");
                        }
                        else
                        {
                            NewPackage(retVal, FieldKey.Ueberweisungsart_Satz27, "3");
                        }
                        break;
                }

                if (ueberweisung.FK4239 == ScheinUntergruppe.Satz27)
                {
                    //NSign    IPK 211
                    if (!String.IsNullOrWhiteSpace(ueberweisung.FK4225) && (!String.IsNullOrWhiteSpace(ueberweisung.FK4241) || !String.IsNullOrWhiteSpace(ueberweisung.FK4248)))
                    {
                        // Follows the same pattern as 4226 above: 4225 is written with 4241 when
                        // 4241 has text, otherwise with 4248. If that combination is missing, a
                        // non-empty 4217 with a 4241 child is written instead.
                        SubPackageData healthProfessionSchein = NewPackage(retVal, FieldKey.BefundInSchriftform4225, ueberweisung.FK4225);
                        if (!String.IsNullOrWhiteSpace(ueberweisung.FK4241))
                        {
                            NewPackage(healthProfessionSchein, FieldKey.Health_ProfessionID_Schein, ueberweisung.FK4241);
                        }
                        else if (!String.IsNullOrWhiteSpace(ueberweisung.FK4248))
                        {
                            NewPackage(healthProfessionSchein, FieldKey.VerwendungEinerInstitutionsnummerImBefund, ueberweisung.FK4248);
                        }
                    }
                    else if (!String.IsNullOrEmpty(ueberweisung.FK4217))
                    {
                        NewPackage(NewPackage(retVal, FieldKey.MeldeNrFremdkassenfallUeberweisung4217, ueberweisung.FK4217), FieldKey.Health_ProfessionID_Schein, ueberweisung.FK4241);
                    }
                }

                // The 4229 date is written as stored, without date formatting, and only for Satz27
                // and Satz28.
                if (!String.IsNullOrEmpty(ueberweisung.FK4229))
                {
                    NewPackage(retVal, FieldKey.DatumDerKonstenerklaerung4229, ueberweisung.FK4229);
                }
            }
            
            // Psychotherapy data is added only when FK4234 is true. It is appended after the
            // referral fields and before the emergency flag.
            if (ueberweisung.FK4234 == true)
            {
                //5.3.3.3.4.4 (Psychotherapeutische Behandlung)
                ParsePsychoTherapy(ueberweisung.FK4235, retVal);
            }
            
            /*BugFix #2905*/
            //Emergency flag
            if (ueberweisung != null)
            {
                if (ueberweisung.FK4204)
                {
                    NewPackage(retVal, FieldKey.Notfall, "1");
                }
            }
            /*BugFix #2905*/
            return retVal;
        }

        /// <summary>
        /// ScheinContainer methods The Long IDF
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Outpatient record. Common fields first, then 4129 from the Schein's creation date,
            // as in the other referral-like records.
            PackageData retVal = new PackageData();
            ParseCommonPackages(container, retVal);
            retVal.Type = PackageDataType.KVDT22019AmbulanteBehandlung;
            NewPackage(retVal, FieldKey.BehandlungsfallUeberweisungAm4129, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            AmbulanteBehandlung ambulanteBehandlung = container.Schein as AmbulanteBehandlung;

            if (ambulanteBehandlung != null)
            {
                // Same 16-character 4125 period as the other Schein kinds, written only when both
                // dates exist.
                if ((ambulanteBehandlung.FK4125Bis.HasValue) && (ambulanteBehandlung.FK4125Von.HasValue))
                    NewPackage(retVal, FieldKey.BehandlungsfallVom4125Bis4125, ambulanteBehandlung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                                                                               ambulanteBehandlung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (ambulanteBehandlung != null)
                NewOptionalPackage(retVal, FieldKey.Art4126, ambulanteBehandlung.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(retVal, FieldKey.EntbindungstagEntlassungMutterKindAm4134, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (ambulanteBehandlung != null)
            {
                // Psychotherapy, self-referral and emergency are checked in that order, which
                // fixes the order of their fields in the record.
                if (ambulanteBehandlung.FK4234)
                {
                    //5.3.3.3.4.4 (Psychotherapeutische Behandlung)
                    ParsePsychoTherapy(ambulanteBehandlung.FK4235, retVal);
                }
            }

            if (ambulanteBehandlung != null)
            {
                if (ambulanteBehandlung.FK4236)
                {
                    // Self-referral is written only as "1". A Schein without it gets no 4236
                    // field.
                    NewPackage(retVal, FieldKey.Eigenueberweisung4236, "1");
                }
            }

            /*BugFix #2905*/
            //Emergency flag
            if (ambulanteBehandlung != null)
            {
                if (ambulanteBehandlung.FK4204)
                {
                    NewPackage(retVal, FieldKey.Notfall, "1");
                }
            }
            /*BugFix #2905*/
            return retVal;
        }

        #endregion

        #region Private methods

        protected override void ParsePsychoTherapy(System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // A single 4234 "1" node is the parent of every approval date. An empty list of FK4235
            // entries still leaves this node in the record.
            SubPackageData psychoTherapy1Package = NewPackage(scheinData, FieldKey.AnPsychoTherapie4234, "1");
            foreach (FK4235 anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {
                // Each approval date becomes a yyyyMMdd child. Its authorization, extension date
                // and approved-service details are nested under that date, not under the
                // psychotherapy node.
                SubPackageData anerkennungsbescheidDatumPackage =
                    NewPackage(psychoTherapy1Package, FieldKey.DatumDesAnerkennungsbescheides4235, anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                if (!string.IsNullOrWhiteSpace(anerkennungsBescheidDatum.FK4299))
                {
                    NewPackage(anerkennungsbescheidDatumPackage, FieldKey.Ermaechtigung_auf_4235, anerkennungsBescheidDatum.FK4299);
                }

                if (anerkennungsBescheidDatum.FK4247 != null)
                {
                    NewPackage(anerkennungsbescheidDatumPackage, FieldKey.VerlaengerungAm4247, ((DateTime)anerkennungsBescheidDatum.FK4247).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // Approvals that carry a non-empty FK4244 list are written through
                // ParseBewilligteLeistung. All others, including a null list, go through
                // ParseNewPTFields, so each approval takes exactly one of the two paths.
                if (anerkennungsBescheidDatum.FK4244 != null && anerkennungsBescheidDatum.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(anerkennungsBescheidDatum, anerkennungsbescheidDatumPackage);
                }
                else
                {
                    ParseNewPTFields(anerkennungsBescheidDatum, anerkennungsbescheidDatumPackage);
                }
            }
        }

        /// <summary>
        /// Fixed order for every Schein record: patient and card fields (3000), Schein and
        /// insurance fields (4000), services (5000), diagnoses (6000), then permanent diagnoses
        /// (3670). The AKR flag is read once and passed to both diagnosis steps.
        /// </summary>
        void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // With AKR inactive, every permanent diagnosis is written. With AKR active, only those
            // marked IsAbrechnungsrelevant are written.
            foreach (PermanentScheinDiagnosis diagnose in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || diagnose.IsAbrechnungsrelevant)
                {
                    // The permanent-diagnosis code is the parent. Its sureness is always written,
                    // unlike in Parse6000, and the side is added only when it is not
                    // No_Information.
                    SubPackageData diagnoseData = NewPackage(scheinData, FieldKey.SchluesseldDiagnoseDauerdiagnosen3670, diagnose.PermanentDiagnosis.FK3673);
                    NewPackage(diagnoseData, FieldKey.SicherheitsgradDiagnoseDauerdiagnosen3670, DiagnosticSurenessToString(diagnose.FK3674));
                    if (diagnose.FK3675 != Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization.No_Information)
                        NewPackage(diagnoseData, FieldKey.Seitenlokalisationsangabe, SideLocalizationToString(diagnose.FK3675));
                    AddTo(diagnoseData, FieldKey.Gesichert, diagnose.FK3676, 60);
                    AddTo(diagnoseData, FieldKey.Zeichentext, diagnose.FK3677, 60);
                }
            }
        }

        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Uses the same AKR filter as Parse3670: everything when AKR is off, only
            // billing-relevant diagnoses when it is on.
            foreach (ScheinDiagnosis diagnose in container.Diagnoses)
            {
                if (!AKRAktiv || diagnose.IsAbrechnungsrelevant)
                {
                    SubPackageData diagnoseData = NewPackage(scheinData, FieldKey.SchluesselTextDiagnose6001, diagnose.CustomDiagnosis.Diagnosis.FK6001);
                    // Sureness is left out when it is NoInformation or when it is not a defined
                    // DiagnosticSureness value, for example a number cast into the enum.
                    if (diagnose.FK6003 != DiagnosticSureness.NoInformation
                        && Enum.IsDefined(typeof(DiagnosticSureness), diagnose.FK6003))
                        NewPackage(diagnoseData, FieldKey.SicherheitsgradDiagnoseDiagnose6003, DiagnosticSurenessToString(diagnose.FK6003));
                    if (diagnose.FK6004 != SideLocalization.No_Information)
                        NewPackage(diagnoseData, FieldKey.SeitenlokalisationDiagnose6004, SideLocalizationToString(diagnose.FK6004));
                    AddTo(diagnoseData, FieldKey.DiagnoseErlaeuterung6006, diagnose.FK6006, 60);
                    AddTo(diagnoseData, FieldKey.DiagnoseAusnahmetatbestand6008, diagnose.FK6008, 60);
                }
            }
        }

        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Each patient visit becomes one 5000 date node, and every service of that visit hangs
            // below it as a 5001 node.
            foreach (Dorrezo.Evlerio.Beo.Phr.PatientVisit pv in container.Leistung.Keys)
            {
                SubPackageData leistungDatum = NewPackage(scheinData, FieldKey.LeistungDatum5000, pv.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[pv])
                {
                    SubPackageData leistungsData = NewPackage(leistungDatum, FieldKey.GebuehrenPosition5001, leistung.FK5001);

                    // Quantity is written only from 2 to 999, left-padded to three digits, so 7
                    // becomes "007". A quantity of 1 or 1000 and above writes no count.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                        NewPackage(leistungsData, FieldKey.Anzahl, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    // These holders collect entries that have to be nested under another entry.
                    // They are built detached with a null parent and attached after the loop over
                    // Zusatzangaben, so their nesting and position do not depend on the input
                    // order.
                    SubPackageData wiederholungPackage = null;
                    SubPackageData letzteUntersuchungPackage = null;
                    SubPackageData mengenangabePackage = null;
                    SubPackageData masseinheitPackage = null;
                    SubPackageData sachkostenPackage = null;
                    SubPackageData sachkostenBezeichnungPackage = null;
                    List<LeistungsZusatz> opSchluesselZusaetze = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> seitenlokalisationZusaetze = new List<LeistungsZusatz>();
                    SubPackageData omimGPackage = null;
                    SubPackageData genNamePackage = null;
                    SubPackageData omimPPackage = null;
                    SubPackageData artDerErkrankungPackage = null;
                    string herstellerName = null;
                    string artikelNummer = null;
                    string zusatztext = null;

                    // Text kinds that may occur several times are read up front for the whole
                    // list. Blank or whitespace-only text is skipped. Organ, doctor name, reason
                    // and complication go straight into the service node, while 5011, 5072 and
                    // 5073 are held for nesting.
                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.SachkostenBezeichnung5011, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                        sachkostenBezeichnungPackage = NewPackage((SubPackageData)null, FieldKey.SachkostenBezeichnung5011, zusatztext);

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.Organ5015, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                        AddChunkedDataToPackage(leistungsData, FieldKey.Organ5015, zusatztext, 60);

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.NameDesArztes5016, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                        AddChunkedDataToPackage(leistungsData, FieldKey.NameDesArztes5016, zusatztext, 60);

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.Begruendungstext5009, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                        AddChunkedDataToPackage(leistungsData, FieldKey.Begruendungstext5009, zusatztext, 60);

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.Komplikation5038, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                        AddChunkedDataToPackage(leistungsData, FieldKey.Komplikation5038, zusatztext, 60);

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.GenName5072, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                        genNamePackage = NewPackage((SubPackageData)null, FieldKey.GenName5072, zusatztext);

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.ArtDerErkrankung5073, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                        artDerErkrankungPackage = NewPackage((SubPackageData)null, FieldKey.ArtDerErkrankung5073, zusatztext);

                    //foreach zusatz in db check how to save
                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        // Kinds that can stand alone are appended to the service node in input
                        // order. Kinds that need a parent are stored in the holders, and a later
                        // entry of the same kind replaces an earlier one. Kinds not listed in the
                        // switch are dropped.
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Aufnahmedatum5025:
                                // The admission, discharge and operation dates pass through
                                // ReverseDate before they are written.
                                NewPackage(leistungsData, FieldKey.Aufnahmedatum5025, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.GnrAlsBegruendung5036:
                                NewPackage(leistungsData, FieldKey.GnrAlsBegruendung5036, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Besuchsort5017:
                                // For SonderscheinE3 Scheine the visit location is dropped. For
                                // every other Schein type it is written as entered.
                                if (container.Schein.ScheinType != ScheinType.SonderscheinE3)
                                {
                                    NewPackage(leistungsData, FieldKey.Besuchsort5017, zusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Zone5018:
                                NewPackage(leistungsData, FieldKey.Zone5018, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Kilometer5008:
                                NewPackage(leistungsData, FieldKey.Kilometer5008, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Entlassungsdatum5026:
                                NewPackage(leistungsData, FieldKey.Entlassungsdatum5026, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Erbringungsort5019:
                                NewPackage(leistungsData, FieldKey.Erbringungsort5019, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SchnittNahtZeit5037:
                                NewPackage(leistungsData, FieldKey.SchnittNahtZeit5037, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GoNummernZusatz5023:
                                NewPackage(leistungsData, FieldKey.GoNummernZusatz5023, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.JahrDerLetztenUntersuchung5021:
                                letzteUntersuchungPackage = NewPackage((SubPackageData)null, FieldKey.JahrDerLetztenUntersuchung5021, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Masseinheit5043:
                                masseinheitPackage = NewPackage((SubPackageData)null, FieldKey.Masseinheit5043, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Sachkosten5012:
                                sachkostenPackage = NewPackage((SubPackageData)null, FieldKey.Sachkosten5012, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OpDatum5034:
                                NewPackage(leistungsData, FieldKey.OpDatum5034, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.OpSchluessel5035:
                                opSchluesselZusaetze.Add(zusatz);
                                break;
                            case GnrZusatzangabe.GnrZusatzkennzeichen5024:
                                NewPackage(leistungsData, FieldKey.GnrZusatzkennzeichen5024, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ProzentDerLeistung5013:
                                // The percentage is left-padded to three digits, so "50" becomes
                                // "050". Text that is already three characters or longer is
                                // unchanged.
                                NewPackage(leistungsData, FieldKey.ProzentDerLeistung5013, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.UmUhrzeit5006:
                                NewPackage(leistungsData, FieldKey.UmUhrzeit5006, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ArtDerUntersuchung5002:
                                NewPackage(leistungsData, FieldKey.ArtDerUntersuchung5002, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Wiederholungsuntersuchung5020:
                                wiederholungPackage = NewPackage((SubPackageData)null, FieldKey.Wiederholungsuntersuchung5020, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SeitenlokalisationOps5041:
                                seitenlokalisationZusaetze.Add(zusatz);
                                break;
                            case GnrZusatzangabe.PatientennummerFek5040:
                                NewPackage(leistungsData, FieldKey.PatientennummerFek5040, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Mengenangabe5042:
                                mengenangabePackage = NewPackage((SubPackageData)null, FieldKey.Mengenangabe5042, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OmimGKode5070:
                                // An empty OMIM code is replaced by "999999", so the code node is
                                // still written and can carry its gene-name or disease text.
                                omimGPackage = NewPackage((SubPackageData)null, FieldKey.OmimGKode5070, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OmimPKode5071:
                                omimPPackage = NewPackage((SubPackageData)null, FieldKey.OmimPKode5071, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.NameDesHerstellers5074:
                                herstellerName = zusatz.Zusatztext;
                                break;
                            case GnrZusatzangabe.ArtikelModellnummer5075:
                                artikelNummer = zusatz.Zusatztext;
                                break;
                            case GnrZusatzangabe.Begruendungstext5009:
                            case GnrZusatzangabe.SachkostenBezeichnung5011:
                            case GnrZusatzangabe.Organ5015:
                            case GnrZusatzangabe.NameDesArztes5016:
                            case GnrZusatzangabe.Komplikation5038:
                            case GnrZusatzangabe.GenName5072:
                            case GnrZusatzangabe.ArtDerErkrankung5073:
                                //Already handled above
                                break;
                        }
                    }

                    // Material costs are attached after every field written directly, so 5012
                    // follows them in the service node. Its 5011 description and manufacturer
                    // details hang beneath it. Without a 5012 entry, the 5011 text and
                    // manufacturer data are not written at all.
                    if (null != sachkostenPackage)
                    {
                        if (null != sachkostenBezeichnungPackage)
                        {
                            AddChunkedDataToPackage(sachkostenPackage, FieldKey.SachkostenBezeichnung5011, sachkostenBezeichnungPackage.Value, 60);
                        }
                        if (!string.IsNullOrEmpty(leistung.ASVNr) &&
                            !string.IsNullOrEmpty(herstellerName) &&
                            !string.IsNullOrEmpty(artikelNummer) )
                        {
							// Manufacturer and article number need ASV number, manufacturer and
							// article number all to be set, and they are left out when FK5001
							// parses as a number from 88500 to 88699. Traces: "88510" leaves them
							// out; "88700" or a non-numeric code keeps them.
							bool isSrCIA = false;
							int fk5001 = 0;
							if (!string.IsNullOrEmpty(leistung.FK5001) && 
								int.TryParse(leistung.FK5001, out fk5001))
							{
								if (fk5001 >= 88500 && fk5001 <= 88699)
								{
									isSrCIA = true;
								}
								
							}

							if (!isSrCIA)
							{
								NewPackage(sachkostenPackage, FieldKey.NameDesHerstellers5074, herstellerName);
								NewPackage(sachkostenPackage, FieldKey.ArtikelModellnummer5075, artikelNummer);
							}
                        }
                        leistungsData.SubPackages.AddLast(sachkostenPackage);
                    }

                    // The year of last examination is kept only as a child of a repeat
                    // examination. A 5021 without a 5020 is dropped, and the same holds for a unit
                    // 5043 without an amount 5042.
                    if (null != wiederholungPackage)
                    {
                        if (null != letzteUntersuchungPackage)
                            wiederholungPackage.SubPackages.AddLast(letzteUntersuchungPackage);
                        leistungsData.SubPackages.AddLast(wiederholungPackage);
                    }

                    if (null != mengenangabePackage)
                    {
                        if (null != masseinheitPackage)
                            mengenangabePackage.SubPackages.AddLast(masseinheitPackage);
                        leistungsData.SubPackages.AddLast(mengenangabePackage);
                    }

                    // Gene name and disease kind are written only under their OMIM code nodes, G
                    // and P. Without the matching code, their text collected above is dropped.
                    if (null != omimGPackage)
                    {
                        if (null != genNamePackage)
                        {
                            AddChunkedDataToPackage(omimGPackage, FieldKey.GenName5072, genNamePackage.Value, 60);
                        }
                        leistungsData.SubPackages.AddLast(omimGPackage);
                    }

                    if (null != omimPPackage)
                    {
                        if (null != artDerErkrankungPackage)
                        {
                            AddChunkedDataToPackage(omimPPackage, FieldKey.ArtDerErkrankung5073, artDerErkrankungPackage.Value, 60);
                        }
                        leistungsData.SubPackages.AddLast(omimPPackage);
                    }

                    //Add each "subheader" to the package
                    foreach (LeistungsZusatz zusatz in opSchluesselZusaetze)
                    {
                        // Each operation key gets the first side entry with the same
                        // GroupPosition. Removing the match means a side entry is used at most
                        // once. Side entries left unmatched are not written.
                        SubPackageData opSchluesselPackage = NewPackage(leistungsData, FieldKey.OpSchluessel5035, zusatz.Zusatztext);
                        for (int i = 0; i < seitenlokalisationZusaetze.Count; i++)
                        {
                            if (zusatz.GroupPosition == seitenlokalisationZusaetze[i].GroupPosition)
                            {
                                NewPackage(opSchluesselPackage, FieldKey.SeitenlokalisationOps5041, seitenlokalisationZusaetze[i].Zusatztext);
                                seitenlokalisationZusaetze.RemoveAt(i);
                                break;
                            }
                        }
                    }


                    // Every service ends with its approving BSNR, followed by either the hospital
                    // pseudo LANR or the doctor's LANR.
                    string bsnr = GetBSNRForLeistung(leistung);
                    NewPackage(leistungsData, FieldKey.BSNrDesGenehmigendenKK, bsnr);

                    //Inpatient
                    if (container.Schein.ScheinType == ScheinType.Undefined
                        || container.Schein.ScheinType == ScheinType.Abrechnungsschein
                        || container.Schein.ScheinType == ScheinType.Notfallschein)
                    {
                        // For Undefined, Abrechnungsschein and Notfallschein types, a non-blank
                        // PseudoLANRHospital is written as LaborNummer in place of the LANR. All
                        // other Schein types always write the LANR.
                        if (!String.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                            NewPackage(leistungsData, FieldKey.LaborNummer, leistung.PseudoLANRHospital);
                        else
                            NewPackage(leistungsData, FieldKey.LANRDesGenehmigendenKK, leistung.Lanr);
                    }
                    //Outpatient
                    else
                    {
                        NewPackage(leistungsData, FieldKey.LANRDesGenehmigendenKK, leistung.Lanr);
                    }

                    // The ASV team number is written last, only when present.
                    if (!String.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(leistungsData, FieldKey.ASV_Team_Nummer_8002, leistung.ASVNr);
                    }
                }
            }
        }

        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Set when the card has a read date. It then triggers the fallback valid-from value
            // and the original insurer name below.
            Boolean hasBonusInfo = false;

            NewPackage(scheinData, FieldKey.ScheinNr, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Versicherten_Nr6980, container.KVK.VKNR);
            // The insurance status is built from the Schein's FK4106 together with the card's
            // person group and read date.
            NewPackage(scheinData, FieldKey.StatusVersicherung, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
            if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
                NewPackage(scheinData, FieldKey.BestaetigungsnummerLesegeraet, container.KVK.ReaderApprovalNumber.Trim());
            if (container.KVK.LastRead.HasValue)
            {
                hasBonusInfo = true;
                NewPackage(scheinData, FieldKey.DatumDesKartenlesens4116, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // Card validity: the real ValidFrom when present. Otherwise, when the card was read
            // and has a CDM version, a fixed literal value is written. When neither applies, no
            // valid-from field appears.
            if (container.KVK.ValidFrom.HasValue)
            {//Added additional Property to KVK Class -  container.KVK.CDMVersion; BugId: CR37032   
                NewPackage(scheinData, FieldKey.VersichertKarteGueltigAb, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));              
            }
            else if (hasBonusInfo && !String.IsNullOrEmpty(container.KVK.CDMVersion))
            {//Added additional Property to KVK Class -  container.KVK.CDMVersion; BugId: CR37032   
                string bonusNewDate = "20111001";                        
                NewPackage(scheinData, FieldKey.VersichertKarteGueltigAb, bonusNewDate);
            }

            if (container.KVK.ValidUntil.HasValue)
            {
                //Added additional Property to KVK Class -  container.KVK.CDMVersion; BugId: CR37032
                NewPackage(scheinData, FieldKey.GueltigBis, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            string wopIK = container.KVK.IK;
            // A 7-character IK is widened to 9 by putting "10" in front, so "1234567" becomes
            // "101234567". Any other length, or an empty value, is written unchanged.
            if (!String.IsNullOrEmpty(wopIK) && wopIK.Length == 7)
            {
                wopIK = "10" + wopIK;
            }
            NewPackage(scheinData, FieldKey.WOPIK6984, wopIK);

            //Added additional Property to KVK Class -  container.KVK.CDMVersion; BugId: CR37032
            if (hasBonusInfo)
            {
                // The original insurer name is written only for a read card. It is trimmed and cut
                // to 45 characters. A blank name writes nothing.
                string kvNameTruncated = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(kvNameTruncated))
                {
                    int l = kvNameTruncated.Trim().Length;
                    if (l > 45) //Service provider uses a register of size 47 to hold the special Krankenkassen name. so expanded the lengths.
                    {
                        NewPackage(scheinData, FieldKey.OriginalKTZeichen4117, kvNameTruncated.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.OriginalKTZeichen4117, kvNameTruncated.Trim());
                    }
                }

            }

            //KVK-Besondere Persongruppe
            string besPersonenGruppe = _EgkKV;
            // Undefined becomes "00". Any other value becomes its enum number padded to two digits
            // through the _EgkKV format. The DMP marker below works the same way.
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Undefined)
                besPersonenGruppe = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            NewPackage(scheinData, FieldKey.BesonderePersonenGruppe4119, besPersonenGruppe);

            //KVK-DMP-Kenzeichen
            string dmpKennzeichen = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Undefined)
                dmpKennzeichen = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            NewPackage(scheinData, FieldKey.KennzeichenEinesDMP4118, dmpKennzeichen);

            // The fee schedule and billing area are always written, converted by base-class string
            // helpers. Person group 4123 is skipped when Undefined.
            NewPackage(scheinData, FieldKey.GebuehrenordnungEbmGop, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.AbrechnungsbereichSchein, AbrechnungsGebietToString(container.Schein.FK4122));

            if (container.Schein.FK4123 != PersonenKreis.Undefined)
                NewPackage(scheinData, FieldKey.ScheinPersonenkreis, PersonenKreisToString(container.Schein.FK4123));

            // Dashes are removed from the care-Schein number, so "12-34" becomes "1234".
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                //Remove dahes
                string betFall = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.BetreuungsscheinNr4124, betFall);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.Belegarztsache, "1");
            }

            // Subgroup 4239 is always written. The mediation type is written as its enum number
            // only when set and not Undefined, with free text 4105 added beneath it through the
            // chunking helper.
            NewPackage(scheinData, FieldKey.ScheinUntergruppe4239, ScheinSubGroupToString(container.Schein.FK4239));

            if ((container.Schein.VermittlungsArt4103.HasValue) &&
                (container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.Undefined))
            {
                SubPackageData scheinVermittlungsArt =
                    NewPackage(scheinData, FieldKey.Scheinvermittlungsart, ((int)container.Schein.VermittlungsArt4103).ToString());
                if (!String.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                    AddChunkedDataToPackage(scheinVermittlungsArt, FieldKey.SonstigeScheinvermittlungsart4105, container.Schein.InfoVermittlungsArt4105, 60);
            }
        }

        /// <summary>
        /// Private C&CO
        /// </summary>
        /// <param name="container"></param>
        /// <param name="scheinData"></param>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            // Writes the patient and card fields in a fixed order: identifiers, name parts, birth
            // date, title, insurance number, address, post box, residence code, insured type and
            // gender. An insurance number in neither expected format throws and stops the whole
            // Schein record.
            var kvk = container.KVK;
            var scheinId = container.Schein.ScheinId.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // numPattern accepts 6 to 12 digits, for example "123456". kvnrPattern accepts one
            // capital letter followed by nine digits, for example "A123456789".
            var numPattern = @"^\d{6,12}$";
            var kvnrPattern = @"^[A-Z]\d{9}$";
            var isBonusNoAvailable = false;

            //0
            NewOptionalPackage(scheinData, FieldKey.PatientenNrInPraxis, container.Patient.PatientNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Patient number and ScheinId go through NewOptionalPackage, so they are written only
            // when that helper judges them present.
            NewOptionalPackage(scheinData, FieldKey.ScheinCounter, scheinId);


            //NameAffix from 2 chars to 20 chars; BugID: CR24721
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                // A name affix longer than 20 characters is cut to its first 20 without trimming.
                // Shorter values are trimmed. The prefix word and title below follow the same
                // pattern, with limits of 23 and 20, except that the prefix is not trimmed.
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.NamensZusatz3102, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.NamensZusatz3102, kvk.NameAffix.Trim());
                }
            }
 
            //Vorsatz
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                /*Vorsatzwort from 20 chars to 23 chars; BugID:4466; CR17580*/
                if (kvk.Vorsatzwort.Length > 23)
                {
                    NewPackage(scheinData, FieldKey.VorsatzWo3103, kvk.Vorsatzwort.Substring(0, 23));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.VorsatzWo3103, kvk.Vorsatzwort);
                }
                /*Vorsatzwort from 20 chars to 23 chars; BugID:#4466; CR17580*/

            }

            /*BugId-Evlerio#7471; CR18789*/
            if(kvk.Name.Length > 45)
            {
            	// Surname and first name are cut to 45 characters. Unlike the fields around them,
            	// they are written even when empty.
            	NewPackage(scheinData, FieldKey.Name3101, kvk.Name.Substring(0, 45));
            }
            else
            {
            	NewPackage(scheinData, FieldKey.Name3101, kvk.Name);
            }
            
            if(kvk.FirstName.Length > 45)
            {
            	NewPackage(scheinData, FieldKey.Voname3104, kvk.FirstName.Substring(0, 45));
            }
            else
            {
            	NewPackage(scheinData, FieldKey.Voname3104, kvk.FirstName);
            }
            /*BugId-Evlerio#7471; CR18789*/
            
            //4
            NewPackage(scheinData, FieldKey.GeburtsDatum3103, kvk.DateOfBirthForADT(true));
            
            //Added dynamic length and used substring on Title; BugID:#4466; CR17580
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.AkademischerTitel3105, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AkademischerTitel3105, kvk.Title.Trim());
                }

            }
            //Added dynamic length and used substring on Title; BugID:#4466; CR17580

            string cardInfo = string.Empty;
            // cardInfo is built as "Name, FirstName" only for the error message thrown on a bad
            // insurance number. It is not written to the record.
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                cardInfo = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (cardInfo.Length > 0)
                    cardInfo += ", ";
                cardInfo += kvk.FirstName;
            }
            //Versicherten-Nr. K-Satz (NICHT neue VKNR)

            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                // With a known card type, a number in KVNR format goes to field 3108 and may carry
                // a CDM version and online-check data. A plain 6 to 12 digit number goes to 3119.
                // Anything else throws. With an Undefined card type, only the digit format is
                // accepted. An empty MembershipID writes nothing and does not throw.
                if (kvk.CardType != KVKCardType.Undefined)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, kvnrPattern)) //KV-Nr-Fomat (RD-2190)
                    {
                        NewPackage(scheinData, FieldKey.AnschriftEinesVersicherten3108, kvk.MembershipID);
                        if (kvk.LastRead.HasValue)
                        {
                            // The CDM version is written only for a card that was read. A
                            // non-empty result also sets isBonusNoAvailable, which later enables
                            // the "D" currency-code default.
                            string cdmVersion = FixCDMVersion(kvk.CDMVersion, false);
                            if (!string.IsNullOrEmpty(cdmVersion))
                            {
                                NewPackage(scheinData, FieldKey.VersionDerVorlage, cdmVersion);
                                isBonusNoAvailable = true;
                            }
                        }
                        //OnlinePruefung - cdm version 3.10.0 VP0- VSDM Update Data
                        //Only one relevant VSD will be sent
                        if ((kvk.VSDMUpdateData != null) && (kvk.VSDMUpdateData.Count > 0))
                        {
                            // Only one VSDM entry is written, the one
                            // GetBestVSDMDataContainerFromList picks for the card's quarter. Its
                            // timestamp is the parent. Status is always added, an error code only
                            // when it is above 0, and a checksum only when it is non-blank.
                            Dorrezo.Common.DataContainer.eGKVSDMData bestVSDMData = Dorrezo.Common.Util.VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);

                            if (bestVSDMData != null)
                            {
                                SubPackageData onlinePruefungPackage = NewPackage(scheinData, FieldKey.ZeitpunktDerOnlinePruefung, bestVSDMData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(onlinePruefungPackage, FieldKey.StatusDerOnlinePruefung, bestVSDMData.StatusVSDUpdate.ToString());
                                if (bestVSDMData.ErrorCodeVSDUpdate > 0)
                                    NewPackage(onlinePruefungPackage, FieldKey.FehlercodeDerOnlinePruefung, bestVSDMData.ErrorCodeVSDUpdate.ToString());
                                if (!string.IsNullOrWhiteSpace(bestVSDMData.CheckSumVSDUpdate))
                                    NewPackage(onlinePruefungPackage, FieldKey.PruefzifferDerOnlinePruefung, bestVSDMData.CheckSumVSDUpdate);
                            }
                        }
                    }

                    else if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, numPattern)) //Old VKNR-Format (alphanumeric or less than 12-digit)
                        NewPackage(scheinData, FieldKey.VersichertenNr3119, kvk.MembershipID);
                    //else wrong format throw an exception to display in the UI
                    else
                    {
                        throw new System.Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, cardInfo));
                    }
                }
                else
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, numPattern)) //Old VKNR-Format (alphanumeric or less than 12-digit)
                        NewPackage(scheinData, FieldKey.VersichertenNr3119, kvk.MembershipID);
                    //else wrong format throw an exception to display in the UI
                    else
                    {
                        throw new System.Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, cardInfo));
                    }
                }
            }

            //Street
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                //Added dynamic length and used substring on StreetOhneHN; BugID:#4466; CR17580
                if (kvk.StreetOhneHN.Length > 46)
                {
                    // The street is cut to 46 characters, the house number to 9 and the address
                    // supplement to 40. Cut values are not trimmed, while shorter ones are.
                    NewPackage(scheinData, FieldKey.Strasse3106, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Strasse3106, kvk.StreetOhneHN.Trim());

                }
                //Added dynamic length and used substring on StreetOhneHN; BugID:#4466; CR17580
            }
            if (!String.IsNullOrEmpty(kvk.Hausnummer) && !String.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                //Added dynamic length and used substring on Hausnummer; BugID:#4466; CR17580
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.Hausnummer3109, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Hausnummer3109, kvk.Hausnummer.Trim());
                }
            }

            if (!String.IsNullOrEmpty(kvk.AnschriftZusatz) && !String.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                //Added dynamic length and used substring on AnschriftZusatz; BugID: CR37032
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.AnschriftzusatzBeiaenderungenAnwohneraenderung, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AnschriftzusatzBeiaenderungenAnwohneraenderung, kvk.AnschriftZusatz.Trim());
                }
            }


            //Zip
            var zipCodeSubstitute = kvk.ZipCodeSubstitute;
            // VerifyZipCodeAndSubstitution may replace the substitute through ref. The substitute
            // is used only when it is non-blank and FK4106 is Ktab.Status0. Otherwise the card's
            // own zip code is written, if any.
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCodeSubstitute);

            if (!String.IsNullOrEmpty(zipCodeSubstitute) && !String.IsNullOrEmpty(zipCodeSubstitute.Trim()) && container.Schein.FK4106 == Ktab.Status0)
                NewPackage(scheinData, FieldKey.PostLeitZahl3112, zipCodeSubstitute.Trim());
            else
            {
                if (!String.IsNullOrEmpty(kvk.ZipCode))
                    NewPackage(scheinData, FieldKey.PostLeitZahl3112, kvk.ZipCode);
            }

            // The card's own WLC wins. Without it, "D" is written only when a CDM version was
            // written above and no post-box WLC exists.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.WaehrungsLeitCodeOderWeitereLeitZa3113, kvk.WLC.Trim());
            }
            else if (isBonusNoAvailable) //BugId: 58470, use WLC="D" for KVK Version>V5.1.0 incase of unavailability of WLC 
            {
                if (String.IsNullOrEmpty(kvk.PostfachWLC) || String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.WaehrungsLeitCodeOderWeitereLeitZa3113, "D");
                }
            }//END BugId: 58470, use WLC="D" for KVK Version>V5.1.0 incase of unavailability of WLC 

            // City and post-box city are cut to 40 characters. Only the post-box city is trimmed
            // when it is shorter.
            if (!string.IsNullOrEmpty(kvk.City))
            {
                //Added dynamic length and used substring on City; BugID:#4466; CR17580
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Wohnort3107, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Wohnort3107, kvk.City);
                }
                //Added dynamic length and used substring on City; BugID:#4466; CR17580
            }
            //PostBox
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
                NewPackage(scheinData, FieldKey.PostfachPlz3115, kvk.PostfachZipCode.Trim());
            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                //Added dynamic length and used substring on PostfachCity; BugID: CR37032
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PostfachOrt3116, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PostfachOrt3116, kvk.PostfachCity.Trim());
                }
            }

            if (!String.IsNullOrEmpty(kvk.Postfach) && !String.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                //Added dynamic length and used substring on Postfach; BugID: CR37032
                string pboxno = AbstractParserMethod.CleanPostfachString(kvk.Postfach);
                if (pboxno.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Postfach3117, pboxno.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfach3117, pboxno.Trim());
                }
            }

            // The post-box WLC is written trimmed when non-blank. After it, a WOP of at most two
            // characters is written trimmed. A longer or blank WOP becomes "00" when the card's
            // CDM version compares at 5.2.0 or above, and otherwise no WOP field is written.
            if (!String.IsNullOrEmpty(kvk.PostfachWLC) && !String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                NewPackage(scheinData, FieldKey.WaehrungsLeitCodeOderWeitereLeitZa3118, kvk.PostfachWLC.Trim());

            //WOP
            if (!string.IsNullOrWhiteSpace(container.KVK.WOP) && container.KVK.WOP.Trim().Length <= 2)
                NewPackage(scheinData, FieldKey.WohnortPostfach3118, container.KVK.WOP.Trim());
            else if(!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0) //CDM > 5.2.0, use "00" if WOP is not mapped BugId-38215
                NewPackage(scheinData, FieldKey.WohnortPostfach3118, "00");

            //VersartFeld
            switch (kvk.InsurantType)
            {
                // Insured type mapping: HMS gives "1", FA "3" and HMCZB "5". Any other
                // InsurantTypes value writes no insured-type field.
                case Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.HMS:
                    NewPackage(scheinData, FieldKey.VersichertenArt3113, "1");
                    break;
                case Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.FA:
                    NewPackage(scheinData, FieldKey.VersichertenArt3113, "3");
                    break;
                case Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.HMCZB:
                    NewPackage(scheinData, FieldKey.VersichertenArt3113, "5");
                    break;
            }
            //GeschlechtFeld
            switch (container.Patient.Gender)
            {
                // Gender mapping: Female gives "W", Male "M" and Inter "X". Every other value,
                // including an unset one, falls to the default "U", so the gender field is written
                // for every patient.
                case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "W");
                    break;
                case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "M");
                    break;
                case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Inter:
                    NewPackage(scheinData, FieldKey.Geschlecht, "X");
                    break;
                default:
                    NewPackage(scheinData, FieldKey.Geschlecht, "U");
                    break;
            }
        }
        #endregion
    }
}
