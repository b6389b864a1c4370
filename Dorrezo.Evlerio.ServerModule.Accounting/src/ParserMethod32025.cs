/*
 * Turns accounting data for the quarter "32025" into a tree of PackageData and SubPackageData
 * field entries, one package per record. The opening and closing records (ParseAdt0/9,
 * ParseCon0/9) are built without schein data. ParseBesa and ParseRvsa summarise the practice sites
 * found in a list of scheine. Parse0101–Parse0104 each build the package for one schein: they
 * first call ParseCommonPackages, which appends patient (3000), insurance (4000), service (5000),
 * diagnosis (6000) and permanent diagnosis (3670) fields in that order, and then add fields
 * specific to the schein type. Values are formatted here (invariant yyyyMMdd dates, zero padding,
 * truncation) before they are handed to the base class helpers, and nesting a SubPackageData under
 * another one expresses the field hierarchy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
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
using Dorrezo.Common.Data;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Contains all methods that needs to be parsed for the 3rd quarter of 2025.
    /// </summary>
    [SuppressMessage("ReSharper", "SuggestVarOrType_Elsewhere")]
    [SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
    [SuppressMessage("ReSharper", "SuggestVarOrType_SimpleTypes")]
    internal class ParserMethod32025 : AbstractParserMethod
    {
        /// <summary>
        /// Declared with new, so it hides the base class member of the same name inside this class;
        /// ParseBesa turns it into the Quarter passed to ParseBSNRs0201.
        /// </summary>
        private new const string _quarterString = "32025";
        private new const string _EgkFlag = "1";
        /// <summary>
        /// Serves both as the default two-digit code "00" and as the numeric format string in
        /// Parse4000, where ((int)value).ToString("00") pads to two digits, e.g. 4 becomes "04" and
        /// 12 stays "12".
        /// </summary>
        private new const string _EgkKV = "00";

        #region Constructor

        public ParserMethod32025(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
        {
        }

        #endregion Constructor

        /// <summary>
        /// The closing record of the first level carries no fields; only its Type is set.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData
            {
                Type = PackageDataType.Endsatz1
            };
        }

        /// <summary>
        /// Builds the opening record from the values in adt0Info, in a fixed field order; the order
        /// of the NewPackage calls is the order in which the fields are appended.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData package = new();
            package.Type = PackageDataType.Anfangssatz1;
            NewPackage(package, FieldKey.KbvNumber, adt0Info.KbvNumber);
            // The recipient code is not read from adt0Info but derived by the base class from the
            // practice site number.
            NewPackage(package, FieldKey.Adt0_KBV_EmpfaengerVerteilcode, GetEmpfaenger9102FromBSNR(true));
            NewPackage(package, FieldKey.Adt0_KBV_EmpfaengerVerschluesselung, adt0Info.FK9212);
            NewPackage(package, FieldKey.Adt0_Software_Firma, adt0Info.Fk0102);
            NewPackage(package, FieldKey.Adt0_Software_Programmname, adt0Info.Fk0121);
            NewPackage(package, FieldKey.Adt0_Software_VersionRelease, adt0Info.Fk0122);
            NewPackage(package, FieldKey.Adt0_Software_VersionDatum, adt0Info.Fk0123);
            NewPackage(package, FieldKey.Adt0_Software_VersionTyp, adt0Info.Fk0124);
            // Fk0125, Fk0111, Fk0131 and Fk0132 are written only when they are non-empty; every
            // other software field is passed on as it is, even if empty.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(package, FieldKey.Adt0_Software_VersionZusatz, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(package, FieldKey.Adt0_Software_Bezeichnung, adt0Info.Fk0111);
            }
            NewPackage(package, FieldKey.Adt0_Software_Releaseinfo, adt0Info.Fk0126);
            NewPackage(package, FieldKey.Adt0_Software_LieferantenHotline, adt0Info.Fk0127);
            NewPackage(package, FieldKey.Adt0_Software_AnwenderHotline, adt0Info.Fk0128);
            NewPackage(package, FieldKey.Adt0_Software_Releasedatum, adt0Info.Fk0129);
            NewPackage(package, FieldKey.Adt0_Software_Releasezeit, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(package, FieldKey.Adt0_Software_Releasetyp, adt0Info.Fk0131);
            }
            NewPackage(package, FieldKey.Adt0_KBV_NormversionBeschreibungsdatei, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(package, FieldKey.Adt0_Software_Soft_HardwareLieferant_Code, adt0Info.Fk0132);
            }
            // The creation date is the server's current day, formatted with the invariant culture
            // so that the result is always eight digits, e.g. "20250815".
            NewPackage(package, FieldKey.Adt0_AsDatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(package, FieldKey.Adt0_Quartal, CurrentAccountingConfig.Quartal.ToString());

            //neu ab 3/2025
            NewOptionalPackage(package, FieldKey.Adt0_ASV_IKAbrechnungsstelle, adt0Info.FK9250);
            // This field and the one above use NewOptionalPackage rather than NewPackage, unlike
            // the software fields.
            NewOptionalPackage(package, FieldKey.Adt0_ASV_BSNRAbrechnungsstelle, adt0Info.FK9251);

            return package;
        }

        /// <summary>
        /// Builds the opening record of the second level: today's date, the target character set
        /// sign and the text listing the contained packages, all passed in by the caller.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData package = new();
            package.Type = PackageDataType.Anfangssatz2;
            NewPackage(package, FieldKey.Con_AsDatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(package, FieldKey.Con_AsZeichensatz, destEncodingSign);
            NewPackage(package, FieldKey.Con_Inhalt, containedPackages);
            return package;
        }

        internal override PackageData ParseCon9()
        {
            return new PackageData
            {
                Type = PackageDataType.Endsatz2
            };
        }

        #region Quartalsdatenübermittlung

        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Adds the practice site fields for every site that appears in the given scheine, for this
        /// class's quarter.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData package = new();
            package.Type = PackageDataType.PraxisAbgrenzungsDateiSatz;

            // The 0201 fields are built before the 0213 fields, so they come first in the package.
            ParseBSNRs0201(package, scheine, new Quarter(_quarterString));
            ParseBSNRs0213(package, scheine);

            return package;
        }

        /// <summary>
        /// Returns null when no site/LANR pair can be derived from the scheine; otherwise returns
        /// one package holding one Bsnr2302 entry per site, each with a RundenKennzeichen of "1" or
        /// "0".
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Maps each site number to an inner dictionary; only the outer keys (the site numbers)
            // and the count are used below.
            Dictionary<string, Dictionary<string, long>> bsnrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData package = null;
            if (bsnrs.Count > 0)
            {
                using DbContext db = new();
                // One-element array handed to GetRVCertificates as its paging argument; neither it
                // nor nextPage2 is read afterwards.
                long[] nextPage = new long[1];
                List<RVCertificate> allCertificates = new RoundRobinData(db).GetRVCertificates(0, "", nextPage, DateTime.MinValue);
                List<string> validGopz = new();
                // Collects the distinct GOP values of all certificates loaded with ID 0, e.g.
                // certificates with GOPs A, B, A give the list [A, B].
                foreach (var hit in allCertificates)
                {
                    if (!validGopz.Contains(hit.GOP))
                    {
                        validGopz.Add(hit.GOP);
                    }
                }
                // Scans every service of every schein until one FK5001 matches a collected GOP;
                // the three breaks leave all nested loops at the first match, so the scan stops
                // early.
                bool gopzFound = false;
                foreach (KVKScheinContainer sc in scheine)
                {
                    foreach (List<Leistung> ll in sc.Leistung.Values)
                    {
                        foreach (Leistung l in ll)
                        {
                            if (validGopz.Contains(l.FK5001))
                            {
                                gopzFound = true;
                                break;
                            }
                        }
                        if (gopzFound)
                        {
                            break;
                        }
                    }
                    if (gopzFound)
                    {
                        break;
                    }
                }
                package = new PackageData();
                package.Type = PackageDataType.RundenKennzeichenVereinbarungsSatz;
                // A site number for which no cost center is found aborts the whole method with
                // InsufficientPrivilegesException; no partial package is returned.
                foreach (var item in bsnrs)
                {
                    CostCenter costCenter = FindCostCenterByBSNR(item.Key);
                    if (costCenter is not null)
                    {
                        SubPackageData sub1 = NewPackage(package, FieldKey.Bsnr2302, item.Key);
                        // Reads the round-robin settings of this cost center: participation flag
                        // (default false), unit type (default 0) and a '|' separated list of
                        // material flags (default empty).
                        IPropertyContainer ipc = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                        bool participate = ipc.GetBoolean("RV_Participation", false);
                        long unittyp1 = ipc.GetInt64("RV_UnitUse", 0);
                        // Flag position n belongs to MaterialID n+1: "1|0|1" marks MaterialID 1
                        // and 3 as used, while an empty setting gives one empty entry, so no flag
                        // equals "1".
                        string[] materialFlags = ipc.GetString("RV_Materials", string.Empty).Split('|');
                        // Both conditions are needed for "1": a participating site whose scheine
                        // contain no certificate GOP still gets "0".
                        if (participate && gopzFound)
                        {
                            SubPackageData sub2 = NewPackage(sub1, FieldKey.RundenKennzeichen, "1");
                            long[] nextPage2 = new long[1];
                            List<RVCertificate> costCenterCertificates = new RoundRobinData(db).GetRVCertificates(costCenter.ID, "", nextPage2, DateTime.MinValue);
                            // When the site has no certificates, only RundenKennzeichen "1" is
                            // written, with no unit type or analyte entries under it.
                            if (costCenterCertificates != null && costCenterCertificates.Count > 0)
                            {
                                // Unit type 0 writes Einheitsart alone; any other value also
                                // lists, under it, the lot unit and manufacturer of every type-2
                                // certificate whose material flag is "1".
                                if (unittyp1 == 0)
                                {
                                    NewPackage(sub2, FieldKey.Einheitsart, unittyp1.ToString());
                                }
                                else
                                {
                                    SubPackageData sub3 = NewPackage(sub2, FieldKey.Einheitsart, unittyp1.ToString());
                                    for (int i = 0; i < costCenterCertificates.Count; i++)
                                    {
                                        long materialIndex = costCenterCertificates[i].MaterialID - 1;
                                        // The bounds checks keep materialIndex inside the flag
                                        // array, e.g. MaterialID 0 gives index -1 and is skipped,
                                        // and with three flags MaterialID 4 gives index 3 and is
                                        // skipped too.
                                        if (costCenterCertificates[i].Typ == 2 && materialIndex >= 0 && materialFlags.Length - 1 >= materialIndex && materialFlags[materialIndex] == "1")
                                        {
                                            SubPackageData sub4 = NewPackage(sub3, FieldKey.LotEinheit, costCenterCertificates[i].Unittyp);
                                            NewPackage(sub4, FieldKey.HerstellerEinheit, costCenterCertificates[i].Manufacturer);
                                        }
                                    }
                                }
                                // Each certificate gets one Analyth entry with an Anzahl below it,
                                // whether or not its material is flagged.
                                for (int i = 0; i < costCenterCertificates.Count; i++)
                                {
                                    long em = 0;
                                    long x = costCenterCertificates[i].MaterialID - 1;
                                    // Anzahl is the certificate Typ when the material is flagged,
                                    // except that a type-2 certificate under unit type 0 gets 0;
                                    // an unflagged material keeps 0. Example: flags "1|0", unit
                                    // type 0, MaterialID 1, Typ 2 gives "0"; the same with unit
                                    // type 3 gives "2".
                                    if (materialFlags.Length - 1 >= x && materialFlags[x] == "1")
                                    {
                                        if ((unittyp1 == 0) && (costCenterCertificates[i].Typ == 2))
                                        {
                                            em = 0;
                                        }
                                        else
                                        {
                                            em = costCenterCertificates[i].Typ;
                                        }
                                    }
                                    NewPackage(NewPackage(sub2, FieldKey.Analyth, costCenterCertificates[i].AnalytID), FieldKey.Anzahl, em.ToString());
                                }
                            }
                        }
                        else
                        {
                            // Written for sites that do not participate or when no certificate GOP
                            // was billed in any schein.
                            NewPackage(sub1, FieldKey.RundenKennzeichen, "0");
                        }
                    }
                    else
                    {
                        throw new InsufficientPrivilegesException(
                            "Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                    }
                }
            }

            // Still null if bsnrs was empty.
            return package;
        }

        /// <summary>
        /// Package for a Notfallschein; for any other schein type only the common fields are
        /// written.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData package = new();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.NichtAmbulanteLeistungsgruppe;
            //hier wird aus den einzelnen Daten wieder String
            NotfallSchein schein = container.Schein as NotfallSchein;
            // The treatment period is written as one value, from-date followed by to-date, and
            // only when both dates are set, e.g. 1 July to 30 Sept 2025 gives "2025070120250930".
            if (schein is not null)
            {
                if (schein.FK4125Von != null)
                {
                    if (schein.FK4125Bis != null)
                    {
                        NewPackage(package, FieldKey.Behandlung, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            // Akut_Art is written with NewPackage whatever FK4243 holds, while Behandlungsfall
            // uses NewOptionalPackage.
            if (schein is not null)
            {
                NewOptionalPackage(package, FieldKey.Behandlungsfall, schein.FK4126);
                NewPackage(package, FieldKey.Akut_Art, schein.FK4243);
            }
            return package;
        }

        /// <summary>
        /// Package for a BelegaerztlicheBehandlung schein; NStaDatum and the delivery date are
        /// written for any schein type, and the early return below stops other types there.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData package = new();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.AmbulanteLeistungsgruppe;
            //hier wird aus den einzelnen Daten wieder String
            BelegaerztlicheBehandlung schein = container.Schein as BelegaerztlicheBehandlung;
            // Uses the schein's creation date, not today's date as the opening records do.
            NewPackage(package, FieldKey.NStaDatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (schein is not null)
                NewOptionalPackage(package, FieldKey.Behandlungsfall, schein.FK4126);
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(package, FieldKey.EntbindungDatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Everything below needs the typed schein, so other schein types end here.
            if (schein is null)
            {
                return package;
            }

            // For this sub-group the three doctor numbers are added without null checks, followed
            // by the psychotherapy entry with the consultation request nested under it; other
            // sub-groups get that entry only when FK4218 is non-empty.
            if (schein.FK4239 == ScheinUntergruppe.EingeschriebenBand71Psychotherapie)
            {
                AddTo(package, FieldKey.Auszahlungsarztnummer, schein.FK4205, 60);
                AddTo(package, FieldKey.Behandelnderarztnummer, schein.FK4207, 60);
                AddTo(package,FieldKey.ASV__Koop_Behandlungsberechtigte_Arztnummer, schein.FK4208, 60);
                NewPackage(NewPackage(package, FieldKey.ASV_Psychotherapie, schein.FK4218), FieldKey.Konsiliaranforderung, schein.FK4242);
            }
            else if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(NewPackage(package, FieldKey.ASV_Psychotherapie, schein.FK4218), FieldKey.Konsiliaranforderung, schein.FK4242);
            }

            // Each FK4233 item gives its own entry of from-date plus to-date, in list order.
            foreach (FK4233 DateItem in schein.FK4233)
            {
                NewPackage(package, FieldKey.DateCodinRuleChangSchein, DateItem.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + DateItem.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (schein is not null && schein.FK4204)
            {
                NewPackage(package, FieldKey.RechlichkeitskontrollMitTherapieschein, "1");
            }
            return package;
        }

        /// <summary>
        /// Package for an Ueberweisung schein; as in Parse0103, non-Ueberweisung scheine stop after
        /// the delivery date.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData package = new PackageData();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.UeberweisungFeststellungsanordnung;

            //hier wird aus den einzelnen Daten wieder String

            NewPackage(package, FieldKey.NStaDatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            Ueberweisung schein = container.Schein as Ueberweisung;
            if (schein is not null)
            {
                if (schein.FK4125Von != null)
                {
                    if (schein.FK4125Bis != null)
                    {
                        NewPackage(package, FieldKey.Behandlung, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (schein is not null)
                NewOptionalPackage(package, FieldKey.Behandlungsfall, schein.FK4126);
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(package, FieldKey.EntbindungDatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (schein is null)
            {
                return package;
            }

            // Sub-groups Band72 and Band73 always add the Auszahlungsarztnummer, even when FK4205
            // is null; every other sub-group adds each of the three doctor numbers only when it is
            // not null.
            if (schein.FK4239 == ScheinUntergruppe.EingeschriebenBand72VerfahrenBKLassMuster)
            {
                AddTo(package, FieldKey.Auszahlungsarztnummer, schein.FK4205, 60);
                if (schein.FK4207 is not null)
                {

                    AddTo(package, FieldKey.Behandelnderarztnummer, schein.FK4207, 60);
                }
                if (schein.FK4208 is not null)
                {
                    AddTo(package, FieldKey.ASV__Koop_Behandlungsberechtigte_Arztnummer, schein.FK4208, 60);
                }
            }
            else if (schein.FK4239 == ScheinUntergruppe.EingeschriebenBand73InnovativeInterdiszplinaeSektorenuebergreifend)
            {
                AddTo(package, FieldKey.Auszahlungsarztnummer, schein.FK4205, 60);
                if (schein.FK4207 is not null)
                {
                    AddTo(package, FieldKey.Behandelnderarztnummer, schein.FK4207, 60);
                }
                if (schein.FK4208 is not null)
                {
                    AddTo(package, FieldKey.ASV__Koop_Behandlungsberechtigte_Arztnummer, schein.FK4208, 60);
                }
            }
            else
            {
                if (schein.FK4205 is not null)
                {
                    AddTo(package, FieldKey.Auszahlungsarztnummer, schein.FK4205, 60);
                }
                if (schein.FK4207 is not null)
                {
                    AddTo(package, FieldKey.Behandelnderarztnummer, schein.FK4207, 60);
                }
                if (schein.FK4208 is not null)
                {
                    AddTo(package, FieldKey.ASV__Koop_Behandlungsberechtigte_Arztnummer, schein.FK4208, 60);
                }
            }

            // Only one of three branches runs. ASV_Bezeichnung is chosen when FK4226 and at least
            // one of FK4242 or FK4249 are non-blank, with FK4242 taking precedence for the nested
            // entry. Otherwise a non-empty FK4218 gives the psychotherapy entry. Otherwise
            // ASV_Psycho_BfD is written with FK4219 as it is.
            if (!string.IsNullOrWhiteSpace(schein.FK4226) &&
                (!string.IsNullOrWhiteSpace(schein.FK4242) || !string.IsNullOrWhiteSpace(schein.FK4249)))
            {
                SubPackageData sub1 = NewPackage(package, FieldKey.ASV_Bezeichnung, schein.FK4226);
                if (!string.IsNullOrWhiteSpace(schein.FK4242))
                {
                    NewPackage(sub1, FieldKey.Konsiliaranforderung, schein.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(schein.FK4249))
                {
                    NewPackage(sub1, FieldKey.Konsiliaranforderung_ASV_BfD, schein.FK4249);
                }
            }
            else if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(NewPackage(package, FieldKey.ASV_Psychotherapie, schein.FK4218), FieldKey.Konsiliaranforderung, schein.FK4242);
            }
            else
            {
                NewPackage(package, FieldKey.ASV_Psycho_BfD, schein.FK4219);
            }

            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                NewPackage(package, FieldKey.ASV_Weiterbildung_BfD, schein.FK4220);
            }

            // The special referral fields are written only for sub-groups Band73 and Band74.
            if (schein.FK4239 == ScheinUntergruppe.EingeschriebenBand73InnovativeInterdiszplinaeSektorenuebergreifend ||
                schein.FK4239 == ScheinUntergruppe.EingeschriebenBand74Weiterbildung)
            {
                // Maps the referral kind to a code: VertretungslistenArzt to "4",
                // StandardAnforderung to "1", BehandlungImQuartal to "2" and
                // PraxisvernertretungImQuartal to "1" or "3" depending on the sub-group. Any other
                // value writes no code.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.MF_Equals_LAconsult_VertretungslistenArzt:
                        NewPackage(package, FieldKey.ASV_BesUeberweisungArt, "4");
                        break;
                    case UeberweisungsArt.LA_Equals_LAconsult_StandardAnforderung:
                        NewPackage(package, FieldKey.ASV_BesUeberweisungArt, "1");
                        break;
                    case UeberweisungsArt.MF_Equals_LAconsult_BehandlungImQuartal:
                        NewPackage(package, FieldKey.ASV_BesUeberweisungArt, "2");
                        break;
                    case UeberweisungsArt.MF_Equals_LAconsult_PraxisvernertretungImQuartal:
                        if (schein.FK4239 == ScheinUntergruppe.EingeschriebenBand74Weiterbildung)
                        {
                            // if weiterbildung then LA_Labor
                            NewPackage(package, FieldKey.ASV_BesUeberweisungArt, "1");
                        }
                        else
                        {
                            // Uberweisungsart 3 nur für 73
                            NewPackage(package, FieldKey.ASV_BesUeberweisungArt, "3");
                        }
                        break;
                }
                if (schein.FK4239 == ScheinUntergruppe.EingeschriebenBand73InnovativeInterdiszplinaeSektorenuebergreifend)
                {
                    // Same precedence as for ASV_Bezeichnung above: FK4225 plus FK4241 or FK4248,
                    // FK4241 first; failing that, a non-empty FK4217 gives the reason entry with
                    // FK4241 nested under it.
                    if (!string.IsNullOrWhiteSpace(schein.FK4225) &&
                        (!string.IsNullOrWhiteSpace(schein.FK4241) || !string.IsNullOrWhiteSpace(schein.FK4248)))
                    {
                        SubPackageData sub1 = NewPackage(package, FieldKey.ASV_BesUeberweisungBezeichnung, schein.FK4225);
                        if (!string.IsNullOrWhiteSpace(schein.FK4241))
                        {
                            NewPackage(sub1, FieldKey.ASV_BesAngeforderteLeistung, schein.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(schein.FK4248))
                        {
                            NewPackage(sub1, FieldKey.ASV_BesAngeforderteLeistung_ASV_BfD, schein.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(schein.FK4217))
                    {
                        NewPackage(NewPackage(package, FieldKey.ASV_BesUeberweisungGrund, schein.FK4217), FieldKey.ASV_BesAngeforderteLeistung, schein.FK4241);
                    }
                }
                if (!string.IsNullOrEmpty(schein.FK4229))
                {
                    NewPackage(package, FieldKey.ASV_BesUeberweisungHinweis, schein.FK4229);
                }
            }
            // FK4234 switches on the psychotherapy block built from the FK4235 list.
            if (schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, package);
            }
            if (schein is not null && schein.FK4204)
            {
                NewPackage(package, FieldKey.RechlichkeitskontrollMitTherapieschein, "1");
            }

            return package;
        }

        /// <summary>
        /// Package for an AmbulanteBehandlung schein; unlike Parse0102 and Parse0103 there is no
        /// early return, so each later step checks the cast result itself.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData package = new();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.ObligTherapBeratungsschein;

            //hier wird aus den einzelnen Daten wieder String

            NewPackage(package, FieldKey.NStaDatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // The cast gives null for other schein types, which then get only the common fields,
            // NStaDatum and the delivery date.
            AmbulanteBehandlung schein = container.Schein as AmbulanteBehandlung;

            if (schein is not null)
            {
                if (schein.FK4125Bis != null)
                {
                    if (schein.FK4125Von != null)
                    {
                        NewPackage(package, FieldKey.Behandlung, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (schein is not null)
                NewOptionalPackage(package, FieldKey.Behandlungsfall, schein.FK4126);
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(package, FieldKey.EntbindungDatum, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // These three flags are independent, so a schein can receive all three entries; the
            // fields appear in this order.
            if (schein is not null && schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, package);
            }
            if (schein is not null && schein.FK4236)
            {
                NewPackage(package, FieldKey.HzvBesGuE, "1");
            }
            if (schein is not null && schein.FK4204)
            {
                NewPackage(package, FieldKey.RechlichkeitskontrollMitTherapieschein, "1");
            }

            return package;
        }

        #endregion Quartalsdatenübermittlung

        /// <summary>
        /// Writes one ASV_BesPsychoTherapie entry set to "1" and, under it, one dated entry per
        /// item in list order; an empty list leaves the header entry with nothing under it.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData sub0 = NewPackage(scheinData, FieldKey.ASV_BesPsychoTherapie, "1");
            foreach (FK4235 item in anerkennungsBescheidDatums)
            {
                SubPackageData sub1 = NewPackage(sub0, FieldKey.ASV_Psychotherapie_Datum, item.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if (!string.IsNullOrWhiteSpace(item.FK4299))
                {
                    NewPackage(sub1, FieldKey.ASV_Psychotherapie_KurzzBezFA, item.FK4299);
                }
                // The optional texts and the from-date are nested under that item's date entry,
                // not under the header, and the base class then adds its further fields to the
                // same entry.
                if (item.FK4247 != null)
                {
                    NewPackage(sub1, FieldKey.ASV_Psychotherapie_VonDatum, item.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                ParseNewPTFields(item,sub1);

            }
        }

        #region common methods

        /// <summary>
        /// The call order below is the order of the field groups in every schein package.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            bool isAKRActive = CurrentCostCenter.AKR_Aktiv;
            // The AKR flag is read once from the cost center and only affects the two diagnosis
            // groups.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, isAKRActive);
            Parse3670(container, scheinData, isAKRActive);
        }

        /// <summary>
        /// With AKR active only diagnoses marked IsAbrechnungsrelevant are written; with it
        /// inactive every permanent diagnosis is written.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis permanentScheinDiagnosis in container.PermanentDiagnoses)
            {
                // AKR prüfen. nur Diagnosen, die abrechnungsrelevant sind, dürfen übertragen werden.
                if (!AKRAktiv || permanentScheinDiagnosis.IsAbrechnungsrelevant)
                {
                    SubPackageData permanentPackage = NewPackage(scheinData, FieldKey.PermanentDiagnoseSchlüssel, permanentScheinDiagnosis.PermanentDiagnosis.FK3673);
                    NewPackage(permanentPackage, FieldKey.PermanentDiagnoseSicherheit, DiagnosticSurenessToString(permanentScheinDiagnosis.FK3674));
                    // The certainty is always written here, but the side only when it differs from
                    // SideLocalization.Default.
                    if (permanentScheinDiagnosis.FK3675 != SideLocalization.Default)
                    {
                        NewPackage(permanentPackage, FieldKey.PermanentDiagnoseSeite, SideLocalizationToString(permanentScheinDiagnosis.FK3675));
                    }
                    AddTo(permanentPackage, FieldKey.PermanentDiagnoseOS, permanentScheinDiagnosis.FK3676, 60);
                    AddTo(permanentPackage, FieldKey.PermanentDiagnoseZeitraum, permanentScheinDiagnosis.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Same AKR filter as Parse3670, applied to the schein diagnoses.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis sDiagnosis in container.Diagnoses)
            {
                //AKR prüfen. nur Diagnosen, die abrechnungsrelevant sind, dürfen übertragen werden.
                if (!AKRAktiv || sDiagnosis.IsAbrechnungsrelevant)
                {
                    SubPackageData diagnosisPackage = NewPackage(scheinData, FieldKey.DiagnoseSchlüssel, sDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
                    // Certainty is skipped both for Default and for any value that is not a
                    // defined enum member, e.g. an integer cast into DiagnosticSureness with no
                    // matching name.
                    if (sDiagnosis.FK6003 != DiagnosticSureness.Default && Enum.IsDefined(typeof(DiagnosticSureness), sDiagnosis.FK6003))
                    {
                        NewPackage(diagnosisPackage, FieldKey.DiagnoseSicherheit, DiagnosticSurenessToString(sDiagnosis.FK6003));
                    }
                    if (sDiagnosis.FK6004 != SideLocalization.Default)
                    {
                        NewPackage(diagnosisPackage, FieldKey.DiagnoseSeite, SideLocalizationToString(sDiagnosis.FK6004));
                    }
                    AddTo(diagnosisPackage, FieldKey.DiagnoseOS, sDiagnosis.FK6006, 60);
                    AddTo(diagnosisPackage, FieldKey.DiagnoseZeitraum, sDiagnosis.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Writes one date entry per visit and, under it, one entry per service, with its
        /// supplementary data, site number and LANR nested below.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit key in container.Leistung.Keys)
            {
                SubPackageData sub0 = NewPackage(scheinData, FieldKey.ErbrachteLeistungenDatum, key.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Leistung la in container.Leistung[key])
                {
                    SubPackageData sub1 = NewPackage(sub0, FieldKey.ErbrachteLeistungsziffer, la.FK5001);
                    // A count is written only for 2 to 999 and padded to three digits, e.g. 5
                    // becomes "005" and 42 becomes "042"; a quantity of 1 or of 1000 and more gets
                    // no count field.
                    if (la.Quantity > 1 && la.Quantity < 1000)
                    {
                        NewPackage(sub1, FieldKey.ErbrachteLeistungenAnzahl, la.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }
                    // Packages created with a null parent are held in these variables and attached
                    // to the service entry only after all supplements have been read, so their
                    // position does not depend on the order of the supplements.
                    SubPackageData substanzportal = null,
                        zb02_sub = null,
                        zb06_sub = null,
                        zb21_sub = null,
                        zb17_sub = null;
                    // The two lists collect the two Fachbereich supplement kinds so that they can
                    // be paired by GroupPosition after the loop.
                    List<LeistungsZusatz> zb05_frei = new();
                    List<LeistungsZusatz> zb27_frei = new();
                    SubPackageData zb24_sub = null,
                        zb25_sub = null,
                        zb26_sub = null;
                    string zb26_bestrahlungsmittel = null,
                        zb26_bestrahlungsmittel_hersteller = null,
                        zb26_dokumentationsfreitext = null,
                        zb17_hashString = null,
                        zb17_hashWert = null;
                    // GetAllZusatztexteForZusatz gathers the texts of one supplement kind; each
                    // result is used only if it is not empty or whitespace.
                    string zb46 = GetAllZusatztexteForZusatz(GnrZusatzangabe.ASV___Epikrise, la.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zb46) && !string.IsNullOrEmpty(zb46.Trim()))
                    {
                        // This text is not attached here; it is written only under a Sachkosten
                        // entry, below.
                        substanzportal = NewPackage((SubPackageData)null, FieldKey.KosmetischeBehandlung, zb46);
                    }

                    zb46 = GetAllZusatztexteForZusatz(GnrZusatzangabe.ASV___Therapieplanung, la.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zb46) && !string.IsNullOrEmpty(zb46.Trim()))
                    {
                        AddChunkedDataToPackage(sub1, FieldKey.ASV_ErgaenzendeLeistungsfreitext, zb46, 60);
                    }

                    zb46 = GetAllZusatztexteForZusatz(GnrZusatzangabe.ASV___Fachbereich_ASV_Hilfszuweis, la.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zb46) && !string.IsNullOrEmpty(zb46.Trim()))
                    {
                        AddChunkedDataToPackage(sub1, FieldKey.ASV_ErgaenzendeLeistung, zb46, 60);
                    }

                    zb46 = GetAllZusatztexteForZusatz(GnrZusatzangabe.ASV__Therapiefreitext, la.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zb46) && !string.IsNullOrEmpty(zb46.Trim()))
                    {
                        AddChunkedDataToPackage(sub1, FieldKey.Freitext, zb46, 60);
                    }

                    zb46 = GetAllZusatztexteForZusatz(GnrZusatzangabe.ASV___Dokumentationsfreitext, la.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zb46) && !string.IsNullOrEmpty(zb46.Trim()))
                    {
                        AddChunkedDataToPackage(sub1, FieldKey.ASV_Dokumentationsfreitext, zb46, 60);
                    }

                    // Each supplement kind either writes a field straight under the service entry
                    // or stores its value for the assembly step after the loop. For the stored
                    // kinds, a second supplement of the same kind overwrites the first.
                    foreach (LeistungsZusatz la2 in la.Zusatzangaben)
                    {
                        switch (la2.Zusatzangabe)
                        {
                            case GnrZusatzangabe.ASV___AbschlussBerichterstellung:
                                // The dates of these supplements are passed through ReverseDate
                                // before they are written.
                                NewPackage(sub1, FieldKey.ASV___AbschlussBerichterstellung, ReverseDate(la2.Zusatztext));
                                break;

                            case GnrZusatzangabe.ASV__Verlegungsuhrzeit:
                                NewPackage(sub1, FieldKey.ASV_Verlegungsuhrzeit, la2.Zusatztext);
                                break;

                            // This field is skipped for BelegaertzlicheBehandlung scheine.
                            case GnrZusatzangabe.ASV___GKnachneuemSchaedigungsereignis:
                                if (container.Schein.ScheinType != ScheinType.BelegaertzlicheBehandlung)
                                {
                                    NewPackage(sub1, FieldKey.ASV___GKnachneuemSchaedigungsereignis, la2.Zusatztext);
                                }
                                break;

                            case GnrZusatzangabe.ASV___GKpromSchaedigungsereignis:
                                NewPackage(sub1, FieldKey.ASV___GKpromSchaedigungsereignis, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.ASV_Epochendatum:
                                NewPackage(sub1, FieldKey.ASV_Epochendatum, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.ASV_ErstmaliginderASVTTeilgenommen:
                                NewPackage(sub1, FieldKey.Datum_der_ersten_Teilnahme, ReverseDate(la2.Zusatztext));
                                break;

                            case GnrZusatzangabe.Erbringungsort:
                                NewPackage(sub1, FieldKey.Erbringungsort, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.SchnittNahtZeit:
                                NewPackage(sub1, FieldKey.SchnittNahtZeit, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.GoNummernZusatz:
                                NewPackage(sub1, FieldKey.GoNummernZusatz, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.LetzteKrebsfrueherkennung:
                                zb25_sub = NewPackage((SubPackageData)null, FieldKey.LetzteKrebsfrueherkennung, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.Masseinheit:
                                zb21_sub = NewPackage((SubPackageData)null, FieldKey.Masseinheit, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.Sachkosten:
                                zb02_sub = NewPackage((SubPackageData)null, FieldKey.Sachkosten, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.ASV__Verlegungsdatum:
                                NewPackage(sub1, FieldKey.ASV__Verlegungsdatum, ReverseDate(la2.Zusatztext));
                                break;

                            case GnrZusatzangabe.ASV_KeyTabFachbereich:
                                zb05_frei.Add(la2);
                                break;

                            case GnrZusatzangabe.GnrZusatzText:
                                NewPackage(sub1, FieldKey.GnrZusatzText, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.ProzentDerLeistung:
                                // Padded to three characters, e.g. "50" becomes "050", while "100"
                                // stays as it is.
                                NewPackage(sub1, FieldKey.ProzentDerLeistung, la2.Zusatztext.PadLeft(3, '0'));
                                break;

                            case GnrZusatzangabe.UmUhrzeit:
                                NewPackage(sub1, FieldKey.UmUhrzeit, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.ArtDerUntersuchung:
                                NewPackage(sub1, FieldKey.ArtDerUntersuchung, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.BsnrVermittelterFacharzt:
                                NewPackage(sub1, FieldKey.BsnrVermittelterFacharzt, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.Wiederholungsuntersuchung:
                                zb24_sub = NewPackage((SubPackageData)null, FieldKey.Wiederholungsuntersuchung, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.ASV_KeyTabZusatzFachbereich:
                                zb27_frei.Add(la2);
                                break;

                            case GnrZusatzangabe.PatientennummerFEK:
                                NewPackage(sub1, FieldKey.PatientennummerFEK, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.MeldeIdImplantateregister:
                                zb17_sub = NewPackage((SubPackageData)null, FieldKey.MeldeIdImplantateregister, la2.Zusatztext);
                                break;

                            // The hash values are only stored here; they are written later, and
                            // only when a MeldeIdImplantateregister supplement is also present.
                            case GnrZusatzangabe.HashString:
                                zb17_hashString = la2.Zusatztext;
                                break;

                            case GnrZusatzangabe.HashWert:
                                zb17_hashWert = la2.Zusatztext;
                                break;

                            case GnrZusatzangabe.Mengenangabe:
                                zb06_sub = NewPackage((SubPackageData)null, FieldKey.Mengenangabe, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.HmvNummer:
                                // An empty HmvNummer text is replaced by "999999".
                                zb26_sub = NewPackage((SubPackageData)null, FieldKey.HmvNummer, string.IsNullOrEmpty(la2.Zusatztext) ? "999999" : la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.ArtikelModellnummer:
                                NewPackage((SubPackageData)null, FieldKey.ArtikelModellnummer, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.ASV_Bestrahlungsmittel:
                                zb26_bestrahlungsmittel = la2.Zusatztext;
                                break;

                            case GnrZusatzangabe.ASV_Bestrahlungsmittel_Hersteller:
                                zb26_bestrahlungsmittel_hersteller = la2.Zusatztext;
                                break;

                            case GnrZusatzangabe.ASV_Bestrahlungsmittel_Freitext:
                                zb26_dokumentationsfreitext = la2.Zusatztext;
                                break;

                            case GnrZusatzangabe.Chargennummer:
                                NewPackage(sub1, FieldKey.Chargennummer, la2.Zusatztext);
                                break;

                            case GnrZusatzangabe.Ueberweisungsdatum:
                                if (container.Schein.ScheinType == ScheinType.Ueberweisung)
                                {
                                    // Written at the schein level, not under the service, and only
                                    // for Ueberweisung scheine; the Any check keeps it to one
                                    // entry, so the first non-empty date found in any service
                                    // wins.
                                    if (!scheinData.SubPackages.Any(spd => spd.Field == FieldKey.Ueberweisungsdatum) && !string.IsNullOrEmpty(la2.Zusatztext))
                                    {
                                        string datum = DateUtils.ReverseDate(la2.Zusatztext, false);
                                        NewPackage(scheinData, FieldKey.Ueberweisungsdatum, datum);
                                    }
                                }
                                break;

                            default:
                                break;
                        }
                    }

                    // Sachkosten gets the text collected for KosmetischeBehandlung and, when ASVNr
                    // and both irradiation values are present, the irradiation fields; the free
                    // text is added only when not blank.
                    if (zb02_sub is not null)
                    {
                        if (substanzportal is not null)
                        {
                            AddChunkedDataToPackage(zb02_sub, FieldKey.KosmetischeBehandlung, substanzportal.Value, 60);
                        }

                        if (!string.IsNullOrEmpty(la.ASVNr) && !string.IsNullOrEmpty(zb26_bestrahlungsmittel) &&
                            !string.IsNullOrEmpty(zb26_bestrahlungsmittel_hersteller))
                        {
                            NewPackage(zb02_sub, FieldKey.ASV_Bestrahlungsmittel, zb26_bestrahlungsmittel);
                            NewPackage(zb02_sub, FieldKey.ASV_Bestrahlungsmittel_Hersteller, zb26_bestrahlungsmittel_hersteller);
                            if (!string.IsNullOrWhiteSpace(zb26_dokumentationsfreitext))
                            {
                                NewPackage(zb02_sub, FieldKey.ASV_Bestrahlungsmittel_Freitext, zb26_dokumentationsfreitext);
                            }
                        }

                        sub1.SubPackages.AddLast(zb02_sub);
                    }

                    // LetzteKrebsfrueherkennung is attached only under Wiederholungsuntersuchung;
                    // without that parent it is dropped. Masseinheit under Mengenangabe follows
                    // the same rule.
                    if (zb24_sub is not null)
                    {
                        if (zb25_sub is not null)
                        {
                            zb24_sub.SubPackages.AddLast(zb25_sub);
                        }

                        sub1.SubPackages.AddLast(zb24_sub);
                    }

                    if (zb06_sub is not null)
                    {
                        if (zb21_sub is not null)
                        {
                            zb06_sub.SubPackages.AddLast(zb21_sub);
                        }

                        sub1.SubPackages.AddLast(zb06_sub);
                    }

                    // The hash fields go under the implant registry entry, each only when it is
                    // not blank.
                    if (zb17_sub is not null)
                    {
                        if (!string.IsNullOrWhiteSpace(zb17_hashString))
                        {
                            NewPackage(zb17_sub, FieldKey.HashString, zb17_hashString);
                        }

                        if (!string.IsNullOrWhiteSpace(zb17_hashWert))
                        {
                            NewPackage(zb17_sub, FieldKey.HashWert, zb17_hashWert);
                        }

                        sub1.SubPackages.AddLast(zb17_sub);
                    }

                    if (zb26_sub is not null)
                    {
                        sub1.SubPackages.AddLast(zb26_sub);
                    }

                    // Each Fachbereich entry takes at most one ZusatzFachbereich with the same
                    // GroupPosition. The matched item is removed, so it cannot be used twice.
                    // Example: Fachbereich items at positions 1 and 1 with one Zusatz item at
                    // position 1 give the Zusatz only to the first Fachbereich.
                    foreach (LeistungsZusatz LZA1 in zb05_frei)
                    {
                        SubPackageData sub2 = NewPackage(sub1, FieldKey.ASV_AngabefreieFachbereiche, LZA1.Zusatztext);
                        for (int i = 0; i < zb27_frei.Count; i++)
                        {
                            if (LZA1.GroupPosition == zb27_frei[i].GroupPosition)
                            {
                                NewPackage(sub2, FieldKey.ASV_ZusatzFachbereiche, zb27_frei[i].Zusatztext);
                                zb27_frei.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // GetBSNRForLeistung supplies the site number for this service.
                    string LANR = GetBSNRForLeistung(la);
                    // For ambulatory, referral and emergency scheine a hospital IK number replaces
                    // the site number, and a hospital pseudo LANR replaces the LANR, each when it
                    // is not blank. Other schein types always get site number and LANR.
                    switch (container.Schein.ScheinType)
                    {
                        case ScheinType.AmbulanteBehandlung:
                        case ScheinType.Ueberweisung:
                        case ScheinType.Notfallschein:
                            if (!string.IsNullOrWhiteSpace(la.IKNrASVHospital))
                            {
                                NewPackage(sub1, FieldKey.IKNrASV, la.IKNrASVHospital);
                            }
                            else
                            {
                                NewPackage(sub1, FieldKey.BSNR, LANR);
                            }
                            if (!string.IsNullOrWhiteSpace(la.PseudoLANRHospital))
                            {
                                NewPackage(sub1, FieldKey.PseudoLANR_ASV, la.PseudoLANRHospital);
                            }
                            else
                            {
                                NewPackage(sub1, FieldKey.LANR, la.Lanr);
                            }
                            break;

                        default:
                            NewPackage(sub1, FieldKey.BSNR, LANR);
                            NewPackage(sub1, FieldKey.LANR, la.Lanr);
                            break;
                    }

                    // The team ID is added last, and only when ASVNr is not empty.
                    if (!string.IsNullOrEmpty(la.ASVNr))
                    {
                        NewPackage(sub1, FieldKey.ASV_Team_Kennung, la.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// parse the data of one schein into package data which contains subpackages
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // A card counts as read when LastRead is set; that decides between the reader and
            // read-date fields and the substitute procedure flag further down.
            var hasValidKVKData = container?.KVK?.LastRead != null;
            bool hasEB = container != null && container.KVK != null && container.KVK.HaseEB;
            // The type, VKNR and cost unit fields are written unconditionally, so container, KVK
            // and Schein are dereferenced here without checks.
            NewPackage(scheinData, FieldKey.Versichertenart, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VersicherungsdatenBasisIDKVK, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.KostentraegerAbrechnungsbereich, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe,
                container.KVK.LastRead));
            // With a read card, the reader approval number is written trimmed when it is not
            // blank, followed by the read date; without one, HaseEB gives the flag "1" instead.
            if (hasValidKVKData)
            {
                if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
                {
                    NewPackage(scheinData, FieldKey.EGK_ZugnummerLesegeraet, container.KVK.ReaderApprovalNumber.Trim());
                }
                NewPackage(scheinData, FieldKey.EgkAuslesedatum, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (hasEB)
            {
                NewPackage(scheinData, FieldKey.ErsatzverfahrenBelegenKennung, "1");
            }

            // A missing ValidFrom is filled with the fixed date "20111001" only for a read card
            // that has a CDM version; otherwise no begin day is written.
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.VersicherungsdatenBeginnTag, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (hasValidKVKData && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                var cdmDefaultValidFrom = "20111001";
                NewPackage(scheinData, FieldKey.VersicherungsdatenBeginnTag, cdmDefaultValidFrom);
            }

            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.VersicherungsdatenEndeTag, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A seven-character IK gets "10" in front, e.g. "1234567" becomes "101234567"; IKs of
            // any other length are written as they are.
            var kvkIK = container.KVK.IK;
            if (!string.IsNullOrEmpty(kvkIK) && kvkIK.Length == 7)
            {
                kvkIK = "10" + kvkIK;
            }
            NewPackage(scheinData, FieldKey.VersicherungtragerIKKKolektivverträge, kvkIK);
            // The insurer name from the card is written only for a read card, trimmed and cut to
            // 45 characters.
            if (hasValidKVKData)
            {
                var name = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(name))
                {
                    if (name.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.VersichertenNameVersicherer, name.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.VersichertenNameVersicherer, name.Trim());
                    }
                }
            }

            // Both codes default to "00" and otherwise become the enum's integer padded to two
            // digits, e.g. 7 gives "07".
            var personenGruppe = _EgkKV;
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Keine)
            {
                personenGruppe = ((int) container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }

            NewPackage(scheinData, FieldKey.VersicherungsdatenBesondereKennzeichenPersonengruppe, personenGruppe);
            var dmpKennung = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Kein)
            {
                dmpKennung = ((int) container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }

            NewPackage(scheinData, FieldKey.VersicherungsdatenBesondereKennzeichenDmpKennzeichen, dmpKennung);


            NewPackage(scheinData, FieldKey.VersicherungsdatenGebuer, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.VersicherungsdatenAbrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));
            if (container.Schein.FK4123 != PersonenKreis.Default)
            {
                NewPackage(scheinData, FieldKey.VersicherungsdatenPersonenkreis, PersonenKreisToString(container.Schein.FK4123));
            }

            // Every hyphen is removed from FK4124 before it is written.
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                var dmpTag = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.VersicherungsdatenDMPTag, dmpTag);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.ZALVINIA_Termin_Ausser_Haus, "1");
            }

            NewPackage(scheinData, FieldKey.ScheinErweUntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
            // The kind is skipped when null, noneOrGP or NichtAbrechenbar; otherwise its integer
            // value is written, with any detail fields nested under it.
            if (container.Schein.VermittlungsArt4103 != null)
            {
                if (container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.noneOrGP)
                {
                    if (container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.NichtAbrechenbar)
                    {
                        SubPackageData sub0 = NewPackage(scheinData, FieldKey.VermittlungsArt,
                            ((int) container.Schein.VermittlungsArt4103.Value).ToString());
                        // Only these four kinds add the referral code and the date of first
                        // contact, each when present.
                        if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZALVINIA_Notfall_ak ||
                            container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZALVINIA_Ermaessigt_nyk ||
                            container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZALVINIA_Richtig_eilig ||
                            container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZALVINIA_Nicht_akut_Dreitage)
                        {
                            if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114))
                            {
                                // The code is first stripped of hyphens and then reformatted by
                                // the hyphen helper, so inputs with and without hyphens produce
                                // the same output.
                                var code = GetVermittlungsCodeWithHyphens(GetVermittlungsCodeWithoutHyphens(container.Schein.VermittlungsCode4114));
                                NewPackage(sub0, FieldKey.VermittlungsCode, code);
                            }

                            if (container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                            {
                                NewPackage(sub0, FieldKey.VermittlungsDatumKontaktaufnahme,
                                    container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                            }
                        }

                        // The free information text is added for every written kind, not only for
                        // the four above.
                        if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                        {
                            AddChunkedDataToPackage(sub0, FieldKey.Zusatzinformation, container.Schein.InfoVermittlungsArt4105, 60);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Parse FB 3000-Alle Versicherte-Patient Identifikation
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            // Builds the patient identification block from the card data on the schein, and throws
            // when the membership number matches neither accepted pattern.
            KVK kvk = container.KVK;
            string patientId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            // Accepted number formats: 6 to 12 digits for a local number, e.g. "00123456", or one
            // capital letter followed by nine digits for an official number, e.g. "A123456789".
            const string _internalPatientNumberPattern = @"^\d{6,12}$";
            const string _officialPatientNumberPattern = @"^[A-Z]\d{9}$";
            bool receivedUpdatedVSD = false;

            // Patient number and ScheinId are passed through NewOptionalPackage.
            NewOptionalPackage(scheinData, FieldKey.ScheinKT3000Mernr, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.ScheinKT3000Scnr, patientId);
            // Name affix, prefix and title are written only when not blank and are cut to 20
            // characters.
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.PersonennamsZusatz, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PersonennamsZusatz, kvk.NameAffix.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.NamensvorsatzAdelstitelOrdenAkadem, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.NamensvorsatzAdelstitelOrdenAkadem, kvk.Vorsatzwort);
                }
            }

            // Name and FirstName have no empty check and are cut to 45 characters, so both must be
            // non-null here.
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.PersonennamenNachnameNeuerFormatSeit01_Nov_2000, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.PersonennamenNachnameNeuerFormatSeit01_Nov_2000, kvk.Name);
            }
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.PersonennamenVornameNeuerFormatSeit01_Nov_2000, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.PersonennamenVornameNeuerFormatSeit01_Nov_2000, kvk.FirstName);
            }

            // DateOfBirthForADT on the card supplies the birth date text.
            NewPackage(scheinData, FieldKey.PersonennamenGeburtsdatum, kvk.DateOfBirthForADT(true));
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.PersonennamenTitel, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PersonennamenTitel, kvk.Title.Trim());
                }
            }

            // Builds "Name, FirstName" for the error message below; with only one part present no
            // comma is added.
            string s = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                s = kvk.Name;
            }

            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (s.Length > 0)
                {
                    s += ", ";
                }

                s += kvk.FirstName;
            }

            // No number field is written when MembershipID is empty; otherwise an unusable number
            // throws with the number and the patient name.
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (kvk.CardType != KVKCardType.Unknown)
                {
                    // A known card type accepts the official format, except for the one listed
                    // number, which is compared case-insensitively. Such a number, or a number in
                    // neither format, falls through to the local 6 to 12 digit check.
                    if (Regex.IsMatch(kvk.MembershipID, _officialPatientNumberPattern) && string.Compare(kvk.MembershipID, "T555558879", true) != 0)
                    {
                        NewPackage(scheinData, FieldKey.VersichertenNummer, kvk.MembershipID);

                        // The CDM version and the VSD update data are written only for a read card
                        // with an official number.
                        if (kvk.LastRead != null)
                        {
                            string cdmVersion = FixCDMVersion(kvk.CDMVersion, false);

                            if (!string.IsNullOrEmpty(cdmVersion))
                            {
                                NewPackage(scheinData, FieldKey.CDMVersion_WithCard, cdmVersion);
                                // receivedUpdatedVSD is later used to choose the default country
                                // code for the address.
                                receivedUpdatedVSD = true;
                            }

                            // Of several update records, GetBestVSDMDataContainerFromList picks
                            // one for the card's quarter; its timestamp is formatted as
                            // yyyyMMddHHmmss, with status, error code and checksum nested under
                            // it.
                            if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                            {
                                Dorrezo.Common.DataContainer.eGKVSDMData data = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);

                                if (data is not null)
                                {
                                    SubPackageData subData = NewPackage(scheinData, FieldKey.VSD_UpdateData, data.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                    NewPackage(subData, FieldKey.VSD_UpdateStatus, data.StatusVSDUpdate.ToString());

                                    // An error code is written only when greater than zero, and
                                    // the checksum only when it is not blank.
                                    if (data.ErrorCodeVSDUpdate > 0)
                                    {
                                        NewPackage(subData, FieldKey.VSD_UpdateErrorCode, data.ErrorCodeVSDUpdate.ToString());
                                    }
                                    if (!string.IsNullOrWhiteSpace(data.CheckSumVSDUpdate))
                                    {
                                        NewPackage(subData, FieldKey.VSD_UpdateChecksumme, data.CheckSumVSDUpdate);
                                    }
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(kvk.MembershipID, _internalPatientNumberPattern))
                    {
                        NewPackage(scheinData, FieldKey.VersichertenNummerLokal, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, s));
                    }
                }
                else
                {
                    // With an unknown card type only the local 6 to 12 digit format is accepted.
                    if (Regex.IsMatch(kvk.MembershipID, _internalPatientNumberPattern))
                    {
                        NewPackage(scheinData, FieldKey.VersichertenNummerLokal, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, s));
                    }
                }
            }

            // Address parts are cut to fixed lengths: street 46, house number 9, address
            // supplement 40, city 40, PO box city 40 and PO box 8 characters.
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.WohnsitzStrasse, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.WohnsitzStrasse, kvk.StreetOhneHN.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.WohnsitzHausnummer, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.WohnsitzHausnummer, kvk.Hausnummer.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.WohnsitzAnschriftenzusatz, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.WohnsitzAnschriftenzusatz, kvk.AnschriftZusatz.Trim());
                }
            }

            // VerifyZipCodeAndSubstitution may change the substitute zip code through the ref
            // parameter before it is tested.
            string zipCodeSub = kvk.ZipCodeSubstitute;
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCodeSub);
            // The substitute zip code is used only when no card was used (Ktab.noKVKUsed) and it
            // is not blank; otherwise the card's ZipCode is written if not empty.
            if (!string.IsNullOrEmpty(zipCodeSub) && !string.IsNullOrEmpty(zipCodeSub.Trim()) && container.Schein.FK4106 == Ktab.noKVKUsed)
            {
                NewPackage(scheinData, FieldKey.WohnsitzPostleitzahl, zipCodeSub.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.WohnsitzPostleitzahl, kvk.ZipCode);
            }
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.WohnsitzWLC, kvk.WLC.Trim());
            }
            else if (receivedUpdatedVSD && (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim())))
            {
                // With no street country code, "D" is written only when updated VSD were received
                // and no PO box country code is present either.
                NewPackage(scheinData, FieldKey.WohnsitzWLC, "D");
            }
            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.WohnsitzOrt, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.WohnsitzOrt, kvk.City);
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostfachPostleitzahl, kvk.PostfachZipCode.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PostfachOrt, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PostfachOrt, kvk.PostfachCity.Trim());
                }
            }
            // CleanPostfachString runs before the length check, so the 8-character limit applies
            // to the cleaned text.
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                string cleanPostfach = CleanPostfachString(kvk.Postfach);
                if (cleanPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.PostfachPostfach, cleanPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PostfachPostfach, cleanPostfach.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostfachWLC, kvk.PostfachWLC.Trim());
            }
            // A WOP of one or two characters after trimming is written as it is; otherwise a CDM
            // version of 5.2.0 or higher writes "00", and older or missing versions write nothing.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim())
                                                         && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.WOP, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion)
                     && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                // Kein Wohnortprinzip
                NewPackage(scheinData, FieldKey.WOP, _EgkKV);
            }

            // Maps the insurant type to "1", "3" or "5"; any other type writes no field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Entitled:
                    NewPackage(scheinData, FieldKey.VersichertenartKostentraeger, "1");
                    break;
                case InsurantTypes.NotEntitled:
                    NewPackage(scheinData, FieldKey.VersichertenartKostentraeger, "3");
                    break;
                case InsurantTypes.InCustody:
                    NewPackage(scheinData, FieldKey.VersichertenartKostentraeger, "5");
                    break;
                default:
                    break;
            }

            // Every gender value produces a field: W, M, X or D for the four named values and U
            // for any other.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "W");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "M");
                    break;
                case GenderDef.Divers:
                    NewPackage(scheinData, FieldKey.Geschlecht, "X");
                    break;
                case GenderDef.Undetermined:
                    NewPackage(scheinData, FieldKey.Geschlecht, "D");
                    break;
                default:
                    NewPackage(scheinData, FieldKey.Geschlecht, "U");
                    break;
            }
        }

        #endregion common methods
    }
}
