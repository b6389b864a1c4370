/*
 * Builds the record trees for a KVDT billing export. Each Parse method returns a PackageData of
 * one PackageDataType, holding FieldKey/value entries added through NewPackage, AddTo and related
 * helpers, with child entries nested under a parent SubPackageData. The header and container
 * records (ADT0, ADT9, CON0, CON9) carry dates, recipient data and the accounting quarter. The
 * per-Schein records Parse0101 to Parse0104 each start with ParseCommonPackages, which adds
 * patient, card, service and diagnosis fields before the type-specific ones. ParseRvsa builds a
 * single round-robin record for the whole Schein list from database certificates and
 * per-cost-center properties, using the configuration and cost center given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Supplies the field layout for one KVDT variant by overriding the AbstractParserMethod hooks.
    /// The caller decides which hook runs for which record and in what order. Each call builds and
    /// returns a new PackageData, or null where noted. Apart from two string constants, this class
    /// declares no fields of its own.
    /// </summary>
    internal class ParserMethod22017 : AbstractParserMethod
    {
        private const string _EgkFlag = "1";

        /// <summary>
        /// Written as field 3132 when the card has no usable WOP but its CDM version compares at or
        /// above 5.2.0. It is held as a two-character string so that the leading zero is part of
        /// the value.
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Passes the accounting configuration and cost center to the base class. They come back as
        /// CurrentAccountingConfig, whose quarter ParseAdt0 uses, and as CurrentCostCenter, whose
        /// AKR flag and BSNR data the Schein and RVSA methods read.
        /// </summary>
        public ParserMethod22017(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// The ADT9 closing record has no fields here; only its type is set.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData { Type = PackageDataType.Header9 };
        }

        /// <summary>
        /// Builds the ADT0 header from values the caller has gathered in adt0Info. The recipient
        /// for 0109 does not come from adt0Info; GetEmpfaenger9102FromBSNR supplies it. The date
        /// and quarter fields near the end also come from the server clock and the configuration,
        /// not from adt0Info.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData package = new PackageData();
            package.Type = PackageDataType.Header0;

            NewPackage(package, FieldKey._0106_KBVLIEFERIDENTIFIKATION, adt0Info.KbvNumber);
            NewPackage(package, FieldKey._0109_EMPFAENGER, GetEmpfaenger9102FromBSNR(true));
            NewPackage(package, FieldKey._9212_BILLING_INSTITUTING_REQUEST_IDENTIFIER, adt0Info.FK9212);

            NewPackage(package, FieldKey._0102_VERFAHREN, adt0Info.Fk0102);

            NewPackage(package, FieldKey._0112_RECHNUNGSEMPFAENGER_KT, adt0Info.Fk0121);

            NewPackage(package, FieldKey._0113_RECHNUNGSEMPFAENGER_KZ, adt0Info.Fk0122);

            NewPackage(package, FieldKey._0114_RECHNUNGSEMPFAENGER_SK, adt0Info.Fk0123);

            NewPackage(package, FieldKey._0115_RECHNUNGSEMPFAENGER_ORT, adt0Info.Fk0124);

            // Location part 0116, name 0111, street 0123 and house number 0124 are skipped
            // entirely when null or empty. The other recipient fields are passed to NewPackage
            // exactly as adt0Info holds them.
            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(package, FieldKey._0116_RECHNUNGSEMPFAENGER_ORTSTEIL, adt0Info.Fk0125);
            }

            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(package, FieldKey._0111_RECHNUNGSEMPFAENGER_NAME, adt0Info.Fk0111);
            }

            NewPackage(package, FieldKey._0118_RECHNUNGSEMPFAENGER_WLCF, adt0Info.Fk0126);
            NewPackage(package, FieldKey._0119_RECHNUNGSEMPFAENGER_WLCG, adt0Info.Fk0127);
            NewPackage(package, FieldKey._0120_RECHNUNGSEMPFAENGER_WLCP, adt0Info.Fk0128);
            NewPackage(package, FieldKey._0121_RECHNUNGSEMPFAENGER_WLCZ, adt0Info.Fk0129);
            NewPackage(package, FieldKey._0122_RECHNUNGSEMPFAENGER_WLCI, adt0Info.Fk0130);

            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(package, FieldKey._0123_RECHNUNGSEMPFAENGER_STRASSE, adt0Info.Fk0131);
            }

            // The sender 0110 is added between the street 0123 and the house number 0124, not next
            // to the recipient 0109.
            NewPackage(package, FieldKey._0110_ABSENDER, adt0Info.Fk0103);

            if (!String.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(package, FieldKey._0124_RECHNUNGSEMPFAENGER_HAUS_NR, adt0Info.Fk0132);
            }

            // The creation date is today's server date, formatted with the invariant culture as an
            // 8-digit yyyyMMdd string, so the thread's culture cannot change digits or calendar.
            NewPackage(package, FieldKey._9115_ERSTELLUNGSDATUM_ADT, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // The quarter is taken from the configuration passed to the constructor and written
            // through its ToString.
            NewPackage(package, FieldKey._0132_LEISTUNGSQUARTAL, CurrentAccountingConfig.Quartal.ToString());

            // Only 9250 and 9251 in this header go through NewOptionalPackage; every other header
            // field uses NewPackage or an explicit emptiness check.
            NewOptionalPackage(package, FieldKey._9250_EINZELERSATZ_IST_BEREITS_ARCHIVIERT, adt0Info.FK9250);
            NewOptionalPackage(package, FieldKey._9251_ZWISCHENABRECHNUNGSSENDUNG, adt0Info.FK9251);

            return package;
        }

        /// <summary>
        /// Builds the CON0 container header from three values: today's date in invariant yyyyMMdd
        /// form, the encoding sign and the list of record types the file contains. The caller
        /// supplies the last two, and they are written unchanged.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData package = new PackageData { Type = PackageDataType.DataArchiv0 };
            NewPackage(package, FieldKey._0130_DATUM, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(package, FieldKey._0134_VERSCHLUESSELUNGS_ZEICHEN, destEncodingSign);
            NewPackage(package, FieldKey._0139_IN_DIESER_DATEI_ENTHALTENE_ARTEN, containedPackages);
            return package;
        }

        /// <summary>
        /// Like ADT9, the CON9 trailer is only its type, with no fields.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.DataArchiv9 };
        }

        /// <summary>
        /// Es werden keine Güteangaben generiert.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Builds one BESA record for all given Scheine together. The base helper ParseBSNRs0201
        /// fills in the BSNR and recipient details and is called with null as its third argument.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData besaData = new PackageData();
            besaData.Type = PackageDataType.RechnungsempfaengerInfo;

            ParseBSNRs0201(besaData, scheine, null);
            return besaData;
        }


        /// <summary>
        /// Returns null in two cases: no BSNR/LANR combination is found, or no Leistung of any
        /// Schein uses a GOP that appears among the round-robin certificates. Otherwise it returns
        /// a RoundRobin package with one 7201 entry per BSNR. One DbContext serves both the general
        /// certificate query and the per-cost-center queries. It is disposed when the method
        /// leaves, also when the privileges exception is thrown.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // RVSG wird nur einmalig (also für alle Scheine) erstellt und auch nur dann, wenn mindestens ein Schein (außerhalb der RR) gefunden wird, 
            // der in den CC (BSNRs) des Scheins aktive Round-Robin-Settings hat

            Dictionary<string, Dictionary<string, long>> bsnrLaNrsInSummary = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            // Stays null unless both the BSNR map and the GOP check below succeed, so callers must
            // accept a null result.
            PackageData rvsaData = null;

            if (bsnrLaNrsInSummary.Count > 0)
            {
                using (DbContext context = new DbContext())
                {
                    long[] lastChange = { 0 };
                    // The GOPs of the certificates returned by this first query decide whether any
                    // round-robin record is produced at all.
                    List<RVCertificate> rvCertificates = new RoundRobinData(context).GetRVCertificates(0, "", lastChange, DateTime.MinValue);

                    // Each GOP is stored once, even when several certificates share it.
                    List<string> gopList = new List<string>();
                    foreach (RVCertificate rvc in rvCertificates)
                    {
                        if (!gopList.Contains(rvc.GOP))
                        {
                            gopList.Add(rvc.GOP);
                        }
                    }

                    // prüfe, ob überhaupt eine betroffene Gop in der Summary enthalten ist
                    bool gopInSummary = false;

                    // The three nested loops stop at the first Leistung whose FK5001 matches a
                    // GOP. The flag is checked after each inner loop so that the break reaches
                    // every level of nesting.
                    foreach (KVKScheinContainer schein in scheine)
                    {
                        foreach (List<Leistung> leistungen in schein.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungen)
                            {
                                if (gopList.Contains(leistung.FK5001))
                                {
                                    gopInSummary = true;
                                    break;
                                }
                            }
                            if (gopInSummary)
                            {
                                break;
                            }
                        }
                        if (gopInSummary)
                        {
                            break;
                        }
                    }

                    if (gopInSummary)
                    {
                        rvsaData = new PackageData();
                        rvsaData.Type = PackageDataType.RoundRobin;
                        foreach (KeyValuePair<string, Dictionary<string, long>> bsnrLaNrs in bsnrLaNrsInSummary)
                        {
                            // getriggerte Fachgruppe (BSNR) finden
                            CostCenter relevantCostCenter = FindCostCenterByBSNR(bsnrLaNrs.Key);
                            // When no cost center matches a BSNR, the whole method fails with
                            // InsufficientPrivilegesException instead of skipping that BSNR. A
                            // single unmatched BSNR therefore stops the entire RVSA record.
                            if (relevantCostCenter != null)
                            {
                                SubPackageData rvsgData = NewPackage(rvsaData, FieldKey._7201_BSNR, bsnrLaNrs.Key);

                                // Round-robin settings are read from the matched cost center's
                                // property container under the /RoundRobin/ path. Missing
                                // participation, unit-use and material properties fall back to
                                // false, 0 and an empty string.
                                var propertyContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(relevantCostCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                                bool roundRobinActive = propertyContainer.GetBoolean("RV_Participation", false);
                                long eigenerogBedarf = propertyContainer.GetInt64("RV_UnitUse", 0);
                                // Entries are read by MaterialID - 1, so MaterialID 1 reads the
                                // first entry. A MaterialID with no matching '|'-separated entry
                                // counts as not selected. "1" marks a material as selected. For example,
                                // "1|0|1" selects materials 1 and 3. An unset property splits into
                                // a single empty entry.
                                string[] materialien = propertyContainer.GetString("RV_Materials", string.Empty).Split('|');

                                // With participation off, this BSNR only gets 7210 = 0. With it
                                // on, 7210 = 1 becomes the parent of all further entries for this
                                // BSNR.
                                if (roundRobinActive)
                                {
                                    SubPackageData packageTeilnahme = NewPackage(rvsgData, FieldKey._7210_PROG_TEILNAHME, "1");

                                    long[] lastCertChange = { 0 };
                                    // This query returns the certificates for this cost center
                                    // alone. If it returns null or an empty list, 7210 = 1 is
                                    // written without children.
                                    List<RVCertificate> lastRvCertificates = new RoundRobinData(context).GetRVCertificates(relevantCostCenter.ID, "", lastCertChange, DateTime.MinValue);

                                    if (lastRvCertificates != null && lastRvCertificates.Count > 0)
                                    {
                                        // Once certificates exist, 7211 is always written with the
                                        // configured own demand. It only gets children when the
                                        // demand is nonzero: one 7212 unit type, with its 7213
                                        // manufacturer beneath it, for each certificate of Typ 2
                                        // whose material is selected.
                                        if (eigenerogBedarf == 0)
                                        {
                                            NewPackage(packageTeilnahme, FieldKey._7211_EIGENEROG_BEDARF, eigenerogBedarf.ToString());
                                        }
                                        else
                                        {
                                            SubPackageData eigenbedarfPackage = NewPackage(packageTeilnahme, FieldKey._7211_EIGENEROG_BEDARF, eigenerogBedarf.ToString());

                                            for (int index = 0; index < lastRvCertificates.Count; index++)
                                            {
                                                if (lastRvCertificates[index].Typ == 2 && IsMaterialSelected(materialien, lastRvCertificates[index].MaterialID))
                                                {
                                                    NewPackage(NewPackage(eigenbedarfPackage, FieldKey._7212_EIGENEROG_BEDARF_UNIT_TYP, lastRvCertificates[index].Unittyp), FieldKey._7213_EIGENEROG_BEDARF_UNIT_MANUFACTURER, lastRvCertificates[index].Manufacturer);
                                                }
                                            }
                                        }

                                        // Every certificate of the cost center produces a
                                        // 7214/7215 pair, whether its material is selected or not.
                                        // 7215 is 0 for an unselected material, 0 for Typ 2 when
                                        // own demand is 0, and the certificate's Typ otherwise.
                                        // Example: certificates (Typ 1, MaterialID 1) and (Typ 2,
                                        // MaterialID 2) with RV_Materials "1|1". Own demand 0
                                        // gives 7215 values "1" and "0". Own demand 5 gives "1"
                                        // and "2", plus a 7212 entry for the second certificate.
                                        for (int index = 0; index < lastRvCertificates.Count; index++)
                                        {
                                            long checkedValue = 0;
                                            if (IsMaterialSelected(materialien, lastRvCertificates[index].MaterialID))
                                            {
                                                if (eigenerogBedarf == 0 && lastRvCertificates[index].Typ == 2)
                                                {
                                                    checkedValue = 0;
                                                }
                                                else
                                                {
                                                    checkedValue = lastRvCertificates[index].Typ;
                                                }
                                            }
                                            NewPackage(NewPackage(packageTeilnahme, FieldKey._7214_MATERIALTYP, lastRvCertificates[index].AnalytID), FieldKey._7215_MATERIALKENNZEICHEN, checkedValue.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    NewPackage(rvsgData, FieldKey._7210_PROG_TEILNAHME, "0");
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

            return rvsaData;
        }

        /// <summary>
        /// The bounds check keeps MaterialID 0, negative IDs and IDs past the last entry from
        /// indexing outside the array; all of these return false. For example, MaterialID 4 with
        /// "1|0|1" returns false. Only an exact "1" selects a material, so " 1" or "true" do not.
        /// </summary>
        private static bool IsMaterialSelected(string[] materialien, long materialId)
        {
            return materialId >= 1 && materialId <= materialien.Length && materialien[materialId - 1] == "1";
        }

        /// <summary>
        /// Builds the emergency-case record: the common patient, card, service and diagnosis
        /// fields, then the type, then the NotfallSchein fields. If the Schein is not a
        /// NotfallSchein, the record holds only the common fields and the type.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.NotfalldatensaetzeFestgestellt4;

            NotfallSchein notfallSchein = container.Schein as NotfallSchein;

            if (notfallSchein != null)
            {
                // 4125 is written only when both start and end are set. It joins the two yyyyMMdd
                // dates without a separator into one 16-character value. A single date on its own
                // writes nothing.
                if (notfallSchein.FK4125Von.HasValue)
                {
                    if (notfallSchein.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey._4125_GUELTIG_VON_BIS, notfallSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notfallSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (notfallSchein != null)
            {
                NewOptionalPackage(scheinData, FieldKey._4126_ORIGINALSCHEINNUMMER, notfallSchein.FK4126);
                // 4243 is added for every NotfallSchein with whatever FK4243 holds, while 4126
                // goes through NewOptionalPackage.
                NewPackage(scheinData, FieldKey._4243_STANDORTNUMMER, notfallSchein.FK4243);
            }
            return scheinData;
        }

        /// <summary>
        /// Builds the record for a Belegärztliche Behandlung. 4159 and 4188 are written for any
        /// Schein type, because they read only container.Schein and container.Patient. Everything
        /// after the early return needs a BelegaerztlicheBehandlung.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Belegaerztlicher_Behandlungfestgestellt;

            BelegaerztlicheBehandlung beleg = container.Schein as BelegaerztlicheBehandlung;

            // The document date is the Schein's creation date, not today's date as in the header
            // records.
            NewPackage(scheinData, FieldKey._4159_BELEGDATUM, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (beleg != null)
                NewOptionalPackage(scheinData, FieldKey._4126_ORIGINALSCHEINNUMMER, beleg.FK4126);

            // The delivery day comes from the patient, so it is written for every Schein of a
            // patient who has one set, whatever the Schein type.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey._4188_ENTBINDUNGSTAG, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (beleg == null)
            {
                return scheinData;
            }

            // Übergabeschein
            if (beleg.FK4239 == ScheinUntergruppe.UebergabeOeGD)
            {
                AddTo(scheinData, FieldKey._4187_ORIGINALSCHEINNUMMER_VORHERIGE_BESCHIENIGUNG_EBM, beleg.FK4205, 60);
                AddTo(scheinData, FieldKey._4189_ORIGINALSCHEINNUMMER_ORDNUNGSAMT, beleg.FK4207, 60);
                AddTo(scheinData, FieldKey._4190_ORIGINALSCHEINNUMMER_FOERDERERKLAERUNG, beleg.FK4208, 60);
                NewPackage(NewPackage(scheinData, FieldKey._4198_ORIGINALSCHEINNUMMER_PROVISIONAERE_Z_NUMMER, beleg.FK4218), FieldKey._4217_STRASSE, beleg.FK4242);

            }
            else if(!String.IsNullOrEmpty(beleg.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey._4198_ORIGINALSCHEINNUMMER_PROVISIONAERE_Z_NUMMER, beleg.FK4218), FieldKey._4217_STRASSE, beleg.FK4242);
            }

            // Adds one 4209 entry per FK4233 item, each joining start and end into a 16-character
            // yyyyMMdd value. An empty list adds nothing.
            foreach (FK4233 daten in beleg.FK4233)
            {
                NewPackage(scheinData, FieldKey._4209_VORHALTEPAUSCHALE_ZEITLICHE_GUELTIGKEIT, daten.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + daten.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (beleg != null)
            {
                // 4186 is written as "1" only when FK4204 is true; false writes no entry rather
                // than "0".
                if (beleg.FK4204)
                {
                    NewPackage(scheinData, FieldKey._4186_VERZICHT_AUF_VERORDNUNG_ZI, "1");
                }
            }

            return scheinData;
        }

        /// <summary>
        /// Builds the referral record. After the common fields come 4159, 4125, 4126 and 4188. Then
        /// follow blocks chosen by the subgroup FK4239: certificate numbers, provisional numbers,
        /// replacement-procedure fields, the replacement kind 4201 for the two OeGD subgroups, and
        /// the psychotherapy block. A Schein that is not an Ueberweisung returns right after 4188.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.UeberweisungFestgestellt;

            NewPackage(scheinData, FieldKey._4159_BELEGDATUM, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            Ueberweisung ueberweisung = container.Schein as Ueberweisung;

            if (ueberweisung != null)
            {
                if (ueberweisung.FK4125Von.HasValue)
                {
                    if (ueberweisung.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey._4125_GUELTIG_VON_BIS, ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (ueberweisung != null)
                NewOptionalPackage(scheinData, FieldKey._4126_ORIGINALSCHEINNUMMER, ueberweisung.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey._4188_ENTBINDUNGSTAG, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (ueberweisung == null)
            {
                return scheinData;
            }

            //Übergabeschein bei Überweisung (10202)
            if (ueberweisung.FK4239 == ScheinUntergruppe.UeberweisungUeBeschein)
            {
                AddTo(scheinData, FieldKey._4187_ORIGINALSCHEINNUMMER_VORHERIGE_BESCHIENIGUNG_EBM, ueberweisung.FK4205, 60);

                if (ueberweisung.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey._4189_ORIGINALSCHEINNUMMER_ORDNUNGSAMT, ueberweisung.FK4207, 60);
                }
                if (ueberweisung.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey._4190_ORIGINALSCHEINNUMMER_FOERDERERKLAERUNG, ueberweisung.FK4208, 60);
                }
            }  
            else if (ueberweisung.FK4239 == ScheinUntergruppe.UeberweisungPatientDurchOeGD)
            {
                // weitere Ersatzbelege
                AddTo(scheinData, FieldKey._4187_ORIGINALSCHEINNUMMER_VORHERIGE_BESCHIENIGUNG_EBM, ueberweisung.FK4205, 60);

                if (ueberweisung.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey._4189_ORIGINALSCHEINNUMMER_ORDNUNGSAMT, ueberweisung.FK4207, 60);
                }
                if (ueberweisung.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey._4190_ORIGINALSCHEINNUMMER_FOERDERERKLAERUNG, ueberweisung.FK4208, 60);
                }
            }
            else
            {
                if (ueberweisung.FK4205 != null)
                {
                    AddTo(scheinData, FieldKey._4187_ORIGINALSCHEINNUMMER_VORHERIGE_BESCHIENIGUNG_EBM, ueberweisung.FK4205, 60);
                }
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey._4189_ORIGINALSCHEINNUMMER_ORDNUNGSAMT, ueberweisung.FK4207, 60);
                }
                if (ueberweisung.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey._4190_ORIGINALSCHEINNUMMER_FOERDERERKLAERUNG, ueberweisung.FK4208, 60);
                }
            }


            // 4206 is chosen when FK4226 is set and at least one of FK4242 or FK4249 is set. Its
            // single child is 4217 if FK4242 is set, else 4224. Example: FK4226 set, FK4242 blank
            // and FK4249 set gives 4206 with 4224. If that condition fails, a non-empty FK4218
            // gives 4198 with 4217 beneath it; otherwise 4199 is written with FK4219.
            if (!String.IsNullOrWhiteSpace(ueberweisung.FK4226) &&
                (!String.IsNullOrWhiteSpace(ueberweisung.FK4242) || !String.IsNullOrWhiteSpace(ueberweisung.FK4249)))
            {
                SubPackageData originalscheinData = NewPackage(scheinData,
                                                               FieldKey._4206_ORIGINALSCHEINNUMMER_PROVISIONAERE_Z_NUMMER,
                                                               ueberweisung.FK4226);
                if (!String.IsNullOrWhiteSpace(ueberweisung.FK4242))
                {
                    NewPackage(originalscheinData, FieldKey._4217_STRASSE, ueberweisung.FK4242);
                }
                else if (!String.IsNullOrWhiteSpace(ueberweisung.FK4249))
                {
                    NewPackage(originalscheinData, FieldKey._4224_LFDNR, ueberweisung.FK4249);
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(ueberweisung.FK4218))
                {
                    NewPackage(NewPackage(scheinData, FieldKey._4198_ORIGINALSCHEINNUMMER_PROVISIONAERE_Z_NUMMER, ueberweisung.FK4218), FieldKey._4217_STRASSE, ueberweisung.FK4242);
                }
                else
                {
                    NewPackage(scheinData, FieldKey._4199_ORDNUNGSNUMMER, ueberweisung.FK4219);
                }
            }

            // The replacement procedure 4200 is written only when FK4220 is non-empty.
            if (!String.IsNullOrEmpty(ueberweisung.FK4220))
            {
                NewPackage(scheinData, FieldKey._4200_ERSATZVERFAHREN, ueberweisung.FK4220);
            }

            // This block applies to both OeGD subgroups. 4201 follows FK4221:
            // Aeltesteraerztekammer gives 4, BzKa gives 1 and JugenschutzUndGesundheitsamter gives
            // 2. ImpfungDurchOEGD gives 1 under the Gebuehrenordnung subgroup and 3 otherwise. Any
            // other FK4221 value writes no 4201.
            if (ueberweisung.FK4239 == ScheinUntergruppe.UeberweisungPatientDurchOeGD ||
                ueberweisung.FK4239 == ScheinUntergruppe.UeberweisungPatientDurchOeGDGebuehrenordnung)
            {
                switch (ueberweisung.FK4221)
                {
                    case UeberweisungsArt.Aeltesteraerztekammer:
                        NewPackage(scheinData, FieldKey._4201_ERSATZART, "4");
                        break;

                    case UeberweisungsArt.BzKa:
                        NewPackage(scheinData, FieldKey._4201_ERSATZART, "1");
                        break;

                    case UeberweisungsArt.JugenschutzUndGesundheitsamter:
                        NewPackage(scheinData, FieldKey._4201_ERSATZART, "2");
                        break;

                    case UeberweisungsArt.ImpfungDurchOEGD:
                        if (ueberweisung.FK4239 == ScheinUntergruppe.UeberweisungPatientDurchOeGDGebuehrenordnung)
                        {
                            NewPackage(scheinData, FieldKey._4201_ERSATZART, "1");
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey._4201_ERSATZART, "3");
                        }
                        break;
                }

                // Only the UeberweisungPatientDurchOeGD subgroup gets the OeGD provisional number.
                // It follows the same choice as 4206 above, using the OeGD fields. FK4225 plus
                // FK4241 or FK4248 gives 4205 with 4216 or 4223. Otherwise a non-empty FK4217
                // gives 4197 with 4216. When FK4217 is empty as well, nothing in this group is
                // written.
                if (ueberweisung.FK4239 == ScheinUntergruppe.UeberweisungPatientDurchOeGD)
                {
                    if (!String.IsNullOrWhiteSpace(ueberweisung.FK4225) &&
                        (!String.IsNullOrWhiteSpace(ueberweisung.FK4241) || !String.IsNullOrWhiteSpace(ueberweisung.FK4248)))
                    {
                        SubPackageData originalscheinData = NewPackage(scheinData,
                                                                       FieldKey._4205_ORIGINALSCHEINNUMMER_PROVISIONAERE_Z_NUMMER_OEGD,
                                                                       ueberweisung.FK4225);
                        if (!String.IsNullOrWhiteSpace(ueberweisung.FK4241))
                        {
                            NewPackage(originalscheinData, FieldKey._4216_STRASSE_OEGD, ueberweisung.FK4241);
                        }
                        else if (!String.IsNullOrWhiteSpace(ueberweisung.FK4248))
                        {
                            NewPackage(originalscheinData, FieldKey._4223_LFDR_OEGD_GEBO, ueberweisung.FK4248);
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(ueberweisung.FK4217))
                        {
                            NewPackage(NewPackage(scheinData, FieldKey._4197_ORIGINALSCHEINNUMMER_PROVISIONAERE_Z_NUMMER_OEGD, ueberweisung.FK4217), FieldKey._4216_STRASSE_OEGD, ueberweisung.FK4241);
                        }
                    }
                }

                // 4207 is written for both OeGD subgroups whenever FK4229 is non-empty.
                if (!String.IsNullOrEmpty(ueberweisung.FK4229))
                {
                    NewPackage(scheinData, FieldKey._4207_ORDNUNGSNUMMER_OEGD, ueberweisung.FK4229);
                }
            }

            // FK4234 turns on the psychotherapy block, which the ParsePsychoTherapy override below
            // builds from the FK4235 list.
            if (ueberweisung.FK4234)
            {
                ParsePsychoTherapy(ueberweisung.FK4235, scheinData);
            }

            if (ueberweisung != null)
            {
                if (ueberweisung.FK4204)
                {
                    NewPackage(scheinData, FieldKey._4186_VERZICHT_AUF_VERORDNUNG_ZI, "1");
                }
            }

            return scheinData;
        }

        /// <summary>
        /// Builds the ambulatory-treatment record: the common fields, 4159 from the creation date,
        /// and then the AmbulanteBehandlung fields 4125, 4126, psychotherapy, 4212 and 4186. If the
        /// Schein is of another type, only 4159 and 4188 are added beyond the common fields. Each
        /// optional block writes its field only when its flag or value is set.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.AmbulanteBehandlungFestgestellt;

            NewPackage(scheinData, FieldKey._4159_BELEGDATUM, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            AmbulanteBehandlung ambulanteBehandlung = container.Schein as AmbulanteBehandlung;

            if (ambulanteBehandlung != null)
            {
                // Same rule as in the other Schein records: both dates are needed and are joined
                // start first. Checking Bis before Von does not change the result.
                if (ambulanteBehandlung.FK4125Bis.HasValue)
                {
                    if (ambulanteBehandlung.FK4125Von.HasValue)
                    {
                        NewPackage(scheinData, FieldKey._4125_GUELTIG_VON_BIS, ambulanteBehandlung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ambulanteBehandlung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (ambulanteBehandlung != null)
                NewOptionalPackage(scheinData, FieldKey._4126_ORIGINALSCHEINNUMMER, ambulanteBehandlung.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey._4188_ENTBINDUNGSTAG, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (ambulanteBehandlung != null)
            {
                if (ambulanteBehandlung.FK4234)
                {
                    ParsePsychoTherapy(ambulanteBehandlung.FK4235, scheinData);
                }
            }

            if (ambulanteBehandlung != null)
            {
                // 4212 is the fixed value "1" when FK4236 is true; false writes nothing.
                if (ambulanteBehandlung.FK4236)
                {
                    NewPackage(scheinData, FieldKey._4212_KENNZ_NACHSCHIE_IM_QUARTAL, "1");
                }

            }
            
            if (ambulanteBehandlung != null)
            {
                if (ambulanteBehandlung.FK4204)
                {
                    NewPackage(scheinData, FieldKey._4186_VERZICHT_AUF_VERORDNUNG_ZI, "1");
                }
            }

            return scheinData;
        }

        /// <summary>
        /// Writes 4210 = 1 as the parent of the block, then one 4211 child per FK4235 entry in list
        /// order. Beneath each 4211, 4222 holds FK4247 formatted as yyyyMMdd when it is set. An
        /// entry with a non-empty FK4244 list goes to ParseBewilligteLeistung. Every other entry,
        /// including one whose FK4244 is null, goes to ParseNewPTFields. An empty list yields 4210
        /// alone.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // PTKennzPT = Psychotherapieschein vorhanden.

            SubPackageData ptKennzPT = NewPackage(scheinData, FieldKey._4210_PSYCHOTHERAPIESCHEIN_VORHANDEN, "1");
            foreach (FK4235 anerkennungsDatum in anerkennungsBescheidDatums)
            {
                SubPackageData anerkennungsBescheidDatumData = NewPackage(ptKennzPT, FieldKey._4211_ANERKENNUNGSBESCHEID_DATUM, anerkennungsDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if (anerkennungsDatum.FK4247 != null)
                {
                    NewPackage(anerkennungsBescheidDatumData, FieldKey._4222_ANERKENNUNGSBESCHEID_STUNDEN_PSYCH, anerkennungsDatum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                if (anerkennungsDatum.FK4244 != null && anerkennungsDatum.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(anerkennungsDatum, anerkennungsBescheidDatumData);
                }
                else
                {
                    ParseNewPTFields(anerkennungsDatum, anerkennungsBescheidDatumData);
                }
            }
        }

        /// <summary>
        /// Runs the shared sections one after another on the same scheinData: Parse3000 for patient
        /// data, Parse4000 for Schein and card data, Parse5000 for services, Parse6000 for
        /// diagnoses and Parse3670 for permanent diagnoses. The AKR flag of the current cost center
        /// is read once and passed to both diagnosis sections.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;

            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Writes one 3673 entry per permanent diagnosis. With AKR active, diagnoses not marked
        /// IsAbrechnungsrelevant are left out; with AKR inactive, all are written. Each entry
        /// always gets 3674. It gets 3675 unless the side is KennzeichenNotwendig, and it gets
        /// 3676/3677 through AddTo with a limit of 60.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis permanentDiagnosis in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || permanentDiagnosis.IsAbrechnungsrelevant)
                {

                    SubPackageData pdData = NewPackage(scheinData, FieldKey._3673_STANDARD_DIAGNOSE,
                                                       permanentDiagnosis.PermanentDiagnosis.FK3673);

                    NewPackage(pdData, FieldKey._3674_DIAGNOSE_GESICHERT, DiagnosticSurenessToString(permanentDiagnosis.FK3674));

                    if (permanentDiagnosis.FK3675 != SideLocalization.KennzeichenNotwendig)
                    {
                        NewPackage(pdData, FieldKey._3675_LOKALISATION_SEITE, SideLocalizationToString(permanentDiagnosis.FK3675));
                    }

                    AddTo(pdData, FieldKey._3676_DIAGNOSEZEILE, permanentDiagnosis.FK3676, 60);
                    AddTo(pdData, FieldKey._3677_ERWEITERTE_DZ, permanentDiagnosis.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Uses the same AKR filter as Parse3670, here for the Schein's own diagnoses. 6003 is
        /// written only for a DiagnosticSureness that is neither undefined nor outside the enum.
        /// Enum.IsDefined rejects integer values cast into the enum that have no named member, a
        /// check Parse3670 does not make for 3674.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    SubPackageData diagData = NewPackage(scheinData, FieldKey._6001_STANDARD_DIAGNOSE, diag.CustomDiagnosis.Diagnosis.FK6001);

                    if (diag.FK6003 != DiagnosticSureness.undefined &&
                        Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                    {
                        NewPackage(diagData, FieldKey._6003_DIAGNOSE_GESICHERT, DiagnosticSurenessToString(diag.FK6003));
                    }

                    if (diag.FK6004 != SideLocalization.KennzeichenNotwendig)
                    {
                        NewPackage(diagData, FieldKey._6004_LOKALISATION_SEITE, SideLocalizationToString(diag.FK6004));
                    }

                    AddTo(diagData, FieldKey._6006_DIAGNOSEZEILE, diag.FK6006, 60);
                    AddTo(diagData, FieldKey._6008_ERWEITERTE_DZ, diag.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// For each PatientVisit, writes one 5029 entry with the visit's start date, and beneath it
        /// one 5031 entry per Leistung. Each Leistung first gets its count and free-text fields.
        /// Its Zusatzangaben are then sorted into direct children or sub-packages built without a
        /// parent. After that, the parentless ones are attached in pairs, followed by 5030 entries,
        /// 5060, the LANR field and 5066.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            //  Parse Leistungen (mit Zusatzangaben)
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData visitData = NewPackage(scheinData,
                                                      FieldKey._5029_EBM_LEISTUNGEN_LEISTUNGSTAG,
                                                      visit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                foreach (Leistung leistung in container.Leistung[visit])
                {
                    SubPackageData leistungData = NewPackage(visitData,
                                                             FieldKey._5031_LEISTUNG_LEISTUNGSZIFFER,
                                                             leistung.FK5001);

                    // 5035 is written only for quantities from 2 to 999, padded to three digits: 5
                    // becomes "005" and 42 becomes "042". A quantity of 1, 0, or 1000 and above
                    // writes no count.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        NewPackage(leistungData,
                                   FieldKey._5035_LEISTUNG_LEISTUNGSZAHL,
                                   leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    // These hold entries created without a parent. They are linked under
                    // leistungData only after all Zusatzangaben are read, so a parent such as 5020
                    // still receives its child 5021 when the child's Zusatz comes first in the
                    // list. If a Zusatz kind occurs more than once, each assignment replaces the
                    // previous one and only the last is attached.
                    SubPackageData ydData = null;
                    SubPackageData zdData = null;
                    SubPackageData zeData = null;
                    SubPackageData zaData = null;
                    SubPackageData diabetesKVDT_PFData = null;
                    SubPackageData diabetesKVDT_PNData = null;
                    // Collected so that the 5030 entries can be paired with LANR entries by
                    // GroupPosition after the loop.
                    List<LeistungsZusatz> leistungenVerzichtData = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> leistungenVerzichtDataGP = new List<LeistungsZusatz>();
                    SubPackageData heilmittelKVDT_PZZData = null;
                    SubPackageData diabetesKVDT_PZZData = null;
                    SubPackageData heilmittelKVDT_SZZData = null;
                    SubPackageData diabetesKVDT_SZZData = null;

                    // All texts of the BEHANDELNDER_ARZT Zusatz form one 8380 entry. Its Value is
                    // re-added under the 5036 material entry through AddChunkedDataToPackage, so
                    // it is only output when a LABOR_MATERIAL Zusatz creates that material entry.
                    string werte = GetAllZusatztexteForZusatz(GnrZusatzangabe.BEHANDELNDER_ARZT, leistung.Zusatzangaben);

                    // For each combined text below, an empty value or one made only of whitespace
                    // writes nothing. The free texts are added through AddChunkedDataToPackage
                    // with a limit of 60.
                    if (!String.IsNullOrEmpty(werte) && !String.IsNullOrEmpty(werte.Trim()))
                    {
                        diabetesKVDT_PNData = NewPackage((SubPackageData)null, FieldKey._8380_ARZTNUMMER_KBV, werte);
                    }

                    werte = GetAllZusatztexteForZusatz(GnrZusatzangabe.FREITEXT, leistung.Zusatzangaben);

                    if (!String.IsNullOrEmpty(werte) && !String.IsNullOrEmpty(werte.Trim()))
                    {
                        AddChunkedDataToPackage(leistungData, FieldKey._5037_LEISTUNG_FREITEXT, werte, 60);
                    }

                    werte = GetAllZusatztexteForZusatz(GnrZusatzangabe.LKN_FREITEXT, leistung.Zusatzangaben);

                    if (!String.IsNullOrEmpty(werte) && !String.IsNullOrEmpty(werte.Trim()))
                    {
                        AddChunkedDataToPackage(leistungData, FieldKey._5038_LKN_ERW_FREITEXT, werte, 60);
                    }

                    werte = GetAllZusatztexteForZusatz(GnrZusatzangabe.DIAGNOSE_ZU_LEISTUNG, leistung.Zusatzangaben);

                    if (!String.IsNullOrEmpty(werte) && !String.IsNullOrEmpty(werte.Trim()))
                    {
                        AddChunkedDataToPackage(leistungData, FieldKey._5048_LEISTUNG_DIAGNOSE_ZU_LEISTUNG, werte, 60);
                    }

                    werte = GetAllZusatztexteForZusatz(GnrZusatzangabe.BegruendungNeuPS, leistung.Zusatzangaben);

                    if (!String.IsNullOrEmpty(werte) && !String.IsNullOrEmpty(werte.Trim()))
                    {
                        AddChunkedDataToPackage(leistungData, FieldKey._5065_BEGRUENDUNG_NEU_PSYCHO, werte, 60);
                    }

                    // GRUNDLEISTUNG_MT text becomes an 8408 entry and FUSSNOTE_MATERIAL text an
                    // 8409 entry. Like 8380, their values are only output when the matching
                    // parent, 5070 or 5071, is created from a Zusatz in the loop below.
                    werte = GetAllZusatztexteForZusatz(GnrZusatzangabe.GRUNDLEISTUNG_MT,leistung.Zusatzangaben);
                    if (!String.IsNullOrEmpty(werte) && !String.IsNullOrEmpty(werte.Trim()))
                    {
                        diabetesKVDT_PZZData = NewPackage((SubPackageData)null, FieldKey._8408_PREISEIGENZUSCHLAG_DURCH_ZAHLUNGEN_VON_VERTRAGSPARTNERN, werte);
                    }

                    werte = GetAllZusatztexteForZusatz(GnrZusatzangabe.FUSSNOTE_MATERIAL, leistung.Zusatzangaben);
                    if (!String.IsNullOrEmpty(werte) && !String.IsNullOrEmpty(werte.Trim()))
                    {
                        diabetesKVDT_SZZData = NewPackage((SubPackageData)null, FieldKey._8409_SONSTIGER_ZUSCHLAG_IN_CENTAUSSCHIEBER, werte);
                    }

                    // Fields that belong directly to the Leistung are added in the order of the
                    // Zusatzangaben list. ReverseDate is applied to the 5025, 5026 and 5034 texts
                    // before they are written.
                    foreach (LeistungsZusatz leistungZusatz in leistung.Zusatzangaben)
                    {
                        switch (leistungZusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.GNR_PARAM_5025:
                                NewPackage(leistungData, FieldKey._5025_KENNZ_INDIKATION_LABOR, ReverseDate(leistungZusatz.Zusatztext));
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5036:
                                NewPackage(leistungData, FieldKey._5036_BEGRUENDUNG_GNR, leistungZusatz.Zusatztext);
                                break;

                            // For a Schein of type Nachbericht, this count of further-treating
                            // services is dropped.
                            case GnrZusatzangabe.ANZAHL_LEISTUNGEN_WEITERBEHANDELND:
                                if (container.Schein.ScheinType != ScheinType.Nachbericht)
                                {
                                    NewPackage(leistungData, FieldKey._5040_ANZAHL_LEISTUNGEN_WEITERBEHANDELND, leistungZusatz.Zusatztext);
                                }
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5018:
                                NewPackage(leistungData, FieldKey._5018_ZONE, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5008:
                                NewPackage(leistungData, FieldKey._5008_DKM, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5026:
                                NewPackage(leistungData, FieldKey._5026_ENTLASSUNGSDATUM, ReverseDate(leistungZusatz.Zusatztext));
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5019:
                                NewPackage(leistungData, FieldKey._5019_ERBRINGUNGSORT, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5037:
                                NewPackage(leistungData, FieldKey._5037_GESAMT_SCHNITT_NAHT_ZEIT, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.GERAETE_MINUTEN:
                                NewPackage(leistungData, FieldKey._5023_GERAETEMINUTEN, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5021:
                                zdData = NewPackage((SubPackageData)null, FieldKey._5021_LANR_ZUSATZ, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.ORD_TIPP_ZE_ZE_TEXT:
                                zaData = NewPackage((SubPackageData)null, FieldKey._5043_ORD_TIPP_ZE_ZE_TEXT, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.LABOR_MATERIAL:
                                diabetesKVDT_PFData = NewPackage((SubPackageData)null, FieldKey._5036_MATERIAL, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5034:
                                NewPackage(leistungData, FieldKey._5034_OP_DATUM, ReverseDate(leistungZusatz.Zusatztext));
                                break;

                            case GnrZusatzangabe.ANZAHL_LEISTUNGEN_WEITERBEHANDELND_BEI_UNTERSCHIEDLICHEN_ARZTEN:
                                leistungenVerzichtData.Add(leistungZusatz);
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5024:
                                NewPackage(leistungData, FieldKey._5024_GNR_ZUSATZ, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5013:
                                // 5013 is padded with leading zeros to three characters, so "50"
                                // becomes "050". Texts of three or more characters stay unchanged.
                                NewPackage(leistungData, FieldKey._5013_PROZENT_DER_LEISTUNG, leistungZusatz.Zusatztext.PadLeft(3, '0'));
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5006:
                                NewPackage(leistungData, FieldKey._5006_UM_UHRZEIT, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5002:
                                NewPackage(leistungData, FieldKey._5002_ART_DER_UNTERSUCHUNG, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5020:
                                ydData = NewPackage((SubPackageData)null, FieldKey._5020_WIEDERHOLUNGSUNTERSUCHUNG, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.MEDIKATION_FEHLT:
                                leistungenVerzichtDataGP.Add(leistungZusatz);
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5040:
                                NewPackage(leistungData, FieldKey._5040_PATIENTENNUMMER_FEK, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.ZUSAETZLICHE_ANGABEN:
                                zeData = NewPackage((SubPackageData)null, FieldKey._5042_ZUSAETZLICHE_ANGABEN, leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5070:
                                // 5070 and 5071 always get a value: an empty or null Zusatztext is
                                // replaced by "999999".
                                heilmittelKVDT_PZZData = NewPackage((SubPackageData)null, FieldKey._5070_DIABETES_RHYTHMUSPAUSCHALE_FACHGRUPPE, String.IsNullOrEmpty(leistungZusatz.Zusatztext) ? "999999" : leistungZusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.GNR_PARAM_5071:
                                heilmittelKVDT_SZZData = NewPackage((SubPackageData)null, FieldKey._5071_DIABETES_SONSTIGE_FACHGRUPPE, String.IsNullOrEmpty(leistungZusatz.Zusatztext) ? "999999" : leistungZusatz.Zusatztext);
                                break;

                            // These kinds need no handling in the loop. Some were already written
                            // from the combined texts above; the rest are not output. Zusatz kinds
                            // missing from every case are ignored the same way.
                            case GnrZusatzangabe.GNR_PARAM_5003:
                            case GnrZusatzangabe.GNR_PARAM_5004:
                            case GnrZusatzangabe.GNR_PARAM_5005:
                            case GnrZusatzangabe.GNR_PARAM_5007:
                            case GnrZusatzangabe.DIAGNOSE_ZU_LEISTUNG:
                            case GnrZusatzangabe.GNR_PARAM_5010:
                            case GnrZusatzangabe.BEHANDELNDER_ARZT:
                            case GnrZusatzangabe.GNR_PARAM_5014:
                            case GnrZusatzangabe.FREITEXT:
                            case GnrZusatzangabe.LKN_FREITEXT:
                            case GnrZusatzangabe.GNR_PARAM_5022:
                            case GnrZusatzangabe.GNR_PARAM_5027:
                            case GnrZusatzangabe.GNR_PARAM_5028:
                            case GnrZusatzangabe.GNR_PARAM_5029:
                            case GnrZusatzangabe.GNR_PARAM_5030:
                            case GnrZusatzangabe.GNR_PARAM_5031:
                            case GnrZusatzangabe.GNR_PARAM_5032:
                            case GnrZusatzangabe.GNR_PARAM_5033:
                            case GnrZusatzangabe.BegruendungNeuPS:
                            case GnrZusatzangabe.GNR_PARAM_5039:
                                break;
                        }
                    }
                    
                    
                    // Parentless entries are attached in this order: 5036 material with 8380, 5020
                    // with 5021, 5042 with 5043, 5070 with 8408, and 5071 with 8409. A child whose
                    // parent was not created, such as 5021 without 5020, is discarded.
                    if (diabetesKVDT_PFData != null)
                    {
                        if (diabetesKVDT_PNData != null)
                        {
                            AddChunkedDataToPackage(diabetesKVDT_PFData, FieldKey._8380_ARZTNUMMER_KBV, diabetesKVDT_PNData.Value, 60);
                        }
                        leistungData.SubPackages.AddLast(diabetesKVDT_PFData);
                    }

                    if (ydData != null)
                    {
                        if (zdData != null)
                        {
                            ydData.SubPackages.AddLast(zdData);
                        }
                        leistungData.SubPackages.AddLast(ydData);
                    }

                    if (zeData != null)
                    {
                        if (zaData != null)
                        {
                            zeData.SubPackages.AddLast(zaData);
                        }
                        leistungData.SubPackages.AddLast(zeData);
                    }

                    if (heilmittelKVDT_PZZData != null)
                    {
                        if (diabetesKVDT_PZZData != null)
                        {
                            AddChunkedDataToPackage(heilmittelKVDT_PZZData, FieldKey._8408_PREISEIGENZUSCHLAG_DURCH_ZAHLUNGEN_VON_VERTRAGSPARTNERN, diabetesKVDT_PZZData.Value, 60);
                        }
                        leistungData.SubPackages.AddLast(heilmittelKVDT_PZZData);
                    }

                    if (heilmittelKVDT_SZZData != null)
                    {
                        if (diabetesKVDT_SZZData != null)
                        {
                            AddChunkedDataToPackage(heilmittelKVDT_SZZData, FieldKey._8409_SONSTIGER_ZUSCHLAG_IN_CENTAUSSCHIEBER, diabetesKVDT_SZZData.Value, 60);
                        }
                        leistungData.SubPackages.AddLast(heilmittelKVDT_SZZData);
                    }

                    // Each 5030 entry takes the first MEDIKATION_FEHLT Zusatz with the same
                    // GroupPosition as its 5036 child. That Zusatz is then removed, so no LANR is
                    // used twice. Example: 5030 entries at groups 1 and 2, with one
                    // MEDIKATION_FEHLT at group 2, give a 5036 only under the second 5030.
                    foreach (LeistungsZusatz zusatz in leistungenVerzichtData)
                    {
                        SubPackageData verzicht = NewPackage(leistungData, FieldKey._5030_ANZAHL_WEITERBEHD_ARZT, zusatz.Zusatztext);
                        for (int indexInner = 0; indexInner < leistungenVerzichtDataGP.Count; indexInner++)
                        {
                            if (zusatz.GroupPosition == leistungenVerzichtDataGP[indexInner].GroupPosition)
                            {
                                NewPackage(verzicht, FieldKey._5036_UEBERWEISENDER_ARZT_LANR, leistungenVerzichtDataGP[indexInner].Zusatztext);
                                leistungenVerzichtDataGP.RemoveAt(indexInner);
                                break;
                            }
                        }
                    }

                    // 5060 is written for every Leistung, with the BSNR that GetBSNRForLeistung
                    // returns.
                    string bsnrValue = GetBSNRForLeistung(leistung);
                    NewPackage(leistungData, FieldKey._5060_BSNR_FREMDLEISTUNG, bsnrValue);

                    // For Ambulant, Ueberweisung and Belegarztlich Scheine, a non-blank
                    // PseudoLANRHospital is written as 5062 in place of the LANR. Every other
                    // Schein type always gets 5061.
                    if ((container.Schein.ScheinType == ScheinType.Ambulant) ||
                        (container.Schein.ScheinType == ScheinType.Ueberweisung) ||
                        (container.Schein.ScheinType == ScheinType.Belegarztlich))
                    {
                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                        {
                            NewPackage(leistungData, FieldKey._5062_NUERNBERGER_TRGT_MED_SACHKNDEN, leistung.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(leistungData, FieldKey._5061_LANR_FREMDLEISTUNG, leistung.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(leistungData, FieldKey._5061_LANR_FREMDLEISTUNG, leistung.Lanr);
                    }

                    if (!String.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(leistungData, FieldKey._5066_ASV_NR, leistung.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the Schein and card section. The card's LastRead date drives several fields. With
        /// it, 4166 is written, 4181 may fall back to a fixed date, and 4182 can be written.
        /// Without it, none of these apply.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container,
                                      PackageData scheinData)
        {
            bool gueltigInQuartal = false;

            NewPackage(scheinData, FieldKey._4158_BETRIEBSSTAETTENNR, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

            NewPackage(scheinData, FieldKey._4161_VERSICHERTENNR, container.KVK.VKNR);
            // KtabToString builds 4163 from FK4106 together with the card's special person group
            // and its read date.
            NewPackage(scheinData, FieldKey._4163_KOSTENTRAEGER_ABRECHNUNGSBEREICH, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            // The reader approval number is written trimmed as 4165, only if it contains
            // characters other than whitespace.
            if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey._4165_VERSENDUNGSKENNZ_VERSICHERTENART, container.KVK.ReaderApprovalNumber.Trim());
            }

            if (container.KVK.LastRead.HasValue)
            {
                gueltigInQuartal = true;
                NewPackage(scheinData, FieldKey._4166_LESEDATUM_GORG, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // 4181 uses the card's ValidFrom when it is set. The fixed date below is used only
            // when ValidFrom is missing, the card has a read date and a CDM version is stamped.
            if (container.KVK.ValidFrom.HasValue)
            {
                NewPackage(scheinData, FieldKey._4181_GUELTIG_AB_DATUM, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (gueltigInQuartal)
            {
                if (!String.IsNullOrEmpty(container.KVK.CDMVersion))
                {
                    // Wenn eine CDM Version gestempelt ist, müssen wir annehmen
                    // dass das Quartal von der eGK gelesen wurde

                    // Dann lesen wir das Datum ab
                    // eine e-KVK hat kein Datum "gültig ab"

                    // Wir fangen jetzt aber Datenmüll ab und geben immer 201110 aus
                    // das ist das Einführungsdatum der elektronischen FKV

                    string validFrom = "20111001";
                    NewPackage(scheinData, FieldKey._4181_GUELTIG_AB_DATUM, validFrom);
                }
            }

            if (container.KVK.ValidUntil.HasValue)
            {
                NewPackage(scheinData, FieldKey._4167_GUELTIG_BIS_DATUM, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A 7-character IK is prefixed with "10" to make nine characters, so "1234567" becomes
            // "101234567". Other lengths, empty values and null are passed on unchanged.
            string ik = container.KVK.IK;

            if (!String.IsNullOrEmpty(ik))
            {
                if (ik.Length == 7)
                {
                    ik = "10" + ik;
                }
            }

            NewPackage(scheinData, FieldKey._4168_KOSTENTRAEGERKENNUNG, ik);

            // 4182 is the trimmed original insurer name, cut to 45 characters. It is written only
            // when the card has been read and the name is not blank.
            if (gueltigInQuartal)
            {
                string kKName = container.KVK.OriginalKVName;

                if (!String.IsNullOrWhiteSpace(kKName))
                {
                    if (kKName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey._4182_KD_BEZEICHN_KOSTENTRAEGER, kKName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey._4182_KD_BEZEICHN_KOSTENTRAEGER, kKName.Trim());
                    }
                }
            }


            // 4179 and 4180 hold the integer value of their enum members and are skipped when the
            // member is undefined.
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.undefined)
            {
                NewPackage(scheinData, FieldKey._4179_SONDERTARIFKENNZEICHEN, ((int)container.KVK.BesPersonengruppe).ToString());
            }

            if (container.KVK.DmpKennzeichen != DMPKennzeichen.undefined)
            {
                NewPackage(scheinData, FieldKey._4180_DMPKENNZEICHEN, ((int)container.KVK.DmpKennzeichen).ToString());
            }

            NewPackage(scheinData, FieldKey._4173_GEBUEHRENORDNUNG, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey._4174_ABRECHNUNGSGEBIET, AbrechnungsGebietToString(container.Schein.FK4122));

            if (container.Schein.FK4123 != PersonenKreis.nichtGesetzt)
            {
                NewPackage(scheinData, FieldKey._4175_PERSONENKREIS, PersonenKreisToString(container.Schein.FK4123));
            }

            // Hyphens are removed from FK4124 before it is written as 4176, so "A-B" becomes "AB".
            if (!String.IsNullOrEmpty(container.Schein.FK4124))
            {
                string falltyp = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey._4176_FALLTYP, falltyp);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey._4185_ZUSTIMMUNG_PATIENT_FMH_IM_SCHAFTEN, "1");
            }

            // 4215 is always written, converted by ScheinSubGroupToString.
            NewPackage(scheinData, FieldKey._4215_SCHEINUNTERART, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Writes the patient section. Each field has its own length limit. The insurant-ID checks
        /// can throw; the exception passes through ParseCommonPackages out of the Parse01xx method
        /// that called it, so that Schein record is not returned.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container,
                                      PackageData scheinData)
        {
            // Ausgabe PATIENTENDATEN (3000)

            KVK kvk = container.KVK;

            // A historical KVK number, or a membership ID without a card type, must be 6 to 12
            // digits. An insurant ID with a card type must be one capital letter followed by nine
            // digits, such as "A123456789".
            const string idRegExString = @"^\d{6,12}$";
            const string personIdRegExString = @"^[A-Z]\d{9}$";
            // Set when 3109 is written. Further down it decides whether "D" is written as the WLC
            // fallback for 3128.
            bool cdmEstablishedForSchein = false;
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            NewOptionalPackage(scheinData, FieldKey._3106_PATIENTENNR, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));

            NewOptionalPackage(scheinData, FieldKey._3107_SCHEINID, scheinId);

            //Patientenname
            if (!String.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                // Name affix, prefix word and title are cut to 20 characters; name and first name
                // are cut to 45. A value over its limit is cut before any trimming, so spaces
                // within the kept part remain. Affix and title within the limit are trimmed;
                // prefix word, name and first name never are.
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey._3114_NAMENSZUSATZ, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3114_NAMENSZUSATZ, kvk.NameAffix.Trim());
                }
            }

            if (!String.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey._3135_VORSATZWORT, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3135_VORSATZWORT, kvk.Vorsatzwort);
                }
            }

            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey._3115_NAME_PATIENT, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey._3115_NAME_PATIENT, kvk.Name);
            }

            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey._3116_VORNAME_PATIENT, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey._3116_VORNAME_PATIENT, kvk.FirstName);
            }

            NewPackage(scheinData, FieldKey._3117_GEBDATUM, kvk.DateOfBirthForADT(true));

            if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey._3118_TITEL, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3118_TITEL, kvk.Title.Trim());
                }
            }

            // patientName is only used in the exception messages below. It reads "Name,
            // FirstName", or just one part when the other is empty.
            string patientName = string.Empty;

            if (!String.IsNullOrEmpty(kvk.Name))
            {
                patientName = kvk.Name;
            }

            if (!String.IsNullOrEmpty(kvk.FirstName))
            {
                if (patientName.Length > 0)
                {
                    patientName += ", ";
                }

                patientName += kvk.FirstName;
            }

            // There are three cases for the card number. With no MembershipID, only a valid
            // historical KVK number is written, as 3119. With a MembershipID and a defined card
            // type, the ID must match the insurant-ID pattern and is written as 3131; otherwise an
            // exception is thrown. With an undefined card type, the MembershipID itself must be 6
            // to 12 digits and goes to 3119; otherwise an exception is thrown.
            if (String.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!String.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, idRegExString))
                {
                    NewPackage(scheinData, FieldKey._3119_KVK_NR, kvk.HistoricalKVKNumber);
                }
            }
            else if (kvk.CardType != KVKCardType.undefined)
            {
                if (Regex.IsMatch(kvk.MembershipID, personIdRegExString))
                {
                    NewPackage(scheinData, FieldKey._3131_VERSICHERTEN_ID, kvk.MembershipID);

                    // The insurant type starts as the card type's integer value minus one.
                    int versichertenArt = (int)kvk.CardType;

                    versichertenArt--;

                    // Without a read date, 3108 is "0". With one, 3109 and the clamping below are
                    // both skipped for the three handover and OeGD referral subgroups.
                    if (kvk.LastRead.HasValue)
                    {
                        if (
                            container.Schein.FK4239 != ScheinUntergruppe.UeberweisungUeBeschein &&
                            container.Schein.FK4239 != ScheinUntergruppe.UeberweisungPatientDurchOeGD &&
                            container.Schein.FK4239 != ScheinUntergruppe.UeberweisungPatientDurchOeGDGebuehrenordnung)
                        {
                            string cdmVersion = FixCDMVersion(kvk.CDMVersion, false);
                            if (!String.IsNullOrEmpty(cdmVersion))
                            {
                                NewPackage(scheinData, FieldKey._3109_CDM_VERSION, cdmVersion);
                                cdmEstablishedForSchein = true;
                            }
                        }

                        // Without a reader approval number, the value is clamped to 1..2 outside
                        // the three subgroups: a card type with integer value 1 gives 0 and
                        // becomes 1, and value 4 gives 3 and becomes 2. Inside those subgroups the
                        // unclamped value is written. With a reader approval number, 3108 is "0".
                        if (String.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                        {
                            if (
                                container.Schein.FK4239 != ScheinUntergruppe.UeberweisungUeBeschein &&
                                container.Schein.FK4239 != ScheinUntergruppe.UeberweisungPatientDurchOeGD &&
                                container.Schein.FK4239 != ScheinUntergruppe.UeberweisungPatientDurchOeGDGebuehrenordnung)
                            {
                                if (versichertenArt <= 0)
                                {
                                    versichertenArt = 1;
                                }
                                if (versichertenArt > 2)
                                {
                                    versichertenArt = 2;
                                }

                                NewPackage(scheinData, FieldKey._3108_VERSICHERTENART, versichertenArt.ToString());
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey._3108_VERSICHERTENART, versichertenArt.ToString());
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey._3108_VERSICHERTENART, "0");
                        }
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey._3108_VERSICHERTENART, "0");
                    }
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
                }

                // A valid historical KVK number is written as 3119 next to 3131.
                if (!String.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, idRegExString))
                {
                    NewPackage(scheinData, FieldKey._3119_KVK_NR, kvk.HistoricalKVKNumber);
                }
            }
            else if (Regex.IsMatch(kvk.MembershipID, idRegExString))
            {
                NewPackage(scheinData, FieldKey._3119_KVK_NR, kvk.MembershipID);
            }
            else
            {
                throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
            }

            // Street is cut to 46 characters, house number to 9 and address supplement to 40.
            // Over-long values are cut before trimming, and shorter ones are trimmed.
            if (!String.IsNullOrEmpty(kvk.StreetOhneHN) && !String.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey._3121_STRASSE, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3121_STRASSE, kvk.StreetOhneHN.Trim());
                }
            }

            if (!String.IsNullOrEmpty(kvk.Hausnummer) && !String.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey._3123_HAUSNUMMER, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3123_HAUSNUMMER, kvk.Hausnummer.Trim());
                }
            }

            if (!String.IsNullOrEmpty(kvk.AnschriftZusatz) && !String.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey._3129_ANSCHRIFTENZUSATZ, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3129_ANSCHRIFTENZUSATZ, kvk.AnschriftZusatz.Trim());
                }
            }

            // VerifyZipCodeAndSubstitution may replace zipCode through the ref argument. The
            // substitute postcode is used for 3126 only under Ktab.ErsatzverfahreNachAbkommen;
            // otherwise the card's ZipCode is written when it is set.
            string zipCode = kvk.ZipCodeSubstitute;
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCode);

            // Ersatzverfahren nach Abkommen
            if (!String.IsNullOrEmpty(zipCode) && !String.IsNullOrEmpty(zipCode.Trim()) && container.Schein.FK4106 == Ktab.ErsatzverfahreNachAbkommen)
            {
                NewPackage(scheinData, FieldKey._3126_POSTLEITZAHL, zipCode.Trim());
            }
            else if (!String.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey._3126_POSTLEITZAHL, kvk.ZipCode);
            }

            // 3128 takes the trimmed WLC. If there is none, "D" is written only when 3109 was
            // written for this Schein and the postbox WLC is blank as well.
            if (!String.IsNullOrEmpty(kvk.WLC) && !String.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey._3128_WLC, kvk.WLC.Trim());
            }
            else if (cdmEstablishedForSchein)
            {
                if (String.IsNullOrEmpty(kvk.PostfachWLC) || String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    // OK. Wir erkennen, dass eine CDMVersion stempelt und kein WLC
                    // hier muss wohl ein Irrtum von SOLRALIN stecken!
                    // Wir tragen dann ein "D" als WLC ein

                    NewPackage(scheinData, FieldKey._3128_WLC, "D");
                }
            }

            // City and postbox city are cut to 40 characters. The city is never trimmed, while a
            // postbox city within the limit is.
            if (!String.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey._3127_WOHNORT, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3127_WOHNORT, kvk.City);
                }
            }

            if (!String.IsNullOrEmpty(kvk.PostfachZipCode) && !String.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey._3133_POSTFACHPLZ, kvk.PostfachZipCode.Trim());
            }

            if (!String.IsNullOrEmpty(kvk.PostfachCity) && !String.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey._3134_POSTFACHORT, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3134_POSTFACHORT, kvk.PostfachCity.Trim());
                }
            }

            if (!String.IsNullOrEmpty(kvk.Postfach) && !String.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // The 8-character limit applies to the value CleanPostfachString returns, not to
                // the raw postbox.
                string postfachToWrite = CleanPostfachString(kvk.Postfach);

                if (postfachToWrite.Length > 8)
                {
                    NewPackage(scheinData, FieldKey._3135_POSTFACH, postfachToWrite.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3135_POSTFACH, postfachToWrite.Trim());
                }
            }

            if (!String.IsNullOrEmpty(kvk.PostfachWLC) && !String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey._3136_POSTFACHANSCHRIFTENKENNZEICHEN, kvk.PostfachWLC.Trim());
            }

            // A WOP of one or two characters is written trimmed. Otherwise, when a CDM version is
            // stamped and CompareCDMVersion against "5.2.0" returns zero or more, _EgkKV is
            // written. A WOP that is too long, combined with a lower or missing CDM version,
            // writes no 3132.
            if (!String.IsNullOrEmpty(container.KVK.WOP) && !String.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2) 
            {
                NewPackage(scheinData, FieldKey._3132_WOP, container.KVK.WOP.Trim());
            }
            else if (!String.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                if (CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
                {
                    //Die KV erwartet bei der eGK nun, dass der Int-Wert 00 an KVDT gesendet wird und keine leeren Kinder mehr
                    NewPackage(scheinData, FieldKey._3132_WOP, _EgkKV);
                }
            }

            // egk oder e-KVK
            switch (kvk.InsurantType)
            {
                // Only these three insurant types write 3122; every other type writes nothing.
                case InsurantTypes.EgkFsK:
                    NewPackage(scheinData, FieldKey._3122_STRASSENSCHLUESSEL, "1");
                    break;
                case InsurantTypes.EgkAsylbLgBeh:
                    NewPackage(scheinData, FieldKey._3122_STRASSENSCHLUESSEL, "3");
                    break;
                case InsurantTypes.IK_Nummer:
                    NewPackage(scheinData, FieldKey._3122_STRASSENSCHLUESSEL, "5");
                    break;
            }

            // 3124 is always written; any Gender value other than Male, Female and Unknown becomes
            // "U".
            switch (container.Patient.Gender)
            {
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey._3124_GESCHLECHT, "M");
                    break;

                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey._3124_GESCHLECHT, "W");
                    break;

                case GenderDef.Unknown:
                    NewPackage(scheinData, FieldKey._3124_GESCHLECHT, "X");
                    break;

                default:
                    NewPackage(scheinData, FieldKey._3124_GESCHLECHT, "U");
                    break;
            }
        }
    }
}
