/*
 * Builds the data packages of a KVDT accounting file: header and closing packages (CON0/CON9,
 * ADT0/ADT9), the BESA and RVSA sections, and one package per Schein of kinds 0101 to 0104. Each
 * Parse method creates a PackageData of the matching type and fills it through the base helpers
 * NewPackage, NewOptionalPackage, AddTo and AddChunkedDataToPackage. Nested SubPackageData nodes
 * express which field belongs under which parent. Every Schein parser first runs
 * ParseCommonPackages, which writes patient, card, service and diagnosis fields in a fixed order,
 * and then adds the fields specific to its Schein kind. Dates are written as invariant ddMMyyyy
 * strings, and coded values are turned into short digit strings here or by base converters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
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

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parser for one KVDT format generation, holding no state of its own beyond the
    /// AccountingConfig and CostCenter handed to the base class. CurrentCostCenter is read for the
    /// AKR switch and as the fallback BSNR, and CurrentAccountingConfig is read for the quarter
    /// written into ADT0.
    /// </summary>
    internal class ParserMethod42012 : AbstractParserMethod
    {
        private const string _EgkFlag = "1";
        private const string _EgkKV = "00";

        #region Public Methods

        /// <summary>
        /// Only forwards the accounting configuration and cost center to AbstractParserMethod,
        /// which exposes them as CurrentAccountingConfig and CurrentCostCenter.
        /// </summary>
        public ParserMethod42012(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The ADT9 package carries only its type and no fields.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.ADT9;

            return result;
        }

        /// <summary>
        /// Fills the ADT0 header from adt0Info. Most sender and contact fields are written
        /// unconditionally, even when empty. The fax number (Fk0125), catalogue version (Fk0111),
        /// alternative IP (Fk0131) and hardware entry (Fk0132) are added only when non-empty.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.ADT0;

            // The KBV number from adt0Info fills the Abrechnungsstalle field.
            NewPackage(result, FieldKey.Abrechnungsstalle, adt0Info.KbvNumber);

            // The receiver is not taken from adt0Info; it comes from the base helper
            // GetEmpfaenger9102FromBSNR.
            NewPackage(result, FieldKey.Empfaenger, GetEmpfaenger9102FromBSNR());
            NewPackage(result, FieldKey.Leistungsart, adt0Info.FK9212);
            NewPackage(result, FieldKey.Absender, adt0Info.Fk0102);
            NewPackage(result, FieldKey.Strasse, adt0Info.Fk0121);
            NewPackage(result, FieldKey.PLZ, adt0Info.Fk0122);
            NewPackage(result, FieldKey.Ort, adt0Info.Fk0123);
            NewPackage(result, FieldKey.AbsenderTelefonNummer, adt0Info.Fk0124);
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(result, FieldKey.AbsenderTelefaxNummer, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(result, FieldKey.ReferenzdatenkatalogVersion, adt0Info.Fk0111);
            }
            NewPackage(result, FieldKey.ANR_LifeCard, adt0Info.Fk0126);
            NewPackage(result, FieldKey.ANR_VPN, adt0Info.Fk0127);
            NewPackage(result, FieldKey.ANR_XDT, adt0Info.Fk0128);
            NewPackage(result, FieldKey.ANR_DNS, adt0Info.Fk0129);
            NewPackage(result, FieldKey.ANR_IP, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(result, FieldKey.ANR_IPAlternativ, adt0Info.Fk0131);
            }
            NewPackage(result, FieldKey.ANR_Verantwortlich, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(result, FieldKey.ANR_Hardware, adt0Info.Fk0132);
            }
            // The ADT creation date is always the server's current day at run time, not a date
            // stored with the accounting data.
            NewPackage(result, FieldKey.ErstelldatumAdt, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter comes from the accounting configuration and is written with the default
            // ToString of its type.
            NewPackage(result, FieldKey.GeschaeftsvolumenQuartal, CurrentAccountingConfig.Quartal.ToString());

            // Optionale Felder (falls vorhanden)
            NewOptionalPackage(result, FieldKey.PartnerverfahrenEGK, adt0Info.FK9250);

            return result;
        }

        /// <summary>
        /// destEncodingSign and containedPackages are written unchanged, so the caller must pass
        /// them already in the form the file expects. The creation date is today's date in
        /// ddMMyyyy.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.CON0;

            NewPackage(result, FieldKey.Erstelldatum, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(result, FieldKey.DestinationZeichensatz, destEncodingSign);
            NewPackage(result, FieldKey.UmfassendilenDatentyp, containedPackages);
            return result;
        }

        /// <summary>
        /// Like ADT9, the CON9 package carries only its type.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.CON9;

            return result;
        }

        /// <summary>
        /// Returns null rather than an empty package, so the caller must accept a missing PRAX
        /// package.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// The BESA package gets its content from the base method ParseBSNRs0201, here called with
        /// null as its third argument.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.BESA;

            ParseBSNRs0201(result, scheine, null);
            return result;
        }

        /// <summary>
        /// Builds the RVSA section or returns null. The result is null when the BSNR/LANR map is
        /// empty or when no service on any Schein uses a GOP found among the RV certificates.
        /// Otherwise one BSNR entry is written per key of the map, with participation, device and
        /// analyte details read from the RoundRobin property container of that BSNR's cost center.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Maps each BSNR to an inner dictionary keyed by LANR, derived from the Scheine and
            // the current cost center; only the keys of the outer map are used below.
            Dictionary<string, Dictionary<string, long>> bsnrLaNrChecker = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData rvsa = null;
            if (bsnrLaNrChecker.Count > 0)
            {
                // One DbContext serves both the global certificate lookup and the per-cost-center
                // lookups inside the loop, and it is disposed when the RVSA is complete.
                using (DbContext context = new DbContext())
                {
                    long[] overallOrIndividual = new long[1];
                    // Cost center ID 0 with an empty filter loads the certificate list whose GOPs
                    // decide whether an RVSA is needed at all.
                    List<RVCertificate> rvCertificates = new RoundRobinData(context).GetRVCertificates(0, "", overallOrIndividual, DateTime.MinValue);
                    List<string> rvgops = new List<string>();
                    // Collects each GOP once, so the lookup below checks a list of distinct GOPs.
                    foreach (RVCertificate rvCertificate in rvCertificates)
                    {
                        if (!rvgops.Contains(rvCertificate.GOP))
                        {
                            rvgops.Add(rvCertificate.GOP);
                        }
                    }
                    // The three nested loops stop at the first service whose FK5001 is one of
                    // those GOPs; a single match anywhere in the Scheine is enough to build the
                    // RVSA.
                    bool foundRVRelevanteLeistung = false;
                    foreach (KVKScheinContainer containerItem in scheine)
                    {
                        foreach (List<Leistung> leistungen in containerItem.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungen)
                            {
                                if (rvgops.Contains(leistung.FK5001))
                                {
                                    foundRVRelevanteLeistung = true;
                                    break;
                                }
                            }
                            if (foundRVRelevanteLeistung)
                            {
                                break;
                            }
                        }
                        if (foundRVRelevanteLeistung)
                        {
                            break;
                        }
                    }
                    if (foundRVRelevanteLeistung)
                    {
                        rvsa = new PackageData();
                        rvsa.Type = PackageDataType.RVSA;
                        foreach (KeyValuePair<string, Dictionary<string, long>> item in bsnrLaNrChecker)
                        {
                            // A BSNR for which no cost center is found ends the whole RVSA with an
                            // InsufficientPrivilegesException; the message tells the user to
                            // switch user or change access rights.
                            CostCenter costCenterForBSNR = FindCostCenterByBSNR(item.Key);
                            if (costCenterForBSNR != null)
                            {
                                SubPackageData rvsaz = NewPackage(rvsa, FieldKey.BSNR, item.Key);
                                // Participation, unit use and material flags are read per cost
                                // center from the RoundRobin property path. A missing property
                                // falls back to false, 0 or an empty string.
                                IPropertyContainer rvProperties = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenterForBSNR.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                                bool member = rvProperties.GetBoolean("RV_Participation", false);
                                long unitUse = rvProperties.GetInt64("RV_UnitUse", 0);
                                // RV_Materials is a pipe-separated list of flags where position
                                // MaterialID - 1 belongs to a certificate's material and "1" marks
                                // it as available. Example: "1|0|1" makes MaterialID 1 and 3
                                // available and MaterialID 2 not. An empty string splits into a
                                // single empty element, so no material counts as available.
                                string[] availableMaterials = rvProperties.GetString("RV_Materials", string.Empty).Split('|');
                                // A non-participating BSNR gets TeilnehmerInformation "0" and
                                // nothing else; a participating one gets "1" with the device and
                                // analyte data nested under it.
                                if (member)
                                {
                                    SubPackageData fky = NewPackage(rvsaz, FieldKey.TeilnehmerInformation, "1");
                                    long[] overallOrIndividualTN = new long[1];
                                    // These certificates belong to this BSNR's cost center, unlike
                                    // the global list used for the GOP check.
                                    List<RVCertificate> rvCertificatesTN = new RoundRobinData(context).GetRVCertificates(costCenterForBSNR.ID, "", overallOrIndividualTN, DateTime.MinValue);
                                    // A participating BSNR without certificates keeps only
                                    // TeilnehmerInformation "1", with no Geraeteinsatz and no
                                    // analyte entries.
                                    if (rvCertificatesTN != null && rvCertificatesTN.Count > 0)
                                    {
                                        // With unit use 0, Geraeteinsatz is written as "0" with no
                                        // children. Otherwise the unit use value becomes a parent
                                        // holding the device type and manufacturer of each
                                        // certificate.
                                        if (unitUse == 0)
                                        {
                                            NewPackage(fky, FieldKey.Geraeteinsatz, unitUse.ToString());
                                        }
                                        else
                                        {
                                            SubPackageData geraeteeinsatzSpz = NewPackage(fky, FieldKey.Geraeteinsatz, unitUse.ToString());
                                            for (int i = 0; i < rvCertificatesTN.Count; i++)
                                            {
                                                // A certificate adds a device entry only when its
                                                // type is Geraet and its material flag is "1";
                                                // MaterialIDs past the end of the flag list are
                                                // skipped by the length check.
                                                if ((rvCertificatesTN[i].Typ == (long)GnrAnalytTyp.Geraet) && rvCertificatesTN[i].MaterialID - 1 < availableMaterials.Length && availableMaterials[rvCertificatesTN[i].MaterialID - 1] == "1")
                                                {
                                                    // The manufacturer becomes a child of the device
                                                    // type entry, which is itself a child of
                                                    // Geraeteinsatz.
                                                    NewPackage(
                                                    NewPackage(geraeteeinsatzSpz, FieldKey.RVGeraeteart, rvCertificatesTN[i].Unittyp),
                                                    FieldKey.GeraeteHersteller,
                                                    rvCertificatesTN[i].Manufacturer
                                                );
                                                }
                                            }
                                        }
                                        // Every certificate of the BSNR adds an analyte entry,
                                        // whether or not its material is flagged; only the type
                                        // written beside it changes.
                                        for (int i = 0; i < rvCertificatesTN.Count; i++)
                                        {
                                            // The analyte type starts at 0 and stays 0 when the
                                            // material is not flagged "1". It also stays 0 when
                                            // unit use is 0 and the certificate is a device.
                                            // Otherwise it is the certificate's own Typ. Example:
                                            // a device certificate with flagged material gets type
                                            // 0 when RV_UnitUse is 0 and its Typ when RV_UnitUse
                                            // is non-zero.
                                            long xAnalytTyp = 0;
                                            if (rvCertificatesTN[i].MaterialID - 1 < availableMaterials.Length && availableMaterials[rvCertificatesTN[i].MaterialID - 1] == "1")
                                            {
                                                if (unitUse == 0 && rvCertificatesTN[i].Typ == (long)GnrAnalytTyp.Geraet)
                                                {
                                                    xAnalytTyp = 0;
                                                }
                                                else
                                                {
                                                    xAnalytTyp = rvCertificatesTN[i].Typ;
                                                }
                                            }
                                            NewPackage(
                                                    NewPackage(fky, FieldKey.MateriallieferantAnalytID, rvCertificatesTN[i].AnalytID),
                                                    FieldKey.MateriallieferantAnalytTyp,
                                                    xAnalytTyp.ToString()
                                                );
                                        }

                                    }
                                }
                                else
                                {
                                    NewPackage(rvsaz, FieldKey.TeilnehmerInformation, "0");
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

        /// <summary>
        /// Emergency Schein (0104). The common packages are written first, then the treatment
        /// period, cost-bearer grouping and FK4243 when the Schein is a NotfallSchein. Any other
        /// Schein type yields only the common data.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData result = new PackageData();
            ParseCommonPackages(container, result);
            result.Type = PackageDataType.SO0104;

            // The cast yields null for other Schein types, and every specific field below is
            // guarded by that null check.
            NotfallSchein tmp = container.Schein as NotfallSchein;
            if (tmp != null)
            {
                // The period is written only when both FK4125Von and FK4125Bis are set, as two
                // ddMMyyyy dates joined into one 16-character value; a single bound writes
                // nothing.
                if (tmp.FK4125Von.HasValue)
                {
                    if (tmp.FK4125Bis.HasValue)
                    {
                        NewPackage(result, FieldKey.BehandlungsBeginnEnde, tmp.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + tmp.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (tmp != null)
            {
                NewOptionalPackage(result, FieldKey.KostentraegergruppierungSchein, tmp.FK4126);
                NewPackage(result, FieldKey.NotfallFK4243, tmp.FK4243);
            }
            return result;
        }

        /// <summary>
        /// Belegarzt Schein (0103). After the common packages it writes the creation date, the
        /// delivery date if the patient has one, and the fields specific to
        /// BelegaerztlicheBehandlung.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData result = new PackageData();
            ParseCommonPackages(container, result);
            result.Type = PackageDataType.SO0103;
            BelegaerztlicheBehandlung tmp = container.Schein as BelegaerztlicheBehandlung;

            // The value written under BelegarztnummerdesBearbeitendenArztes is the Schein's
            // creation date in ddMMyyyy form; 0101 and 0102 do the same.
            NewPackage(result, FieldKey.BelegarztnummerdesBearbeitendenArztes, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            if (tmp != null)
                NewOptionalPackage(result, FieldKey.KostentraegergruppierungSchein, tmp.FK4126);
            // The delivery date is taken from the patient, not the Schein, so it is written even
            // when the Schein is not a BelegaerztlicheBehandlung.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(result, FieldKey.EntbindungsDatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // From here on every field needs the cast Schein, so a different Schein type ends with
            // the common data plus creation and delivery dates.
            if (tmp == null)
            {
                return result;
            }
            // For the GKV data exchange subgroup the lab reasons are added (AddTo receives 60 as
            // the limit) and ArztBetriebsstaetten is written unconditionally, even if FK4218 is
            // empty. Every other subgroup writes it only when FK4218 is non-empty.
            if (tmp.FK4239 == ScheinUntergruppe.GKVDatentraegeraustausch)
            {
                AddTo(result, FieldKey.Einsendegruendespezial9211, tmp.FK4205, 60);
                AddTo(result, FieldKey.LaborbegruendungGebuehrennummer, tmp.FK4207, 60);
                AddTo(result, FieldKey.LaborbegruendungBegruendungdesLabors, tmp.FK4208, 60);
                // ReferenzZuKVDT (FK4242) is nested under the ArztBetriebsstaetten entry rather
                // than placed at Schein level.
                NewPackage(NewPackage(result, FieldKey.ArztBetriebsstaetten, tmp.FK4218), FieldKey.ReferenzZuKVDT, tmp.FK4242);
            }
            else if (!string.IsNullOrEmpty(tmp.FK4218))
            {
                NewPackage(NewPackage(result, FieldKey.ArztBetriebsstaetten, tmp.FK4218), FieldKey.ReferenzZuKVDT, tmp.FK4242);
            }
            // Each FK4233 entry adds one value made of its start and end dates in ddMMyyyy, joined
            // without a separator.
            foreach (FK4233 item in tmp.FK4233)
            {
                NewPackage(result, FieldKey.VorbehandelndeArztBetriebsstaetten, item.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + item.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (tmp != null && tmp.FK4204)
            {
                NewPackage(result, FieldKey.StandardinformationZuDelTestVerfahren, "1");
            }
            return result;
        }

        /// <summary>
        /// Referral Schein (0102). After the common packages it writes creation date, treatment
        /// period, cost-bearer grouping and delivery date. For an Ueberweisung it then adds lab
        /// reasons chosen by subgroup and quarter, referral targets and psychotherapy data.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData result = new PackageData();
            ParseCommonPackages(container, result);
            result.Type = PackageDataType.SO0102;

            NewPackage(result, FieldKey.BelegarztnummerdesBearbeitendenArztes, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            Ueberweisung ueber = container.Schein as Ueberweisung;
            if (ueber != null)
            {
                if (ueber.FK4125Von.HasValue)
                {
                    if (ueber.FK4125Bis.HasValue)
                    {
                        // As in 0104 and 0101, the period needs both bounds and is written as two
                        // concatenated ddMMyyyy dates.
                        NewPackage(result, FieldKey.BehandlungsBeginnEnde, ueber.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ueber.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (ueber != null)
                NewOptionalPackage(result, FieldKey.KostentraegergruppierungSchein, ueber.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(result, FieldKey.EntbindungsDatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (ueber == null)
            {
                return result;
            }

            // VorAB, ZAE and CM each compare the Schein quarter FK4101 with their own fixed
            // threshold (22011, 12012, 22012) using QuarterComparer. Before the threshold only
            // FK4209 is written as Einsendegruendespezial8137; from the threshold on FK4205,
            // FK4207 and FK4208 are written instead.
            if (ueber.FK4239 == ScheinUntergruppe.VorAB)
            {
                QuarterComparer comparer = new QuarterComparer();
                if (comparer.Compare(ueber.FK4101, 22011) < 0)
                {
                    AddTo(result, FieldKey.Einsendegruendespezial8137, ueber.FK4209, 60);
                }
                else
                {
                    AddTo(result, FieldKey.Einsendegruendespezial9211, ueber.FK4205, 60);
                    AddTo(result, FieldKey.LaborbegruendungGebuehrennummer, ueber.FK4207, 60);
                    AddTo(result, FieldKey.LaborbegruendungBegruendungdesLabors, ueber.FK4208, 60);
                }
            }
            else if (ueber.FK4239 == ScheinUntergruppe.ZAE)
            {
                QuarterComparer comparer = new QuarterComparer();
                if (comparer.Compare(ueber.FK4101, 12012) < 0)
                {
                    AddTo(result, FieldKey.Einsendegruendespezial8137, ueber.FK4209, 60);
                }
                else
                {
                    AddTo(result, FieldKey.Einsendegruendespezial9211, ueber.FK4205, 60);
                    AddTo(result, FieldKey.LaborbegruendungGebuehrennummer, ueber.FK4207, 60);
                    AddTo(result, FieldKey.LaborbegruendungBegruendungdesLabors, ueber.FK4208, 60);
                }
            }
            else if (ueber.FK4239 == ScheinUntergruppe.CM)
            {
                QuarterComparer comparer = new QuarterComparer();
                if (comparer.Compare(ueber.FK4101, 22012) < 0)
                {
                    AddTo(result, FieldKey.Einsendegruendespezial8137, ueber.FK4209, 60);
                }
                else
                {
                    // In the CM branch each of the three values is added only when it is not null;
                    // VorAB and ZAE pass them to AddTo without this check.
                    if (ueber.FK4205 != null)
                    {
                        AddTo(result, FieldKey.Einsendegruendespezial9211, ueber.FK4205, 60);
                    }
                    if (ueber.FK4207 != null)
                    {
                        AddTo(result, FieldKey.LaborbegruendungGebuehrennummer, ueber.FK4207, 60);
                    }
                    if (ueber.FK4208 != null)
                    {
                        AddTo(result, FieldKey.LaborbegruendungBegruendungdesLabors, ueber.FK4208, 60);
                    }
                }
            }
            // A non-empty FK4218 produces ArztBetriebsstaetten with its FK4242 reference nested
            // below it; otherwise ZuweisungTyp is written from FK4219, so exactly one of the two
            // appears.
            if (!string.IsNullOrEmpty(ueber.FK4218))
            {
                NewPackage(NewPackage(result, FieldKey.ArztBetriebsstaetten, ueber.FK4218), FieldKey.ReferenzZuKVDT, ueber.FK4242);
            }
            else
            {
                NewPackage(result, FieldKey.ZuweisungTyp, ueber.FK4219);
            }
            if (!string.IsNullOrEmpty(ueber.FK4220))
            {
                NewPackage(result, FieldKey.CMPalliativBeginnZAE, ueber.FK4220);
            }
            // Referral target, first-requester BSNR and palliative admission reason are written
            // only for the ZAE and CM subgroups.
            if (ueber.FK4239 == ScheinUntergruppe.ZAE || ueber.FK4239 == ScheinUntergruppe.CM)
            {
                // Each listed referral type maps to a one-digit code. Any other value, including
                // ones not listed, writes no UeberweisungAn field.
                switch (ueber.FK4221)
                {
                    case UeberweisungsArt.CMPYAnEinrichtung:
                        NewPackage(result, FieldKey.UeberweisungAn, "4");
                        break;
                    case UeberweisungsArt.VertragsarztBetriebsstaetten:
                        NewPackage(result, FieldKey.UeberweisungAn, "1");
                        break;
                    case UeberweisungsArt.Krankenhausambulanz:
                        NewPackage(result, FieldKey.UeberweisungAn, "2");
                        break;
                    case UeberweisungsArt.Kuraufnahmeberechtigung:
                        NewPackage(result, FieldKey.UeberweisungAn, "3");
                        break;
                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(ueber.FK4217))
                {
                    // The first requester's BSNR (FK4217) carries its KVDT reference FK4241 as a
                    // child entry.
                    NewPackage(NewPackage(result, FieldKey.ArztBetriebsstaettenErstveranlasser, ueber.FK4217), FieldKey.ReferenzZuKVDTErstveranlasser, ueber.FK4241);
                }
                if (!string.IsNullOrEmpty(ueber.FK4229))
                {
                    NewPackage(result, FieldKey.ElektiveAufnahmePalliativstationBegruendung, ueber.FK4229);
                }
            }

            // FK4234 switches on the psychotherapy block built from the FK4235 approval dates.
            if (ueber.FK4234)
            {
                ParsePsychoTherapy(ueber.FK4235, result);
            }
            if (ueber != null && ueber.FK4204)
            {
                NewPackage(result, FieldKey.StandardinformationZuDelTestVerfahren, "1");
            }
            return result;
        }

        /// <summary>
        /// Outpatient Schein (0101). After the common packages and creation date it writes the
        /// treatment period, cost-bearer grouping, delivery date and, for an AmbulanteBehandlung,
        /// the psychotherapy, NUB and DEL test markers.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData result = new PackageData();
            ParseCommonPackages(container, result);
            result.Type = PackageDataType.SO0101;

            NewPackage(result, FieldKey.BelegarztnummerdesBearbeitendenArztes, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            AmbulanteBehandlung abs = container.Schein as AmbulanteBehandlung;
            if (abs != null)
            {
                // Same rule as the other Scheine, checked in the other order: both FK4125 bounds
                // must be present, and the value is start date followed by end date.
                if (abs.FK4125Bis.HasValue)
                {
                    if (abs.FK4125Von.HasValue)
                    {
                        NewPackage(result, FieldKey.BehandlungsBeginnEnde, abs.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + abs.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (abs != null)
                NewOptionalPackage(result, FieldKey.KostentraegergruppierungSchein, abs.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(result, FieldKey.EntbindungsDatum, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (abs != null && abs.FK4234)
            {
                ParsePsychoTherapy(abs.FK4235, result);
            }
            // The NUB marker and the DEL test marker are independent flags and are each written as
            // the fixed value "1".
            if (abs != null && abs.FK4236)
            {
                NewPackage(result, FieldKey.StandardinformationZuVeroeffentlichungNUBKennzeichen, "1");
            }
            if (abs != null && abs.FK4204)
            {
                NewPackage(result, FieldKey.StandardinformationZuDelTestVerfahren, "1");
            }
            return result;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes AnerkennungPflichtigkeitVorhanden "1" as the parent even when the list is empty.
        /// Each approval date becomes a child, and under it come the optional end date FK4247 and
        /// the approved services added by ParseBewilligteLeistung.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psyPKZ = NewPackage(scheinData, FieldKey.AnerkennungPflichtigkeitVorhanden, "1");
            foreach (FK4235 erkDatum in anerkennungsBescheidDatums)
            {
                SubPackageData psypv = NewPackage(psyPKZ, FieldKey.BescheidDatumAnerkennunspflicht, erkDatum.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                // FK4247 is nullable; an approval without an end date gets no
                // EndeAnerkennungspflicht entry.
                if (erkDatum.FK4247 != null)
                {
                    NewPackage(psypv, FieldKey.EndeAnerkennungspflicht, erkDatum.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
                ParseBewilligteLeistung(erkDatum, psypv);
            }
        }

        // Parsing of FK3XXX-packages
        // Parsing of FK4XXX-packages
        // Parsing of FK5XXX-packages
        // Parsing of FK6XXX-packages
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // Schalter für AKR prüfen
            bool useAKR = CurrentCostCenter.AKR_Aktiv;

            // The calls run in a fixed order: patient and card (3xxx), Schein header (4xxx),
            // services (5xxx), diagnoses (6xxx), then permanent diagnoses (3670). The order of the
            // fields in the package follows the order of these calls. The AKR switch only affects
            // the two diagnosis groups.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, useAKR);
            Parse3670(container, scheinData, useAKR);
        }

        /// <summary>
        /// Writes one entry per permanent diagnosis, keyed by its classification code FK3673, with
        /// sureness, optional side and the two text fields nested below. When AKR is active,
        /// diagnoses not marked IsAbrechnungsrelevant are skipped; when it is off, all of them are
        /// written.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis item in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || item.IsAbrechnungsrelevant)
                {
                    SubPackageData pId = NewPackage(scheinData, FieldKey.PermanenteDiagnoseKlassifikationSystem, item.PermanentDiagnosis.FK3673);
                    // Unlike Parse6000, the sureness status here is written without checking for
                    // Undefined.
                    NewPackage(pId, FieldKey.PermanenteDiagnoseSicherheitsstatus, DiagnosticSurenessToString(item.FK3674));

                    // The side localisation is left out when it is Undefined.
                    if (item.FK3675 != SideLocalization.Undefined)
                    {
                        NewPackage(pId, FieldKey.SeitenlokalisationLokalisationEinerDiagnose, SideLocalizationToString(item.FK3675));
                    }

                    AddTo(pId, FieldKey.PermanenteDiagnoseFachrichtungBeiMehrfacherAngabeVonDiagnosen, item.FK3676, 60);
                    AddTo(pId, FieldKey.DiagnosePermanenteDiagnoseZusaetzlich, item.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Writes one entry per Schein diagnosis, keyed by FK6001 of its diagnosis, with the same
        /// AKR filter as Parse3670.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis item in container.Diagnoses)
            {
                if (!AKRAktiv || item.IsAbrechnungsrelevant)
                {
                    SubPackageData subPK6 = NewPackage(scheinData, FieldKey.VerwendeteDiagnoseklassifikation, item.CustomDiagnosis.Diagnosis.FK6001);

                    // The sureness is written only when it is not Undefined and is a defined
                    // member of DiagnosticSureness, so out-of-range enum values are dropped rather
                    // than converted.
                    if (item.FK6003 != DiagnosticSureness.Undefined && Enum.IsDefined(typeof(DiagnosticSureness), item.FK6003))
                    {
                        NewPackage(subPK6, FieldKey.DiagnoseSicherheitsstatus, DiagnosticSurenessToString(item.FK6003));
                    }

                    if (item.FK6004 != SideLocalization.Undefined)
                    {
                        NewPackage(subPK6, FieldKey.Seitenlokalisation, SideLocalizationToString(item.FK6004));
                    }

                    AddTo(subPK6, FieldKey.FachrichtungbeiHistorisierung, item.FK6006, 60);
                    AddTo(subPK6, FieldKey.DiagnoseDiagnoseZusaetzlich, item.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Writes the service block. Each visit adds a LeistungsTag entry with its start date, and
        /// each service of that visit adds a GebuehrenordnungsPosition entry with quantity,
        /// supplements, multiplicity pairs, BSNR and LANR nested under it. Some supplements are
        /// first built as free nodes and attached only after all supplements of the service have
        /// been read, because their placement depends on which others are present.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData leistungsDaten = NewPackage(scheinData, FieldKey.LeistungsTag, visit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[visit])
                {
                    SubPackageData subPC1 = NewPackage(leistungsDaten, FieldKey.GebuehrenordnungsPosition, leistung.FK5001);

                    // Only quantities from 2 to 99 are written, padded to two digits: 3 becomes
                    // "03". A quantity of 1 writes nothing, and 100 or more also writes nothing.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(subPC1, FieldKey.LeistungsmengeZusammengefassterLeistungen, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }
                    // These nodes are created unattached by NewPackage with a null parent and
                    // placed in the tree after the switch. If a supplement type occurs more than
                    // once, the last occurrence replaces the earlier node.
                    SubPackageData subOpt = null;
                    SubPackageData subWFO = null;
                    SubPackageData subBasiswert = null;
                    SubPackageData subAnderesLabor = null;
                    SubPackageData subLTA = null;
                    SubPackageData freq820Spz = null;
                    List<LeistungsZusatz> freq822MultipleSpzs = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> freq820MultipleSpzs = new List<LeistungsZusatz>();

                    // All texts of the Ort supplement are combined, and a value that is empty or
                    // only whitespace is ignored. The combined text is used only if an
                    // AnderesLabor supplement exists too.
                    string allZusatztexteFuerZusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.Ort, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(allZusatztexteFuerZusatzangabe) && !string.IsNullOrEmpty(allZusatztexteFuerZusatzangabe.Trim()))
                    {
                        freq820Spz = NewPackage((SubPackageData)null, FieldKey.AnderesLaborOrt, allZusatztexteFuerZusatzangabe);
                    }

                    allZusatztexteFuerZusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.LeistungserbringerAbgabeOrt, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(allZusatztexteFuerZusatzangabe) && !string.IsNullOrEmpty(allZusatztexteFuerZusatzangabe.Trim()))
                    {
                        // Place, date and facility texts for frequency control are added with 60
                        // passed as the chunk length.
                        AddChunkedDataToPackage(subPC1, FieldKey.FrequenzkontrolleAbgebendeBehandlungseinrichtung, allZusatztexteFuerZusatzangabe, 60);
                    }
                    allZusatztexteFuerZusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.LeistungserbringerVerordnungOrt, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(allZusatztexteFuerZusatzangabe) && !string.IsNullOrEmpty(allZusatztexteFuerZusatzangabe.Trim()))
                    {
                        AddChunkedDataToPackage(subPC1, FieldKey.FrequenzkontrolleVerordnendeBehandlungseinrichtung, allZusatztexteFuerZusatzangabe, 60);
                    }
                    allZusatztexteFuerZusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.Aufnahmedatum, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(allZusatztexteFuerZusatzangabe) && !string.IsNullOrEmpty(allZusatztexteFuerZusatzangabe.Trim()))
                    {
                        AddChunkedDataToPackage(subPC1, FieldKey.FrequenzkontrolleAufnahmedatum, allZusatztexteFuerZusatzangabe, 60);
                    }
                    allZusatztexteFuerZusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.Entlassungsdatum, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(allZusatztexteFuerZusatzangabe) && !string.IsNullOrEmpty(allZusatztexteFuerZusatzangabe.Trim()))
                    {
                        AddChunkedDataToPackage(subPC1, FieldKey.FrequenzkontrolleEntlassungsdatum, allZusatztexteFuerZusatzangabe, 60);
                    }

                    // Most supplements write their text straight under the service entry.
                    // WochenendNachtOderFeiertag, FruehmTUZweetage, AnderesLabor,
                    // ErbringungInSpezSituationPalliativmedizin and Frequenzkontrolle only create
                    // free nodes. The two multiplicity types are collected for pairing. Supplement
                    // types not listed are ignored.
                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.MRSA:
                                NewPackage(subPC1, FieldKey.DatumMRSAUntersuchung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SonografischerBefund:
                                NewPackage(subPC1, FieldKey.SonografischerHerrenbefund, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.BerufsAgrarmedizinGrossbuchstabe:
                                // The uppercase Berufs/Agrarmedizin code is skipped on WOP
                                // Scheine; the lowercase code is written for every Schein type.
                                if (container.Schein.ScheinType != ScheinType.WOP)
                                {
                                    NewPackage(subPC1, FieldKey.TherapieartAmbulanteBehandlungNichtMitMugeb, zusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.BerufsAgrarmedizinKleinbuchstabe:
                                NewPackage(subPC1, FieldKey.TherapieartAmbulanteBehandlungMitMugeb, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaufbandCode:
                                NewPackage(subPC1, FieldKey.LaufbandCodeLaufbandbefund, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SonografieDerMamma:
                                NewPackage(subPC1, FieldKey.SonografischerBefundMamma, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SonografieDerProstata:
                                NewPackage(subPC1, FieldKey.SonografischerBefundHerren, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Iststundenzahl:
                                NewPackage(subPC1, FieldKey.Stundenzahl, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Dauer:
                                NewPackage(subPC1, FieldKey.AbstandBis2Monate, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.WochenendNachtOderFeiertag:
                                subWFO = NewPackage((SubPackageData)null, FieldKey.FBWNLWzuschlag, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.FruehmTUZweetage:
                                subBasiswert = NewPackage((SubPackageData)null, FieldKey.Basiswert, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.AnderesLabor:
                                subAnderesLabor = NewPackage((SubPackageData)null, FieldKey.AnderesLabor, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Beginn:
                                NewPackage(subPC1, FieldKey.Beginn, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.KVDTSatzbereichabweichenderArzt:
                                freq820MultipleSpzs.Add(zusatz);
                                break;
                            case GnrZusatzangabe.GebaermutterDurchmesser:
                                NewPackage(subPC1, FieldKey.GebaermutterDurchmesser, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Anzahl:
                                // The count is left-padded to three digits, so "7" becomes "007".
                                NewPackage(subPC1, FieldKey.ServicegebuehrAnzahl, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.LebertransplantationsscoreMELD:
                                NewPackage(subPC1, FieldKey.LebertransplantationsscoreMELD, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Frequenz:
                                NewPackage(subPC1, FieldKey.FrequenzServicegebuehr, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ErbringungInSpezSituationPalliativmedizin:
                                subOpt = NewPackage((SubPackageData)null, FieldKey.OPTKennzeichnung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.StandardDoppelmultiplizitaet:
                                freq822MultipleSpzs.Add(zusatz);
                                break;
                            case GnrZusatzangabe.LebertransplantationsscoreINR:
                                NewPackage(subPC1, FieldKey.LebertransplantationsscoreINR, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Frequenzkontrolle:
                                subLTA = NewPackage((SubPackageData)null, FieldKey.LTA, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.VollstaendigeVersorgungProfi:
                                NewPackage(subPC1, FieldKey.DokumentierungPflegeprozess, zusatz.Zusatztext);
                                break;
                        }
                    }
                    // The Ort text is added under AnderesLabor, not written alone, so without an
                    // AnderesLabor supplement the collected Ort text is dropped.
                    if (subAnderesLabor != null)
                    {
                        if (freq820Spz != null)
                        {
                            AddChunkedDataToPackage(subAnderesLabor, FieldKey.AnderesLaborOrt, freq820Spz.Value, 60);
                        }

                        subPC1.SubPackages.AddLast(subAnderesLabor);
                    }
                    if (subOpt != null)
                    {
                        subPC1.SubPackages.AddLast(subOpt);
                    }
                    // The weekend/night/holiday node is written only inside the OPT node; without
                    // an OPT supplement it is dropped. Likewise Basiswert is written only inside
                    // the LTA node.
                    if (subWFO != null && subOpt != null)
                    {
                        subOpt.SubPackages.AddLast(subWFO);
                    }
                    if (subLTA != null)
                    {
                        subPC1.SubPackages.AddLast(subLTA);
                    }
                    if (subBasiswert != null && subLTA != null)
                    {
                        subLTA.SubPackages.AddLast(subBasiswert);
                    }
                    // Each abweichender-Arzt supplement writes its BSNR entry. The first collected
                    // StandardDoppelmultiplizitaet with the same GroupPosition is nested under it
                    // as AltLANR and removed from the list, so it can pair only once. Unpaired
                    // entries of either kind write no AltLANR.
                    foreach (LeistungsZusatz multiplicityValues in freq820MultipleSpzs)
                    {
                        SubPackageData subMU = NewPackage(subPC1, FieldKey.DoppelmulitplizitaetAuftragnehmendeBSNR, multiplicityValues.Zusatztext);

                        for (int i = 0; i < freq822MultipleSpzs.Count; i++)
                        {
                            if (multiplicityValues.GroupPosition == freq822MultipleSpzs[i].GroupPosition)
                            {
                                NewPackage(subMU, FieldKey.AltLANR, freq822MultipleSpzs[i].Zusatztext);
                                freq822MultipleSpzs.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    // The service's own BSNR from AdditionalInfos is used when present and
                    // non-empty; otherwise the current cost center's BSNR is used. Example:
                    // AdditionalInfos present with an empty Bsnr still falls back to the cost
                    // center.
                    string bsnr;
                    if (leistung.AdditionalInfos != null)
                    {
                        if (string.IsNullOrEmpty(leistung.AdditionalInfos.Bsnr))
                        {
                            bsnr = CurrentCostCenter.BSNR;
                        }
                        else
                        {
                            bsnr = leistung.AdditionalInfos.Bsnr;
                        }
                    }
                    else
                    {
                        bsnr = CurrentCostCenter.BSNR;
                    }
                    NewPackage(subPC1, FieldKey.ZusaetzlicheBaseNumberArzt, bsnr);
                    NewPackage(subPC1, FieldKey.ZusaetzlicheLifeNumberArzt, leistung.Lanr);
                }
            }
        }

        /// <summary>
        /// Writes the Schein header fields: quarter (FK4101), card number, card type, card reader
        /// and online-check data, IK, insurance status details, fee schedule, billing area, person
        /// group, transplant number, DMP flag and Schein subgroup.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.GueltigBis, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VersichertenkartennummerEGK, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.KartentypBehandlungsfallEGK, KtabToString(container.Schein.FK4106));

            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.KartenlesegeraeteapprobationsnummerEGK, container.KVK.ReaderApprovalNumber);
            }
            if (container.KVK.LastRead.HasValue)
            {
                NewPackage(scheinData, FieldKey.StichtagNaechsterOnlinegleichDatum, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (container.KVK.ValidUntil.HasValue)
            {
                // The card validity is written as month and two-digit year (MMyy), unlike the
                // ddMMyyyy dates elsewhere.
                NewPackage(scheinData, FieldKey.GueltigBisEGK, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }

            // An IK longer than seven characters loses its first two characters. Example:
            // "123456789" becomes "3456789". Seven characters or fewer, or an empty IK, are
            // written unchanged.
            string ik = container.KVK.IK;
            if (!string.IsNullOrEmpty(ik) && ik.Length > 7)
            {
                ik = ik.Substring(2);
            }
            NewPackage(scheinData, FieldKey.LangversionIKEGK, ik);

            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.AltdatenVersichertenstatusEGK, container.KVK.OldVersichertenstatus);
            }
            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.StatusergaenzungEGK, container.KVK.Statusergaenzung);
            }
            NewPackage(scheinData, FieldKey.GebuehrenordnungSchein, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.AbrechnungsgebietSchein, AbrechnungsGebietToString(container.Schein.FK4122));

            // PersonenKreis.None writes no person-group field; any other value is converted by
            // PersonenKreisToString.
            if (container.Schein.FK4123 != PersonenKreis.None)
            {
                NewPackage(scheinData, FieldKey.PersonenkreisSchein, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.TransplantationsmedizinNummerTransplantation, container.Schein.FK4124);
            }
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.StandardinformationZuDMPDataID, "1");
            }

            // The subgroup FK4239 is written for every Schein, converted by
            // ScheinSubGroupToString.
            NewPackage(scheinData, FieldKey.EntbindungBelegSchein, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Writes patient identity, card membership number, address, insurance status and gender.
        /// An invalid membership number ends the parse with an exception whose message names the
        /// number and the patient.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            string scheinid = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // The old-card pattern accepts 6 to 12 digits only. The eGK pattern accepts exactly
            // one letter followed by nine digits, for example "A123456789".
            string KvkMembershipRegex = @"^\d{6,12}$";
            string KvkMembershipNewGenerationEgkRegex = @"^[A-Za-z]{1}\d{9}$";

            // The patient number and the Schein ID go into the PatientNummer and
            // SatzbereichIdentifikationsnummer fields, both written as invariant strings.
            NewOptionalPackage(scheinData, FieldKey.PatientNummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.SatzbereichIdentifikationsnummer, scheinid);

            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.NamensvorspaltePatient, kvk.NameAffix.Trim());
            }

            NewPackage(scheinData, FieldKey.NamePatient, kvk.Name);
            NewPackage(scheinData, FieldKey.VornamePatient, kvk.FirstName);
            // The birth date loses its dots, so a dotted day.month.year value becomes plain
            // digits.
            NewPackage(scheinData, FieldKey.DatumGeburtPatient, kvk.DateOfBirth.Replace(".", string.Empty));

            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.TitelPatient, kvk.Title.Trim());
            }

            // patientName is built only for the exception messages: "Name, FirstName" when both
            // parts exist, otherwise whichever part is present.
            string patientName = string.Empty;
            if (kvk.Name != null && kvk.Name.Length > 0)
            {
                patientName += kvk.Name;
            }
            if (kvk.FirstName != null && kvk.FirstName.Length > 0)
            {
                if (patientName.Length > 0)
                {
                    patientName += ", ";
                }
                patientName += kvk.FirstName;
            }

            // Without a membership ID only a historical KVK number matching the old-card pattern
            // is written. A historical number that does not match is skipped silently instead of
            // raising an error.
            if (string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, KvkMembershipRegex))	// historische KVK-Nr, max. 12 Ziffern
                {
                    NewPackage(scheinData, FieldKey.KVKNummerAltePatient, kvk.HistoricalKVKNumber);
                }
            }
            else
            {
                // Cards that are not OldCard must match the eGK pattern; a mismatch throws before
                // any VersichertenArt or historical number is written.
                if (kvk.CardType != KVKCardType.OldCard)
                {
                    if (Regex.IsMatch(kvk.MembershipID, KvkMembershipNewGenerationEgkRegex))
                    {
                        NewPackage(scheinData, FieldKey.KrankenversichertenNummerEGK, kvk.MembershipID);
                        // VersichertenArt is derived from the enum value of CardType minus one.
                        // Example: an enum value of 2 gives "1".
                        int kvkCardType = (int)kvk.CardType;
                        kvkCardType--;
                        // Without a last online read, or when a reader approval number is present,
                        // VersichertenArt is "0". The derived value is used only when the card was
                        // read online and no approval number is stored.
                        if (kvk.LastRead.HasValue)
                        {
                            if (string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                            {
                                // Outside the VorAB, ZAE and CM subgroups the derived value is
                                // clamped to the range 1 to 2. Example: 0 becomes 1 and 3 becomes
                                // 2. Within those subgroups it is written unclamped, so 0 or
                                // values above 2 can appear.
                                if (container.Schein.FK4239 != ScheinUntergruppe.VorAB && container.Schein.FK4239 != ScheinUntergruppe.ZAE && container.Schein.FK4239 != ScheinUntergruppe.CM)
                                {
                                    if (kvkCardType <= 0)
                                    {
                                        kvkCardType = 1;
                                    }
                                    if (kvkCardType > 2)
                                    {
                                        kvkCardType = 2;
                                    }
                                    NewPackage(scheinData, FieldKey.VersichertenArt, kvkCardType.ToString());		// eGk-Wert mit -1 verrechnet
                                }
                                else
                                {
                                    NewPackage(scheinData, FieldKey.VersichertenArt, kvkCardType.ToString());		// eGk-Wert mit -1 verrechnet
                                }
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.VersichertenArt, "0");
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.VersichertenArt, "0");							// eGk ohne letzten Onlineabgleich
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
                    }
                    // For eGK cards the historical KVK number is added as well, when it matches
                    // the old-card pattern.
                    if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, KvkMembershipRegex))
                    {
                        NewPackage(scheinData, FieldKey.KVKNummerAltePatient, kvk.HistoricalKVKNumber);
                    }
                }
                else
                {
                    // An OldCard must have a membership ID of 6 to 12 digits, which is then
                    // written as the old KVK number; anything else throws.
                    if (Regex.IsMatch(kvk.MembershipID, KvkMembershipRegex))
                    {
                        NewPackage(scheinData, FieldKey.KVKNummerAltePatient, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
                    }
                }
            }

            if (!string.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.StrassePatient, kvk.Street);
            }

            // The substitute ZIP code is preloaded and may be changed by
            // VerifyZipCodeAndSubstitution through the ref parameter. It is written only when it
            // is non-empty and the card type FK4106 is Ktab.Normal; otherwise the card's own ZIP
            // code is written.
            string zipCodeToUse = kvk.ZipCodeSubstitute;
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCodeToUse);

            if (!string.IsNullOrEmpty(zipCodeToUse) && container.Schein.FK4106 == Ktab.Normal)
            {
                NewPackage(scheinData, FieldKey.PLZPatient, zipCodeToUse);
            }
            else
            {
                NewPackage(scheinData, FieldKey.PLZPatient, kvk.ZipCode);
            }
            if (!string.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.WLPatient, kvk.WLC);
            }
            if (!string.IsNullOrEmpty(kvk.City))
            {
                NewPackage(scheinData, FieldKey.OrtPatient, kvk.City);
            }
            // The WOP value is written only when it is exactly two characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.WopPatient, container.KVK.WOP);
            }
            // Only the three listed insurant types write a status code ("1", "3", "5"); any other
            // type writes no VersichertenstatusPatient field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Freie_Waehler:
                    NewPackage(scheinData, FieldKey.VersichertenstatusPatient, "1");
                    break;
                case InsurantTypes.Familienversicherte__1:
                    NewPackage(scheinData, FieldKey.VersichertenstatusPatient, "3");
                    break;
                case InsurantTypes.Pflichtmitglieder:
                    NewPackage(scheinData, FieldKey.VersichertenstatusPatient, "5");
                    break;
            }

            // Female, male and indeterminate map to "2", "1" and "0"; any other gender value
            // writes no gender field.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.PatientenGeschlecht, "2");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.PatientenGeschlecht, "1");
                    break;
                case GenderDef.Indeterminate:
                    NewPackage(scheinData, FieldKey.PatientenGeschlecht, "0");
                    break;
            }
        }

        #endregion
    }
}
