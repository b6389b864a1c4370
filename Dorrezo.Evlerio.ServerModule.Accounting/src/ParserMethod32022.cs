/*
 * Builds the nested field packages for one quarter's billing export from case containers,
 * cost-center settings and round-robin reference data. The Adt and Con methods build outer
 * records, two of which carry only a record type. ParseBesa and ParseRvsa build practice-level
 * blocks from all cases together. Parse0101 to Parse0104 each build one case record, and all four
 * start with ParseCommonPackages, which runs Parse3000, Parse4000, Parse5000, Parse6000 and
 * Parse3670 in that order before any case-specific fields are added. Some nested fields are first
 * built detached and only attached to their parent once all their inputs are known.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;

using Dorrezo.Evlerio.Dal.RoundRobin;

using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;

using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Common.Util;
using System.Text;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Builds the field records for the quarter that _quarterString is tied to. Most record layouts
    /// are filled field by field from the case containers.
    /// </summary>
    internal class ParserMethod32022 : AbstractParserMethod
    {
        /// <summary>
        /// Within this class the constant is used only by ParseBesa, where it builds the Quarter.
        /// Changing it moves that block to another quarter, independent of CurrentAccountingConfig.
        /// </summary>
        private const string _quarterString = "32022";
        private const string _EgkFlag = "1";
        /// <summary>
        /// This value serves both as the default code "00" and as the two-digit format string used
        /// at 1175 and 1184.
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Both arguments go straight to the base constructor. This class adds no instance state of
        /// its own beyond the constants above, so every parse method depends only on its arguments
        /// and the base-class members.
        /// </summary>
        public ParserMethod32022(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// Only the record type is set, with no fields. ParseCon9 behaves the same way.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData result = new PackageData();

            result.Type = PackageDataType.Record20Begin;

            return result;
        }

        /// <summary>
        /// Fills the record from values the caller has already prepared in Adt0Information. Apart
        /// from the dates and the quarter, nothing is computed here. Each NewPackage call adds one
        /// field, so reordering these calls changes the record layout.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData newxdtPackage = new PackageData();


            newxdtPackage.Type = PackageDataType.Record20;

            // The recipient is derived from the BSNR through GetEmpfaenger9102FromBSNR(true), not
            // taken from adt0Info like the surrounding fields.
            NewPackage(newxdtPackage, FieldKey.DatenUebertragKbv, adt0Info.KbvNumber);
            NewPackage(newxdtPackage, FieldKey.Empfaenger, GetEmpfaenger9102FromBSNR(true));

            NewPackage(newxdtPackage, FieldKey.Cogio, adt0Info.FK9212);
            NewPackage(newxdtPackage, FieldKey.LaufendeNrKiste, adt0Info.Fk0102);

            NewPackage(newxdtPackage, FieldKey.Software, adt0Info.Fk0121);
            NewPackage(newxdtPackage, FieldKey.SoftBuild, adt0Info.Fk0122);
            NewPackage(newxdtPackage, FieldKey.SoftName, adt0Info.Fk0123);
            NewPackage(newxdtPackage, FieldKey.SoftRelease, adt0Info.Fk0124);

            // Optional header fields are written only when non-empty. The fields without a check
            // are always written.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(newxdtPackage, FieldKey.HelpLink, adt0Info.Fk0125);
            }

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(newxdtPackage, FieldKey.AsVersion, adt0Info.Fk0111);
            }

            // The five archive fields are written with no check, so an empty property still
            // produces a call. Only the archive version that follows depends on its value being
            // non-empty.
            NewPackage(newxdtPackage, FieldKey.ArchVsnrnummer, adt0Info.Fk0126);
            NewPackage(newxdtPackage, FieldKey.ArchHSoftware, adt0Info.Fk0127);
            NewPackage(newxdtPackage, FieldKey.ArchHBuild, adt0Info.Fk0128);
            NewPackage(newxdtPackage, FieldKey.ArchHName, adt0Info.Fk0129);
            NewPackage(newxdtPackage, FieldKey.ArchHRelease, adt0Info.Fk0130);

            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(newxdtPackage, FieldKey.ArchHVersion, adt0Info.Fk0131);
            }


            NewPackage(newxdtPackage, FieldKey.SoftwareBezeichnung, adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(newxdtPackage, FieldKey.Disketten, adt0Info.Fk0132);
            }

            // The creation date is today's date in yyyyMMdd form, using the invariant culture so
            // it does not depend on the server's locale.
            NewPackage(newxdtPackage, FieldKey.EDatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The billing period comes from the configured quarter. ParseBesa instead builds its
            // quarter from the class constant, so the two can disagree if the configuration names
            // another quarter.
            NewPackage(newxdtPackage, FieldKey.Abrechnungszeitr, CurrentAccountingConfig.Quartal.ToString());
            // NewOptionalPackage is used for these two trailing fields instead of an explicit
            // empty check like the ones above. Which values it skips is decided by that base
            // method.
            NewOptionalPackage(newxdtPackage, FieldKey.DatenUebertragKostentr, adt0Info.FK9250);
            NewOptionalPackage(newxdtPackage, FieldKey.QuallifiHinw, adt0Info.FK9251);

            return newxdtPackage;
        }

        /// <summary>
        /// Both string parameters are written exactly as passed. They are neither checked nor
        /// reformatted here, so the caller must supply them already in output form.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.Record32;

            // DateTime.Today is read separately here and in ParseAdt0. A run that crosses midnight
            // between the two calls can therefore give the two records different send and creation
            // dates.
            NewPackage(result, FieldKey.SatzSendDatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(result, FieldKey.EndPackets, destEncodingSign);
            NewPackage(result, FieldKey.FelderContacts, containedPackages);

            return result;
        }


        internal override PackageData ParseCon9()
        {
            PackageData result = new PackageData();

            result.Type = PackageDataType.Record32End;

            return result;
        }

        /// <summary>
        /// This parser produces no practice package. Callers must accept null.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Both helpers add to the same package, first the entries ParseBSNRs0201 builds for the
        /// given quarter and then those of ParseBSNRs0213. The record therefore lists the 0201
        /// entries before the 0213 entries.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData zustimmungsData = new PackageData();
            zustimmungsData.Type = PackageDataType.Record25Record;
            // The quarter passed here is built from _quarterString, not taken from
            // CurrentAccountingConfig.Quartal.
            ParseBSNRs0201(zustimmungsData, scheine, new Quarter(_quarterString));
            // ParseBSNRs0213 receives no quarter, so only the first helper depends on the constant
            // quarter of this class.
            ParseBSNRs0213(zustimmungsData, scheine);
            return zustimmungsData;
        }

        /// <summary>
        /// Builds the quality-control block. One flag is computed across all cases, telling whether
        /// any billed service uses a GOP from the global reference list. That single flag then
        /// applies to every BSNR. Each BSNR gets a participation field, and participating ones get
        /// equipment and per-GOP activity entries from their own cost center's reference data.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Only the BSNR keys of this map are used below; the inner LANR dictionaries are never
            // read. Output blocks follow the map's enumeration order.
            Dictionary<string, Dictionary<string, long>> bsnrLanrMap = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

            PackageData rvPackage = null;
            // With no BSNR/LANR pairs the method returns null, and the caller must handle a
            // missing package.
            if (bsnrLanrMap.Count > 0)
            {
                // One context serves the global lookup and every per-cost-center lookup. The using
                // block disposes it on normal exit and also when the exception further down is
                // thrown.
                using (DbContext ctx = new DbContext())
                {
                    // The array is handed to GetRVCertificates as a by-reference style parameter.
                    // Its contents after the call are not read here, and the same holds for the
                    // per-cost-center call below.
                    long[] refreshTime = { 0 };
                    // The list fetched with ID 0 only supplies the GOP codes that billed services
                    // are checked against. Duplicates are dropped below.
                    List<RVCertificate> referenceData = new RoundRobinData(ctx).GetRVCertificates(0, "", refreshTime, DateTime.MinValue);
                    // Example: certificates with GOPs A, B, A give rvGops [A, B]. Order is first
                    // appearance, though only membership matters for the search below.
                    List<string> rvGops = new List<string>();
                    foreach (RVCertificate certificate in referenceData)
                    {
                        if (!rvGops.Contains(certificate.GOP))
                        {
                            rvGops.Add(certificate.GOP);
                        }
                    }
                    // This is set once any billed service in any case uses a GOP from the
                    // reference list. The break after each nested loop leaves all three loops at
                    // the first match.
                    bool leistungenPresent = false;
                    foreach (KVKScheinContainer container in scheine)
                        {
                            foreach (List<Leistung> leistungen in container.Leistung.Values)
                            {
                                foreach (Leistung leistung in leistungen)
                                {
                                    // The match is an exact string comparison of FK5001 against
                                    // the collected GOPs, so case and surrounding spaces must
                                    // agree for a service to count.
                                    if (rvGops.Contains(leistung.FK5001))
                                    {
                                        leistungenPresent = true;
                                        break;
                                    }
                                }
                            if (leistungenPresent)
                            {
                                break;
                            }
                        }
                        if (leistungenPresent)
                        {
                            break;
                        }
                    }
                    // From here on the package exists. A non-empty map therefore always yields a
                    // non-null result unless the exception below ends the method first.
                    rvPackage = new PackageData();
                    rvPackage.Type = PackageDataType.Record21Begin;

                    // Each map entry is handled on its own, but all entries share the
                    // leistungenPresent value computed above. One matching service in any case is
                    // enough for every participating BSNR to report "1".
                    foreach (KeyValuePair<string, Dictionary<string, long>> kvp in bsnrLanrMap)
                    {
                        CostCenter costCenter = FindCostCenterByBSNR(kvp.Key);
                        if (costCenter != null)
                        {
                            // All fields for this BSNR are nested under this BsNummer field, so
                            // each BSNR forms its own block, and blocks appear in map order.
                            SubPackageData RVEineBSNR = NewPackage(rvPackage, FieldKey.BsNummer, kvp.Key);

                            // Settings are read per cost center. Missing values default to no
                            // participation, unit use 0 and an empty material list.
                            IPropertyContainer costCenterSettings = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);

                            bool RV_Participation = costCenterSettings.GetBoolean("RV_Participation", false);
                            long RV_UnitUse = costCenterSettings.GetInt64("RV_UnitUse", 0);
                            // Example: a setting of "1|0|1" splits into ["1","0","1"].
                            // Certificates with MaterialID 1 and 3 then count as selected,
                            // MaterialID 2 does not, and MaterialID 4 lies past the end and counts
                            // as not selected.
                            string[] RV_Materials = costCenterSettings.GetString("RV_Materials", String.Empty).Split('|');

                            // Participation "1" requires both the cost-center setting and at least
                            // one matching service. Otherwise "0" is written for this BSNR,
                            // without any equipment or GOP fields.
                            if (RV_Participation && leistungenPresent)
                            {
                                // Everything written for a participating BSNR nests under this
                                // field: first the equipment field with its bag entries, then one
                                // GOP entry per certificate.
                                SubPackageData RVTeilnahme = NewPackage(RVEineBSNR, FieldKey.RVTeilnahme, "1");
                                long[] refreshTimeRefData = { 0 };
                                // The per-cost-center reference data drives both the equipment
                                // list and the GOP activity list. An empty or null result leaves
                                // only the participation field.
                                List<RVCertificate> refDataForBSNR = new RoundRobinData(ctx).GetRVCertificates(costCenter.ID, "", refreshTimeRefData, DateTime.MinValue);
                                if (refDataForBSNR != null && refDataForBSNR.Count > 0)
                                {
                                    // With unit use 0 the equipment field carries "0" and no bag
                                    // entries follow.
                                    if (RV_UnitUse == 0)
                                    {
                                        NewPackage(RVTeilnahme, FieldKey.RVAusstattung, RV_UnitUse.ToString());
                                    }
                                    else
                                    {

                                        SubPackageData RVAusstattung = NewPackage(RVTeilnahme, FieldKey.RVAusstattung, RV_UnitUse.ToString());
                                        // Example: with RV_Materials ["1","0"], a Typ 2
                                        // certificate with MaterialID 1 adds a bag entry, one with
                                        // MaterialID 2 does not, and a Typ 1 certificate never
                                        // does. Entries follow the certificate order.
                                        for (int materialIndex = 0; materialIndex < refDataForBSNR.Count; ++materialIndex)
                                        {
                                            // Bag type and manufacturer are listed only for Typ 2
                                            // entries whose material flag is "1". Each pair is
                                            // nested under the RVAusstattung field, so it only
                                            // appears when unit use is non-zero.
                                            if (refDataForBSNR[materialIndex].Typ == 2 && refDataForBSNR[materialIndex].MaterialID <= RV_Materials.Length && RV_Materials[refDataForBSNR[materialIndex].MaterialID - 1] == "1")
                                            {
                                                // The manufacturer nests under the bag type, which
                                                // in turn nests under the equipment field. Each
                                                // qualifying certificate gives one such pair.
                                                NewPackage(NewPackage(RVAusstattung, FieldKey.RVBeutelTyp, refDataForBSNR[materialIndex].Unittyp), FieldKey.RVBeutelHrst, refDataForBSNR[materialIndex].Manufacturer);
                                            }
                                        }
                                    }
                                    // Unlike the bag loop, this loop writes one RVGOPA entry for
                                    // every certificate, selected or not. The number of GOP
                                    // entries always equals refDataForBSNR.Count; only the RVAktiv
                                    // value varies.
                                    for (int gopIndex = 0; gopIndex < refDataForBSNR.Count; ++gopIndex)
                                    {
                                        // aktiv starts at 0, so a certificate whose material is
                                        // not selected, or whose MaterialID lies past the end of
                                        // the setting, is reported as "0".
                                        long aktiv = 0;
                                        // A GOP entry is active only when its material flag in
                                        // RV_Materials is "1". RV_Materials is the '|'-separated
                                        // setting; a MaterialID past its last entry counts as not
                                        // selected. An empty setting splits into a single empty entry.
                                        if (refDataForBSNR[gopIndex].MaterialID <= RV_Materials.Length && RV_Materials[refDataForBSNR[gopIndex].MaterialID - 1] == "1")
                                        {
                                            if (RV_UnitUse == 0 && refDataForBSNR[gopIndex].Typ == 2)
                                            {
                                                // Without unit use, entries of Typ 2 are reported
                                                // with aktiv "0" even when their material is
                                                // selected.
                                                aktiv = 0;
                                            }
                                            else
                                            {
                                                // The active value is the entry's Typ itself, not a
                                                // fixed "1". A Typ of 2 is written as "2".
                                                aktiv = refDataForBSNR[gopIndex].Typ;
                                            }
                                        }
                                        // Example: with RV_UnitUse 3 and RV_Materials "1", a Typ 1
                                        // certificate with MaterialID 1 gets "1" and a Typ 2 one
                                        // gets "2". With RV_UnitUse 0 the Typ 2 one gets "0".
                                        NewPackage(NewPackage(RVTeilnahme, FieldKey.RVGOPA, refDataForBSNR[gopIndex].AnalytID), FieldKey.RVAktiv, aktiv.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // In this branch no per-cost-center certificates are fetched, so a
                                // non-participating BSNR costs no second database query.
                                NewPackage(RVEineBSNR, FieldKey.RVTeilnahme, "0");
                            }
                        }
                        else
                        {
                            // A BSNR from the cases that cannot be resolved to a cost center
                            // aborts the whole package. No partial quality-control block is
                            // returned.
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }

            return rvPackage;
        }

        /// <summary>
        /// Builds the record for NotfallSchein cases. The common fields come first, then the record
        /// type, then the treatment period, the contract-physician code and the lawsuit number.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Record1End;
            // A Schein of another type still gets the common fields and the record type, but none
            // of the case-specific fields below, because each depends on this cast.
            NotfallSchein castedSchein = container.Schein as NotfallSchein;
            if (castedSchein != null)
            {
                // The dates are nullable. A period with only a start or only an end writes
                // nothing, rather than half of the 16-digit value.
                if (castedSchein.FK4125Von != null)
                {
                    if (castedSchein.FK4125Bis != null)
                    {
                        // The period is start and end concatenated into one 16-digit value, and it
                        // is written only when both dates are set. Parse0102 and Parse0101 follow
                        // the same rule.
                        NewPackage(scheinData, FieldKey.Record1Datum, castedSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
                        + castedSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (castedSchein != null)
            {
                NewOptionalPackage(scheinData, FieldKey.Record1VertragsArztCode, castedSchein.FK4126);
                // The lawsuit number is written with NewPackage without any check, unlike the
                // optional contract-physician code before it.
                NewPackage(scheinData, FieldKey.LawsuitNr, castedSchein.FK4243);
            }

            return scheinData;
        }

        /// <summary>
        /// Builds the record for BelegaerztlicheBehandlung cases. The creation date and the
        /// delivery date are written for any case type. Everything after the early return needs the
        /// cast to succeed.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Record0103End;

            BelegaerztlicheBehandlung castedSchein = container.Schein as BelegaerztlicheBehandlung;

            // CreationDate is formatted without .Value, so it is a non-nullable date and this
            // field is written for every container.
            NewPackage(scheinData, FieldKey.Record3DatumWpzweig, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (castedSchein != null)
                NewOptionalPackage(scheinData, FieldKey.Record1VertragsArztCode, castedSchein.FK4126);
            // The delivery date belongs to the patient, not to the case. It is written whenever it
            // is set, whatever the case type; Parse0102 and Parse0101 do the same.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Record7EntbindDatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // A mismatched case type returns here with only the common fields, the creation date
            // and the delivery date.
            if (castedSchein == null)
            {
                return scheinData;
            }

            // For the Multiple subgroup the patient texts and the 4218 block are always written.
            // For other subgroups the 4218 block appears only when FK4218 is set.
            if (castedSchein.FK4239 == ScheinUntergruppe.Multiple)
            {
                // The three patient texts pass through AddTo with the 60-character personalisation
                // length. How long or empty texts are handled is decided there.
                AddTo(scheinData, FieldKey.Record1Pat, castedSchein.FK4205, PersonalisationField.Length_60);
                AddTo(scheinData, FieldKey.FeldErw1, castedSchein.FK4207, PersonalisationField.Length_60);
                AddTo(scheinData, FieldKey.FeldErw2, castedSchein.FK4208, PersonalisationField.Length_60);
                // In the Multiple branch both FK4218 and FK4242 are passed on without any check of
                // their values. The therapy value nests under the BSNR field.
                NewPackage(NewPackage(scheinData, FieldKey.ErstUeberwAufnArztBsnr, castedSchein.FK4218), FieldKey.ErUeberwUeberwArtTherap, castedSchein.FK4242);
            }
            else if (!string.IsNullOrEmpty(castedSchein.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.ErstUeberwAufnArztBsnr, castedSchein.FK4218), FieldKey.ErUeberwUeberwArtTherap, castedSchein.FK4242);
            }

            // FK4233 is iterated without a null check, so the collection must exist. An empty
            // collection writes no subsidy field.
            foreach (FK4233 zuschuss in castedSchein.FK4233)
            {
                // Each subsidy period is written as start and end concatenated into a 16-digit
                // value.
                NewPackage(scheinData, FieldKey.KopienZuschuss, zuschuss.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
                    + zuschuss.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if ((castedSchein != null) && castedSchein.FK4204)
            {
                // A false FK4204 writes nothing rather than "0", so the DMP marker is either
                // present with "1" or absent.
                NewPackage(scheinData, FieldKey.DmpKennzK, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Builds the record for Ueberweisung cases. After the common fields come the creation
        /// date, the period, the contract-physician code and the delivery date. Only real
        /// Ueberweisung cases then add patient texts, the referral-origin block, the admission
        /// diagnosis, the referral reason for the two subsequent-transfer subgroups, psychotherapy
        /// and DMP fields.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Record0102End;

            NewPackage(scheinData, FieldKey.Record3DatumWpzweig, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            Ueberweisung castedSchein = container.Schein as Ueberweisung;

            if (castedSchein != null)
            {
                if (castedSchein.FK4125Von !=null)
                {
                    if (castedSchein.FK4125Bis != null)
                    {
                        NewPackage(scheinData, FieldKey.Record1Datum, castedSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
                        + castedSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            // The contract-physician code, like the period before it, needs the cast to succeed,
            // while the delivery date after it does not.
            if (castedSchein != null)
                NewOptionalPackage(scheinData, FieldKey.Record1VertragsArztCode, castedSchein.FK4126);
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Record7EntbindDatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // As in Parse0103, a Schein of another type stops here with only the fields written so
            // far.
            if (castedSchein == null)
            {
                return scheinData;
            }

            // For Auftragsleistungen and SubsequentTransfer1 the first patient text is always
            // written and the other two only when non-null. All other subgroups write each of the
            // three only when non-null.
            if (castedSchein.FK4239 == ScheinUntergruppe.Auftragsleistungen)
            {
                AddTo(scheinData, FieldKey.Record1Pat, castedSchein.FK4205, PersonalisationField.Length_60);
                if (castedSchein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.FeldErw1, castedSchein.FK4207, PersonalisationField.Length_60);
                }
                if (castedSchein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.FeldErw2, castedSchein.FK4208, PersonalisationField.Length_60);
                }
            }
            else if (castedSchein.FK4239 == ScheinUntergruppe.SubsequentTransfer1)
            {
                AddTo(scheinData, FieldKey.Record1Pat, castedSchein.FK4205, PersonalisationField.Length_60);
                if (castedSchein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.FeldErw1, castedSchein.FK4207, PersonalisationField.Length_60);
                }
                if (castedSchein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.FeldErw2, castedSchein.FK4208, PersonalisationField.Length_60);
                }
            }
            else
            {
                if (castedSchein.FK4205 != null)
                {
                    AddTo(scheinData, FieldKey.Record1Pat, castedSchein.FK4205, PersonalisationField.Length_60);
                }
                if (castedSchein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.FeldErw1, castedSchein.FK4207, PersonalisationField.Length_60);
                }
                if (castedSchein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.FeldErw2, castedSchein.FK4208, PersonalisationField.Length_60);
                }
            }

            // FK4226 goes nested as 523 only when a 4242 or 4249 value exists, and 4242 takes
            // precedence. Failing that, FK4218 is used, and as a last resort the referral target
            // FK4219.
            if (!string.IsNullOrWhiteSpace(castedSchein.FK4226) && (!string.IsNullOrWhiteSpace(castedSchein.FK4242) || !string.IsNullOrWhiteSpace(castedSchein.FK4249)))
            {
                // Example: FK4226 "X", a blank FK4242 and FK4249 "Y" give a 523 field "X" with the
                // 3_0 therapy field "Y" nested under it. With FK4226 set but both therapy values
                // blank, the FK4218 branch is tried instead.
                SubPackageData z523 = NewPackage(scheinData, FieldKey.Record523Ueberw, castedSchein.FK4226);
                if (!string.IsNullOrWhiteSpace(castedSchein.FK4242))
                {
                    NewPackage(z523, FieldKey.ErUeberwUeberwArtTherap, castedSchein.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(castedSchein.FK4249))
                {
                    NewPackage(z523, FieldKey.ErUeberwUeberwArtTherap3_0, castedSchein.FK4249);
                }
            }
            else if (!string.IsNullOrEmpty(castedSchein.FK4218))
            {
                // Reached when FK4226 is blank, or when both therapy values are blank. FK4242 is
                // nested here without a check. The test uses IsNullOrEmpty, so an FK4218 of only
                // spaces still takes this branch.
                NewPackage(NewPackage(scheinData, FieldKey.ErstUeberwAufnArztBsnr, castedSchein.FK4218), FieldKey.ErUeberwUeberwArtTherap, castedSchein.FK4242);
            }
            else
            {
                // FK4219 is written without any check, so the referral target is the fallback
                // whenever neither the 523 block nor FK4218 applies.
                NewPackage(scheinData, FieldKey.ErstUeberwUeberwZiel, castedSchein.FK4219);
            }

            if (!string.IsNullOrEmpty(castedSchein.FK4220))
            {
                // The admission diagnosis does not depend on which branch was taken above; it
                // needs only a non-empty FK4220.
                NewPackage(scheinData, FieldKey.ErstUeberwEinweisDiag, castedSchein.FK4220);
            }

            // The referral reason is written only for SubsequentTransfer1 and SubsequentTransfer2.
            // Referral kinds not listed write no reason.
            if ((castedSchein.FK4239 == ScheinUntergruppe.SubsequentTransfer1) || (castedSchein.FK4239 == ScheinUntergruppe.SubsequentTransfer2))
            {
                // Only Sonstige depends on the subgroup. Belegarzt, MRTMammaDiagnostik and
                // Ultraschall map to the same code in both subgroups, so "1" can stand for either
                // MRTMammaDiagnostik or Sonstige.
                switch (castedSchein.FK4221)
                {
                    case UeberweisungsArt.Belegarzt:
                        {
                            NewPackage(scheinData, FieldKey.ErstUeberwUeberwAnlass, "4");
                        }
                        break;
                    case UeberweisungsArt.MRTMammaDiagnostik:
                        {
                            NewPackage(scheinData, FieldKey.ErstUeberwUeberwAnlass, "1");
                        }
                        break;
                    case UeberweisungsArt.Ultraschall:
                        {
                            NewPackage(scheinData, FieldKey.ErstUeberwUeberwAnlass, "2");
                        }
                        break;
                    case UeberweisungsArt.Sonstige:
                        {
                            // Sonstige maps to "1" for SubsequentTransfer2 and to "3" for
                            // SubsequentTransfer1.
                            if (castedSchein.FK4239 == ScheinUntergruppe.SubsequentTransfer2)
                            {
                                NewPackage(scheinData, FieldKey.ErstUeberwUeberwAnlass, "1");
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.ErstUeberwUeberwAnlass, "3");
                            }
                        }
                        break;
                    default:
                        break;
                }

                // The follow-up referral exists only for SubsequentTransfer1. SubsequentTransfer2
                // gets the reason and the patient designation, but no 525 or FK4217 fields.
                if (castedSchein.FK4239 == ScheinUntergruppe.SubsequentTransfer1)
                {
                    // This follows the same precedence as 391 for the follow-up referral: 4241
                    // before 4248, then FK4217.
                    if (!string.IsNullOrWhiteSpace(castedSchein.FK4225) && (!string.IsNullOrWhiteSpace(castedSchein.FK4241) || !string.IsNullOrWhiteSpace(castedSchein.FK4248)))
                    {
                        // If FK4225 is set but both FK4241 and FK4248 are blank, this block is
                        // skipped and FK4217 is tried. Unlike the referral-origin block, nothing
                        // further is written when FK4217 is empty too.
                        SubPackageData z525 = NewPackage(scheinData, FieldKey.Record525Info, castedSchein.FK4225);
                        if (!string.IsNullOrWhiteSpace(castedSchein.FK4241))
                        {
                            NewPackage(z525, FieldKey.FolgUeberwArtTherap, castedSchein.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(castedSchein.FK4248))
                        {
                            NewPackage(z525, FieldKey.FolgUeberwArtTherap3_0, castedSchein.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(castedSchein.FK4217))
                    {
                        // Reached when FK4225 is blank or both therapy values are blank. FK4241 is
                        // nested under the FK4217 field as it is, without a check.
                        NewPackage(NewPackage(scheinData, FieldKey.FolgUeberwWeiterAufnArztBsnr, castedSchein.FK4217), FieldKey.FolgUeberwArtTherap, castedSchein.FK4241);
                    }
                }

                // FK4229 is written only inside the subsequent-transfer branch. Other subgroups
                // never emit it, even when it is set.
                if (!string.IsNullOrEmpty(castedSchein.FK4229))
                {
                    NewPackage(scheinData, FieldKey.Record1PatBez, castedSchein.FK4229);
                }
            }

            // The psychotherapy block is gated by FK4234 for every subgroup. Its entries come from
            // the FK4235 list.
            if (castedSchein.FK4234)
            {
                ParsePsychoTherapy(castedSchein.FK4235, scheinData);
            }
            if ((castedSchein != null) && castedSchein.FK4204)
            {
                NewPackage(scheinData, FieldKey.DmpKennzK, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Builds the record for AmbulanteBehandlung cases. Unlike Parse0102 and Parse0103, it has
        /// no early return, so each case-specific field repeats the null check on the cast.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Record01End;

            NewPackage(scheinData, FieldKey.Record3DatumWpzweig, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            AmbulanteBehandlung castedSchein = container.Schein as AmbulanteBehandlung;

            if (castedSchein != null)
            {
                // The nesting tests Bis before Von, the reverse of Parse0104, but the rule is the
                // same: both dates must be set for the period to be written.
                if (castedSchein.FK4125Bis !=null)
                {
                    if (castedSchein.FK4125Von != null)
                    {
                        NewPackage(scheinData, FieldKey.Record1Datum, castedSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
                            + castedSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (castedSchein != null)
                NewOptionalPackage(scheinData, FieldKey.Record1VertragsArztCode, castedSchein.FK4126);
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Record7EntbindDatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if ((castedSchein != null) && castedSchein.FK4234)
            {
                ParsePsychoTherapy(castedSchein.FK4235, scheinData);
            }
            // A true FK4236 writes the home-visit flag "1". No other record method in this class
            // writes this field.
            if ((castedSchein != null) && castedSchein.FK4236)
            {
                NewPackage(scheinData, FieldKey.Hausbesuch, "1");
            }
            if ((castedSchein != null) && castedSchein.FK4204)
            {
                NewPackage(scheinData, FieldKey.DmpKennzK, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// The list order is kept: each FK4235 item becomes one Record42 child of the single
        /// marker, in the order the BindingList holds them.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // The deviation marker "1" is always written, even when the list of approval dates is
            // empty.
            SubPackageData nextPackageData = NewPackage(scheinData, FieldKey.Record4FelderAbw, "1");
            // The list is enumerated without a null check, so callers must pass an existing,
            // possibly empty, list.
            foreach (var anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {
                // FK4235Value is formatted without .Value, so it is a non-nullable date, and every
                // entry carries its date field.
                var datumKostenerstattungPackage = NewPackage(nextPackageData, FieldKey.Record42, anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if (!string.IsNullOrWhiteSpace(anerkennungsBescheidDatum.FK4299))
                {
                    NewPackage(datumKostenerstattungPackage, FieldKey.KostenerstattungPsychotherapieSitzungsgruppe, anerkennungsBescheidDatum.FK4299);
                }
                // A null FK4247 leaves out the Record68 field for that entry only; other entries
                // are unaffected.
                if (anerkennungsBescheidDatum.FK4247 != null)
                {
                    NewPackage(datumKostenerstattungPackage, FieldKey.Record68, anerkennungsBescheidDatum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                    // Entries with approved services take the FK4244 path. All others go through
                    // the newer psychotherapy fields instead, never both.
                    if (anerkennungsBescheidDatum.FK4244 != null && anerkennungsBescheidDatum.FK4244.Count > 0)
                {
                    // Both helpers are given this entry's package as the parent, not the deviation
                    // marker or the record.
                    ParseBewilligteLeistung(anerkennungsBescheidDatum, datumKostenerstattungPackage);
                }
                else
                {
                    ParseNewPTFields(anerkennungsBescheidDatum, datumKostenerstattungPackage);
                }
            }
        }

        /// <summary>
        /// The call order fixes the field order in the record: patient data, then insurance and
        /// case data, then services, then diagnoses, then permanent diagnoses. Parse5000 also
        /// relies on the case-level fields already being present when it searches for an existing
        /// treatment start date.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // AKR_Aktiv is read once, so diagnoses and permanent diagnoses of one case are
            // filtered by the same setting.
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Permanent diagnoses are written after the case diagnoses. Each gets its code, a
        /// certainty that is always written, an optional side and two texts nested under the code.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis diagnosis in container.PermanentDiagnoses)
            {
                // When AKR is active, only billing-relevant diagnoses are written. Otherwise every
                // diagnosis is written.
                if (!AKRAktiv || diagnosis.IsAbrechnungsrelevant)
                {
                    // PermanentDiagnosis is dereferenced without a check, so every entry in
                    // PermanentDiagnoses must carry one.
                    SubPackageData nextPackageData = NewPackage(scheinData, FieldKey.Record3FkDiagnose, diagnosis.PermanentDiagnosis.FK3673);

                    // Unlike Parse6000, the certainty here is converted and written without any
                    // check of its value.
                    NewPackage(nextPackageData, FieldKey.Record3FkDiagnoseGesichert, DiagnosticSurenessToString(diagnosis.FK3674));
                    // SideLocalization.NA means no side field is written. The same rule applies at
                    // 599.
                    if (diagnosis.FK3675 != SideLocalization.NA)
                    {
                        NewPackage(nextPackageData, FieldKey.Record3FkDiagnoseSeite, SideLocalizationToString(diagnosis.FK3675));
                    }

                    // Both texts go through AddTo with the 60-character length. Whether an empty
                    // text adds a field is decided there.
                    AddTo(nextPackageData, FieldKey.Record3FkDiagnoseText, diagnosis.FK3676, PersonalisationField.Length_60);
                    AddTo(nextPackageData, FieldKey.Record3FkDiagnoseText2, diagnosis.FK3677, PersonalisationField.Length_60);
                }
            }
        }

        /// <summary>
        /// Writes the case diagnoses in container order, filtered by the same AKR rule as
        /// Parse3670. Each code carries its certainty, side and texts nested under it.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis diagnosis in container.Diagnoses)
            {
                if (!AKRAktiv || diagnosis.IsAbrechnungsrelevant)
                {
                    // The code comes from CustomDiagnosis.Diagnosis.FK6001. Both references are
                    // used without null checks, so each diagnosis must have them.
                    SubPackageData nextPackageData =
                        NewPackage(scheinData, FieldKey.Record3ErgbFkDiagnose, diagnosis.CustomDiagnosis.Diagnosis.FK6001);

                    // Diagnostic certainty is written only for a non-zero value that is defined in
                    // DiagnosticSureness.
                    if (diagnosis.FK6003 != 0 && Enum.IsDefined(typeof(DiagnosticSureness), diagnosis.FK6003))
                    {
                        NewPackage(nextPackageData, FieldKey.Record3ErgbFkDiagnoseGesichert, DiagnosticSurenessToString(diagnosis.FK6003));
                    }
                    if (diagnosis.FK6004 != SideLocalization.NA)
                    {
                        NewPackage(nextPackageData, FieldKey.Record3ErgbFkDiagnoseSeite, SideLocalizationToString(diagnosis.FK6004));
                    }

                    AddTo(nextPackageData, FieldKey.Record3ErgbFkDiagnoseText, diagnosis.FK6006, PersonalisationField.Length_60);
                    AddTo(nextPackageData, FieldKey.Record3ErgbFkDiagnoseText2, diagnosis.FK6008, PersonalisationField.Length_60);
                }
            }
        }

        /// <summary>
        /// Writes services grouped by visit: one date field per visit, with one field per service
        /// under it. Additions are handled in three ways: texts joined across all additions of a
        /// kind, fields written directly in the switch, and detached packages attached after the
        /// switch in a fixed order.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Visits follow the dictionary's key order. Each visit key writes its date field even
            // when its service list is empty.
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData nextPackageData;

                // Only the visit's start date is written; the yyyyMMdd format drops the time of
                // day. Two visits on the same day therefore give two date fields with equal
                // values.
                nextPackageData = NewPackage(scheinData, FieldKey.Record4LeistDatum, visit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[visit])
                {
                    // Each service is its own field, and all of its additions, provider fields and
                    // ASV number nest under it.
                    SubPackageData nextLeistung = NewPackage(nextPackageData, FieldKey.Record4LeistLeistung, leistung.FK5001);
                    // These locals are reset for each service, so detached packages and collected
                    // keys never carry over from one service to the next.
                    SubPackageData leistungen514package = null;
                    SubPackageData leistungen520package = null;
                    SubPackageData leistungen521package = null;
                    SubPackageData leistungen523package = null;
                    SubPackageData leistungen543package = null;
                    SubPackageData dosierungPackage = null;
                    SubPackageData wirkstoffPackage = null;
                    SubPackageData leistungen552M3package = null;
                    // Social-code keys and their comments are only collected in the switch. They
                    // are paired by GroupPosition after it.
                    List<LeistungsZusatz> sozCodeKeys = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> comments = new List<LeistungsZusatz>();
                    SubPackageData Z54070package = null;
                    SubPackageData Z54071package = null;

                    // Requester and performer texts are only stored here. They are written later,
                    // under the 523 package, if at all.
                    string leistungsersteller = null;
                    string leistungsanforderer = null;

                    // Quantity is written only for 2 to 999, left-padded to three digits: 5
                    // becomes "005" and 42 becomes "042". A quantity of 1, or 1000 and above,
                    // writes no quantity field.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        // NumberFormatInfo.InvariantInfo keeps the digits free of culture-specific
                        // characters before the padding is applied.
                        NewPackage(nextLeistung, FieldKey.Record4LeistMenge, leistung.Quantity.ToString(NumberFormatInfo.InvariantInfo).PadLeft(3, '0'));
                    }

                    #region ZusatzAngaben
                    #region 514 Package

                    //5011
                    string textValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.OrtDerLeistung, leistung.Zusatzangaben);
                    // Whitespace-only texts are treated as absent. The same check guards each
                    // collected text below.
                    if (!string.IsNullOrEmpty(textValues) && !string.IsNullOrEmpty(textValues.Trim()))
                    {
                        // Packages created with a null parent are detached. They are filled here
                        // and attached to the service only after the loop, so that nested fields
                        // follow their parent whatever order the additions arrive in. A detached
                        // child whose parent never appears is not written at all.
                        leistungen514package = NewPackage((SubPackageData)null, FieldKey.Record514SpecimenId, textValues);
                    }
                    //5015
                    textValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.TherapeutischerLaserSnomedCt, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(textValues) && !string.IsNullOrEmpty(textValues.Trim()))
                    {
                        // All texts of this addition kind are joined by GetAllZusatztexteForZusatz
                        // and handed to AddChunkedDataToPackage with the 60-character length. The
                        // split is decided there.
                        AddChunkedDataToPackage(nextLeistung, FieldKey.Record4LeistLeistungText, textValues, PersonalisationField.Length_60);
                    }
                    //5016
                    textValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.TherapeutischerLaserWirksamkeitsnachweis, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(textValues) && !string.IsNullOrEmpty(textValues.Trim()))
                    {
                        AddChunkedDataToPackage(nextLeistung, FieldKey.Record4LeistLeistung2Text, textValues, PersonalisationField.Length_60);
                    }
                    #endregion

                    #region 523 Package
                    //5009
                    textValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.ProcedureSnomed, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(textValues) && !string.IsNullOrEmpty(textValues.Trim()))
                    {
                        // This ProcedureSnomed text goes straight under the service. The
                        // SnomedProzedurOderSpez addition forms the separate detached 523 package;
                        // they are different additions.
                        AddChunkedDataToPackage(nextLeistung, FieldKey.Record4LeistSnomedText, textValues, PersonalisationField.Length_60);
                    }
                    #endregion

                    #region 524 Package
                    //5038
                    textValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.PadURIBescheinigungIFGebueHinweis, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(textValues) && !string.IsNullOrEmpty(textValues.Trim()))
                    {
                        AddChunkedDataToPackage(nextLeistung, FieldKey.Record4LeistIfgBegruendung, textValues, PersonalisationField.Length_60);
                    }
                    //5072
                    textValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.KontrastmittelASVZusatzangabeDosierung3_0, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(textValues) && !string.IsNullOrEmpty(textValues.Trim()))
                    {
                        // This package only carries its text. After the switch, its Value is
                        // passed again to AddChunkedDataToPackage under Z54070package; the
                        // detached object itself is never attached.
                        dosierungPackage = NewPackage((SubPackageData)null, FieldKey.Record4LeistKontrMittelDosis, textValues);
                    }
                    //5073
                    textValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.KontrastmittelASVZusatzangabeWirkstoff3_0, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(textValues) && !string.IsNullOrEmpty(textValues.Trim()))
                    {
                        wirkstoffPackage = NewPackage((SubPackageData)null, FieldKey.Record4LeistKontrMittelDosisName, textValues);
                    }
                    #endregion
                    // Additions are handled in list order. For detached kinds, a later addition of
                    // the same kind replaces an earlier one, while directly written kinds give one
                    // field per addition.
                    foreach (LeistungsZusatz addition in leistung.Zusatzangaben)
                    {
                        switch (addition.Zusatzangabe)
                        {
                            //5025
                            case GnrZusatzangabe.NichtBayerKVAbrAngueltigVon:
                                {
                                    // The text passes through ReverseDate before it is written;
                                    // 5026 and 5034 get the same treatment. The treatment start
                                    // date uses DateUtils.ReverseDate instead.
                                    NewPackage(nextLeistung, FieldKey.Record4LeistAbrAngrueltigVon, ReverseDate(addition.Zusatztext));
                                }
                                break;
                            //5036
                            case GnrZusatzangabe.IfgBezeihnbarVerordnungId:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistIfgGNRVerordnungId, addition.Zusatztext);
                                }
                                break;
                            // 5017
                            case GnrZusatzangabe.TeletherapieHamorrhoidalleisteZusatzangabe:
                                // The 5017 reason is suppressed for PflegeRehaSchein cases and
                                // written for every other case type.
                                if (container.Schein.ScheinType != ScheinType.PflegeRehaSchein)
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistBegruendung, addition.Zusatztext);
                                }
                                break;
                            //5018
                            case GnrZusatzangabe.SchweregradProzent:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistSchwereGradProz, addition.Zusatztext);
                                }
                                break;
                            //5008
                            case GnrZusatzangabe.KodierungHinweis:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistPraxHinweis, addition.Zusatztext);
                                }
                                break;
                            //5026
                            case GnrZusatzangabe.NichtBayerKVAbrAngueltigBis:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistAbrAngrueltigBis, ReverseDate(addition.Zusatztext));
                                }
                                break;
                            //5019
                            case GnrZusatzangabe.SchweregradSchluessel:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistSchwereGrad, addition.Zusatztext);
                                }
                                break;
                            //5037
                            case GnrZusatzangabe.IfgReferenz:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistIfgGbaReferenz, addition.Zusatztext);
                                }
                                break;
                            //5023
                            case GnrZusatzangabe.ICD9SnomedCtText:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistSnomedIcdText, addition.Zusatztext);
                                }
                                break;
                            //5021
                            case GnrZusatzangabe.ICD9SnomedCtCode:
                                {
                                    leistungen521package = NewPackage((SubPackageData)null, FieldKey.Record4LeistSnomedIcdCode, addition.Zusatztext);
                                }
                                break;
                            //5043
                            case GnrZusatzangabe.AnzahlungKennzeichen:
                                {
                                    leistungen543package = NewPackage((SubPackageData)null, FieldKey.Record4LeistLeistAngew, addition.Zusatztext);
                                }
                                break;
                            //5012
                            case GnrZusatzangabe.SnomedProzedurOderSpez:
                                {
                                    leistungen523package = NewPackage((SubPackageData)null, FieldKey.Record4LeistSnomedProzedur, addition.Zusatztext);
                                }
                                break;
                            //5034
                            case GnrZusatzangabe.SozCodeGueltigVon:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistSozCodeGGTGAngrueltigVon, ReverseDate(addition.Zusatztext));
                                }
                                break;
                            //5035
                            case GnrZusatzangabe.SozCodeBedeutungsschluessel:
                                {
                                    // Keys keep their list order, and each one later becomes one
                                    // social-code field, whether or not a comment matches it.
                                    sozCodeKeys.Add(addition);
                                }
                                break;
                            //5024
                            case GnrZusatzangabe.SozCodeFreitext:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistSozCodeText, addition.Zusatztext);
                                }
                                break;
                            //5013
                            case GnrZusatzangabe.SchweregradFreitext:
                                {
                                    // The severity free text is padded to three digits, so "7"
                                    // becomes "007". Longer values pass unchanged.
                                    NewPackage(nextLeistung, FieldKey.Record4LeistSchwereGradFreitext, addition.Zusatztext.PadLeft(3, '0'));
                                }
                                break;
                            //5006
                            case GnrZusatzangabe.ElektiveOperationFolgend:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistOpElektFolgeOp, addition.Zusatztext);
                                }
                                break;
                            //5002
                            case GnrZusatzangabe.ElektiveOperationKennzeichen:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistOpElektKennzeichen, addition.Zusatztext);
                                }
                                break;
                            //5003
                            case GnrZusatzangabe.ElektiveOperationElAnkAnlass:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistElAnkOrt, addition.Zusatztext);
                                }
                                break;
                            //5020
                            case GnrZusatzangabe.Icd9SnomedCtKlassifikation:
                                {
                                    leistungen520package = NewPackage((SubPackageData)null, FieldKey.Record4LeistOPSVersion, addition.Zusatztext);
                                }
                                break;
                            //5041
                            case GnrZusatzangabe.SozCodeFreitextIndex:
                                {
                                    // Comments are not written here. A comment appears only if a
                                    // key with the same GroupPosition takes it after the switch.
                                    comments.Add(addition);
                                }
                                break;
                            //5040
                            case GnrZusatzangabe.SozPruefROTSZeichenKennzeichen:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistExtraOrdin, addition.Zusatztext);
                                }
                                break;
                            //5042
                            case GnrZusatzangabe.SonstigeUeberweisungskennzeichen:
                                {
                                    leistungen552M3package = NewPackage((SubPackageData)null, FieldKey.Record4LeistLegCode, addition.Zusatztext);
                                }
                                break;
                            //5070
                            case GnrZusatzangabe.RVAktenzeichen:
                                {
                                    // Empty text is sent as "999999", so the field is never empty.
                                    // The same fallback applies to the approval date at 845.
                                    Z54070package = NewPackage((SubPackageData)null, FieldKey.Record4LeistRVAktenzeichen, string.IsNullOrEmpty(addition.Zusatztext) ? "999999" : addition.Zusatztext);
                                }
                                break;
                            //5071
                            case GnrZusatzangabe.RVBewilligungsdatum:
                                {
                                    Z54071package = NewPackage((SubPackageData)null, FieldKey.Record4LeistRVBewilligungsDatum, string.IsNullOrEmpty(addition.Zusatztext) ? "999999" : addition.Zusatztext);
                                }
                                break;
                            //5074
                            case GnrZusatzangabe.LDTAnforderung:
                                {
                                    // Only the last LDTAnforderung text is kept, as with
                                    // LDTAusfuehrung below. An empty last value later prevents
                                    // both requester and performer from being written.
                                    leistungsanforderer = addition.Zusatztext;
                                }
                                break;
                            //5075
                            case GnrZusatzangabe.LDTAusfuehrung:
                                {
                                    leistungsersteller = addition.Zusatztext;
                                }
                                break;
                            //5010
                            case GnrZusatzangabe.ImpfungErsterKontakt:
                                {
                                    NewPackage(nextLeistung, FieldKey.Record4LeistImpfErsterKontakt, addition.Zusatztext);
                                }
                                break;

                            // 4214
                            case GnrZusatzangabe.DatumBehandlungsbeginn3_0:
                                {
                                    // The treatment start date goes to the case level
                                    // (scheinData), not to the service, and only for referral
                                    // cases. The first value found wins. Values already written by
                                    // Parse3000, Parse4000 or earlier services are kept.
                                    if (container.Schein.ScheinType == ScheinType.UeberweisungsSchein)
                                    {
                                        // The search looks at the top-level fields of the whole
                                        // case record. A date set by an earlier service, in this
                                        // or another visit, is found here too.
                                        bool foundHBDate = false;
                                        foreach (SubPackageData package3000 in scheinData.SubPackages)
                                        {
                                                    // If there is already an HB-date then we don't override it
                                            if (package3000.Field == FieldKey.Record3ErsteDiagnose)
                                            {
                                                foundHBDate = true;
                                                break;
                                            }
                                        }
                                        if (!foundHBDate)
                                        {
                                            // An empty 4214 text writes nothing. A later 4214
                                            // addition, in this or another service, can then still
                                            // set the date.
                                            if (!String.IsNullOrEmpty(addition.Zusatztext))
                                            {
                                                // The addition text is stored in a different date
                                                // order than the output field and is converted
                                                // before it is written.
                                                string convertedDate = DateUtils.ReverseDate(addition.Zusatztext, false);
                                                NewPackage(scheinData, FieldKey.Record3ErsteDiagnose, convertedDate);
                                            }
                                        }
                                    }
                                    // The break sits inside the braces here, unlike in the other
                                    // cases. It still ends this case for referral and non-referral
                                    // cases alike.
                                    break;
                                }

                            // The cases below emit nothing in this loop. Some of them, such as
                            // OrtDerLeistung, ProcedureSnomed, the laser texts, PadURI and the
                            // contrast-agent texts, are collected before the loop through
                            // GetAllZusatztexteForZusatz. The rest are not written by this method.
                            case GnrZusatzangabe.PruefkennzeichenLVKennzeichen5004:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.GNRBehandlungsfall5005:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.Tarifbereich5007:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.ProcedureSnomed:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.OrtDerLeistung:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.Zusatz5014:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.TherapeutischerLaserSnomedCt:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.TherapeutischerLaserWirksamkeitsnachweis:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.VorherigeOperation5022:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.FstKvLpDatumNichtKorrektSYSTEM5027:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.FstKvPuDatumNichtKorrektSYSTEM5028:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.FstKvBmpDatumNichtKorrektSYSTEM5029:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.FstKvLanrInvalidSYSTEM5030:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.FstKvPuSonogrammtypDatumSYSTEM5031:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.FstKvPuSonogrammtypDatumNichtKorrektSYSTEM5032:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.FstKvPuSonogrammtypInvalidSYSTEM5033:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.PadURIBescheinigungIFGebueHinweis:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.ErfassendeStelle5039:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.KontrastmittelASVZusatzangabeDosierung3_0:
                                {
                                    break;
                                }

                            case GnrZusatzangabe.KontrastmittelASVZusatzangabeWirkstoff3_0:
                                {
                                    break;
                                }
                        }
                    }

                    //5012
                    if (null != leistungen523package)
                    {
                        //5011
                        if (null != leistungen514package)
                        {
                            // The 5011 text reaches the output only nested under the 523 package.
                            // Without a 5012 addition, the collected 514 text is dropped.
                            AddChunkedDataToPackage(leistungen523package, FieldKey.Record514SpecimenId, leistungen514package.Value, PersonalisationField.Length_60);
                        }
                        // Requester and performer are written only as a pair, and only for
                        // services with an ASV team number.
                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(leistungsanforderer) && !string.IsNullOrEmpty(leistungsersteller))
                        {
                            // Example: with an ASV number, LDTAnforderung "A" and an empty
                            // LDTAusfuehrung, neither field is written. The requester always
                            // precedes the performer.
                            NewPackage(leistungen523package, FieldKey.Record514LDTAnforderung, leistungsanforderer);
                            NewPackage(leistungen523package, FieldKey.Record514LDTAusfuehrung, leistungsersteller);
                        }
                        // The 523 block is attached only after all fields written directly in the
                        // switch, so it follows them among the service's sub-packages.
                        nextLeistung.SubPackages.AddLast(leistungen523package);
                    }

                    //5020
                    if (null != leistungen520package)
                    {
                        // A 521 code without a 520 classification is dropped. If several 520 or
                        // 521 additions exist, only the last one of each survives, because the
                        // variable is overwritten.
                        if (null != leistungen521package)
                        {
                            leistungen520package.SubPackages.AddLast(leistungen521package);
                        }
                        // Example: additions 5020 "V" and 5021 "C" give a 520 field "V" with "C"
                        // nested under it, while 5021 alone gives nothing.
                        nextLeistung.SubPackages.AddLast(leistungen520package);
                    }
                    //552 M3
                    if (null != leistungen552M3package)
                    {
                        // A 543 value is written only nested under a 552 code. On its own it is
                        // dropped.
                        if (null != leistungen543package)
                        {
                            leistungen552M3package.SubPackages.AddLast(leistungen543package);
                        }
                        nextLeistung.SubPackages.AddLast(leistungen552M3package);
                    }

                    if (null != Z54070package)
                    {
                        // The contrast-agent dosage only appears inside the 5070 package. The
                        // substance at 1042 likewise only appears inside the 5071 package.
                        if (null != dosierungPackage)
                        {
                            AddChunkedDataToPackage(Z54070package, FieldKey.Record4LeistKontrMittelDosis, dosierungPackage.Value, PersonalisationField.Length_60);
                        }
                        nextLeistung.SubPackages.AddLast(Z54070package);
                    }

                    if (null != Z54071package)
                    {
                        if (null != wirkstoffPackage)
                        {
                            AddChunkedDataToPackage(Z54071package, FieldKey.Record4LeistKontrMittelDosisName, wirkstoffPackage.Value, PersonalisationField.Length_60);
                        }
                        nextLeistung.SubPackages.AddLast(Z54071package);
                    }

                    // Each social-code key takes the first remaining comment with the same
                    // GroupPosition. That comment is removed, so it is used only once. Comments
                    // with no matching key are not written.
                    foreach (LeistungsZusatz sozCode in sozCodeKeys)
                    {
                        // Example: keys at GroupPosition 1 and 2 and comments at 2, 2 and 3 give
                        // key 1 with no index and key 2 with the first comment at 2. The second
                        // comment at 2 and the one at 3 are dropped.
                        SubPackageData sozCodePackage = NewPackage(nextLeistung, FieldKey.Record4LeistSozCodeSchluessel, sozCode.Zusatztext);
                        for (int i = 0; i < comments.Count; ++i)
                        {
                            if (sozCode.GroupPosition == comments[i].GroupPosition)
                            {
                                NewPackage(sozCodePackage, FieldKey.Record4LeistSozCodeIndex, comments[i].Zusatztext);
                                // The removal is followed at once by break, so the shifted indexes
                                // are never read in this pass. The next key searches the shortened
                                // list.
                                comments.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    #endregion

                    // The BSNR is resolved for every service, although emergency, referral and VAV
                    // cases use it only when the hospital IK is blank.
                    string bsnr = GetBSNRForLeistung(leistung);

                    // For emergency, referral and VAV cases, the hospital IK replaces the BSNR and
                    // the hospital pseudo-LANR replaces the LANR. Each is chosen independently, so
                    // a case can mix an IK with a regular LANR.
                    switch (container.Schein.ScheinType)
                    {
                        case ScheinType.NotfallSchein:
                        case ScheinType.UeberweisungsSchein:
                        case ScheinType.VAV:
                            // IsNullOrWhiteSpace makes an IK of only spaces count as absent, so
                            // the BSNR is written instead.
                            if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
                            {
                                //5136
                                NewPackage(nextLeistung, FieldKey.Record4LeistUeberwDurchIK, leistung.IKNrASVHospital);
                            }
                            else
                            {
                                //5030
                                NewPackage(nextLeistung, FieldKey.Record4LeistUeberwDurch38, bsnr);
                            }
                            if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                            {
                                //5135
                                NewPackage(nextLeistung, FieldKey.Record4LeistUeberwDurchLanr, leistung.PseudoLANRHospital);
                            }
                            else
                            {
                                // 5131
                                NewPackage(nextLeistung, FieldKey.Record4LeistUeberwLanr, leistung.Lanr);
                            }
                            break;

                        // All other case types always report the BSNR and LANR of the service.
                        default:
                            //5030
                            NewPackage(nextLeistung, FieldKey.Record4LeistUeberwDurch38, bsnr);
                            // 5131
                            NewPackage(nextLeistung, FieldKey.Record4LeistUeberwLanr, leistung.Lanr);
                            break;
                    }

                    // ASV Nr
                    if (!string.IsNullOrEmpty(leistung.ASVNr))
                    {
                        // The ASV team number is the last field of each service, after the
                        // provider fields. Its presence also gates the requester and performer
                        // pair above.
                        NewPackage(nextLeistung, FieldKey.ASVTeamnummer, leistung.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the insurance and case fields in a fixed order: quarter, insurer number, card
        /// data, insurer IK and name, person group, DMP code, fee schedule, billing area, person
        /// circle, contact ID, change flag, subgroup and mediation block.
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            bool presetQuarter = false;

            // FK4101 is written with the invariant culture. The same value later builds the
            // Quarter for the mediation check.
            NewPackage(scheinData, FieldKey.Record1Quartal, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

            NewPackage(scheinData, FieldKey.Record1EgnrInsNummer, container.KVK.VKNR);

            // KtabToString receives FK4106, the person group and the card read date, and returns
            // one value for this field.
            NewPackage(scheinData, FieldKey.Record1EgnrKennzeichen, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            // A reader approval number made only of spaces is left out. Otherwise the trimmed
            // value is written.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.Record1Kartenlesezeug, container.KVK.ReaderApprovalNumber.Trim());
            }

            if (container.KVK.LastRead != null)
            {
                // presetQuarter only records whether a card read date exists. It gates the
                // fallback start date and the insurer name.
                presetQuarter = true;
                NewPackage(scheinData, FieldKey.Record1EgnrErefDatum, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A set ValidFrom always takes precedence over the fixed fallback below, whatever the
            // read date or CDM version.
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.Record1EgnrGVStart, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            }
            else if (presetQuarter && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                // If the card was read but carries no start date, a fixed start date is written,
                // provided a CDM version is present.
                string cdmVersionEntryDate = "20111001";
                NewPackage(scheinData, FieldKey.Record1EgnrGVStart, cdmVersionEntryDate);
            }

            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.Record1EgnrGueltigBis, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            string insurerID = container.KVK.IK;
            if (!string.IsNullOrEmpty(insurerID) && insurerID.Length == 7)
            {
                // A seven-character IK is widened to nine characters with a "10" prefix, so
                // "1234567" becomes "101234567". Any other length passes unchanged, including null
                // or empty.
                insurerID = "10" + insurerID;
            }
            NewPackage(scheinData, FieldKey.Record1KnKasseIk, insurerID);

            if (presetQuarter)
            {
                string cleanedName = container.KVK.OriginalKVName;

                if (!string.IsNullOrWhiteSpace(cleanedName))
                {
                    // The insurer name is trimmed and cut to 45 characters. It is written only for
                    // cards with a read date.
                    if (cleanedName.Trim().Length > 45)
                    {
                        // Example: a name of 50 characters without surrounding spaces is written
                        // as its first 45. Here trimming happens before the length test, unlike
                        // the name-affix and title fields in Parse3000.
                        NewPackage(scheinData, FieldKey.Record1EgnrKasseName, cleanedName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.Record1EgnrKasseName, cleanedName.Trim());
                    }
                }
            }

            string personGroup = _EgkKV;

            if (container.KVK.BesPersonengruppe != 0)
            {
                // _EgkKV doubles as a numeric format string here. "00" pads the group number to
                // two digits, so 4 becomes "04" and 12 stays "12". A zero group keeps the literal
                // default "00" set above.
                personGroup = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }

            NewPackage(scheinData, FieldKey.Record1Personengruppe, personGroup);

            string dmpCode = _EgkKV;

            if (container.KVK.DmpKennzeichen != 0)
            {
                // This uses the same two-digit padding as the person group. A DMP marker of 6 is
                // written as "06", and zero stays "00".
                dmpCode = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }

            NewPackage(scheinData, FieldKey.Record1Dmp, dmpCode);

            // FK4121 and FK4122 are always converted and written. No value suppresses them, unlike
            // FK4123 below.
            NewPackage(scheinData, FieldKey.Record1GebuehOrdNr, GebOrdToString(container.Schein.FK4121));

            NewPackage(scheinData, FieldKey.Record1Abrechnung, AbrechnungsGebietToString(container.Schein.FK4122));

            // PersonenKreis.Null means no person-group field is written.
            if (container.Schein.FK4123 != PersonenKreis.Null)
            {
                NewPackage(scheinData, FieldKey.Record1Personenkreis, PersonenKreisToString(container.Schein.FK4123));
            }

            // An empty contact ID writes nothing, while one made only of hyphens becomes an empty
            // string and is still passed on.
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are stripped from the contact ID, so "12-34" becomes "1234".
                string formattedContactId = container.Schein.FK4124.Replace("-", "");

                NewPackage(scheinData, FieldKey.Record1ArztKontakt, formattedContactId);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.VertragsArztWechselK, "1");
            }

            // ScheinSubGroupToString is applied to every FK4239 value, so the subgroup field is
            // present in every case record.
            NewPackage(scheinData, FieldKey.Record1ScheinUntergruppe, ScheinSubGroupToString(container.Schein.FK4239));

            // A null mediation type or ohneVermittlungsart writes no mediation block.
            if (null != container.Schein.VermittlungsArt4103 && Scheinvermittlungsart.ohneVermittlungsart != container.Schein.VermittlungsArt4103)
            {
                // The mediation type is written as its integer enum value. Code, date and info
                // text nest under it.
                SubPackageData parentPackage = NewPackage(scheinData, FieldKey.Record1VermittlungsArt, ((int)container.Schein.VermittlungsArt4103).ToString());
                // The check compares two Quarter objects, so it relies on Quarter's ordering
                // operator.
                Quarter quarter = new Quarter(container.Schein.FK4101);
                Quarter startQuarter = new Quarter(QuarterIndex.Quarter3, 2020);
                // Mediation code and contact date are sent only for cases from Q3 2020 onward and
                // only for the three listed mediation types. Both values must be present;
                // otherwise neither is written.
                if (quarter >= startQuarter)
                {
                    if ((container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.EinschaetzungSmsKDLO) ||
                        (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZALVINIANotfall) ||
                        (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TSSuK))
                    {
                        if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114) && (container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null))
                        {
                            // Code and date nest under the mediation-type field and are added
                            // before the info text.
                            NewPackage(parentPackage, FieldKey.VermittlungsCode, container.Schein.VermittlungsCode4114);
                            NewPackage(parentPackage, FieldKey.VermittlungsDatum, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                        }
                    }
                }
                // The mediation info text is written for every mediation type, independent of the
                // quarter check above.
                if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                {
                    AddChunkedDataToPackage(parentPackage, FieldKey.Record1VermittlungsInfo, container.Schein.InfoVermittlungsArt4105, PersonalisationField.Length_60);
                }
            }
        }

        /// <summary>
        /// Writes the patient section: identifiers, name parts, birth date, membership number with
        /// card-dependent extras, address, post box, residence region, insurant type and gender. A
        /// membership ID that fits neither pattern throws and aborts the whole case record.
        /// isZurechtgemacht links the CDM step to the later "D" marker.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK thisKvk = container.KVK;
            string scheinIdAsString = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Exactly six to twelve digits: "123456" matches, while "12345" and "12345A" do not.
            string kvNumberRegex = @"^\d{6,12}$";
            // Exactly one upper-case letter A to Z followed by nine digits: "A123456789" matches,
            // "a123456789" does not.
            string pnrRegex = @"^[A-Z]\d{9}$";

            // Since only the eGK path can set this flag, cards carrying a KV number never receive
            // the "D" default.
            bool isZurechtgemacht = false;

            NewOptionalPackage(scheinData, FieldKey.Record3PvsDBPat, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));

            NewOptionalPackage(scheinData, FieldKey.Record3PvsDBSchein, scheinIdAsString);

            if (!string.IsNullOrEmpty(thisKvk.NameAffix) && thisKvk.NameAffix.Trim().Length > 0)
            {
                // The length test uses the untrimmed value. Over 20 characters the text is cut to
                // 20 without trimming; otherwise it is trimmed. Vorsatzwort and Title follow the
                // same pattern, but Vorsatzwort is not trimmed at all.
                if (thisKvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Record3PatNamenszusatz, thisKvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Record3PatNamenszusatz, thisKvk.NameAffix.Trim());
                }
            }

            if (!string.IsNullOrEmpty(thisKvk.Vorsatzwort) && thisKvk.Vorsatzwort.Trim().Length > 0)
            {
                if (thisKvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Record3PatAdel, thisKvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Record3PatAdel, thisKvk.Vorsatzwort);
                }
            }

            // Name and FirstName are read without a null check, so both must be non-null here.
            // Either is cut to 45 characters.
            if (thisKvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Record3PatName, thisKvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Record3PatName, thisKvk.Name);
            }

            if (thisKvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Record3PatVorname, thisKvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Record3PatVorname, thisKvk.FirstName);
            }
            // DateOfBirthForADT(true) supplies the birth-date string. No length or empty check is
            // applied here.
            NewPackage(scheinData, FieldKey.Record3PatGeburtsdatum, thisKvk.DateOfBirthForADT(true));

            if (!string.IsNullOrEmpty(thisKvk.Title) && thisKvk.Title.Trim().Length > 0)
            {
                if (thisKvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Record3PatTitel, thisKvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Record3PatTitel, thisKvk.Title.Trim());
                }
            }

            // This is used only in the exception messages below, in the form "Name, FirstName". If
            // one part is missing it holds the other alone, with no comma.
            string patientNameDesc = String.Empty;
            if (!string.IsNullOrEmpty(thisKvk.Name))
            {
                patientNameDesc = thisKvk.Name;
            }
            if (!string.IsNullOrEmpty(thisKvk.FirstName))
            {
                if (patientNameDesc.Length > 0)
                {
                    patientNameDesc += ", ";
                }
                patientNameDesc += thisKvk.FirstName;
            }

            // With a known card type, a letter followed by nine digits is treated as an eGK number
            // and gets the CDM version and VSDM status. Six to twelve digits are treated as a KV
            // number. Anything else throws with the patient's name in the message. An empty
            // membership ID writes neither field.
            if (!string.IsNullOrEmpty(thisKvk.MembershipID))
            {
                // With an undefined card type, the eGK pattern is not tried at all, so an
                // eGK-style number ends in the exception below.
                if (thisKvk.CardType != KVKCardType.Undefined)
                {
                    if (Regex.IsMatch(thisKvk.MembershipID, pnrRegex))
                    {
                        NewPackage(scheinData, FieldKey.Record3EgnrPatNummer, thisKvk.MembershipID);
                        // The CDM version is considered only for cards with a read date. An empty
                        // result from FixCDMVersion writes nothing and leaves isZurechtgemacht
                        // false.
                        if (thisKvk.LastRead != null)
                        {
                            string adjustedCDMVersion = FixCDMVersion(thisKvk.CDMVersion, false);
                            if (!string.IsNullOrEmpty(adjustedCDMVersion))
                            {
                                NewPackage(scheinData, FieldKey.CDMVersion, adjustedCDMVersion);
                                // isZurechtgemacht is set only when an adjusted CDM version was
                                // written. It later enables the "D" default at 1432.
                                isZurechtgemacht = true;
                            }
                        }
                        if (thisKvk.VSDMUpdateData != null && thisKvk.VSDMUpdateData.Count > 0)
                        {
                            // GetBestVSDMDataContainerFromList chooses one entry from the update
                            // list using the card's quarter. A null result writes no status block.
                            Dorrezo.Common.DataContainer.eGKVSDMData VSDMData = Dorrezo.Common.Util.VSDMDataUtil.GetBestVSDMDataContainerFromList(thisKvk.VSDMUpdateData, thisKvk.Quarter, true);
                            if (VSDMData != null)
                            {
                                // Status, error code and checksum all nest under this timestamp
                                // field.
                                SubPackageData subPackageData97 = NewPackage(scheinData, FieldKey.VSDStatUhrz, VSDMData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(subPackageData97, FieldKey.VSDStatStatus, VSDMData.StatusVSDUpdate.ToString());
                                // The VSDM error code is written only when it is positive. Zero or
                                // negative codes are left out.
                                if (VSDMData.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(subPackageData97, FieldKey.VSDStatStoerSchl, VSDMData.ErrorCodeVSDUpdate.ToString());
                                }
                                if (!string.IsNullOrWhiteSpace(VSDMData.CheckSumVSDUpdate))
                                {
                                    NewPackage(subPackageData97, FieldKey.VSDStatPruef, VSDMData.CheckSumVSDUpdate);
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(thisKvk.MembershipID, kvNumberRegex))
                    {
                        NewPackage(scheinData, FieldKey.Record3EgnrPatKVNr, thisKvk.MembershipID);
                    }
                    else
                    {
                        // The message combines the rejected ID with the name text built above. The
                        // exception ends the record for this case.
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, thisKvk.MembershipID, patientNameDesc));
                    }
                }
                else
                {
                    // Unknown case
                    if (Regex.IsMatch(thisKvk.MembershipID, kvNumberRegex))
                    {
                        NewPackage(scheinData, FieldKey.Record3EgnrPatKVNr, thisKvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, thisKvk.MembershipID, patientNameDesc));
                    }
                }
            }

            if (!string.IsNullOrEmpty(thisKvk.StreetOhneHN) && !string.IsNullOrEmpty(thisKvk.StreetOhneHN.Trim()))
            {
                if (thisKvk.StreetOhneHN.Length > 46)
                {
                    // The street is cut to 46 characters, unlike the 45 of the name fields. A cut
                    // value keeps any leading spaces, since it is not trimmed.
                    NewPackage(scheinData, FieldKey.Strasse, thisKvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Strasse, thisKvk.StreetOhneHN.Trim());
                }
            }

            if (!string.IsNullOrEmpty(thisKvk.Hausnummer) && !string.IsNullOrEmpty(thisKvk.Hausnummer.Trim()))
            {
                if (thisKvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.Record3PatStrHausnummer, thisKvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Record3PatStrHausnummer, thisKvk.Hausnummer.Trim());
                }
            }

            if (!string.IsNullOrEmpty(thisKvk.AnschriftZusatz) && !string.IsNullOrEmpty(thisKvk.AnschriftZusatz.Trim()))
            {
                if (thisKvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Record3EgnrPatAnschriftZusatz, thisKvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Record3EgnrPatAnschriftZusatz, thisKvk.AnschriftZusatz.Trim());
                }
            }

            string substitute = thisKvk.ZipCodeSubstitute;
            // The substitute is passed by ref and may be changed by the verification, so the value
            // tested next is the one after that call.
            AbstractParserMethod.VerifyZipCodeAndSubstitution(thisKvk, container.Schein, ref substitute);
            // The substitute postal code is used only when FK4106 is 0. In every other case the
            // card's own zip code is written, if present.
            if ((null != substitute) && !String.IsNullOrEmpty(substitute.Trim()) && (container.Schein.FK4106 == 0))
            {
                NewPackage(scheinData, FieldKey.Record3EgnrPatPLZ, substitute.Trim());
            }
            else if (!string.IsNullOrEmpty(thisKvk.ZipCode))
            {
                // The card's zip code is written untrimmed and without a whitespace check, unlike
                // the substitute above.
                NewPackage(scheinData, FieldKey.Record3EgnrPatPLZ, thisKvk.ZipCode);
            }

            if (!string.IsNullOrEmpty(thisKvk.WLC) && !string.IsNullOrEmpty(thisKvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.Record3PatAg, thisKvk.WLC.Trim());
            }
            else if (isZurechtgemacht)
            {
                // CDM before 5.2 => Use a "D" for "postal codes with exceptions for large addressees", an P (postfach) is another valid option.
                if (String.IsNullOrEmpty(thisKvk.PostfachWLC) || String.IsNullOrEmpty(thisKvk.PostfachWLC.Trim()))
                {
                    // The "D" marker needs three things: no WLC of its own, a CDM version written
                    // on the eGK path, and a post box without a WLC.
                    NewPackage(scheinData, FieldKey.Record3PatAg, "D");
                }
            }

            if (!string.IsNullOrEmpty(thisKvk.City))
            {
                if (thisKvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Record3PatOrt, thisKvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Record3PatOrt, thisKvk.City);
                }
            }

            if (!string.IsNullOrEmpty(thisKvk.PostfachZipCode) && !string.IsNullOrEmpty(thisKvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.Record3EgnrPatPfPLZ, thisKvk.PostfachZipCode.Trim());
            }


            if (!string.IsNullOrEmpty(thisKvk.PostfachCity) && !string.IsNullOrEmpty(thisKvk.PostfachCity.Trim()))
            {
                if (thisKvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Record3EgnrPatPfOrt, thisKvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Record3EgnrPatPfOrt, thisKvk.PostfachCity.Trim());
                }
            }

            if (!string.IsNullOrEmpty(thisKvk.Postfach) && !string.IsNullOrEmpty(thisKvk.Postfach.Trim()))
            {
                // The post box is cleaned before it is cut to 8 characters.
                string postfachAsNumber = CleanPostfachString(thisKvk.Postfach);
                if (postfachAsNumber.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Record3EgnrPatPfNummer, postfachAsNumber.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Record3EgnrPatPfNummer, postfachAsNumber.Trim());
                }
            }

            if (!string.IsNullOrEmpty(thisKvk.PostfachWLC) && !string.IsNullOrEmpty(thisKvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.Record3EgnrWlc, thisKvk.PostfachWLC.Trim());
            }

            // CDM 5.2 only accpets 2 digits as way of insurance there is a length check as well                
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                // Example: a WOP of " 12 " is trimmed to "12" and written. "123" is too long and
                // falls to the CDM branch, which writes "00" only when CompareCDMVersion against
                // "5.2.0" is not negative.
                NewPackage(scheinData, FieldKey.PatientenWohnort, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.PatientenWohnort, _EgkKV);
            }

            // Insurant types other than the three listed write no insurant field.
            switch (thisKvk.InsurantType)
            {
                case InsurantTypes.InsuredPerson:
                    NewPackage(scheinData, FieldKey.Record3Versicherten, "1");
                    break;
                case InsurantTypes.Dependant:
                    NewPackage(scheinData, FieldKey.Record3Versicherten, "3");
                    break;
                case InsurantTypes.ProfessionalOrCooperativeMember:
                    NewPackage(scheinData, FieldKey.Record3Versicherten, "5");
                    break;
            }

            // Each listed gender maps to one letter: Female to W, Male to M, NotSpecified to X and
            // Diverse to D.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "W");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "M");
                    break;
                case GenderDef.NotSpecified:
                    NewPackage(scheinData, FieldKey.Geschlecht, "X");
                    break;
                case GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.Geschlecht, "D");
                    break;
                // Any gender value not listed is written as "U".
                default:
                    NewPackage(scheinData, FieldKey.Geschlecht, "U");
                    break;
            }
        }
    }
}
