/*
 * Turns in-memory billing objects into the package tree of a KVDT billing file for the release
 * this class handles. The file header, container, practice and round-robin packages each come from
 * one Parse method. Each treatment case ("Schein") kind has its own Parse method, and all four
 * first call ParseCommonPackages to add the shared patient, insurance, service and diagnosis
 * fields, then add their own. Every method creates a PackageData and fills it through the
 * inherited NewPackage, NewOptionalPackage, AddTo and AddChunkedDataToPackage helpers, whose
 * returned SubPackageData can serve as the parent of further fields to form the nesting. ParseRvsa
 * reads from the database and the property service, and some paths throw on data that cannot be
 * mapped.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using  Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Phr;
using  Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;

using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
#endregion

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parser method for the 2002.2 KV-Release.
    /// </summary>
    internal class ParserMethod22022 : AbstractParserMethod
    {
        /// <summary>
        /// Fixed quarter string that ParseBesa wraps in a Quarter and passes to ParseBSNRs0201; it
        /// does not depend on the accounting quarter in the configuration.
        /// </summary>
        private const string _quarterString = "22022";
        private const string _EgkFlag = "1";
        /// <summary>
        /// Serves both as the default two-character value and as a numeric format string: for
        /// example, 4.ToString("00") yields "04", so special person group and DMP codes always have
        /// at least two digits.
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Initializes a new instance of the <see cref="ParserMethod22022"/> class.
        /// </summary>
        /// <param name="config">The config.</param>
        /// <param name="costCenter">The cost center.</param>
        public ParserMethod22022(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        #region ParserMethod Implementation

        /// <summary>
        /// The trailer package carries no fields, only its type.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData { Type = PackageDataType.Adt9 };
        }

        /// <summary>
        /// Builds the file header in a fixed field order from the prepared Adt0Information. Most
        /// identifiers are added unconditionally. Some, such as the fifth IK for normal care, the
        /// association IK, the MBPO IK and the cooperation site BSNR, are added only when
        /// non-empty. The creation date is today's date as yyyyMMdd in invariant culture, and the
        /// billing quarter comes from the current accounting configuration.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData adt0data = new PackageData();
            adt0data.Type = PackageDataType.Adt0;

            NewPackage(adt0data, FieldKey.KdtTraeger, adt0Info.KbvNumber);
            // The receiver value comes from the base class helper rather than from adt0Info, so it
            // follows the BSNR data held by the base class.
            NewPackage(adt0data, FieldKey.KdtEmpfaenger, GetEmpfaenger9102FromBSNR(true));
            NewPackage(adt0data, FieldKey.KdtSoftwareHersteller, adt0Info.FK9212);
            NewPackage(adt0data, FieldKey.KdtBsnrBetriebsstaette, adt0Info.Fk0102);
            NewPackage(adt0data, FieldKey.KdtIknrKvNormalversorgung1, adt0Info.Fk0121);
            NewPackage(adt0data, FieldKey.KdtIknrKvNormalversorgung2, adt0Info.Fk0122);
            NewPackage(adt0data, FieldKey.KdtIknrKvNormalversorgung3, adt0Info.Fk0123);
            NewPackage(adt0data, FieldKey.KdtIknrKvNormalversorgung4, adt0Info.Fk0124);
            // NewPackage is called unconditionally for the other IK fields, so these explicit
            // emptiness checks decide which fields are left out of the header entirely.
            if (string.IsNullOrEmpty(adt0Info.Fk0125) == false)
            {
                NewPackage(adt0data, FieldKey.KdtIknrKvNormalversorgung5, adt0Info.Fk0125);
            }
            if (string.IsNullOrEmpty(adt0Info.Fk0111) == false)
            {
                NewPackage(adt0data, FieldKey.KdtIknrKvVerband, adt0Info.Fk0111);
            }
            NewPackage(adt0data, FieldKey.KdtIknrPkvDb, adt0Info.Fk0126);
            NewPackage(adt0data, FieldKey.KdtIknrDkvDb, adt0Info.Fk0127);
            NewPackage(adt0data, FieldKey.KdtIknrBpoDb, adt0Info.Fk0128);
            NewPackage(adt0data, FieldKey.KdtIknrKvSeekingDb, adt0Info.Fk0129);
            NewPackage(adt0data, FieldKey.KdtIknrUkSvDb, adt0Info.Fk0130);
            if (string.IsNullOrEmpty(adt0Info.Fk0131) == false)
            {
                NewPackage(adt0data, FieldKey.KdtIknrMbpoDb, adt0Info.Fk0131);
            }

            NewPackage(adt0data, FieldKey.KdtIknrStandort, adt0Info.Fk0103);

            if (string.IsNullOrEmpty(adt0Info.Fk0132) == false)
            {
                NewPackage(adt0data, FieldKey.KdtBsnrKoopStandort, adt0Info.Fk0132);
            }

            // date
            NewPackage(adt0data, FieldKey.KdtDatumErstelldatei, DateTime.Today.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

            // quarter
            NewPackage(adt0data, FieldKey.KdtAbrechnungsQuartal, CurrentAccountingConfig.Quartal.ToString());

            // These two trailing fields go through NewOptionalPackage, unlike the fields above,
            // which go through NewPackage.
            NewOptionalPackage(adt0data, FieldKey.KdtP21TestNummer, adt0Info.FK9250);
            NewOptionalPackage(adt0data, FieldKey.KdtKzNutzungRechenzentrum, adt0Info.FK9251);

            return adt0data;
        }

        /// <summary>
        /// Builds the container header: today's date, the encoding sign given by the caller, and
        /// the caller's description of the contained packages, in that order.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData cond0data = new PackageData { Type = PackageDataType.Con0 };

            NewPackage(cond0data, FieldKey.KdtDatumErstellung, DateTime.Today.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

            NewPackage(cond0data, FieldKey.KdtCodiertabelle, destEncodingSign);

            NewPackage(cond0data, FieldKey.KdtEnthalteneFilesPakete, containedPackages);

            return cond0data;
        }

        /// <summary>
        /// Like the trailer package, the container trailer has only its type and no fields.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            PackageData cond9data = new PackageData { Type = PackageDataType.Con9 };

            return cond9data;
        }

        /// <summary>
        /// Returns null instead of a package, so this release contributes no practice package from
        /// this method.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            // Paket wird gar nicht verwendet, weil es ja nun "anders" gemacht werden muss.
            return null;
        }

        /// <summary>
        /// The practice package is filled by two base class helpers in turn. The first receives the
        /// fixed quarter from _quarterString, and the second lists further BSNRs taken from the
        /// same Schein list.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData besaData = new PackageData { Type = PackageDataType.Besa };

            ParseBSNRs0201(besaData, scheine, new Quarter(_quarterString));
            ParseBSNRs0213(besaData, scheine);

            return besaData;
        }

        /// <summary>
        /// Builds the round-robin package, with one entry for each BSNR found in the given Scheine.
        /// It returns null when no BSNR data exists, so no database context is opened in that case.
        /// Otherwise every BSNR gets a participation flag of "1" or "0". Participation details,
        /// meaning the unit use flag, ATNr coding and the per-analyte usage values, are written
        /// only when the cost center takes part and at least one billed service uses a GOP that
        /// appears among the round-robin certificates.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            Dictionary<string, Dictionary<string, long>> bsnrLaNrData = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

            PackageData rvsaData = null;

            // An empty result from GetBSNRLaNr skips all database work and leaves rvsaData null.
            if (bsnrLaNrData.Count > 0)
            {
                using (DbContext context = new DbContext())
                {
                    long[] praxnets = { 0 };
                    // This call passes a zero ID, an empty string, a single zero array entry and
                    // DateTime.MinValue; the GOPs of the certificates it returns form the set
                    // checked against the billed services below.
                    List<RVCertificate> certs = new RoundRobinData(context).GetRVCertificates(0, "", praxnets, DateTime.MinValue);

                    // Duplicates are filtered while collecting, so every GOP appears once in the
                    // list.
                    List<string> GOPs = new List<string>();
                    foreach (RVCertificate certificate in certs)
                    {
                        if (GOPs.Contains(certificate.GOP) == false)
                        {
                            GOPs.Add(certificate.GOP);
                        }
                    }

                    // Becomes true on the first service whose FK5001 matches a certificate GOP.
                    // The three nested breaks then leave all loops at once, since a single match
                    // is enough for every BSNR.
                    bool bGotGop = false;

                    foreach (KVKScheinContainer container in scheine)
                    {
                        foreach (List<Leistung> leistung in container.Leistung.Values)
                        {
                            foreach (Leistung einzelleistung in leistung)
                            {
                                if (GOPs.Contains(einzelleistung.FK5001) == true)
                                {
                                    bGotGop = true;
                                    break;
                                }
                            }
                            if (bGotGop == true)
                            {
                                break;
                            }
                        }
                        if (bGotGop == true)
                        {
                            break;
                        }
                    }

                    rvsaData = new PackageData();
                    rvsaData.Type = PackageDataType.Rvsa;

                    foreach (var bsnrLaNr in bsnrLaNrData)
                    {
                        // The BSNR must resolve to a cost center that is reachable here; when it
                        // cannot, the whole package fails with an access-rights exception instead
                        // of skipping that BSNR.
                        CostCenter ccbo = FindCostCenterByBSNR(bsnrLaNr.Key);
                        if (ccbo != null)
                        {
                            SubPackageData sufData = NewPackage(rvsaData, FieldKey.KdtBsnrFuerRv, bsnrLaNr.Key);

                            // Round-robin settings are read per cost center from its
                            // "/RoundRobin/" property container. Missing values default to no
                            // participation, unit use 0 and an empty materials string.
                            IPropertyContainer properties = PropertyServiceProvider.PropertyService.GetPropertyContainer(ccbo.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                            bool RV_Participation = properties.GetBoolean("RV_Participation", false);
                            long RV_UnitUse = properties.GetInt64("RV_UnitUse", 0);
                            // The materials string is split at '|' into per-material flags that
                            // are indexed by MaterialID minus one. For example, "1|0|1" gives
                            // ["1","0","1"], so a certificate with MaterialID 3 checks the third
                            // entry, "1". An empty string splits into a single empty entry.
                            string[] materials = properties.GetString("RV_Materials", string.Empty).Split('|');
                            // Both conditions are needed for the "1" flag; a participating cost
                            // center whose Scheine contain no matching GOP still gets "0".
                            if (RV_Participation && bGotGop)
                            {
                                SubPackageData oneBSNR = NewPackage(sufData, FieldKey.KdtKennzeichenVeranlasserBsnrTeilnehmerRv, "1");

                                long[] praxnets2 = { 0 };
                                // These are the certificates of this cost center; when none are
                                // returned, the "1" flag is written without any child fields.
                                List<RVCertificate> certs2 = new RoundRobinData(context).GetRVCertificates(ccbo.ID, "", praxnets2, DateTime.MinValue);
                                if (certs2 != null && certs2.Count > 0)
                                {
                                    // With unit use 0 the flag is written without children. Any
                                    // other value also carries the ATNr and coding of each
                                    // matching type 2 certificate.
                                    if (RV_UnitUse == 0)
                                    {
                                        NewPackage(oneBSNR, FieldKey.KdtKennzeichenVerwendungEinheitenRv, RV_UnitUse.ToString());
                                    }
                                    else
                                    {
                                        SubPackageData kennzeichenVerwendungEinheitenRvData = NewPackage(oneBSNR, FieldKey.KdtKennzeichenVerwendungEinheitenRv, RV_UnitUse.ToString());
                                        for (int i = 0; i < certs2.Count; i++)
                                        {
                                            // Only certificates of type 2 whose material is
                                            // flagged "1" contribute an ATNr (Unittyp) with its
                                            // coding (Manufacturer) under the unit use flag.
                                            if (certs2[i].Typ == 2 && certs2[i].MaterialID <= materials.Length && materials[certs2[i].MaterialID - 1L] == "1")
                                            {
                                                NewPackage(NewPackage(kennzeichenVerwendungEinheitenRvData, FieldKey.KdtZusatzTraegerkodierungATNr, certs2[i].Unittyp), FieldKey.KdtKodiererung, certs2[i].Manufacturer);
                                            }
                                        }
                                    }

                                    // Every certificate of the cost center gets an AnalytID entry,
                                    // including those whose material is not flagged; those report
                                    // a usage value of 0.
                                    for (int i = 0; i < certs2.Count; i++)
                                    {
                                        // Worked example with materials "1|0": MaterialID 2 gives
                                        // 0. MaterialID 1 with Typ 2 gives 0 when unit use is 0
                                        // and 2 otherwise. MaterialID 1 with Typ 1 gives 1.
                                        long typ = 0;
                                        if (certs2[i].MaterialID <= materials.Length && materials[certs2[i].MaterialID - 1L] == "1")
                                        {
                                            if (RV_UnitUse == 0 && certs2[i].Typ == 2)
                                            {
                                                // Sonderbehandlung: Wenn keine Codierung, dann wert 0 statt 2
                                                typ = 0;
                                            }
                                            else
                                            {
                                                typ = certs2[i].Typ;
                                            }
                                        }
                                        NewPackage(NewPackage(oneBSNR, FieldKey.KdtAnalytId, certs2[i].AnalytID), FieldKey.KdtZusatzVerwendungWert, typ.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // The non-participation flag has no child fields.
                                NewPackage(sufData, FieldKey.KdtKennzeichenVeranlasserBsnrTeilnehmerRv, "0");
                            }
                        }
                        else
                        {
                            // The message text tells the user that the current user has no access
                            // to the required clients.
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                } // context
            }

            // Null when there was no BSNR data, otherwise the filled round-robin package.
            return rvsaData;
        }

        /// <summary>
        /// Emergency Schein: the shared fields come first, then the package type is set, then the
        /// emergency-specific fields, which are added only when the Schein really is a
        /// NotfallSchein.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            // ParseCommonPackages adds its fields before the type-specific ones, so the shared
            // fields always precede them in the package.
            ParseCommonPackages(container, scheinData);

            // FK: 8105
            scheinData.Type = PackageDataType.Schein0104;

            NotfallSchein notfallschein = container.Schein as NotfallSchein;
            if (notfallschein != null)
            {
                // The treatment period is written as one value, start date followed by end date,
                // both yyyyMMdd, and only when both dates are set. For example, 1 and 3 April 2021
                // give "2021040120210403".
                if (notfallschein.FK4125Von.HasValue == true)
                {
                    if (notfallschein.FK4125Bis.HasValue == true)
                    {
                        // FK: 8608
                        NewPackage(scheinData, FieldKey.KtabBehandlungsdaten, notfallschein.FK4125Von.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + notfallschein.FK4125Bis.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            }

            // The accident time is optional, but the emergency lump sum is passed to NewPackage as
            // it stands.
            if (notfallschein != null)
            {
                NewOptionalPackage(scheinData, FieldKey.KtabUnfallZeitpunkt, notfallschein.FK4126);

                NewPackage(scheinData, FieldKey.KtabNotfallpauschale, notfallschein.FK4243);
            }
            return scheinData;
        }

        /// <summary>
        /// Schein for attending ("Beleg") treatment. The creation date, the optional accident time
        /// and the delivery date are written for any Schein. Fields for further treatment and for
        /// stay days are added only when the Schein is a BelegaerztlicheBehandlung.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);

            // FK: 8105
            scheinData.Type = PackageDataType.Schein0103;

            // FK 4119
            BelegaerztlicheBehandlung beleg = container.Schein as BelegaerztlicheBehandlung;

            // The Schein creation date, formatted as yyyyMMdd, fills the field for examinations
            // that were not ordered by another party.
            NewPackage(scheinData, FieldKey.KtabNichtVeranlassteUntersuchung, container.Schein.CreationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            if (beleg != null)
                NewOptionalPackage(scheinData, FieldKey.KtabUnfallZeitpunkt, beleg.FK4126);

            // FK 4128
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.KtabEntbindungsTag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            // Schein objects of another type stop here, after the shared fields, the creation date
            // and any delivery date.
            if (beleg == null)
            {
                return scheinData;
            }

            // For the attending-physician subgroup, the three free texts and the follow-up
            // doctor's name are always written. For other subgroups, the doctor's name is written
            // only when a last name is present.
            if (beleg.FK4239 == ScheinUntergruppe.Belegarzt)
            {
                AddTo(scheinData, FieldKey.KtabWeiterbehandlung, beleg.FK4205, 60);
                AddTo(scheinData, FieldKey.KtabZusatzangabenBelegarzt, beleg.FK4207, 60);
                AddTo(scheinData, FieldKey.KtabArztNummerLaenderkennzeichenLabor, beleg.FK4208, 60);
                NewPackage(NewPackage(scheinData, FieldKey.KtabWeiterbehandlungArztNachname, beleg.FK4218), FieldKey.KtabWeiterbehandlungArztVorname, beleg.FK4242);
            }
            else if (string.IsNullOrEmpty(beleg.FK4218) == false)
            {
                // The last name opens a package that carries the first name as its child, so the
                // two values always stay together.
                NewPackage(NewPackage(scheinData, FieldKey.KtabWeiterbehandlungArztNachname, beleg.FK4218), FieldKey.KtabWeiterbehandlungArztVorname, beleg.FK4242);
            }

            //Aufenthaltstage
            foreach (FK4233 aufenthaltstage in beleg.FK4233)
            {
                // Every stay period becomes its own field: start date followed by end date, both
                // formatted as yyyyMMdd.
                NewPackage(scheinData, FieldKey.KtabAufenthaltstage, aufenthaltstage.FK4233Von.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + aufenthaltstage.FK4233Bis.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            // Psycho
            if (beleg != null && beleg.FK4204 == true)
            {
                NewPackage(scheinData, FieldKey.KtabSonstigesEbmProbatorischePsychCMT, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Referral Schein: after the shared fields and the general dates, it writes, when the
        /// Schein is an Ueberweisung, the subgroup's text fields, the doctor for further treatment,
        /// the referral reason, lab-order details and psychotherapy approvals.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Schein0102;

            // As for attending Scheine, the creation date fills the field for examinations that
            // were not ordered by another party.
            NewPackage(scheinData, FieldKey.KtabNichtVeranlassteUntersuchung, container.Schein.CreationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

            Ueberweisung ueberweisung = container.Schein as Ueberweisung;

            // The period is written only when both start and end dates are set; a single date on
            // its own is dropped.
            if (ueberweisung != null)
            {
                if (ueberweisung.FK4125Von.HasValue == true)
                {
                    if (ueberweisung.FK4125Bis.HasValue == true)
                    {
                        // FK: 8608
                        NewPackage(scheinData, FieldKey.KtabBehandlungsdaten, ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            }

            if (ueberweisung != null)
                NewOptionalPackage(scheinData, FieldKey.KtabUnfallZeitpunkt, ueberweisung.FK4126);

            // FK 4128
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.KtabEntbindungsTag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            // Everything below needs the Ueberweisung fields, so Schein objects of another type
            // return here.
            if (ueberweisung == null)
            {
                return scheinData;
            }


            // For commissioned services and lab orders, FK4205 is always passed to AddTo. In every
            // other subgroup all three texts are added only when they are not null.
            if (ueberweisung.FK4239 == ScheinUntergruppe.Auftragsleistung)
            {
                AddTo(scheinData, FieldKey.KtabWeiterbehandlung, ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.KtabZusatzangabenBelegarzt, ueberweisung.FK4207, 60);
                }
                if (ueberweisung.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.KtabArztNummerLaenderkennzeichenLabor, ueberweisung.FK4208, 60);
                }
            }
            else if (ueberweisung.FK4239 == ScheinUntergruppe.Laborauftrag)
            {
                AddTo(scheinData, FieldKey.KtabWeiterbehandlung, ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.KtabZusatzangabenBelegarzt, ueberweisung.FK4207, 60);
                }
                if (ueberweisung.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.KtabArztNummerLaenderkennzeichenLabor, ueberweisung.FK4208, 60);
                }
            }
            else
            {
                if (ueberweisung.FK4205 != null)
                {
                    AddTo(scheinData, FieldKey.KtabWeiterbehandlung, ueberweisung.FK4205, 60);
                }
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.KtabZusatzangabenBelegarzt, ueberweisung.FK4207, 60);
                }
                if (ueberweisung.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.KtabArztNummerLaenderkennzeichenLabor, ueberweisung.FK4208, 60);
                }
            }

            // The doctor for further treatment is identified in order of preference. First comes
            // BSNR/LANR (FK4226) with a plain or coded first name, which is used only when one of
            // the two is present. Next comes the last name with its first name. When neither
            // applies, the admitting party (FK4219) is written instead.
            if (string.IsNullOrWhiteSpace(ueberweisung.FK4226) == false
                && (string.IsNullOrWhiteSpace(ueberweisung.FK4242) == false || string.IsNullOrWhiteSpace(ueberweisung.FK4249) == false))
            {
                SubPackageData weiterbehandlungData = NewPackage(scheinData, FieldKey.KtabWeiterbehandlungArztBsnrLanr, ueberweisung.FK4226);
                if (string.IsNullOrWhiteSpace(ueberweisung.FK4242) == false)
                {
                    NewPackage(weiterbehandlungData, FieldKey.KtabWeiterbehandlungArztVorname, ueberweisung.FK4242);
                }
                else if (string.IsNullOrWhiteSpace(ueberweisung.FK4249) == false)
                {
                    NewPackage(weiterbehandlungData, FieldKey.KtabWeiterbehandlungArztVornameCodiert, ueberweisung.FK4249);
                }
            }
            else if (string.IsNullOrEmpty(ueberweisung.FK4218) == false)
            {
                // Reached when the BSNR/LANR is missing or no first name of either kind exists;
                // the FK4218 last name then opens the package for the first name.
                NewPackage(NewPackage(scheinData, FieldKey.KtabWeiterbehandlungArztNachname, ueberweisung.FK4218), FieldKey.KtabWeiterbehandlungArztVorname, ueberweisung.FK4242);
            }
            else
            {
                // Written without an emptiness check, whenever neither form of doctor
                // identification applies.
                NewPackage(scheinData, FieldKey.KtabEinweisungDurch, ueberweisung.FK4219);
            }

            if (string.IsNullOrEmpty(ueberweisung.FK4220) == false)
            {
                NewPackage(scheinData, FieldKey.KtabGrundUeberweisung, ueberweisung.FK4220);
            }

            // Referral type codes and planned-treatment details exist only for lab orders and lab
            // communities. Referral types without a case in the switch write no type field.
            if (ueberweisung.FK4239 == ScheinUntergruppe.Laborauftrag || ueberweisung.FK4239 == ScheinUntergruppe.Laborgemeinschaft)
            {
                switch (ueberweisung.FK4221)
                {
                    case UeberweisungsArt.EinrichtungEndversorger:
                        NewPackage(scheinData, FieldKey.KtabArtUeberweisung, "4");
                        break;
                    case UeberweisungsArt.UeberweisungWeiterbehandlung:
                        NewPackage(scheinData, FieldKey.KtabArtUeberweisung, "1");
                        break;
                    case UeberweisungsArt.VeranlassungUeberweisung:
                        NewPackage(scheinData, FieldKey.KtabArtUeberweisung, "2");
                        break;
                    case UeberweisungsArt.KoordinierungUeberweisung:
                        // The coordinating referral maps to "1" for a lab community and to "3" for
                        // a lab order.
                        if (ueberweisung.FK4239 == ScheinUntergruppe.Laborgemeinschaft)
                        {
                            NewPackage(scheinData, FieldKey.KtabArtUeberweisung, "1");
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.KtabArtUeberweisung, "3");
                        }
                        break;
                }

                if (ueberweisung.FK4239 == ScheinUntergruppe.Laborauftrag)
                {
                    // The planned-treatment doctor follows the same preference as the follow-up
                    // doctor: BSNR/LANR (FK4225) with a plain or coded first name, then last name
                    // (FK4217) with first name. If neither applies, nothing is written.
                    if (string.IsNullOrWhiteSpace(ueberweisung.FK4225) == false
                        && (string.IsNullOrWhiteSpace(ueberweisung.FK4241) == false || string.IsNullOrWhiteSpace(ueberweisung.FK4248) == false))
                    {
                        SubPackageData geplantData = NewPackage(scheinData, FieldKey.KtabGeplanteBehandlungArztBsnrLanr, ueberweisung.FK4225);
                        if (string.IsNullOrWhiteSpace(ueberweisung.FK4241) == false)
                        {
                            NewPackage(geplantData, FieldKey.KtabGeplanteBehandlungArztVorname, ueberweisung.FK4241);
                        }
                        else if (string.IsNullOrWhiteSpace(ueberweisung.FK4248) == false)
                        {
                            NewPackage(geplantData, FieldKey.KtabGeplanteBehandlungArztVornameCodiert, ueberweisung.FK4248);
                        }
                    }
                    else if (string.IsNullOrEmpty(ueberweisung.FK4217) == false)
                    {
                        NewPackage(NewPackage(scheinData, FieldKey.KtabGeplanteBehandlungArztNachname, ueberweisung.FK4217), FieldKey.KtabGeplanteBehandlungArztVorname, ueberweisung.FK4241);
                    }
                }

                if (string.IsNullOrEmpty(ueberweisung.FK4229) == false)
                {
                    NewPackage(scheinData, FieldKey.KtabErbringungAls, ueberweisung.FK4229);
                }
            }

            // Psychotherapy approvals are added only when the Schein is flagged for them;
            // ParsePsychoTherapy then writes one entry for each approval date in FK4235.
            if (ueberweisung.FK4234)
            {
                // IsPatientWithPsychoTherapyAuthorization
                ParsePsychoTherapy(ueberweisung.FK4235, scheinData);
            }

            // Psycho
            if (ueberweisung != null && ueberweisung.FK4204 == true)
            {
                NewPackage(scheinData, FieldKey.KtabSonstigesEbmProbatorischePsychCMT, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Outpatient Schein: after the shared fields, the creation date is written. The remaining
        /// fields are written only when the Schein is an AmbulanteBehandlung: the treatment period,
        /// the accident time, psychotherapy approvals, the start of a scheduled treatment and the
        /// probationary psychotherapy flag.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();


            ParseCommonPackages(container, scheinData);

            // FK: 8105
            scheinData.Type = PackageDataType.Schein0101;

            // FK 4119
            NewPackage(scheinData, FieldKey.KtabNichtVeranlassteUntersuchung, container.Schein.CreationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

            AmbulanteBehandlung ab = container.Schein as AmbulanteBehandlung;

            if (ab != null)
            {
                // The end date is checked before the start date, but both must be present, as for
                // the other Schein kinds.
                if (ab.FK4125Bis.HasValue == true)
                {
                    if (ab.FK4125Von.HasValue == true)
                    {
                        // FK: 8608
                        NewPackage(scheinData, FieldKey.KtabBehandlungsdaten, ab.FK4125Von.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + ab.FK4125Bis.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            }

            // FK 4127
            if (ab != null)
                NewOptionalPackage(scheinData, FieldKey.KtabUnfallZeitpunkt, ab.FK4126);

            // FK 4128
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.KtabEntbindungsTag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            // IsPatientWithPsychoTherapyAuthorization?
            if (ab != null && ab.FK4234)
            {
                ParsePsychoTherapy(ab.FK4235, scheinData);
            }

            // FK 4129
            if (ab != null && ab.FK4236)
            {
                NewPackage(scheinData, FieldKey.KtabBeginndTerminierteBehandlung, "1");
            }

            if (ab != null && ab.FK4204)
            {
                NewPackage(scheinData, FieldKey.KtabSonstigesEbmProbatorischePsychCMT, "1");
            }
    
            return scheinData;
        }

        /// <summary>
        /// Writes the psychotherapy approval flag "1" with one child per approval date. Each date
        /// can carry the KZV indicator, the therapy end date, and either the approved services
        /// (when FK4244 has entries) or the newer psychotherapy fields filled by ParseNewPTFields.
        /// With an empty list, only the flag is written.
        /// </summary>
        protected override void ParsePsychoTherapy(System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
                // IsPatientWithPsychoTherapyAuthorization
                SubPackageData kennzeichenPsychotherapieData = NewPackage(scheinData, FieldKey.KtabPsychotherapieBeantragungZustimmung, "1");

                // Every approval is nested under the same flag package, not under scheinData.
                foreach (FK4235 ab in anerkennungsBescheidDatums)
                {
                    SubPackageData anerkennungsData = NewPackage(kennzeichenPsychotherapieData, FieldKey.KtabAnerkennungsBescheidDatumKtab, ab.FK4235Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

                    if (string.IsNullOrWhiteSpace(ab.FK4299) == false)
                    {
                        NewPackage(anerkennungsData, FieldKey.KTabKennzeichenKZV, ab.FK4299);
                    }
                    if (ab.FK4247 != null)
                    {
                        NewPackage(anerkennungsData, FieldKey.KtabTherapieEnde, ab.FK4247.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                    }

                    // The two branches exclude each other: an approval that lists approved
                    // services never gets the newer fields, and one without such services always
                    // does.
                    if (ab.FK4244 != null && ab.FK4244.Count > 0)
                    {
                        ParseBewilligteLeistung(ab, anerkennungsData);
                    }
                    else
                    {
                        ParseNewPTFields(ab, anerkennungsData);
                    }
                }
        }


        #region private

        /// <summary>
        /// Fixed order for every Schein kind: patient and insurance card data, case and insurer
        /// data, services per visit date, diagnoses, then permanent diagnoses. The field order in
        /// the package follows this sequence.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // When the cost center has AKR active, diagnoses and permanent diagnoses that are not
            // marked as relevant for billing are skipped in both diagnosis methods.
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;

            // Paket3000 mit Paket3010 + Paket3550(opt)
            Parse3000(container, scheinData);

            // Paket4000 mit den Pakete 4100 + 4120 + 4200
            Parse4000(container, scheinData);

            // Paket 5000 mit den Pakete 5100, 5101, 5102
            Parse5000(container, scheinData);

            // Paket 6000 mit den Pakete 6001, 6002
            Parse6000(container, scheinData, AKRAktiv);

            // Paket3670 mit den Pakete 3671, 3672
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// One permanent-diagnosis entry per diagnosis, with its certainty always written. The side
        /// is written only when it is not NoneKtab, and the explanation and exception texts are
        /// added through AddTo with the same limit of 60 used elsewhere in this file.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis pd in container.PermanentDiagnoses)
            {
                // With AKR active, diagnoses that are not relevant for billing are left out
                // entirely; with AKR inactive, every permanent diagnosis is written.
                if (AKRAktiv && pd.IsAbrechnungsrelevant == false)
                {
                    continue;
                }

                // FK 3673
                SubPackageData diagnosenData = NewPackage(scheinData, FieldKey.KtabDiagnoseSeite, pd.PermanentDiagnosis.FK3673);

                // FK 3674
                NewPackage(diagnosenData, FieldKey.KtabDauerdiagnoseSicherheit, DiagnosticSurenessToString(pd.FK3674));

                // FK 3675
                if (pd.FK3675 != SideLocalization.NoneKtab)
                {
                    // A side of NoneKtab writes no field, so the entry then has no side
                    // localization.
                    NewPackage(diagnosenData, FieldKey.KtabDauerdiagnoseSeitenlokalisation, SideLocalizationToString(pd.FK3675));
                }

                // FK 3676
                AddTo(diagnosenData, FieldKey.KtabDauerdiagnoseErlaeuterung, pd.FK3676, 60);

                // FK 3677
                AddTo(diagnosenData, FieldKey.KtabDauerdiagnoseAusnahmetatbestand, pd.FK3677, 60);
            }
        }

        /// <summary>
        /// One entry per Schein diagnosis, keyed by the diagnosis text key (FK6001). Certainty and
        /// side are child fields written only when they are set, and the free text and suspicion
        /// texts are added through AddTo.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis dg in container.Diagnoses)
            {
                if (AKRAktiv && dg.IsAbrechnungsrelevant == false)
                {
                    continue;
                }
                // FK 6001
                SubPackageData diagnosenData = NewPackage(scheinData, FieldKey.KtabDiagnoseTextschluessel, dg.CustomDiagnosis.Diagnosis.FK6001);

                // Besides NoneKtab, certainty values that are not defined members of
                // DiagnosticSureness are skipped, so an out-of-range number produces no certainty
                // field.
                if (dg.FK6003 != DiagnosticSureness.NoneKtab && Enum.IsDefined(typeof(DiagnosticSureness), dg.FK6003) == true)
                {
                    // FK 6003
                    NewPackage(diagnosenData, FieldKey.KtabZusatzangabenDiagnose, DiagnosticSurenessToString(dg.FK6003));
                }

                if (dg.FK6004 != SideLocalization.NoneKtab)
                {
                    // FK 6004
                    NewPackage(diagnosenData, FieldKey.KtabSeitenlokalisationDiagnose, SideLocalizationToString(dg.FK6004));
                }
                // FK 6006
                AddTo(diagnosenData, FieldKey.KtabDiagnosenFreitext, dg.FK6006, 60);

                // FK 6008
                AddTo(diagnosenData, FieldKey.KtabVerdacht, dg.FK6008, 60);
            }
        }

        /// <summary>
        /// Walks the services of each visit in turn: the visit date opens a package, and each
        /// service adds its GOP with the factor, its additional details, the treating BSNR and LANR
        /// and the ASV team. Some additional details are built as detached packages, with a null
        /// parent, and are attached afterwards in a fixed order under their parent detail.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                // One package per visit, labeled with the visit start date as yyyyMMdd; the
                // services of that visit become its children.
                SubPackageData visitData = NewPackage(scheinData, FieldKey.KtabBehandlungstag, visit.VisitStarts.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

                foreach (Leistung l in container.Leistung[visit])
                {
                    SubPackageData singleLeitungData = NewPackage(visitData, FieldKey.KtabGebuehrenordnungsposition, l.FK5001);

                    // The factor is written only for quantities from 2 to 999, left-padded to
                    // three digits, so 5 becomes "005". A quantity of 1 or of 1000 and above
                    // writes no factor.
                    if (l.Quantity > 1 && l.Quantity < 1000)
                    {
                        // FK 5005
                        NewPackage(singleLeitungData, FieldKey.KtabFaktor, l.Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    // Detached packages for details that only appear as children of another
                    // detail. If one detail type occurs more than once, the last occurrence
                    // replaces the earlier ones.
                    SubPackageData bkdData = null;
                    SubPackageData bsdData = null;
                    SubPackageData bsmData = null;
                    SubPackageData sachkostenBezeichnungData = null;
                    SubPackageData kzab1data = null;
                    SubPackageData mguData = null;
                    SubPackageData omimGData = null;
                    SubPackageData omimPData = null;
                    List<LeistungsZusatz> shzList = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> shzListTemp = new List<LeistungsZusatz>();
                    SubPackageData zadData = null;
                    SubPackageData zeaData = null;
                    string aBszValue = null;
                    string aTbszValue = null;

                    // Texts of these detail types are gathered over all occurrences by
                    // GetAllZusatztexteForZusatz. Results that are empty or only whitespace are
                    // ignored.
                    string temp = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z010, l.Zusatzangaben);
                    if (string.IsNullOrEmpty(temp) == false && string.IsNullOrEmpty(temp.Trim()) == false)
                    {
                        // The cost description is kept detached and is written only under the
                        // costs detail (Z011) further down; without a Z011 it does not appear in
                        // the output.
                        sachkostenBezeichnungData = NewPackage((SubPackageData)null, FieldKey.KtabSonstigesEbmSachkostenBezeichnung, temp);
                    }

                    temp = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z014, l.Zusatzangaben);
                    if (string.IsNullOrEmpty(temp) == false && string.IsNullOrEmpty(temp.Trim()) == false)
                    {
                        AddChunkedDataToPackage(singleLeitungData, FieldKey.KtabSonstigesEbmProbatorischePsychBisher, temp, 60);
                    }

                    temp = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z015, l.Zusatzangaben);
                    if (string.IsNullOrEmpty(temp) == false && string.IsNullOrEmpty(temp.Trim()) == false)
                    {
                        AddChunkedDataToPackage(singleLeitungData, FieldKey.KtabSonstigesEbmProbatorischePsychWeitere, temp, 60);
                    }

                    temp = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z008, l.Zusatzangaben);
                    if (string.IsNullOrEmpty(temp) == false && string.IsNullOrEmpty(temp.Trim()) == false)
                    {
                        AddChunkedDataToPackage(singleLeitungData, FieldKey.KtabSonstigesEbmZuschlagBesondereVersorgung, temp, 60);
                    }

                    temp = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z037, l.Zusatzangaben);
                    if (string.IsNullOrEmpty(temp) == false && string.IsNullOrEmpty(temp.Trim()) == false)
                    {
                        AddChunkedDataToPackage(singleLeitungData, FieldKey.KtabSonstigesEbmLeitungenMultiplikatorSachkosten, temp, 60);
                    }

                    temp = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z071, l.Zusatzangaben);
                    if (string.IsNullOrEmpty(temp) == false && string.IsNullOrEmpty(temp.Trim()) == false)
                    {
                        kzab1data = NewPackage((SubPackageData)null, FieldKey.KtabSonstigesEbmKzAB1Medikament, temp);
                    }

                    temp = GetAllZusatztexteForZusatz(GnrZusatzangabe.Z072, l.Zusatzangaben);
                    if (string.IsNullOrEmpty(temp) == false && string.IsNullOrEmpty(temp.Trim()) == false)
                    {
                        mguData = NewPackage((SubPackageData)null, FieldKey.KtabSonstigesEbmMaterialGroesseUnitUse, temp);
                    }

                    // Each detail is handled by type. Many are written straight under the service;
                    // others are stored for pairing after the loop. The types already gathered
                    // above, and a list of other types, deliberately write nothing here.
                    foreach (LeistungsZusatz lz in l.Zusatzangaben)
                    {
                        switch (lz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Z024:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmTherapieVom, ReverseDate(lz.Zusatztext));
                                break;

                            case GnrZusatzangabe.Z035:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmProbatorischeAntragsdatum, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z016:
                                // The supply-level detail (Z016) is left out on consultation
                                // (Konsil) Scheine.
                                if (container.Schein.ScheinType != ScheinType.Konsil)
                                {
                                    NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmVersorgungsgrad, lz.Zusatztext);
                                }
                                break;

                            case GnrZusatzangabe.Z017:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmGruEbema, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z007:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmFallzahlInfo, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z025:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmTherapieBis, ReverseDate(lz.Zusatztext));
                                break;

                            case GnrZusatzangabe.Z018:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmGenehmigungsVoraussetzung, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z036:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmProbatorischeAntragsnummer, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z022:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmBedingteGrundpauschale, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z020:
                                // The reason for a deviating case count is kept detached and later
                                // nested under the reason for a reduction (Z019); without a Z019
                                // it is not written.
                                bsdData = NewPackage((SubPackageData)null, FieldKey.KtabSonstigesEbmBegruendungAbweichenderFallzahl, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z042:
                                zadData = NewPackage((SubPackageData)null, FieldKey.KtabZusatzangabenNachErsatzverfahren, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z011:
                                bsmData = NewPackage((SubPackageData)null, FieldKey.KtabSonstigesEbmSachkosten, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z033:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmOpDatum, ReverseDate(lz.Zusatztext));
                                break;

                            case GnrZusatzangabe.Z034:
                                // Special fee system details (Z034) and their numbers (Z040) are
                                // collected separately and paired by GroupPosition after the loop.
                                shzList.Add(lz);
                                break;

                            case GnrZusatzangabe.Z023:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmLeistungszeit, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z012:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmGleichzeitigerErbringungASA, lz.Zusatztext.PadLeft(3, '0'));
                                break;

                            case GnrZusatzangabe.Z005:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmBeantraegungsdatum, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z001:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmAngeordnetDurch, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z002:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmBsnrVermittelterFacharzt, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z019:
                                bkdData = NewPackage((SubPackageData)null, FieldKey.KtabSonstigesEbmBegruendungKuerzung, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z040:
                                shzListTemp.Add(lz);
                                break;

                            case GnrZusatzangabe.Z039:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmPatientennummer, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z041:
                                zeaData = NewPackage((SubPackageData)null, FieldKey.KtabSonstigesEbmMengenangabe, lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z069:
                                // An empty text in either OMIM code detail is replaced by
                                // "999999", so the code field always has a value.
                                omimGData = NewPackage((SubPackageData)null, FieldKey.KtabSonstigesEbmOmimGKode, string.IsNullOrEmpty(lz.Zusatztext) ? "999999" : lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z070:
                                omimPData = NewPackage((SubPackageData)null, FieldKey.KtabSonstigesEbmOmimPKode, string.IsNullOrEmpty(lz.Zusatztext) ? "999999" : lz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Z073:
                                // The ASV values for Z073 and Z074 are only stored here; they are
                                // written under the costs detail, and only when the service also
                                // has an ASV number.
                                aBszValue = lz.Zusatztext;
                                break;

                            case GnrZusatzangabe.Z074:
                                aTbszValue = lz.Zusatztext;
                                break;

                            case GnrZusatzangabe.Z009:
                                NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmChargennummer, lz.Zusatztext);
                                break;

                            // These types were already read through GetAllZusatztexteForZusatz
                            // before the loop, so handling them here would write them twice.
                            case GnrZusatzangabe.Z008:
                            case GnrZusatzangabe.Z010:
                            case GnrZusatzangabe.Z014:
                            case GnrZusatzangabe.Z015:
                            case GnrZusatzangabe.Z037:
                            case GnrZusatzangabe.Z071:
                            case GnrZusatzangabe.Z072:
                                // Items within will be read elsewhere
                                break;

                            case GnrZusatzangabe.Z003:
                            case GnrZusatzangabe.Z004:
                            case GnrZusatzangabe.Z006:
                            case GnrZusatzangabe.Z013:
                            case GnrZusatzangabe.Z021:
                            case GnrZusatzangabe.Z026:
                            case GnrZusatzangabe.Z027:
                            case GnrZusatzangabe.Z028:
                            case GnrZusatzangabe.Z029:
                            case GnrZusatzangabe.Z030:
                            case GnrZusatzangabe.Z031:
                            case GnrZusatzangabe.Z032:
                            case GnrZusatzangabe.Z038:
                                break;

                            default:
                                break;
                        }
                    }

                    // The attachment order below, costs, reduction reason, quantity, OMIM G, OMIM
                    // P, fixes the order of these children under the service. Each child detail is
                    // written only when its parent detail exists.
                    if (bsmData != null)
                    {
                        if (sachkostenBezeichnungData != null)
                        {
                            AddChunkedDataToPackage(bsmData, FieldKey.KtabSonstigesEbmSachkostenBezeichnung, sachkostenBezeichnungData.Value, 60);
                        }

                        // The two ASV fields are written together or not at all: the service's ASV
                        // number and both stored values (Z073, Z074) must be non-empty.
                        if (string.IsNullOrEmpty(l.ASVNr) == false && string.IsNullOrEmpty(aBszValue) == false && string.IsNullOrEmpty(aTbszValue) == false)
                        {
                            NewPackage(bsmData, FieldKey.KTabSonstigesEbmFaBszATNr, aBszValue);
                            NewPackage(bsmData, FieldKey.KTabSonstigesEbmFaBszZALVINIA, aTbszValue);
                        }

                        singleLeitungData.SubPackages.AddLast(bsmData);
                    }

                    // A deviating case count (Z020) is nested under the reduction reason (Z019)
                    // when both occur.
                    if (bkdData != null)
                    {
                        if (bsdData != null)
                        {
                            bkdData.SubPackages.AddLast(bsdData);
                        }
                        singleLeitungData.SubPackages.AddLast(bkdData);
                    }

                    if (zeaData != null)
                    {
                        if (zadData != null)
                        {
                            zeaData.SubPackages.AddLast(zadData);
                        }
                        singleLeitungData.SubPackages.AddLast(zeaData);
                    }

                    // The medication detail (Z071) is written, split into chunks of 60, under the
                    // OMIM G code; the material detail (Z072) is treated the same way under the
                    // OMIM P code.
                    if (omimGData != null)
                    {
                        if (kzab1data != null)
                        {
                            AddChunkedDataToPackage(omimGData, FieldKey.KtabSonstigesEbmKzAB1Medikament, kzab1data.Value, 60);
                        }

                        singleLeitungData.SubPackages.AddLast(omimGData);
                    }

                    if (omimPData != null)
                    {
                        if (mguData != null)
                        {
                            AddChunkedDataToPackage(omimPData, FieldKey.KtabSonstigesEbmMaterialGroesseUnitUse, mguData.Value, 60);
                        }

                        singleLeitungData.SubPackages.AddLast(omimPData);
                    }

                    // Each special fee system name gets at most one number: the first Z040 with
                    // the same GroupPosition. For example, Z034 entries in groups 1 and 2 with a
                    // single Z040 in group 2 give a number only to the second name.
                    foreach (LeistungsZusatz z004 in shzList)
                    {
                        SubPackageData shzData = NewPackage(singleLeitungData, FieldKey.KtabSonstigesEbmSonderhonorarsystemBezeichnung, z004.Zusatztext);
                        for (int i = 0; i < shzListTemp.Count; i++)
                        {
                            if (z004.GroupPosition == shzListTemp[i].GroupPosition)
                            {
                                NewPackage(shzData, FieldKey.KTabSonstigesEbmSonderhonorarsystemBezeichnungNummer, shzListTemp[i].Zusatztext);
                                // The matched entry is removed and the loop breaks, so one number
                                // is never attached to two names.
                                shzListTemp.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    string betriebsStaettenNummer = GetBSNRForLeistung(l);
                    // For normal, authorization and preliminary Scheine, the ASV hospital IK
                    // replaces the BSNR and the hospital pseudo-LANR replaces the LANR whenever
                    // they are set. Other Schein types always write the BSNR and LANR.
                    if (container.Schein.ScheinType == ScheinType.Normal
                        || container.Schein.ScheinType == ScheinType.Ermächtigung
                        || container.Schein.ScheinType == ScheinType.Preliminary)
                    {
                        if (!string.IsNullOrWhiteSpace(l.IKNrASVHospital))
                        {
                            NewPackage(singleLeitungData, FieldKey.KtabArztNummerLaenderkennzeichenBehandlerIKZ, l.IKNrASVHospital);
                        }
                        else
                        {
                            NewPackage(singleLeitungData, FieldKey.KTabArztNummerLaenderkennzeichenBehandler, betriebsStaettenNummer);
                        }
                        if (!string.IsNullOrWhiteSpace(l.PseudoLANRHospital))
                        {
                            NewPackage(singleLeitungData, FieldKey.KtabArztNummerLaenderkennzeichenBehandlerPseudo, l.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(singleLeitungData, FieldKey.KTabArztNummerLaenderkennzeichenASVBehandler, l.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(singleLeitungData, FieldKey.KTabArztNummerLaenderkennzeichenBehandler, betriebsStaettenNummer);
                        NewPackage(singleLeitungData, FieldKey.KTabArztNummerLaenderkennzeichenASVBehandler, l.Lanr);
                    }

                    // The ASV team number is added for any Schein type, as long as the service
                    // carries an ASV number.
                    if (!string.IsNullOrEmpty(l.ASVNr))
                    {
                        NewPackage(singleLeitungData, FieldKey.KTabArztNummerLaenderkennzeichenASVTeamNummer, l.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the case and insurer fields: quarter, insurer number, billing area, card reader
        /// and validity dates, insurer IK and name, special person group, DMP flag, fee schedule,
        /// billing area, person group, GOLPOS, and appointment-service details. The local flag
        /// readerMetaDataAvailable records whether the card has a last-read date and controls two
        /// of these fields.
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            bool readerMetaDataAvailable = false;

            // Paket4100
            NewPackage(scheinData, FieldKey.QuartalBehandlungsfall, container.Schein.FK4101.ToString(System.Globalization.CultureInfo.InvariantCulture));

            // FK 4102
            NewPackage(scheinData, FieldKey.KvNummer, container.KVK.VKNR);

            // FK 4103
            NewPackage(scheinData, FieldKey.KostentraegerAbrechnungsbereich, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            // FK 4105
            if (string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) == false && string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()) == false)
            {
                // Only a reader approval number that is not blank is written, and it is written
                // trimmed.
                NewPackage(scheinData, FieldKey.GeraeteCodingNumber, container.KVK.ReaderApprovalNumber.Trim());
            }

            // FK 4106
            if (container.KVK.LastRead.HasValue)
            {
                // A read card, meaning one with a LastRead date, allows the default valid-from
                // date below and the insurer name.
                readerMetaDataAvailable = true;
                NewPackage(scheinData, FieldKey.LastReadingDate, container.KVK.LastRead.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            // FK 4126
            if (container.KVK.ValidFrom.HasValue)
            {
                NewPackage(scheinData, FieldKey.ValidFrom, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }
            else if (readerMetaDataAvailable == true && string.IsNullOrEmpty(container.KVK.CDMVersion) == false)
            {
                // Needed by 2012Q1 
                String defaultValidFrom = "20111001";

                // When a read card has a CDM version but no valid-from date, this fixed date is
                // written instead; without a read date or CDM version, no valid-from field is
                // written.
                NewPackage(scheinData, FieldKey.ValidFrom, defaultValidFrom);
            }

            // FK 4127
            if (container.KVK.ValidUntil.HasValue)
            {
                NewPackage(scheinData, FieldKey.ValidUntil, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            // FK 4109
            String IKVK = container.KVK.IK;
            // A seven-character IK gets "10" prepended, so "1234567" becomes "101234567". Other
            // lengths, and an empty value, are passed on unchanged.
            if (string.IsNullOrEmpty(IKVK) == false && IKVK.Length == 7)
            {
                // Amend the missing "10"
                IKVK = "10" + IKVK;
            }
            NewPackage(scheinData, FieldKey.InsuranceIk, IKVK);

        
            // The insurer name from the card is written only for read cards, trimmed and cut to 45
            // characters.
            if (readerMetaDataAvailable == true)
            {
                String KVName = container.KVK.OriginalKVName;

                if (string.IsNullOrWhiteSpace(KVName) == false)
                {
                    if (KVName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.KostentraegerBezeichnung, KVName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.KostentraegerBezeichnung, KVName.Trim());
                    }
                }
            }

            // FK 4115
            String besPersonengruppe = _EgkKV;
            // The enum's numeric value is formatted with "00", so 4 becomes "04"; None keeps the
            // default "00".
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.None)
            {
                besPersonengruppe = ((Int32)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.KtabSpg, besPersonengruppe);

        
            // FK 4117
            String dmpKennzeichen = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.None)
            {
                dmpKennzeichen = ((Int32)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.KtabDmpKennzeichen, dmpKennzeichen);

        
            // FK 4119
            NewPackage(scheinData, FieldKey.KtabGorNot, GebOrdToString(container.Schein.FK4121));

            // FK 4120
            NewPackage(scheinData, FieldKey.KtabAbrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));

            // FK 4122 Ktab Nr. 0290
            if (container.Schein.FK4123 != PersonenKreis.NoneKtab)
            {
                NewPackage(scheinData, FieldKey.KtabPersonenkreis, PersonenKreisToString(container.Schein.FK4123));
            }

            // FK 4128
            if (string.IsNullOrEmpty(container.Schein.FK4124) == false)
            {
                // Hyphens are removed from the GOLPOS value before it is written, so "12-34"
                // becomes "1234".
                String golePos = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.Golpos, golePos);
            }

            if (container.Schein.FK4202)
            {
                // sprechstundenbedarfOutsideMorningConsultation
                NewPackage(scheinData, FieldKey.KtabSprechstundenbedarfAusserhalbOS, "1");
            }

            NewPackage(scheinData, FieldKey.KtabKonsilAndererKVKostentraeger, ScheinSubGroupToString(container.Schein.FK4239));

        
            // Only an appointment-service kind other than none opens this package, with the enum's
            // numeric value as its content.
            if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.Keine)
            {
                // FK 4127
                SubPackageData teilnehmerServiceOrZentraleData = NewPackage(scheinData, FieldKey.KtabZeitCodeZentraleSmed, ((Int32)container.Schein.VermittlungsArt4103).ToString());
                // The Schein quarter decides the rules used below: from quarter 3 of 2020 on, the
                // appointment code and contact date are written only for the three kinds checked
                // here.
                Quarter scheinQuartal = new Quarter(container.Schein.FK4101);
                if (scheinQuartal >= new Quarter(QuarterIndex.Quarter3, 2020))
                {
                    // Für den ZeitCodeZentraleSmed sind ab Q3/2020 nur die Werte 1, 2 oder 6 erlaubt
                    if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Gleiches || // Verbindung zum teilnehmenden Notfallpraxisarzt
                                container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.NotfallpraxisStationär || // Verbindung zum VSTA, der von einem NFPA besetzt ist
                                container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.MitbehandlungVertragsarzt) // Konsil
                    {
                        // der Vermittlungscode darf nur übergeben werden, wenn ein korrektes Vermittlungsdatum angegeben wird
                        if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114) && container.Schein.DatumKontaktAufnahmeZALVINIA4115.HasValue)
                        {
                            // The code and its date are written as a pair and need a non-blank
                            // code and a set date; if either is missing, neither is written.
                            NewPackage(teilnehmerServiceOrZentraleData, FieldKey.KtabVermittlungscode, container.Schein.VermittlungsCode4114);
                            NewPackage(teilnehmerServiceOrZentraleData, FieldKey.KtabDatum, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                        }
                    }
                }

                // The information text is independent of the quarter check and is added in chunks
                // of 60 under the same package.
                if (string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105) == false)
                {
                    AddChunkedDataToPackage(teilnehmerServiceOrZentraleData, FieldKey.KtabInfoTelefonischeTerminvermittlung, container.Schein.InfoVermittlungsArt4105, 60);
                }
            }
        }

        /// <summary>
        /// Writes the patient and card fields in a fixed order: identifiers, names, birth date,
        /// title, insurance number, CDM and VSDM data, address, PO box, residence-related value,
        /// insurant type and gender. It throws when the membership ID matches neither accepted
        /// format. Its own readerMetaDataAvailable is set only after a CDM version has been written
        /// for an eGK number, and it controls the postal code suffix default.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;

            // The Schein ID, in invariant culture, becomes the case number.
            String scheinIdString = container.Schein.ScheinId.ToString(System.Globalization.CultureInfo.InvariantCulture); // 3-Stellig. Pruefung auf 4 Stellen (Format: JHMM) vs 3 Stellen

            // Old format: 6 to 12 digits only, for example "123456789". eGK format: one capital
            // letter followed by nine digits, for example "A123456789".
            String kvnrNewPattern = "^\\d{6,12}$";     // Format bisher KVK Karte: 6, 9 oder 10 numerische Stellen (Value.KVNR)
            String egkPattern = "^[A-Z]\\d{9}$";       // Format GKV Karte: 1 alphanumerisches Zeichen, dann 9 numerische Stellen           
    
            Boolean readerMetaDataAvailable = false;

            // Paket3010
     

            // FK 3108 mandatory for LumpSum
            NewOptionalPackage(scheinData, FieldKey.Scheinident, container.Patient.PatientNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));

            // FK 3107 mandatory for LumpSum
            NewOptionalPackage(scheinData, FieldKey.Fallnummer, scheinIdString);

            // FK 3111 NOT FOR 2012Q2
            if (string.IsNullOrEmpty(kvk.NameAffix) == false && kvk.NameAffix.Trim().Length > 0)
            {
                // Values over 20 characters are cut to their first 20 characters as they stand;
                // shorter values are trimmed. The same rule applies to the prefix and the title.
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix.Trim());
                }
            }
        
        
            // FK 3112 NOT FOR 2012Q2
            if (string.IsNullOrEmpty(kvk.Vorsatzwort) == false && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Vorsatzwort, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Vorsatzwort, kvk.Vorsatzwort);
                }
            }
        
            // FK 3110  
            if (kvk.Name.Length > 45)
            {
                // Name and FirstName are read without a null check and are cut to 45 characters; a
                // null value here raises an exception.
                NewPackage(scheinData, FieldKey.Versichertennachname, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Versichertennachname, kvk.Name);
            }

            // FK 3110   
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Versichertenvorname, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Versichertenvorname, kvk.FirstName);
            }

            // FK 3103
            NewPackage(scheinData, FieldKey.Versichertengeburtsdatum, kvk.DateOfBirthForADT(true));

            // FK 3113, kommt in 3113 (statt 3113): fraglich, ob das geht, wenn Adressierung bestehen bleibt. Vorsatzwort wird dann von Adressierung beachtet
            if (string.IsNullOrEmpty(kvk.Title) == false && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Titel, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Titel, kvk.Title.Trim());
                }
            }

            // Built only for the error message: "Name, FirstName", or just the part that is
            // present.
            string vorAndNachName = string.Empty;
            if (string.IsNullOrEmpty(kvk.Name) == false)
            {
                vorAndNachName = kvk.Name;
            }
            if (string.IsNullOrEmpty(kvk.FirstName) == false)
            {
                if (vorAndNachName.Length > 0)
                {
                    vorAndNachName += ", ";
                }
                vorAndNachName += kvk.FirstName;
            }


            // An empty membership ID writes no insurance number and does not throw.
            if (string.IsNullOrEmpty(kvk.MembershipID) == false)
            {
                // With a known card type, an eGK-format number is tried first and then the old
                // format. Without a card type, only the old format is accepted, so an eGK-format
                // number then throws.
                if (kvk.CardType != KVKCardType.None)
                {
                    // KVNR existiert in kvk
                    if (Regex.IsMatch(kvk.MembershipID, egkPattern))
                    {
                        // eGK und KVNR Pattern sind im Konflikt - fixed length am Anfang 
                        NewPackage(scheinData, FieldKey.Versichertennummer, kvk.MembershipID);
                        // The CDM version is written only for read cards whose version
                        // FixCDMVersion turns into a non-empty value; only then does the postal
                        // code suffix default below come into play.
                        if (kvk.LastRead.HasValue)
                        {
                            string fixedCDM = FixCDMVersion(kvk.CDMVersion, false);
                            if (String.IsNullOrEmpty(fixedCDM) == false)
                            {
                                NewPackage(scheinData, FieldKey.CdmVersion, fixedCDM);
                                readerMetaDataAvailable = true;
                            }
                        }
                        // VSDMDataUtil picks one update record for the card's quarter. Its
                        // timestamp as yyyyMMddHHmmss opens a package that holds the status, plus
                        // the error code when above 0 and the checksum when not blank.
                        if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                        {
                            eGKVSDMData data = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                            if (data != null)
                            {
                                SubPackageData vsdPackage = NewPackage(scheinData, FieldKey.TimeStampVSDUpdate, data.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(vsdPackage, FieldKey.StatusVSDUpdate, data.StatusVSDUpdate.ToString());
                                if (data.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(vsdPackage, FieldKey.ErrorCodeVSDUpdate, data.ErrorCodeVSDUpdate.ToString());
                                }
                                if (string.IsNullOrWhiteSpace(data.CheckSumVSDUpdate) == false)
                                {
                                    NewPackage(vsdPackage, FieldKey.CheckSumVSDUpdate, data.CheckSumVSDUpdate);
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(kvk.MembershipID, kvnrNewPattern))
                    {
                        // Numbers in the old format go into the separate old-number field, not
                        // into the eGK number field.
                        NewPackage(scheinData, FieldKey.VersichertennummerAlt, kvk.MembershipID);
                    }
                    else
                    {
                        // Any other format stops the whole Schein with an exception whose message
                        // names the number and the patient.
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, vorAndNachName));
                    }
                }
                else if (Regex.IsMatch(kvk.MembershipID, kvnrNewPattern))
                {
                    NewPackage(scheinData, FieldKey.VersichertennummerAlt, kvk.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, vorAndNachName));
                }
            }


            if (string.IsNullOrEmpty(kvk.StreetOhneHN) == false && string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()) == false)
            {
                // Street without house number: cut to 46 characters as it stands when longer,
                // trimmed otherwise; the house number is cut to 9 and the address addition to 40.
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.Wohnsitzstrasse, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Wohnsitzstrasse, kvk.StreetOhneHN.Trim());
                }
            }

        
            // FK 3112
            if (string.IsNullOrEmpty(kvk.Hausnummer) == false && string.IsNullOrEmpty(kvk.Hausnummer.Trim()) == false)
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.Wohnsitzhausnummer, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Wohnsitzhausnummer, kvk.Hausnummer.Trim());
                }
            }

        
            // FK 3115
            if (string.IsNullOrEmpty(kvk.AnschriftZusatz) == false && string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()) == false)
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Wohnsitzanschriftenzusatz, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Wohnsitzanschriftenzusatz, kvk.AnschriftZusatz.Trim());
                }
            }

            // FK 3116         
            String zipCode = kvk.ZipCodeSubstitute;
            // it is really not allowed to change the fields in the KVK. This will cause huge inconsitancies between the top line on schein and the header 
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCode);

            // VerifyZipCodeAndSubstitution may change the local copy of the zip code through ref.
            // The result is used only when it is not blank and the Schein's Ktab is Regular;
            // otherwise the card's own zip code is written, if present.
            if (string.IsNullOrEmpty(zipCode) == false && string.IsNullOrEmpty(zipCode.Trim()) == false && container.Schein.FK4106 == Ktab.Regular)
            {
                NewPackage(scheinData, FieldKey.Wohnsitzpostleitzahl, zipCode.Trim());
            }
            else if (string.IsNullOrEmpty(kvk.ZipCode) == false)
            {
                NewPackage(scheinData, FieldKey.Wohnsitzpostleitzahl, kvk.ZipCode);
            }

            // FK 3117

        
            if (string.IsNullOrEmpty(kvk.WLC) == false && string.IsNullOrEmpty(kvk.WLC.Trim()) == false)
            {
                NewPackage(scheinData, FieldKey.Wohnsitzpostleitzahlenzusatz, kvk.WLC.Trim());
            }
            // Bei Karten der KBV-GKV-Spezifikation Stand Januar 2013 ist das Feld Postleitzahlenzusatz Pflicht
            // Bei Karten vor der KBV-GKV-Spezifikation Stand Januar 2013 oder Karten von anderen Anbietern
            // wird das Feld mit "D" vorbelegt
            else if (readerMetaDataAvailable == true)
            {
                // Without a card postal code suffix, a read card with a CDM version gets "D",
                // unless a PO box suffix exists.
                if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.Wohnsitzpostleitzahlenzusatz, "D");
                }
            }

            // FK 3118
            if (string.IsNullOrEmpty(kvk.City) == false)
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Wohnsitzort, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Wohnsitzort, kvk.City);
                }
            }

        
            // FK 3119
            if (string.IsNullOrEmpty(kvk.PostfachZipCode) == false && string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()) == false)
            {
                NewPackage(scheinData, FieldKey.PostfachPLZ, kvk.PostfachZipCode.Trim());
            }

        
            // FK 3120
            if (string.IsNullOrEmpty(kvk.PostfachCity) == false && string.IsNullOrEmpty(kvk.PostfachCity.Trim()) == false)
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

        
            // FK 3118
            if (string.IsNullOrEmpty(kvk.Postfach) == false && string.IsNullOrEmpty(kvk.Postfach.Trim()) == false)
            {
                // The PO box number is cleaned by CleanPostfachString before being cut to 8
                // characters.
                String cleanedPfach = CleanPostfachString(kvk.Postfach);
                if (cleanedPfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Postfachnummer, cleanedPfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfachnummer, cleanedPfach.Trim());
                }
            }
            

            // FK 3120
            if (string.IsNullOrEmpty(kvk.PostfachWLC) == false && string.IsNullOrEmpty(kvk.PostfachWLC.Trim()) == false)
            {
                NewPackage(scheinData, FieldKey.PostfachPLZZusatz, kvk.PostfachWLC.Trim());
            }
        
            // FK 3106
            if (string.IsNullOrEmpty(container.KVK.WOP) == false && string.IsNullOrEmpty(container.KVK.WOP.Trim()) == false && container.KVK.WOP.Trim().Length <= 2)
            {
                // A residence-related value of at most two characters after trimming is written.
                // Otherwise cards with CDM version 5.2.0 or higher get "00"; longer values on
                // older cards write nothing.
                NewPackage(scheinData, FieldKey.Wop, container.KVK.WOP.Trim());
            }
            else if (string.IsNullOrEmpty(container.KVK.CDMVersion) == false && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                // 5.2.0 needs this. Could not be really said above because of missing Kvids in 4.3.2
                NewPackage(scheinData, FieldKey.Wop, _EgkKV);
            }

            // FK 3105
            switch (kvk.InsurantType)
            {
                // Only the three handled insurant types write a field, with "1", "3" or "5"; any
                // other type writes none.
                case InsurantTypes.Member:
                    NewPackage(scheinData, FieldKey.VersichertenartKvk, "1");
                    break;

                case InsurantTypes.FamilyInsurance:
                    NewPackage(scheinData, FieldKey.VersichertenartKvk, "3");
                    break;

                case InsurantTypes.Relative:
                    NewPackage(scheinData, FieldKey.VersichertenartKvk, "5");
                    break;
            }

            // FK 3109
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "W");
                    break;

                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "M");
                    break;

                case GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.Geschlecht, "X");
                    break;

                case GenderDef.Undefined:
                    NewPackage(scheinData, FieldKey.Geschlecht, "D");
                    break;

                // Every gender value outside the four handled cases, including values not defined
                // in GenderDef, is written as "U".
                default:
                    NewPackage(scheinData, FieldKey.Geschlecht, "U");
                    break;
            }
        }
        #endregion //private
        #endregion //ParserMethod Implementation

    }
}
