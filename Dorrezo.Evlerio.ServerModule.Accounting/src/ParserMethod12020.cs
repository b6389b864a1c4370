/*
 * Builds the KVDT accounting packages for one accounting version: the file header and footer
 * (Con0/Con9), the accounting header and footer (Adt0/Adt9), the practice packages (Besa, Rvsa)
 * and one package per Schein for types 0101 to 0104. Each Parse method creates a typed PackageData
 * and fills it through the base-class helpers NewPackage, NewOptionalPackage, AddTo and
 * AddChunkedDataToPackage. Passing a sub-package returned by one of these helpers as the parent
 * nests a dependent field under its field. Every Schein parser first runs ParseCommonPackages,
 * which writes patient data, case data, services, diagnoses and permanent diagnoses in that order,
 * and then adds the fields specific to its Schein type. Rvsa also reads round-robin certificates
 * from the database and per-cost-center properties. A membership ID in an unknown format, or a
 * BSNR without a reachable cost center, ends the run with an exception.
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
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    using Dorrezo.Evlerio.DataExchange.Xdt;


    /// <summary>
    /// Abrechnungsversion 2020 Quartal 1
    /// </summary>
    internal class ParserMethod12020 : AbstractParserMethod
    {
        private const string _EgkFlag = "1";
        /// <summary>
        /// Serves two purposes below: it is the two-digit default value "00", and it is the numeric
        /// format string that pads an enum code to two digits, so a code of 4 is written as "04".
        /// </summary>
        private const string _EgkKV = "00";
        /// <summary>
        /// The configuration and cost center go to the base class and come back as
        /// CurrentAccountingConfig (quarter for Adt0) and CurrentCostCenter (AKR flag, BSNR
        /// lookups).
        /// </summary>
        public ParserMethod12020(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        #region Overrides of AbstractParserMethod

        /// <summary>
        /// The closing accounting package carries only its type and no fields.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData { Type = PackageDataType.Adt9 };
        }

        /// <summary>
        /// Builds the accounting header from the prepared Adt0Information plus values computed
        /// here: the recipient derived from the BSNR, the processing date and the configured
        /// quarter.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var result = new PackageData
            {
                Type = PackageDataType.Adt0
            };

            // Most fields are passed to NewPackage even when their value is empty. Only Fk0125,
            // Fk0111, Fk0131 and Fk0132 are guarded by an emptiness check, and 9250/9251 go
            // through the optional variant.
            NewPackage(result, FieldKey.SatzartvKBV, adt0Info.KbvNumber);
            NewPackage(result, FieldKey.Empfaenger9102FromBSNR, GetEmpfaenger9102FromBSNR(true));
            NewPackage(result, FieldKey.KostentraegerKennung9212, adt0Info.FK9212);
            NewPackage(result, FieldKey.KVNummer, adt0Info.Fk0102);
            NewPackage(result, FieldKey.KVStrasseUndHausnummer, adt0Info.Fk0121);
            NewPackage(result, FieldKey.KVPostleitzahl, adt0Info.Fk0122);
            NewPackage(result, FieldKey.KVWohnort, adt0Info.Fk0123);
            NewPackage(result, FieldKey.KVTelefonkommunikationEinrichtung, adt0Info.Fk0124);
            // Employment type and customer number are written only when they are non-null and
            // non-empty, unlike the fields around them.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
                NewPackage(result, FieldKey.KVBeschaeftigungsart, adt0Info.Fk0125);

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
                NewPackage(result, FieldKey.KVKundenNummer, adt0Info.Fk0111);

            NewPackage(result, FieldKey.KVFachabteilung, adt0Info.Fk0126);
            NewPackage(result, FieldKey.KVEMailEinrichtung, adt0Info.Fk0127);
            NewPackage(result, FieldKey.KVEMailArzt, adt0Info.Fk0128);
            NewPackage(result, FieldKey.KVTelefonHandy, adt0Info.Fk0129);
            NewPackage(result, FieldKey.KVTelefax, adt0Info.Fk0130);
            // The next-inspection date and the changed-address field are likewise skipped when
            // null or empty.
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
                NewPackage(result, FieldKey.KVDatumNaechsteInspektion, adt0Info.Fk0131);
            NewPackage(result, FieldKey.KVWohnortOrtsteil, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
                NewPackage(result, FieldKey.KVVeraenderteAnschrift, adt0Info.Fk0132);
            // The processing date is the server's current date in invariant yyyyMMdd form (eight
            // digits, year first), so it is independent of the thread culture.
            NewPackage(result, FieldKey.Verarbeitungsdatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(result, FieldKey.KVQuartal, this.CurrentAccountingConfig.Quartal.ToString());
            // The two additional payer identifiers go through NewOptionalPackage, unlike the 9212
            // identifier, which always goes through NewPackage.
            NewOptionalPackage(result, FieldKey.KostentraegerKennung9250, adt0Info.FK9250);
            NewOptionalPackage(result, FieldKey.KostentraegerKennung9251, adt0Info.FK9251);

            return result;
        }

        /// <summary>
        /// The caller supplies the encoding sign and the list of contained record types as ready
        /// strings; only the generation date is computed here, in the same invariant yyyyMMdd form
        /// as Adt0.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            var result = new PackageData
            {
                Type = PackageDataType.Con0
            };
            NewPackage(result, FieldKey.Dateigenerierungsdatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(result, FieldKey.Zeichensatzkennung, destEncodingSign);
            NewPackage(result, FieldKey.Satzartenliste2010, containedPackages);
            return result;
        }

        /// <summary>
        /// The file footer, like Adt9, carries only its type.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.Con9 };
        }

        /// <summary>
        /// Returns null instead of a package, so callers of this version get no Prax package and
        /// must handle the null result.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Both base helpers write into the same result, first the 0201 BSNR data and then the 0213
        /// data; swapping the calls changes the order of those entries.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var result = new PackageData { Type = PackageDataType.Besa };
            ParseBSNRs0201(result, scheine);
            ParseBSNRs0213(result, scheine);
            return result;
        }
        /// <summary>
        /// Stays null when the Scheine yield no BSNR/LANR pairs. Otherwise it writes one BSNR entry
        /// per pair with a round-robin participation flag and, where applicable, nested unit-use
        /// and certificate data.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // The returned collection is keyed by BSNR. Each Key is used both for the lookup of
            // the sub cost center and as the value of the BSNR field.
            var bsnrLaNrs = CommonParserMethods.GetBSNRLaNr(this.CurrentCostCenter, scheine);
            PackageData result = null;
            if (bsnrLaNrs.Count > 0)
            {
                // One DbContext serves both certificate queries and is disposed when the block
                // ends, including when the privilege exception is thrown.
                using (DbContext db = new DbContext())
                {
                    // This first query uses cost-center ID 0, unlike the per-cost-center query
                    // further down. Only the GOP of each returned certificate is kept, and
                    // duplicates are dropped so the list holds each GOP once.
                    var laNummern = new RoundRobinData(db).GetRVCertificates(0, "", new long[1], DateTime.MinValue);
                    List<string> liste_gops = new List<string>();

                    foreach (RVCertificate rt in laNummern)
                    {
                        if (!liste_gops.Contains(rt.GOP))
                            liste_gops.Add(rt.GOP);

                    }
                    // Becomes true as soon as any service of any Schein has an FK5001 that appears
                    // in the GOP list. The three nested breaks stop the scan at that first match,
                    // and the flag then applies to every BSNR in the loop below.
                    bool blAbrechnung = false;
                    foreach (KVKScheinContainer container in scheine)
                    {
                        foreach (List<Leistung> list in container.Leistung.Values)
                        {
                            foreach (Leistung leistung in list)
                            {
                                if (liste_gops.Contains(leistung.FK5001))
                                {
                                    blAbrechnung = true;
                                    break;
                                }
                            }
                            if (blAbrechnung)
                                break;
                        }
                        if (blAbrechnung)
                            break;
                    }
                    // The result is created only inside the pairs check, so an empty pair
                    // collection returns null rather than an empty Rvsa package.
                    result = new PackageData
                    {
                        Type = PackageDataType.Rvsa
                    };

                    foreach (var bsnrLaNr in bsnrLaNrs)
                    {
                        // When the lookup for the BSNR returns null, the method throws with a
                        // message stating that the current user lacks access to the required
                        // clients. Pairs already written are lost with the result.
                        CostCenter subCostCenter = this.FindCostCenterByBSNR(bsnrLaNr.Key);

                        if (subCostCenter != null)
                        {
                            SubPackageData rvsaPackage = NewPackage(result, FieldKey.BSNR, bsnrLaNr.Key);
                            // Participation, unit use and the material selection are read per sub
                            // cost center from its property container under the RoundRobin path.
                            IPropertyContainer prop =
                                PropertyServiceProvider.PropertyService.GetPropertyContainer(
                                    subCostCenter.ID,
                                    UncPathHelper.BuildDbsUncPath("/RoundRobin/"),
                                    true);

                            // Missing properties default to no participation and a unit use of 0;
                            // a unit use of 0 suppresses the manufacturer entries below.
                            bool rvEnabled = prop.GetBoolean("RV_Participation", false);
                            long rvMat = prop.GetInt64("RV_UnitUse", 0);
                            // The material list is pipe-separated and indexed by material ID minus
                            // one. The entries are compared against "1" below; an ID past its end
                            // counts as not selected.
                            var knMat = prop.GetString("RV_Materials", string.Empty).Split(Separators.Pipe);

                            // Both operands are plain bools, so the non-short-circuit & gives the
                            // same result as &&. The flag is "1" only when the cost center
                            // participates and a matching GOP was billed; every other case writes
                            // "0" with no nested data.
                            if (rvEnabled & blAbrechnung)
                            {
                                SubPackageData bsnrFinalPackage = NewPackage(rvsaPackage, FieldKey.GOP0201FlagRV, "1");
                                // Without certificates for this cost center, only the flag "1" is
                                // written, with neither the unit-use field nor LA entries.
                                var laNummernAbStand = new RoundRobinData(db).GetRVCertificates(subCostCenter.ID, "", new long[1], DateTime.MinValue);

                                if (laNummernAbStand != null && laNummernAbStand.Count > 0)
                                {
                                    // A unit use of 0 is still written as "0", but it gets no
                                    // nested manufacturer entries.
                                    if (rvMat == 0)
                                        NewPackage(bsnrFinalPackage, FieldKey.GOP0201FlagCheckKN, rvMat.ToString());
                                    else
                                    {
                                        // Each manufacturer entry hangs under the unit-use field,
                                        // and each one is itself a KN type with the manufacturer
                                        // nested beneath it.
                                        var knPackage = NewPackage(bsnrFinalPackage, FieldKey.GOP0201FlagCheckKN, rvMat.ToString());
                                        for (int i = 0; i < laNummernAbStand.Count; i++)
                                        {
                                            // Only type-2 certificates whose material is selected
                                            // qualify. With RV_Materials "1|0|1", a MaterialID of
                                            // 3 passes the length check (3 <= 3) and reads index
                                            // 2, "1", so it is included; a MaterialID of 2 reads
                                            // "0" and is skipped.
                                            if (laNummernAbStand[i].Typ == 2 && laNummernAbStand[i].MaterialID <= knMat.Length && (knMat[(int)(laNummernAbStand[i].MaterialID - 1)] == "1"))
                                            {
                                                NewPackage(NewPackage(knPackage, FieldKey.GOP0201KNTyp, laNummernAbStand[i].Unittyp), FieldKey.GOP0201KNHersteller, laNummernAbStand[i].Manufacturer);
                                            }//if
                                        }//for
                                    } //else

                                    //----------LA

                                    for (int i = 0; i < laNummernAbStand.Count; i++)
                                    {
                                        // Every certificate gets an LA entry, but its type
                                        // defaults to 0 unless its material is selected. A
                                        // selected type-2 certificate is also reported as 0 when
                                        // unit use is 0, so a non-zero type is written only where
                                        // the material selection, and for type 2 the unit use,
                                        // allow it.
                                        long laTyp = 0;
                                        if (laNummernAbStand[i].MaterialID <= knMat.Length && knMat[(int)(laNummernAbStand[i].MaterialID - 1)] == "1")
                                        {
                                            if (rvMat == 0 && laNummernAbStand[i].Typ == 2)
                                                laTyp = 0;
                                            else
                                                laTyp = laNummernAbStand[i].Typ;
                                        }
                                        // The analyte ID is the outer version field and the
                                        // computed type is nested under it, one pair per
                                        // certificate in list order.
                                        NewPackage(NewPackage(bsnrFinalPackage, FieldKey.GOP0201RVLAVersion, laNummernAbStand[i].AnalytID), FieldKey.GOP0201RVLATyp, laTyp.ToString());
                                    }//for i
                                }
                            }
                            else
                                NewPackage(rvsaPackage, FieldKey.GOP0201FlagRV, "0");
                        }
                        else
                            throw new InsufficientPrivilegesException(
                                "Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Writes the shared Schein fields first and sets the record type afterwards. The
        /// emergency-specific fields are added only when the Schein is a NotfallSchein; any other
        /// Schein class yields just the common fields.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            var result = new PackageData();
            this.ParseCommonPackages(container, result);
            result.Type = PackageDataType.Schein0104;

            var notfallschein = container.Schein as NotfallSchein;
            if (notfallschein != null)
            {
                // The period field needs both dates. It is the start and end date concatenated
                // into sixteen digits, and a missing end date drops the whole field.
                if (notfallschein.FK4125Von != null && notfallschein.FK4125Bis != null)
                    NewPackage(result, FieldKey.Zeitraum4125, notfallschein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notfallschein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (notfallschein != null)
            {
                NewOptionalPackage(result, FieldKey.Arbeitsunfall, notfallschein.FK4126);
                // Field 4243 is passed to NewPackage for every emergency Schein, without an
                // emptiness check.
                NewPackage(result, FieldKey._4243, notfallschein.FK4243);
            }
            return result;
        }

        /// <summary>
        /// Creation date, accident flag and delivery date come before the early return, so a Schein
        /// that is not a BelegaerztlicheBehandlung still carries them along with the common fields.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            var result = new PackageData();

            this.ParseCommonPackages(container, result);
            result.Type = PackageDataType.Schein0103;
            var belegarztschein = container.Schein as BelegaerztlicheBehandlung;
            // The Schein's creation date goes into field 4159 in invariant yyyyMMdd form.
            NewPackage(result, FieldKey._4159, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (belegarztschein != null)
                NewOptionalPackage(result, FieldKey.Arbeitsunfall, belegarztschein.FK4126);
            // The delivery date comes from the patient, not from the Schein, and is written only
            // when set.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(result, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (belegarztschein == null)
            {
                return result;
            }

            // For the contract subgroup, 4205, 4207 and 4208 are written through AddTo, and 4218
            // with a nested 4242 is always written. For every other subgroup, 4218 and its 4242
            // appear only when 4218 is non-empty.
            if (belegarztschein.FK4239 == ScheinUntergruppe.Vertraege90AbsSgb5)
            {
                AddTo(result, FieldKey._4205, belegarztschein.FK4205);
                AddTo(result, FieldKey._4207, belegarztschein.FK4207);
                AddTo(result, FieldKey._4208, belegarztschein.FK4208);
                NewPackage(NewPackage(result, FieldKey._4218, belegarztschein.FK4218), FieldKey._4242, belegarztschein.FK4242);
            }
            else if (!string.IsNullOrEmpty(belegarztschein.FK4218))
            {
                NewPackage(NewPackage(result, FieldKey._4218, belegarztschein.FK4218), FieldKey._4242, belegarztschein.FK4242);
            }

            // Each inpatient period becomes its own 4233 entry holding start and end date
            // concatenated as sixteen digits, in list order.
            foreach (FK4233 period in belegarztschein.FK4233)
            {
                NewPackage(result, FieldKey._4233, period.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + period.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // The home-visit flag is written only as "1"; no entry is produced when FK4204 is
            // false.
            if (belegarztschein != null && belegarztschein.FK4204)
            {
                NewPackage(result, FieldKey.HausbesuchABD, "1");
            }
            return result;
        }

        /// <summary>
        /// Referral Schein. After the common fields and the creation date, the referral-specific
        /// fields are written only for an Ueberweisung; any other Schein class returns early with
        /// the common fields, period-independent dates and delivery date.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            var result = new PackageData();

            this.ParseCommonPackages(container, result);
            result.Type = PackageDataType.Schein0102;
            NewPackage(result, FieldKey._4159, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            var ueberweisung = container.Schein as Ueberweisung;
            if (ueberweisung != null)
            {
                // As with the other Schein types, the 4125 period is written only when both dates
                // are present, concatenated into sixteen digits.
                if (ueberweisung.FK4125Von != null && ueberweisung.FK4125Bis != null)
                    NewPackage(result, FieldKey.Zeitraum4125, ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (ueberweisung != null)
                NewOptionalPackage(result, FieldKey.Arbeitsunfall, ueberweisung.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(result, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (ueberweisung == null)
            {
                return result;
            }
            // Both subgroups here write 4205 unconditionally and 4207/4208 only when non-null. For
            // every other subgroup, 4205 is also skipped when null.
            if (ueberweisung.FK4239 == ScheinUntergruppe.Vertraege90Stationaersetzend)
            {
                AddTo(result, FieldKey._4205, ueberweisung.FK4205);
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(result, FieldKey._4207, ueberweisung.FK4207);
                }
                if (ueberweisung.FK4208 != null)
                {
                    AddTo(result, FieldKey._4208, ueberweisung.FK4208);
                }
            }
            else if (ueberweisung.FK4239 == ScheinUntergruppe.Belegbehandlung90Inklusive)
            {

                AddTo(result, FieldKey._4205, ueberweisung.FK4205);
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(result, FieldKey._4207, ueberweisung.FK4207);
                }
                if (ueberweisung.FK4208 != null)
                {
                    AddTo(result, FieldKey._4208, ueberweisung.FK4208);
                }
            }
            else
            {

                if (ueberweisung.FK4205 != null)
                {
                    AddTo(result, FieldKey._4205, ueberweisung.FK4205);
                }
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(result, FieldKey._4207, ueberweisung.FK4207);
                }
                if (ueberweisung.FK4208 != null)
                {
                    AddTo(result, FieldKey._4208, ueberweisung.FK4208);
                }
            }

            //4226
            if (!string.IsNullOrWhiteSpace(ueberweisung.FK4226) && (!string.IsNullOrWhiteSpace(ueberweisung.FK4242) || !string.IsNullOrWhiteSpace(ueberweisung.FK4249)))
            {
                // Reached only when 4226 is non-blank and at least one of 4242 and 4249 is
                // non-blank. 4242 wins when both are set, so 4249 is nested only when 4242 is
                // blank.
                SubPackageData k4226Package = NewPackage(result, FieldKey._4226, ueberweisung.FK4226);
                if (!string.IsNullOrWhiteSpace(ueberweisung.FK4242))
                {
                    NewPackage(k4226Package, FieldKey._4242, ueberweisung.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(ueberweisung.FK4249))
                {
                    NewPackage(k4226Package, FieldKey._4249, ueberweisung.FK4249);
                }
            }
            else if (!string.IsNullOrEmpty(ueberweisung.FK4218))
            {
                // Used when the 4226 condition fails: a non-empty 4218 is written with 4242
                // nested, even if 4242 is empty.
                NewPackage(NewPackage(result, FieldKey._4218, ueberweisung.FK4218), FieldKey._4242, ueberweisung.FK4242);

            }
            else
            {
                // When neither 4226 nor 4218 applies, the case-begin date 4219 is written
                // unconditionally as the fallback.
                NewPackage(result, FieldKey.DatumFallbeginn4219, ueberweisung.FK4219);
            }

            if (!string.IsNullOrEmpty(ueberweisung.FK4220))
            {
                NewPackage(result, FieldKey._4220, ueberweisung.FK4220);
            }

            // The referral kind is mapped to a code only for the two Belegbehandlung subgroups.
            // Any UeberweisungsArt not listed in the switch writes no 4221.
            if (ueberweisung.FK4239 == ScheinUntergruppe.Belegbehandlung90Inklusive || ueberweisung.FK4239 == ScheinUntergruppe.Belegbehandlung0000EBM)
            {
                switch (ueberweisung.FK4221)
                {
                    case UeberweisungsArt.KonsiliarischeMitbehandlungSgb5:
                        NewPackage(result, FieldKey._4221, "4");
                        break;
                    case UeberweisungsArt.AbklaerungsauftragSgb5:
                        NewPackage(result, FieldKey._4221, "1");
                        break;
                    case UeberweisungsArt.MitbehandlungSgb5:
                        NewPackage(result, FieldKey._4221, "2");
                        break;
                    case UeberweisungsArt.OrdinationsuebernahmeSgb5:
                        // The same referral kind maps to different codes by subgroup: "1" under
                        // Belegbehandlung0000EBM and "3" under Belegbehandlung90Inklusive.
                        if (ueberweisung.FK4239 == ScheinUntergruppe.Belegbehandlung0000EBM)
                        {
                            NewPackage(result, FieldKey._4221, "1");
                        }
                        else
                        {
                            NewPackage(result, FieldKey._4221, "3");
                        }
                        break;
                }
                // For the inclusive subgroup, 4225 follows the same pattern as 4226: 4241 takes
                // precedence over 4248, and 4217 with a nested 4241 is the fallback when 4225 or
                // both of its partners are blank.
                if (ueberweisung.FK4239 == ScheinUntergruppe.Belegbehandlung90Inklusive)
                {
                    if (!string.IsNullOrWhiteSpace(ueberweisung.FK4225) && (!string.IsNullOrWhiteSpace(ueberweisung.FK4241) || !string.IsNullOrWhiteSpace(ueberweisung.FK4248)))
                    {
                        SubPackageData k4225Package = NewPackage(result, FieldKey._4225, ueberweisung.FK4225);
                        if (!string.IsNullOrWhiteSpace(ueberweisung.FK4241))
                        {
                            NewPackage(k4225Package, FieldKey._4241, ueberweisung.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(ueberweisung.FK4248))
                        {
                            NewPackage(k4225Package, FieldKey._4248, ueberweisung.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(ueberweisung.FK4217))
                    {
                        NewPackage(NewPackage(result, FieldKey._4217, ueberweisung.FK4217), FieldKey._4241, ueberweisung.FK4241);
                    }
                }
                // Field 4229 is independent of the 4225/4217 choice and is written for both
                // Belegbehandlung subgroups when non-empty.
                if (!string.IsNullOrEmpty(ueberweisung.FK4229))
                {
                    NewPackage(result, FieldKey._4229, ueberweisung.FK4229);
                }
            }

            // The psychotherapy block is written only when FK4234 is set; its entries come from
            // the FK4235 list.
            if (ueberweisung.FK4234)
            {
                ParsePsychoTherapy(ueberweisung.FK4235, result);
            }

            // The home-visit flag is read from container.Schein, so it applies whatever the Schein
            // class is, and only the value "1" is ever written.
            if (container.Schein != null)
            {
                if (container.Schein.FK4204)
                {
                    NewPackage(result, FieldKey.HausbesuchABD, "1");
                }
            }
            return result;
        }

        /// <summary>
        /// Outpatient Schein. It uses the same sequence as the referral: common fields, creation
        /// date, the 4125 period when both dates are set, the accident flag and the delivery date,
        /// followed by the psychotherapy, dialysis and home-visit flags.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            var result = new PackageData();

            this.ParseCommonPackages(container, result);
            result.Type = PackageDataType.Schein0101;
            NewPackage(result, FieldKey._4159, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            var ambulanteBehandlung = container.Schein as AmbulanteBehandlung;
            if (ambulanteBehandlung != null)
            {
                if (ambulanteBehandlung.FK4125Bis != null && ambulanteBehandlung.FK4125Von != null)
                    NewPackage(result, FieldKey.Zeitraum4125, ambulanteBehandlung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ambulanteBehandlung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (ambulanteBehandlung != null)
                NewOptionalPackage(result, FieldKey.Arbeitsunfall, ambulanteBehandlung.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(result, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Every AmbulanteBehandlung-specific field is guarded by the type check, so another
            // Schein class yields only the common fields, creation date, delivery date and
            // home-visit flag.
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4234)
            {
                ParsePsychoTherapy(ambulanteBehandlung.FK4235, result);
            }

            if (ambulanteBehandlung != null && (ambulanteBehandlung.FK4236))
            {
                // Dialysis is reported only as "1" when FK4236 is true; false writes nothing.
                NewPackage(result, FieldKey.Dialyse, "1");
            }

            if (container.Schein != null)
            {
                if (container.Schein.FK4204)
                {
                    NewPackage(result, FieldKey.HausbesuchABD, "1");
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the psychotherapy flag and nests one 3060 entry per recognition-decision date
        /// under it. An empty list yields just the flag.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            var result = NewPackage(scheinData, FieldKey.PsychotherapeutischeBehandlung, "1");

            foreach (FK4235 anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {               
                SubPackageData subpackage = NewPackage(result, FieldKey._3060, anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                
                // 4299 and 4247 are nested under their decision date only when present.
                if (!string.IsNullOrWhiteSpace(anerkennungsBescheidDatum.FK4299)) 
                {
                    NewPackage(subpackage, FieldKey._4299, anerkennungsBescheidDatum.FK4299);                    
                }
                
                if (anerkennungsBescheidDatum.FK4247.HasValue)
                {
                    NewPackage(subpackage, FieldKey._4247, anerkennungsBescheidDatum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // A decision with at least one approved service in FK4244 is written through
                // ParseBewilligteLeistung; one with none goes through ParseNewPTFields. Each
                // decision therefore gets exactly one of the two forms.
                if (anerkennungsBescheidDatum.FK4244 != null && anerkennungsBescheidDatum.FK4244.Count > 0)
                {
                    this.ParseBewilligteLeistung(anerkennungsBescheidDatum, subpackage);
                }
                else
                {
                    this.ParseNewPTFields(anerkennungsBescheidDatum, subpackage);
                }
            }
        }

        /// <summary>
        /// Reads the AKR flag once and passes it to both diagnosis writers. The call order fixes
        /// the output sequence: patient 3000s, case 4000s, services 5000s, diagnoses 6000s, then
        /// permanent diagnoses.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {

            var AKRAktiv = this.CurrentCostCenter.AKR_Aktiv;
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// One 3673 entry per permanent diagnosis, with sureness always nested. When AKR is active,
        /// diagnoses not marked billing-relevant are skipped entirely.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis permanentScheinDiagnosis in container.PermanentDiagnoses)
            {
                if (AKRAktiv && !permanentScheinDiagnosis.IsAbrechnungsrelevant)
                    continue;
                SubPackageData subpack = NewPackage(scheinData, FieldKey._3673, permanentScheinDiagnosis.PermanentDiagnosis.FK3673);
                NewPackage(subpack, FieldKey._3674, DiagnosticSurenessToString(permanentScheinDiagnosis.FK3674));
                // Side localisation None produces no 3675 entry; the two additional fields are
                // added through AddTo.
                if (permanentScheinDiagnosis.FK3675 != SideLocalization.None)
                {
                    NewPackage(subpack, FieldKey._3675, SideLocalizationToString(permanentScheinDiagnosis.FK3675));
                }

                AddTo(subpack, FieldKey._3676, permanentScheinDiagnosis.FK3676);
                AddTo(subpack, FieldKey._3677, permanentScheinDiagnosis.FK3677);
            }
        }

        /// <summary>
        /// Same AKR filter as for permanent diagnoses. Each remaining diagnosis becomes a 6001
        /// entry carrying its code, with its qualifiers nested.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis scheinDiagnosis in container.Diagnoses)
            {
                if (AKRAktiv && !scheinDiagnosis.IsAbrechnungsrelevant)
                    continue;
                SubPackageData subpack = NewPackage(scheinData, FieldKey._6001, scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
                // Sureness is written only when it is not None and is a defined member of the
                // enum, so a numeric value with no enum member is omitted rather than passed to
                // the converter.
                if (scheinDiagnosis.FK6003 != DiagnosticSureness.None && Enum.IsDefined(typeof(DiagnosticSureness), scheinDiagnosis.FK6003))
                {
                    NewPackage(subpack, FieldKey._6003, DiagnosticSurenessToString(scheinDiagnosis.FK6003));
                }

                if (scheinDiagnosis.FK6004 != SideLocalization.None)
                {
                    NewPackage(subpack, FieldKey._6004, SideLocalizationToString(scheinDiagnosis.FK6004));
                }

                AddTo(subpack, FieldKey._6006, scheinDiagnosis.FK6006);
                AddTo(subpack, FieldKey._6008, scheinDiagnosis.FK6008);
            }
        }

        /// <summary>
        /// Writes the services: one 5001 group per patient visit, dated by the visit start, and one
        /// 5002 entry per service with its GOP. Each additional entry is attached either directly
        /// or through a detached sub-package that is linked in once its partner field is known.
        /// </summary>
        private void Parse5000(
            KVKScheinContainer container,
            PackageData scheinData)
        {
            //5000
            
            foreach (PatientVisit patientVisit in container.Leistung.Keys)
            {
                // Groups follow the enumeration order of the Leistung dictionary keys, and
                // services follow their list order within each visit.
                SubPackageData leistungsgruppe = NewPackage(scheinData, FieldKey._5001, patientVisit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                foreach (Leistung gebuehrenordnung in container.Leistung[patientVisit])
                {
                    SubPackageData leistung = NewPackage(leistungsgruppe, FieldKey._5002, gebuehrenordnung.FK5001);

                    // A quantity is written only for values 2 to 999, padded to three digits, so 7
                    // becomes "007"; a quantity of 1, or 1000 and above, writes no 5006.
                    if (gebuehrenordnung.Quantity > 1 && gebuehrenordnung.Quantity < 1000)
                    {
                        NewPackage(leistung, FieldKey._5006, gebuehrenordnung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    // These sub-packages are created with a null parent and attached only after
                    // all additions have been read, because a field such as 5011 may be nested
                    // under 5012 only if 5012 exists, whatever order the additions arrive in.
                    SubPackageData f5011 = null;

                    SubPackageData f5021 = null;
                    SubPackageData f5042 = null;
                    SubPackageData f5043 = null;
                    SubPackageData f5012 = null;
                    SubPackageData f5020 = null;

                    SubPackageData f5070 = null;
                    SubPackageData f5071 = null;
                    SubPackageData f5072 = null;
                    SubPackageData f5073 = null;
                    string f5074 = null;
                    string f5075 = null;
                    string zusatztext = string.Empty;
                    List<LeistungsZusatz> glk5035 = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> glkgroup5041 = new List<LeistungsZusatz>();

                    //Kennzeichen ambulante Operation
                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Kennzeichen_ambulante_Operation, gebuehrenordnung.Zusatzangaben);
                    // A text that is empty or whitespace-only counts as absent. The 5011 value is
                    // kept detached and used only if a 5012 entry turns up.
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        f5011 = NewPackage(null, FieldKey.Kennzeichen_ambulante_Operation, zusatztext);
                    }

                    //Ärztlicher Sachkosten Grund
                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Sachkosten_Grund, gebuehrenordnung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {                        
                        // Cost reason, medication, medication costs and the cost-position text are
                        // attached straight to the service through the chunked helper, not as
                        // detached sub-packages.
                        AddChunkedDataToPackage(leistung, FieldKey._5015, zusatztext);
                    }

                    //Ärztliche Sachkosten Medikament
                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Sachkosten_Medikament, gebuehrenordnung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(leistung, FieldKey._5016, zusatztext);
                    }

                    //Medikamentenkosten
                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Medikamentenkosten, gebuehrenordnung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(leistung, FieldKey._5009, zusatztext);
                    }

                    //Kostenpositionstext
                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Kostenpositionstext, gebuehrenordnung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(leistung, FieldKey.Kostenpositionstext5038, zusatztext);
                    }

                    //5072
                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Bundesbehandlungsnummer, gebuehrenordnung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        // 5072 and 5073 are held detached and only reach the output nested under
                        // 5070 and 5071 respectively; without their partner they are dropped.
                        f5072 = NewPackage(null, FieldKey.Bundesbehandlungsnummer, zusatztext);
                    }

                    //5073
                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Kennung_Rundenbehandlung, gebuehrenordnung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        f5073 = NewPackage(null, FieldKey.Kennung_Rundenbehandlung, zusatztext);
                    }

                    // Cases that call NewPackage with the service as parent are written
                    // immediately, in the order of the additions. Cases that assign a variable
                    // keep only the last occurrence of their kind, because each later one
                    // overwrites the earlier.
                    foreach (LeistungsZusatz zusatzangabe in gebuehrenordnung.Zusatzangaben)
                    {
                        switch (zusatzangabe.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Datum_der_Ueberweisung:
                                // The referral date, second examination date and pregnancy period
                                // are passed through ReverseDate; the first examination date is
                                // written unchanged.
                                NewPackage(leistung, FieldKey._5017, ReverseDate(zusatzangabe.Zusatztext));
                                break;
                            case GnrZusatzangabe.Datum_der_organisierten_Untersuchung:
                                NewPackage(leistung, FieldKey.Datum_der_organisierten_Untersuchung, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Vertragsarztnummer_zum_Zeitpunkt_der_Ueberweisung:
                                // The contract-physician number at referral time is omitted for
                                // ambulatory-surgery Scheine.
                                if (container.Schein.ScheinType != ScheinType.AmbulantOp)
                                {
                                    NewPackage(leistung, FieldKey.UeberweisungenVertragsarzt, zusatzangabe.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.LANR_zum_Zeitpunkt_der_Ueberweisungen:
                                NewPackage(leistung, FieldKey.ArztnummeraendernderUeberweisung, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Begruendung_fuer_wiederholte_Ueberweisung:
                                NewPackage(leistung, FieldKey._5008, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Datum_der_organisierten_Untersuchung_2:
                                NewPackage(leistung, FieldKey.Datum_der_organisierten_Untersuchung2, ReverseDate(zusatzangabe.Zusatztext));
                                break;
                            case GnrZusatzangabe.Praeventionsempfehlung:
                                NewPackage(leistung, FieldKey._5012, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Vertragsarztnummer_zum_Zeitpunkt_der_Praeventionsempfehlung:
                                NewPackage(leistung, FieldKey.Vertragsarztnummer_zum_Zeitpunkt, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.LANR_zum_Zeitpunkt_der_Praeventionsempfehlung:
                                NewPackage(leistung, FieldKey.LANR_zum_Zeitpunkt_der_Praeventionsempfehlung, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Kurzzeichen_der_Berufsgruppe:
                                f5021 = NewPackage(null, FieldKey.Schmerztherapie, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Ggf_Zusatzsymbol:
                                f5043 = NewPackage(null, FieldKey.GGF_Zusatzsymbol, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Kennungsziffer:
                                f5012 = NewPackage(null, FieldKey.Kennungsziffer, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zeitraum_der_Schwangerschaft:
                                NewPackage(leistung, FieldKey.Zeitraum_der_Schwangerschaft, ReverseDate(zusatzangabe.Zusatztext));
                                break;
                            case GnrZusatzangabe.Datum_des_Arztbriefes:
                                // Letter dates and group positions are only collected here and
                                // paired by GroupPosition after the switch.
                                glk5035.Add(zusatzangabe);
                                break;
                            case GnrZusatzangabe.Hoechststufe_des_Pflegegrades:
                                NewPackage(leistung, FieldKey.Pflgegrad, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Anzahl_der_zugefuhrten_Beratungsrunden_nach_3handl_Psycho:
                                // The counseling-round count is left-padded to three digits, so
                                // "4" becomes "004".
                                NewPackage(leistung, FieldKey.Anzahl_Beratungsrunden, zusatzangabe.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.Quartal_der_Erstdiagnostik:
                                NewPackage(leistung, FieldKey.Quartal_der_Erstdiagnostik, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Arztregisternummer:
                                NewPackage(leistung, FieldKey.Arztregisternummer, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Arztregisternummer2:
                                NewPackage(leistung, FieldKey.Arztregisternummer2, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.HausarztkennzeichenMammografiescreening:
                                f5020 = NewPackage(null, FieldKey.HausarztkennzeichenMammografiescreening, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Gruppenposition_der_Leistung:
                                glkgroup5041.Add(zusatzangabe);
                                break;
                            case GnrZusatzangabe.Dokumentationsblatt:
                                NewPackage(leistung, FieldKey.Dokumentationsblatt, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Mengenangabe:
                                f5042 = NewPackage(null, FieldKey.Mengenangabe, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.OMIM_G_Kode:
                                // An empty OMIM text is replaced by the fixed value "999999"
                                // rather than omitted, and the same applies to the P code.
                                f5070 = NewPackage(null, FieldKey._5070, string.IsNullOrEmpty(zusatzangabe.Zusatztext) ? "999999" : zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.OMIM_P_Kode:
                                f5071 = NewPackage(null, FieldKey._5071, string.IsNullOrEmpty(zusatzangabe.Zusatztext) ? "999999" : zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Vertragsarztnummer_Arbeitsklinik:
                                // The two clinic numbers are kept as plain strings and reach the
                                // output only as children of a 5012 entry.
                                f5074 = zusatzangabe.Zusatztext;
                                break;
                            case GnrZusatzangabe.LANR_Arbeitsklinik:
                                f5075 = zusatzangabe.Zusatztext;
                                break;
                        }
                    }

                    if (f5012 != null)
                    {
                        // 5011 is nested under 5012 through the chunked helper, using the detached
                        // package's Value.
                        if (f5011 != null)
                        {
                            AddChunkedDataToPackage(f5012, FieldKey.Kennzeichen_ambulante_Operation, f5011.Value);
                        }

                        // The clinic numbers are nested only when the service has an ASV number,
                        // both clinic texts are non-empty and the GOP is not in the 88500 to 88699
                        // range. A GOP of "88510" is excluded; a non-numeric GOP fails TryParse
                        // and is included.
                        if (!string.IsNullOrEmpty(gebuehrenordnung.ASVNr) && !string.IsNullOrEmpty(f5074) && !string.IsNullOrEmpty(f5075))
                        {

                            var isZahnarzt = false;
                            var fk5001Instance = 0;
                            if (!string.IsNullOrEmpty(gebuehrenordnung.FK5001))
                            {
                                if (int.TryParse(gebuehrenordnung.FK5001, out fk5001Instance))
                                {
                                    if (fk5001Instance >= 88500 && fk5001Instance <= 88699)
                                    {
                                        isZahnarzt = true;
                                    }
                                }
                            }

                            if (!isZahnarzt)
                            {
                                NewPackage(f5012, FieldKey._5020, f5074);
                                NewPackage(f5012, FieldKey.LANR_Arbeitsklinik, f5075);
                            }

                        }
                        // The grouped entries are appended after everything written in the switch,
                        // so they follow the directly attached fields of the service.
                        leistung.SubPackages.AddLast(f5012);
                    }

                    // 5021 reaches the output only under a 5020 entry; a 5021 without a 5020 is
                    // dropped.
                    if (f5020 != null)
                    {
                        if (f5021 != null)
                        {
                            f5020.SubPackages.AddLast(f5021);
                        }

                        leistung.SubPackages.AddLast(f5020);
                    }

                    // 5043 is kept only when a 5042 quantity entry exists to carry it.
                    if (f5042 != null)
                    {
                        if (f5043 != null)
                        {
                            f5042.SubPackages.AddLast(f5043);
                        }
                        leistung.SubPackages.AddLast(f5042);
                    }

                    // The federal treatment number is nested under the OMIM G code, and the
                    // round-treatment code under the P code.
                    if (f5070 != null)
                    {
                        if (f5072 != null)
                        {
                            AddChunkedDataToPackage(f5070, FieldKey.Bundesbehandlungsnummer, f5072.Value);
                        }
                        leistung.SubPackages.AddLast(f5070);
                    }

                    if (f5071 != null)
                    {
                        if (f5073 != null)
                        {
                            AddChunkedDataToPackage(f5071, FieldKey.Kennung_Rundenbehandlung, f5073.Value);
                        }
                        leistung.SubPackages.AddLast(f5071);
                    }
                    // Each letter date gets at most one group position with the same
                    // GroupPosition. A matched position is removed so it cannot pair twice, and
                    // unmatched positions are never written. With dates at positions 1 and 2 and
                    // one group at position 2, only the second date gets a child.
                    foreach (LeistungsZusatz entry in glk5035)
                    {
                        SubPackageData glk5035_package = NewPackage(leistung, FieldKey.Datum_des_Arztbriefes, entry.Zusatztext);
                        for (int j = 0; j < glkgroup5041.Count; j++)
                        {
                            if (entry.GroupPosition == glkgroup5041[j].GroupPosition)
                            {
                                NewPackage(glk5035_package, FieldKey.Gruppenposition_der_Leistung, glkgroup5041[j].Zusatztext);
                                glkgroup5041.RemoveAt(j);
                                break;
                            }
                        }
                    }

                    //IKANR
                    string ikanr = this.GetBSNRForLeistung(gebuehrenordnung);

                    // For prevention, pregnancy-care and emergency Scheine, a non-blank hospital
                    // IK number replaces the billing BSNR/IKANR and a non-blank pseudo-LANR
                    // replaces the LANR. Each substitution is decided independently, and all other
                    // Schein types always use BSNR and LANR.
                    if (container.Schein.ScheinType == ScheinType.PraeventionMedizinischeUntersuchung || container.Schein.ScheinType == ScheinType.SchwangerschaftsVorsorgeuntersuchungRichtlinie || container.Schein.ScheinType == ScheinType.Notfall)
                    {
                        if (!string.IsNullOrWhiteSpace(gebuehrenordnung.IKNrASVHospital))
                            NewPackage(leistung, FieldKey.IKNummerASVHospital, gebuehrenordnung.IKNrASVHospital);
                        else
                            NewPackage(leistung, FieldKey.BSNRAIKANRAbrechnendeIKANR, ikanr);

                        if (!string.IsNullOrWhiteSpace(gebuehrenordnung.PseudoLANRHospital))
                            NewPackage(leistung, FieldKey.PsuedoLANR, gebuehrenordnung.PseudoLANRHospital);
                        else
                            NewPackage(leistung, FieldKey.LANR, gebuehrenordnung.Lanr);
                    }
                    else
                    {
                        NewPackage(leistung, FieldKey.BSNRAIKANRAbrechnendeIKANR, ikanr);
                        NewPackage(leistung, FieldKey.LANR, gebuehrenordnung.Lanr);

                    }

                    // The ASV team number is added after the identifiers whenever the service has
                    // one.
                    if (!string.IsNullOrEmpty(gebuehrenordnung.ASVNr))
                        NewPackage(leistung, FieldKey.ASVTeamNummer, gebuehrenordnung.ASVNr);
                }
            }
            
        }
        /// <summary>
        /// Writes the case fields. blEgkZeitpunkt records whether the card has a last-read time and
        /// controls the fallback 4131 value and the 4132 name field.
        /// </summary>
        private void Parse4000(
            KVKScheinContainer container,
            PackageData scheinData)
        {
            bool blEgkZeitpunkt = false;
            //4101 //Laufende Nummer des Scheines je Behandlungsfall
            NewPackage(scheinData, FieldKey._4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

            //Versicherten-Nr. des Versicherten
            NewPackage(scheinData, FieldKey._4110, container.KVK.VKNR);

            //4112
            NewPackage(scheinData, FieldKey._4112, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            //4115
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                // The reader approval number is trimmed, and a whitespace-only value is skipped.
                NewPackage(scheinData, FieldKey._4115, container.KVK.ReaderApprovalNumber.Trim());
            }

            //Feld 4116 WENN: gelesene Daten sind von einer eGK
            if (container.KVK.LastRead.HasValue)
            {
                blEgkZeitpunkt = true;
                NewPackage(scheinData, FieldKey._4116, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)); // Zeitpunkt der letzen Onlineprüfung
            }

            //Pruefen der KVK Referenz;
            if (container.KVK.ValidFrom.HasValue)
            {
                // An explicit valid-from date wins. Without one, a fixed value is written only
                // when the card was read and has a CDM version; otherwise 4131 is omitted.
                NewPackage(scheinData, FieldKey._4131, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else
            {
                if (blEgkZeitpunkt && !string.IsNullOrEmpty(container.KVK.CDMVersion))
                {
                    string strValidFrom = "20111001";
                    NewPackage(scheinData, FieldKey._4131, strValidFrom);
                }
            }

            //4117
            if (container.KVK.ValidUntil.HasValue)
            {
                NewPackage(scheinData, FieldKey._4117, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            //4118
            string ik = container.KVK.IK;
            // A seven-character IK gets the prefix "10", so "1234567" becomes "101234567". Other
            // lengths, including null or empty, are passed on unchanged.
            if (!string.IsNullOrEmpty(ik) && ik.Length == 7)
            {
                ik = "10" + ik;
            }
            NewPackage(scheinData, FieldKey._4118, ik);

            //4132
            if (blEgkZeitpunkt)
            {
                // The original payer name is written only for read cards. It is trimmed and cut to
                // at most 45 characters.
                string genkasseName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(genkasseName))
                {
                    if (genkasseName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.GenKasseName, genkasseName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.GenKasseName, genkasseName.Trim());
                    }
                }
            }

            //4137
            string f4137 = _EgkKV;
            // The special person group is written as its two-digit numeric code, with "00" when
            // there is none; the DMP mark below follows the same rule.
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.OhneBesonderePersonengruppe)
            {
                f4137 = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey._4137, f4137);

            //Dmp 4138
            string f4138 = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.KeinDMP)
            {
                f4138 = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey._4138, f4138);

            //4121 Gebührenordnung
            NewPackage(scheinData, FieldKey._4121, GebOrdToString(container.Schein.FK4121));

            //4122 Abrechnungsgebiet
            NewPackage(scheinData, FieldKey._4122, AbrechnungsGebietToString(container.Schein.FK4122));

            //4123 Personenkreiskennzeichen
            if (container.Schein.FK4123 != PersonenKreis.None)
            {
                // The person-circle code is omitted when it is None.
                NewPackage(scheinData, FieldKey._4123, PersonenKreisToString(container.Schein.FK4123));
            }

            //KBV-Pr?fungsnummer
            //Pruefzifer der Pruefnummer
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are stripped from the check number, so "12-34" becomes "1234".
                string pruefNummer = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey._4124, pruefNummer);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.MitteilungsPflicht, "1");
            }

            // The Schein subgroup 4239 is always written, converted by the base helper.
            NewPackage(scheinData, FieldKey.Scheinuntergruppe4239, ScheinSubGroupToString(container.Schein.FK4239));

            // The referral type is written as its numeric enum value only when it is set and not
            // Ohne. Its free-text info is chunked and nested under it when non-blank.
            if (container.Schein.VermittlungsArt4103.HasValue)
            {
                if (container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.Ohne)
                {
                    SubPackageData vermittlungsItem = NewPackage(scheinData, FieldKey.VermittlungsArt4103, ((int)container.Schein.VermittlungsArt4103.Value).ToString());
                    if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                    {
                        AddChunkedDataToPackage(vermittlungsItem, FieldKey._4105, container.Schein.InfoVermittlungsArt4105);
                    }
                }
            }
        }
        /// <summary>
        /// Writes the patient fields from the card data: identifiers, names, membership, address,
        /// postbox, residence codes, insurant type and gender. It throws when a non-empty
        /// membership ID matches neither known format.
        /// </summary>
        private static void Parse3000(
            KVKScheinContainer container,
            PackageData scheinData)
        {
            KVK _patientEgk = container.KVK;
            var schein_ID = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // The legacy format is 6 to 12 digits. The eGK format is one capital letter followed
            // by nine digits, such as "A123456789".
            var patientLegacyIdRegex = @"^\d{6,12}$";
            var egkFormatRegex = @"^[A-Z]\d{9}$";
            bool egkCdm = false;
            //Patienten Nummer => 3000
            NewOptionalPackage(scheinData, FieldKey.PatientennummerAbrechnungAngeforderdetAbrechnungAngefordered, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            // Patient number and Schein ID are both written through the optional variant.
            NewOptionalPackage(scheinData, FieldKey.Scheinnummer3001, schein_ID);

            //PatData
            if (!string.IsNullOrEmpty(_patientEgk.NameAffix) && _patientEgk.NameAffix.Trim().Length > 0)
            {
                // Values longer than 20 characters are cut to 20 without trimming, while shorter
                // ones are trimmed. The prefix word and title below follow the same rule.
                if (_patientEgk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.DoctorTitle, _patientEgk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.DoctorTitle, _patientEgk.NameAffix.Trim());
                }
            }

            if (!string.IsNullOrEmpty(_patientEgk.Vorsatzwort) && _patientEgk.Vorsatzwort.Trim().Length > 0)
            {
                if (_patientEgk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey._3102, _patientEgk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3102, _patientEgk.Vorsatzwort);
                }
            }

            // Name and first name are read without a null check and cut to 45 characters; shorter
            // values are written untrimmed.
            if (_patientEgk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey._3101, _patientEgk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey._3101, _patientEgk.Name);
            }

            if (_patientEgk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey._3103, _patientEgk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey._3103, _patientEgk.FirstName);
            }

            NewPackage(scheinData, FieldKey._3110, _patientEgk.DateOfBirthForADT(true));

            if (!string.IsNullOrEmpty(_patientEgk.Title) && _patientEgk.Title.Trim().Length > 0)
            {
                if (_patientEgk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey._3104, _patientEgk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3104, _patientEgk.Title.Trim());
                }
            }


            // The combined name is used only in the format-error message, as "Name, FirstName" or
            // whichever part exists.
            string patientName = string.Empty;
            if (!string.IsNullOrEmpty(_patientEgk.Name))
            {
                patientName = _patientEgk.Name;
            }

            if (!string.IsNullOrEmpty(_patientEgk.FirstName))
            {
                if (patientName.Length > 0)
                    patientName += ", ";
                patientName += _patientEgk.FirstName;
            }

            // With a card type other than None, an eGK-format ID goes to 3119 and also brings the
            // CDM version and VSDM data, while a legacy-format ID goes to 3112. Without a card
            // type, only the legacy format is accepted.
            if (!string.IsNullOrEmpty(_patientEgk.MembershipID))
            {
                if (_patientEgk.CardType != KVKCardType.None)
                {
                    if (Regex.IsMatch(_patientEgk.MembershipID, egkFormatRegex))
                    {
                        NewPackage(scheinData, FieldKey._3119, _patientEgk.MembershipID);

                        if (_patientEgk.LastRead != null)
                        {
                            // egkCdm turns true only when the fixed CDM version is non-empty, and
                            // it later enables the default residence-country code.
                            string strCdmVersion = FixCDMVersion(_patientEgk.CDMVersion, false);

                            if (!string.IsNullOrEmpty(strCdmVersion))
                            {
                                NewPackage(scheinData, FieldKey._3107, strCdmVersion);
                                egkCdm = true;
                            }
                        }
                        if (_patientEgk.VSDMUpdateData != null && _patientEgk.VSDMUpdateData.Count > 0)
                        {
                            // The VSDM container best matching the card's quarter supplies the
                            // update timestamp, with status always nested. The error code is
                            // nested only when greater than 0, and the checksum only when
                            // non-blank.
                            eGKVSDMData vsdmdata = VSDMDataUtil.GetBestVSDMDataContainerFromList(_patientEgk.VSDMUpdateData, _patientEgk.Quarter, true);
                            if (vsdmdata != null)
                            {
                                SubPackageData zeitstempelVsdmUpdate = NewPackage(scheinData, FieldKey._3108, vsdmdata.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(zeitstempelVsdmUpdate, FieldKey._3109, vsdmdata.StatusVSDUpdate.ToString());
                                //Felder nur so ausgeben, wenn auch tatsächlich ein Fehler aufgetreten ist, 
                                //bzw. die CheckSum befüllt ist.
                                if (vsdmdata.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(zeitstempelVsdmUpdate, FieldKey._3120, vsdmdata.ErrorCodeVSDUpdate.ToString());
                                }
                                if (!String.IsNullOrWhiteSpace(vsdmdata.CheckSumVSDUpdate))
                                {
                                    NewPackage(zeitstempelVsdmUpdate, FieldKey._3121, vsdmdata.CheckSumVSDUpdate);
                                }
                            }
                        }

                    }
                    else if (Regex.IsMatch(_patientEgk.MembershipID, patientLegacyIdRegex))
                    {
                        NewPackage(scheinData, FieldKey._3112, _patientEgk.MembershipID);
                    }
                    else
                    {
                        // throw exception - not right format!
                        throw new Exception(
                            string.Format(
                                SR.InvalidKvkMembershipFormatWithPatient,
                                _patientEgk.MembershipID,
                                patientName));
                    }
                }
                else
                {
                    if (Regex.IsMatch(_patientEgk.MembershipID, patientLegacyIdRegex))
                    {
                        NewPackage(scheinData, FieldKey._3112, _patientEgk.MembershipID);
                    }
                    else
                    {
                        // throw exception - not right format!
                        throw new Exception(
                            string.Format(
                                SR.InvalidKvkMembershipFormatWithPatient,
                                _patientEgk.MembershipID,
                                patientName));
                    }
                }
            }

            if (!string.IsNullOrEmpty(_patientEgk.StreetOhneHN) && !string.IsNullOrEmpty(_patientEgk.StreetOhneHN.Trim()))
            {
                // Street is cut to 46 characters and house number to 9; values over the limit are
                // cut but not trimmed.
                if (_patientEgk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey._3115, _patientEgk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3115, _patientEgk.StreetOhneHN.Trim());
                }
            }

            if (!string.IsNullOrEmpty(_patientEgk.Hausnummer) && !string.IsNullOrEmpty(_patientEgk.Hausnummer.Trim()))
            {
                if (_patientEgk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey._3116, _patientEgk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3116, _patientEgk.Hausnummer.Trim());
                }
            }

            // The address addition is cut to 40 characters.
            if (!string.IsNullOrEmpty(_patientEgk.AnschriftZusatz) && !string.IsNullOrEmpty(_patientEgk.AnschriftZusatz.Trim()))
            {
                if (_patientEgk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey._3160, _patientEgk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3160, _patientEgk.AnschriftZusatz.Trim());
                }
            }

            // The base method checks and may change the substitute zip code through the ref
            // argument. It is used only for Ktab PVSNachberechnung; otherwise the card's own zip
            // code is written if present.
            string zipCode = _patientEgk.ZipCodeSubstitute;
            AbstractParserMethod.VerifyZipCodeAndSubstitution(_patientEgk, container.Schein, ref zipCode);

            if (!string.IsNullOrEmpty(zipCode) && !string.IsNullOrEmpty(zipCode.Trim()) && container.Schein.FK4106 == Ktab.PVSNachberechnung)
            {
                NewPackage(scheinData, FieldKey._3118, zipCode.Trim());
            }
            else if (!string.IsNullOrEmpty(_patientEgk.ZipCode))
            {
                NewPackage(scheinData, FieldKey._3118, _patientEgk.ZipCode);
            }

            //3122
            if (!string.IsNullOrEmpty(_patientEgk.WLC) && !string.IsNullOrEmpty(_patientEgk.WLC.Trim()))
            {
                // An explicit country code is trimmed and written. Without one, "D" is written
                // only for an eGK with a CDM version and no postbox country code.
                NewPackage(scheinData, FieldKey._3122, _patientEgk.WLC.Trim());
            }
            else if (egkCdm)
            {
                if ((string.IsNullOrEmpty(_patientEgk.PostfachWLC) || string.IsNullOrEmpty(_patientEgk.PostfachWLC.Trim())))
                {
                    NewPackage(scheinData, FieldKey._3122, "D");
                }
            }


            if (!string.IsNullOrEmpty(_patientEgk.City))
            {
                if (_patientEgk.City.Length > 40)
                {
                    // The city is cut to 40 characters and is otherwise written untrimmed.
                    NewPackage(scheinData, FieldKey._3123, _patientEgk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3123, _patientEgk.City);
                }
            }


            if (!string.IsNullOrEmpty(_patientEgk.PostfachZipCode) && !string.IsNullOrEmpty(_patientEgk.PostfachZipCode.Trim()))
            {
                // Postbox zip code and postbox city are trimmed; the city is also cut to 40
                // characters.
                NewPackage(scheinData, FieldKey._3169, _patientEgk.PostfachZipCode.Trim());
            }


            if (!string.IsNullOrEmpty(_patientEgk.PostfachCity) && !string.IsNullOrEmpty(_patientEgk.PostfachCity.Trim()))
            {
                if (_patientEgk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey._3170, _patientEgk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3170, _patientEgk.PostfachCity.Trim());
                }
            }


            if (!string.IsNullOrEmpty(_patientEgk.Postfach) && !string.IsNullOrEmpty(_patientEgk.Postfach.Trim()))
            {
                // The postbox is cleaned by the base helper first, then cut to 8 characters or
                // trimmed.
                string cleanedPostfach = CleanPostfachString(_patientEgk.Postfach);
                if (cleanedPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey._3171, cleanedPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3171, cleanedPostfach.Trim());
                }
            }

            //3172
            if (!string.IsNullOrEmpty(_patientEgk.PostfachWLC) && !string.IsNullOrEmpty(_patientEgk.PostfachWLC.Trim()))
                NewPackage(scheinData, FieldKey._3172, _patientEgk.PostfachWLC.Trim());

            //WOP
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                // A WOP of at most two characters after trimming is used as is. Otherwise "00" is
                // written when the CDM version compares at or above 5.2.0, and nothing is written
                // in any other case.
                NewPackage(scheinData, FieldKey.WOP, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.WOP, _EgkKV);
            }

            //3100
            //Versichertenart siehe Anlage 5 zu DSVA

            //1	Versicherte der gesetzlichen Krankenkassen - Mitglieder
            //3	Versicherte der gesetzlichen Krankenkassen - Familienversicherte
            //5	Versicherte der gesetzlichen Krankenkassen - Rentner


            switch (_patientEgk.InsurantType)
            {
                // Only members, family-insured and pensioners produce 3100, with "1", "3" and "5";
                // any other insurant type writes no 3100.
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey._3100, "1");
                    break;
                case InsurantTypes.Familienversicherter:
                    NewPackage(scheinData, FieldKey._3100, "3");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey._3100, "5");
                    break;
            }

            //3111
            switch (container.Patient.Gender)
            {
                // Gender is always written: Female "W", Male "M", Divers "X", Unknown "D", and "U"
                // for any other value.
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey._3111, "W");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey._3111, "M");
                    break;
                case GenderDef.Divers:
                    NewPackage(scheinData, FieldKey._3111, "X");
                    break;
                case GenderDef.Unknown:
                    NewPackage(scheinData, FieldKey._3111, "D");
                    break;
                default:
                    NewPackage(scheinData, FieldKey._3111, "U");
                    break;
            }
        }
        #endregion
    }
}
