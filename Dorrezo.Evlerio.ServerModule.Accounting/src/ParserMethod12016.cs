/*
 * Builds KVDT accounting packages for one cost center out of scheine, patient card data and the
 * accounting configuration. Each Parse method creates a PackageData, sets its type and fills it
 * through the base helpers NewPackage, NewOptionalPackage, AddTo and AddChunkedDataToPackage,
 * which nest SubPackageData under a parent into a field tree. The case methods Parse0101 to
 * Parse0104 first run ParseCommonPackages, which adds patient, schein, service and diagnosis
 * fields, and then add the fields of their schein kind. Header, record-frame, practice and round
 * robin packages come from separate methods, and ParseRvsa reads certificates from the database
 * and per-cost-center settings from the property service.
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
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Configuration, cost center and field helpers come from the base class. The class adds only
    /// constants, so each Parse call builds a new PackageData and no state carries over from one
    /// call to the next.
    /// </summary>
    internal class ParserMethod12016 : AbstractParserMethod
    {
        private const string _EgkFlag = "1";
        /// <summary>
        /// Written as the 3135 value when the card has no usable WOP but its CDM version compares
        /// at or above 5.2.0.
        /// </summary>
        private const string _EgkKV = "00"; //Sonstige Kasse
        public ParserMethod12016(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        { }

        /// <summary>
        /// Marks the end of the header. Its package holds no fields, only the HeaderEnd type.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData pack = new PackageData();
            pack.Type = PackageDataType.HeaderEnd;

            return pack;
        }

        /// <summary>
        /// Builds the common header from the values collected in adt0Info. Fields are added in this
        /// fixed order, and NewPackage is used for most of them, so a field is emitted even when
        /// its source value is empty.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData pack = new PackageData();
            pack.Type = PackageDataType.CommonHeader;

            NewPackage(pack, FieldKey.KbvNumber, adt0Info.KbvNumber);
            // The recipient comes from the base helper GetEmpfaenger9102FromBSNR, called with
            // true, and not from adt0Info.
            NewPackage(pack, FieldKey.Empfaenger9102, GetEmpfaenger9102FromBSNR(true));
            NewPackage(pack, FieldKey.DateiBearbeitungsentwickler9212, adt0Info.FK9212);
            NewPackage(pack, FieldKey.ArztId0102, adt0Info.Fk0102);
            NewPackage(pack, FieldKey.ArztBezeichnung0121, adt0Info.Fk0121);
            NewPackage(pack, FieldKey.ArztAnschrift0122, adt0Info.Fk0122);
            NewPackage(pack, FieldKey.ArztOrt0123, adt0Info.Fk0123);
            NewPackage(pack, FieldKey.ArztTelefon0124, adt0Info.Fk0124);

            // 0125, 0111, 0131 and 0132 are optional. Each is added only when its value is neither
            // null nor empty, while the neighbouring fields are added unconditionally.
            if (string.IsNullOrEmpty(adt0Info.Fk0125) == false)
            { 
                NewPackage(pack, FieldKey.ArztWLC0125, adt0Info.Fk0125);
            }

            if (string.IsNullOrEmpty(adt0Info.Fk0111) == false)
            {
                NewPackage(pack, FieldKey.ArztTitel0111, adt0Info.Fk0111);
            }
            NewPackage(pack, FieldKey.ArztPostfachOrt0126, adt0Info.Fk0126);
            NewPackage(pack, FieldKey.ArztPostfach0127, adt0Info.Fk0127);
            NewPackage(pack, FieldKey.ArztZipCode0128, adt0Info.Fk0128);
            NewPackage(pack, FieldKey.ArztFax0129, adt0Info.Fk0129);
            NewPackage(pack, FieldKey.ArztEMail0130, adt0Info.Fk0130);

            if (string.IsNullOrEmpty(adt0Info.Fk0131) == false)
            {
                NewPackage(pack, FieldKey.ArztVNR0131, adt0Info.Fk0131);
            }

            NewPackage(pack, FieldKey.ArztBSNR0103, adt0Info.Fk0103);
            if (string.IsNullOrEmpty(adt0Info.Fk0132) == false)
            {
                NewPackage(pack, FieldKey.DruckKennzeichen0132, adt0Info.Fk0132);
            }

            // The creation date is the server's current day, formatted with the invariant culture
            // as eight digits (four for the year, two each for month and day), so the result does
            // not depend on the thread culture.
            NewPackage(pack, FieldKey.DateiErstellungsdatum9218, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The quarter is taken from the configuration through its ToString, not from adt0Info.
            NewPackage(pack, FieldKey.AccountingQuartal, CurrentAccountingConfig.Quartal.ToString());            
            // NewOptionalPackage is used for 9250, so adding it is left to that helper when the
            // value is absent.
            NewOptionalPackage(pack, FieldKey.Fk9250TestcaseIdentificationData, adt0Info.FK9250);
            return pack;
        }

        /// <summary>
        /// Opens a common record with today's date in the same eight-digit format, the destination
        /// encoding sign and the counter text in containedPackages. All three are passed through as
        /// given.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData pack = new PackageData();
            pack.Type = PackageDataType.BeginCommonRecord;

            NewPackage(pack, FieldKey.ErstellungsDatumCon0, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(pack, FieldKey.DestinationEncoding9104, destEncodingSign);
            NewPackage(pack, FieldKey.Zaehler, containedPackages);

            return pack;
        }

        /// <summary>
        /// Closes the record opened by ParseCon0. The package holds only the EndCommonRecord type.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            PackageData pack = new PackageData();
            pack.Type = PackageDataType.EndCommonRecord;
            return pack;
        }

        internal override PackageData ParsePrax()
        {
            //We don't support that anymore
            return null;
        }

        /// <summary>
        /// Service package for the practice level. All BSNR content is added by the base method
        /// ParseBSNRs0201, which receives the full schein list and null for its third argument.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData pack = new PackageData();
            pack.Type = PackageDataType.Service;

            ParseBSNRs0201(pack, scheine, null);

            return pack;
        }

        /// <summary>
        /// Returns null in two cases: when the scheine yield no BSNR/LANR pairs, or when no service
        /// on any schein uses a GOP found among the round robin certificates. Otherwise it returns
        /// one RoundRobinStatic package with an 8003 block for every BSNR.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // The outer dictionary is keyed by BSNR. Only its keys and its count are used here.
            Dictionary<string, Dictionary<string, long>> bsnrlanr = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData packageData = null;

            if (bsnrlanr.Count > 0)
            {
                // One DbContext serves both the global certificate query and the per-cost-center
                // queries below, and it is disposed when the method leaves, including when it
                // throws.
                using (var db = new DbContext())
                {
                    // Loads certificates using the arguments 0, an empty string, a one-element
                    // array and DateTime.MinValue. Only the GOP of each certificate is used from
                    // this result.
                    var data = new RoundRobinData(db)
                        .GetRVCertificates(0, "", new long[1], DateTime.MinValue);

                    // Collects distinct GOPs. For example, certificates with GOPs A, B and A give
                    // the list A, B.
                    List<string> gopList = new List<string>();
                    foreach (RVCertificate cert in data)
                    {
                        if (!gopList.Contains(cert.GOP)) gopList.Add(cert.GOP);
                    }

                    // Stops at the first service whose FK5001 is in the GOP list. The three breaks
                    // leave the inner, middle and outer loops in turn, so no further scheine are
                    // scanned.
                    bool needsRVData = false;
                    foreach (KVKScheinContainer container in scheine)
                    {
                        foreach (List<Leistung> leistungsList in container.Leistung.Values)
                        {
                            foreach (Leistung l in leistungsList)
                            {
                                if (gopList.Contains(l.FK5001) == true)
                                {
                                    needsRVData = true;
                                    break;
                                }
                            }

                            if (needsRVData) break;
                        }
                        if (needsRVData) break;
                    }

                    if (needsRVData == true)
                    {
                        packageData = new PackageData();
                        packageData.Type = PackageDataType.RoundRobinStatic;

                        foreach (var kvp in bsnrlanr)
                        {
                            // A BSNR that resolves to no cost center aborts the whole method with
                            // an exception. Any 8003 entries already added for earlier BSNRs are
                            // discarded along with the package.
                            CostCenter cc = FindCostCenterByBSNR(kvp.Key);
                            if (cc != null)
                            {
                                SubPackageData subPackageData = NewPackage(packageData, FieldKey.RoundRobinBsnr8003, kvp.Key);

                                // Settings are read per cost center from the RoundRobin property
                                // path. Missing values fall back to false, 0 and an empty string.
                                IPropertyContainer propContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);

                                bool participate = propContainer.GetBoolean("RV_Participation", false);
                                long unitUse = propContainer.GetInt64("RV_UnitUse", 0);
                                // Materials is a pipe-separated list of flags indexed from 1 by
                                // MaterialID. For example, "1|0|1" selects MaterialID 1 and 3 but
                                // not 2. IDs of 0, or IDs above the flag count (here 3), are
                                // skipped by the bounds checks below, which keeps the index inside
                                // the array.
                                string[] materials = propContainer.GetString("RV_Materials", string.Empty).Split('|');

                                // A participating cost center gets 8218 "1" with its unit and
                                // analysis data nested below. A non-participating one gets 8218
                                // "0" and nothing else.
                                if (participate == true)
                                {
                                    SubPackageData rRSubPackageData = NewPackage(subPackageData, FieldKey.RVMaterialMitgemacht8218, "1");

                                    long[] durchschnitt = new long[1];
                                    // This second query passes the cost center ID and a fresh
                                    // one-element array. When it returns null or an empty list,
                                    // 8218 "1" is written with no 8219 or 8222 children.
                                    var roundRobins = new RoundRobinData(db)
                                        .GetRVCertificates(cc.ID, "", durchschnitt, DateTime.MinValue);

                                    if (roundRobins != null && roundRobins.Count > 0)
                                    {
                                        // With a unit use of 0, an 8219 field "0" is written with
                                        // no manufacturer entries. Any other value becomes the
                                        // 8219 parent for manufacturer pairs.
                                        if (unitUse == 0)
                                        {
                                            NewPackage(rRSubPackageData, FieldKey.RVMaterialNutzungseinheiten8219, unitUse.ToString());
                                        }
                                        else
                                        {
                                            SubPackageData hersteller = NewPackage(rRSubPackageData, FieldKey.RVMaterialNutzungseinheiten8219, unitUse.ToString());

                                            // An 8220/8221 pair is added only for a certificate of
                                            // type RVProdukt whose MaterialID flag is "1". The
                                            // pair holds its unit type with its manufacturer
                                            // nested below.
                                            for (int x = 0; x < roundRobins.Count; x++)
                                            {
                                                if (roundRobins[x].Typ == (long)RVCertificateTypes.RVProdukt
                                                    && roundRobins[x].MaterialID > 0 && roundRobins[x].MaterialID <= materials.Length
                                                    && materials[roundRobins[x].MaterialID - 1] == "1")
                                                {
                                                    NewPackage(
                                                        NewPackage(hersteller, FieldKey.RVMaterialHerstellerVerbrauch8220, roundRobins[x].Unittyp),
                                                        FieldKey.RVMaterialHerstellerVerbrauchHersteller8221,
                                                        roundRobins[x].Manufacturer);
                                                }
                                            }
                                        }

                                        // Every certificate gets an 8222/8223 pair, selected or
                                        // not. 8223 is 0 when the material is not selected, and
                                        // also 0 for an RVProdukt when the unit use is 0.
                                        // Otherwise it is the certificate's Typ. For example, a
                                        // selected non-product certificate of Typ 3 gives "3".
                                        for (int x = 0; x < roundRobins.Count; x++)
                                        {
                                            long analyt = 0;
                                            if (roundRobins[x].MaterialID > 0 && roundRobins[x].MaterialID <= materials.Length
                                                && materials[roundRobins[x].MaterialID - 1] == "1")
                                            {
                                                if (unitUse == 0 && roundRobins[x].Typ == (long)RVCertificateTypes.RVProdukt)
                                                {
                                                    analyt = 0;
                                                }
                                                else
                                                {
                                                    analyt = roundRobins[x].Typ;
                                                }
                                            }

                                            NewPackage(
                                                NewPackage(rRSubPackageData, FieldKey.RVMaterialAnalyse8222, roundRobins[x].AnalytID),
                                                FieldKey.RVMaterialAnalyseKostenentraeger8223, analyt.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    NewPackage(subPackageData, FieldKey.RVMaterialMitgemacht8218, "0");
                                }
                            }
                            else
                            {
                                // The message tells the user that they lack access to the required
                                // cost centers.
                                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }

            return packageData;
        }

        /// <summary>
        /// Emergency case. The common fields are added first, and the package type is set only
        /// after ParseCommonPackages has run.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData itemdataPackage = new PackageData();
            ParseCommonPackages(container, itemdataPackage);
            itemdataPackage.Type = PackageDataType.Notfallbehandlung;

            NotfallSchein notfallSchein = container.Schein as NotfallSchein;
            if (notfallSchein != null)
            {
                // The treatment period is written only when both Von and Bis are set. The two
                // eight-digit dates are joined into one 16-character value, Von first.
                if (notfallSchein.FK4125Von.HasValue == true)
                {
                    if (notfallSchein.FK4125Bis.HasValue == true)
                    {
                        NewPackage(itemdataPackage, FieldKey.BehandlungsTag4231,
                            notfallSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
                            + notfallSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            // For a schein that is not a NotfallSchein, no 4242 and no 4251 are written. A
            // NotfallSchein always gets 4251 from FK4243.
            if (notfallSchein != null)
            {
                NewOptionalPackage(itemdataPackage, FieldKey.BegruendeterAbrechnungsfall4242, notfallSchein.FK4126);
                NewPackage(itemdataPackage, FieldKey.EGKVersichertenart4251, notfallSchein.FK4243);
            }

            return itemdataPackage;
        }

        /// <summary>
        /// Belegarzt case. The issue date, and the delivery date when the patient has one, are
        /// written whatever the schein type. When the schein is not a BelegaerztlicheBehandlung,
        /// the method returns right after them.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData itemdataPackage = new PackageData();
            ParseCommonPackages(container, itemdataPackage);
            itemdataPackage.Type = PackageDataType.Belegarzt;

            BelegaerztlicheBehandlung belegaerztlicheBehandlung = container.Schein as BelegaerztlicheBehandlung;
            NewPackage(itemdataPackage, FieldKey.ScheinAusstellungsdatum4102,
                container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (belegaerztlicheBehandlung != null)
                NewOptionalPackage(itemdataPackage, FieldKey.BegruendeterAbrechnungsfall4242, belegaerztlicheBehandlung.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(itemdataPackage, FieldKey.EntbindungsDatum4215,
                    container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (belegaerztlicheBehandlung == null)
            {
                return itemdataPackage;
            }

            // Indikationsdiagnosen
            if (belegaerztlicheBehandlung.FK4239 == ScheinUntergruppe.InstitutDurchgangsarzt)
            {
                // For the InstitutDurchgangsarzt subgroup, the three indication diagnoses and the
                // 4223/4254 pair are added without checking FK4218. For other subgroups, the pair
                // is added only when FK4218 has text and no diagnoses are added.
                AddTo(itemdataPackage, FieldKey.EinweiserIndikationsDiagnoseNotfall4235,
                    belegaerztlicheBehandlung.FK4205, 60);
                AddTo(itemdataPackage, FieldKey.EinweiserIndikationsDiagnoseVerwendungszweck4237, belegaerztlicheBehandlung.FK4207, 60);
                AddTo(itemdataPackage, FieldKey.EinweiserIndikationsDiagnoseKrankenhaus4238, belegaerztlicheBehandlung.FK4208, 60);
                NewPackage(NewPackage(itemdataPackage, FieldKey.BGKennzeichen4223, belegaerztlicheBehandlung.FK4218),
                    FieldKey.AbrechnungsinstitutBN4254, belegaerztlicheBehandlung.FK4242);
            }
            else if (!string.IsNullOrEmpty(belegaerztlicheBehandlung.FK4218))
            {
                // The 4254 value is nested as a child of the 4223 field instead of being added
                // beside it.
                NewPackage(NewPackage(itemdataPackage, FieldKey.BGKennzeichen4223, belegaerztlicheBehandlung.FK4218),
                    FieldKey.AbrechnungsinstitutBN4254, belegaerztlicheBehandlung.FK4242);
            }

            // (Stationaere) Behandlung
            foreach (FK4233 item in belegaerztlicheBehandlung.FK4233)
            {
                // Each stationary period in FK4233 gives one 4231 value of 16 characters, Von
                // followed by Bis. An empty list adds nothing.
                NewPackage(itemdataPackage, FieldKey.BehanldungsTag4231,
                    item.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                    item.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Häusliche Krankenpflege
            if (belegaerztlicheBehandlung != null && belegaerztlicheBehandlung.FK4204)
            {
                // Home nursing is sent as the flag "1" and is omitted when FK4204 is false.
                NewPackage(itemdataPackage, FieldKey.Haeuslichekrankenpflege4239, "1");
            }

            return itemdataPackage;
        }

        /// <summary>
        /// Referral and selective-contract case. Its structure follows Parse0103: common fields,
        /// issue date, period and 4242 for an Ueberweisung, and delivery date. A schein of another
        /// type ends after the delivery date.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData itemdataPackage = new PackageData();
            ParseCommonPackages(container, itemdataPackage);
            itemdataPackage.Type = PackageDataType.ErmaechtigteUeberweisungSelektivvertrag;

            NewPackage(itemdataPackage, FieldKey.ScheinAusstellungsdatum4102,
                container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            Ueberweisung ueberweisung = container.Schein as Ueberweisung;
            if (ueberweisung != null)
            {
                // As in the emergency case, 4231 needs both ends of the FK4125 period to be set.
                if (ueberweisung.FK4125Von.HasValue == true)
                {
                    if (ueberweisung.FK4125Bis.HasValue == true)
                    {
                        NewPackage(itemdataPackage, FieldKey.BehandlungsTag4231,
                            ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
                            + ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (ueberweisung != null)
                NewOptionalPackage(itemdataPackage, FieldKey.BegruendeterAbrechnungsfall4242, ueberweisung.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(itemdataPackage, FieldKey.EntbindungsDatum4215,
                    container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (ueberweisung == null)
            {
                return itemdataPackage;
            }

            // Indikationsdiagnosen
            if (ueberweisung.FK4239 == ScheinUntergruppe.Ueberweisung)
            {
                // For the Ueberweisung and SelektivvertragUeberweisung subgroups, FK4205 is passed
                // to AddTo without a null check, while FK4207 and FK4208 are checked. All other
                // subgroups, including SelektivvertragStationaer, check all three.
                AddTo(itemdataPackage, FieldKey.EinweiserIndikationsDiagnoseNotfall4235,
                    ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(itemdataPackage, FieldKey.EinweiserIndikationsDiagnoseVerwendungszweck4237,
                        ueberweisung.FK4207, 60);
                }

                if (ueberweisung.FK4208 != null)
                {
                    AddTo(itemdataPackage, FieldKey.EinweiserIndikationsDiagnoseKrankenhaus4238,
                        ueberweisung.FK4208, 60);
                }
            }
            else if (ueberweisung.FK4239 == ScheinUntergruppe.SelektivvertragUeberweisung)
            {
                AddTo(itemdataPackage, FieldKey.EinweiserIndikationsDiagnoseNotfall4235,
                    ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(itemdataPackage, FieldKey.EinweiserIndikationsDiagnoseVerwendungszweck4237,
                        ueberweisung.FK4207, 60);
                }

                if (ueberweisung.FK4208 != null)
                {
                    AddTo(itemdataPackage, FieldKey.EinweiserIndikationsDiagnoseKrankenhaus4238,
                        ueberweisung.FK4208, 60);
                }
            }
            else
            {
                if (ueberweisung.FK4205 != null)
                {
                    AddTo(itemdataPackage, FieldKey.EinweiserIndikationsDiagnoseNotfall4235,
                        ueberweisung.FK4205, 60);
                }
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(itemdataPackage, FieldKey.EinweiserIndikationsDiagnoseVerwendungszweck4237,
                        ueberweisung.FK4207, 60);
                }

                if (ueberweisung.FK4208 != null)
                {
                    AddTo(itemdataPackage, FieldKey.EinweiserIndikationsDiagnoseKrankenhaus4238,
                        ueberweisung.FK4208, 60);
                }
            }

            // Behandlung
            if (!string.IsNullOrEmpty(ueberweisung.FK4218))
            {
                // A BG mark in FK4218 gives 4223 with 4254 nested below. Without it, FK4219 is
                // written under a different key, so exactly one of the two branches adds a field.
                NewPackage(NewPackage(itemdataPackage, FieldKey.BGKennzeichen4223, ueberweisung.FK4218),
                    FieldKey.AbrechnungsinstitutBN4254, ueberweisung.FK4242);
            }
            else
            {
                NewPackage(itemdataPackage, FieldKey.IKAbrechnungsinataltBgKennz, ueberweisung.FK4219);
            }

            if (string.IsNullOrEmpty(ueberweisung.FK4220) == false)
            {
                // 4240 is added only when FK4220 has text.
                NewPackage(itemdataPackage, FieldKey.WeiterbehandelnderArzt4240, ueberweisung.FK4220);
            }

            //Selektivvertrag
            if (ueberweisung.FK4239 == ScheinUntergruppe.SelektivvertragUeberweisung || ueberweisung.FK4239 == ScheinUntergruppe.SelektivvertragStationaer)
            {
                // Maps the referral kind to 4224. ZeitstempelVertrag gives 4,
                // ZeitstempelVerfuegung 1 and Fallpauschale 2. KeinZeitstempel gives 1 for
                // SelektivvertragStationaer and 3 otherwise. Any other kind writes no 4224.
                switch (ueberweisung.FK4221)
                {
                    case UeberweisungsArt.ZeitstempelVertrag:
                        NewPackage(itemdataPackage, FieldKey.SelektivvertragUeberweisungsart4224, "4");
                        break;
                    case UeberweisungsArt.ZeitstempelVerfuegung:
                        NewPackage(itemdataPackage, FieldKey.SelektivvertragUeberweisungsart4224, "1");
                        break;
                    case UeberweisungsArt.Fallpauschale:
                        NewPackage(itemdataPackage, FieldKey.SelektivvertragUeberweisungsart4224, "2");
                        break;
                    case UeberweisungsArt.KeinZeitstempel:
                        if (ueberweisung.FK4239 == ScheinUntergruppe.SelektivvertragStationaer)
                        { 
                            NewPackage(itemdataPackage, FieldKey.SelektivvertragUeberweisungsart4224, "1");
                        }
                        else
                        {
                            NewPackage(itemdataPackage, FieldKey.SelektivvertragUeberweisungsart4224, "3");
                        }
                        break;
                }

                // The institute mark 4221 carries 4241 as its child. Both are skipped when FK4217
                // is empty, even if FK4241 has a value.
                if (string.IsNullOrEmpty(ueberweisung.FK4217) == false)
                {
                    NewPackage(NewPackage(itemdataPackage, FieldKey.SelektivvertragUeberInstitutKenntlichmachung4221, ueberweisung.FK4217),
                        FieldKey.SelektivvertragUeberweisungsInstitutsKennzeichen4241, ueberweisung.FK4241);
                }
                if (string.IsNullOrEmpty(ueberweisung.FK4229) == false)
                {
                    NewPackage(itemdataPackage, FieldKey.KnappschaftsKennzeichen4233, ueberweisung.FK4229);
                }
            }

            // Psychotherapie
            if (ueberweisung.FK4234)
            {
                // The psychotherapy block is added only when FK4234 is set. Its dates come from
                // the FK4235 list.
                ParsePsychoTherapy(ueberweisung.FK4235, itemdataPackage);
            }


            // Häusliche Krankenpflege
            if (ueberweisung != null && ueberweisung.FK4204)
            {
                NewPackage(itemdataPackage, FieldKey.Haeuslichekrankenpflege4239, "1");
            }

            return itemdataPackage;
        }

        /// <summary>
        /// Ambulant case. Its steps follow the other case methods, and each block specific to
        /// AmbulanteBehandlung is guarded by the type check so that other schein types get only the
        /// common fields, issue date and delivery date.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData itemdataPackage = new PackageData();
            ParseCommonPackages(container, itemdataPackage);
            itemdataPackage.Type = PackageDataType.AmbulanteBehandlung;

            NewPackage(itemdataPackage, FieldKey.ScheinAusstellungsdatum4102,
                container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            AmbulanteBehandlung ambulante = container.Schein as AmbulanteBehandlung;
            if (ambulante != null)
            {
                // Both dates must be present, checked here in the order Bis then Von, before the
                // 16-character period is written.
                if (ambulante.FK4125Bis.HasValue == true)
                {
                    if (ambulante.FK4125Von.HasValue == true)
                    {
                        NewPackage(itemdataPackage, FieldKey.BehandlungsTag4231,
                            ambulante.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
                            + ambulante.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (ambulante != null)
                NewOptionalPackage(itemdataPackage, FieldKey.BegruendeterAbrechnungsfall4242, ambulante.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(itemdataPackage, FieldKey.EntbindungsDatum4215,
                    container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Psychotherapie
            if (ambulante != null && ambulante.FK4234)
            {
                // Psychotherapy, innovation fund and home nursing each depend on their own boolean
                // flag, so any combination of the three can appear.
                ParsePsychoTherapy(ambulante.FK4235, itemdataPackage);
            }

            // Innovationsfond
            if (ambulante != null && ambulante.FK4236)
            {
                NewPackage(itemdataPackage, FieldKey.Innovationsfond4263, "1");
            }

            // Häusliche Krankenpflege
            if (ambulante != null && ambulante.FK4204)
            {
                NewPackage(itemdataPackage, FieldKey.Haeuslichekrankenpflege4239, "1");
            }

            return itemdataPackage;
        }

        /// <summary>
        /// Adds one 4237 "1" field. Under it, each FK4235 entry gets a 4238 child with its
        /// first-approval date, an optional 4245 date when FK4247 is set, and approved services
        /// added by ParseBewilligteLeistung. An empty list leaves 4237 without children.
        /// </summary>
        protected override void ParsePsychoTherapy(System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psychotherapiePackage = NewPackage(scheinData, FieldKey.Psychotherapie4237, "1");

            foreach (FK4235 item in anerkennungsBescheidDatums)
            {
                SubPackageData anerkennungsBescheidDatumsPackage = NewPackage(psychotherapiePackage, FieldKey.AnerkennungsbescheidDatumerstmalig4238,
                    item.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if (item.FK4247.HasValue == true)
                {
                    NewPackage(anerkennungsBescheidDatumsPackage, FieldKey.AnerkennungsbescheidDatumGierig4245,
                        item.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                ParseBewilligteLeistung(item, anerkennungsBescheidDatumsPackage);
            }
        }

        /// <summary>
        /// Adds the fields shared by every case in a fixed sequence: patient and card (3000),
        /// schein header (4000), services (5000), diagnoses (6000), then permanent diagnoses
        /// (3670). The AKR flag is read once from the cost center and filters both diagnosis
        /// groups.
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
        /// Adds one 3673 entry per permanent diagnosis with its sureness as a 3674 child. When AKR
        /// is active, only diagnoses marked IsAbrechnungsrelevant are written. When AKR is off, all
        /// of them are written.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Dauerdiagnosen auf Scheinebene
            foreach (PermanentScheinDiagnosis permScheinDiagnosis in container.PermanentDiagnoses)
            {
                if ((AKRAktiv == false) || (permScheinDiagnosis.IsAbrechnungsrelevant == true))
                {
                    SubPackageData diagnosePackage = NewPackage(scheinData, FieldKey.DauerDiagnoses3673,
                        permScheinDiagnosis.PermanentDiagnosis.FK3673);
                    NewPackage(diagnosePackage, FieldKey.DauerDiagnoseGesichert3674, DiagnosticSurenessToString(permScheinDiagnosis.FK3674));
                    // A localization of 0 is left out. Any other value is converted by
                    // SideLocalizationToString.
                    if (permScheinDiagnosis.FK3675 != 0)
                    {
                        NewPackage(diagnosePackage, FieldKey.DauerDiagnoseLokalisation3675, SideLocalizationToString(permScheinDiagnosis.FK3675));
                    }

                    // The free text and the change mark are handed to AddTo with the value 60.
                    AddTo(diagnosePackage, FieldKey.DauerDiagnoseSonstigesText3676, permScheinDiagnosis.FK3676, 60);
                    AddTo(diagnosePackage, FieldKey.DauerDiagnoseKennzeichenaenderung3677, permScheinDiagnosis.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Adds a 6001 entry per schein diagnosis, filtered by AKR the same way as Parse3670, with
        /// the ICD code taken from the diagnosis behind CustomDiagnosis.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Diagnosen auf Scheinebene
            foreach (ScheinDiagnosis scheinDiagnose in container.Diagnoses)
            {
                if ((AKRAktiv == false) || (scheinDiagnose.IsAbrechnungsrelevant == true))
                {
                    SubPackageData diagnosePackage = NewPackage(scheinData, FieldKey.ScheinDiagnose6001,
                        scheinDiagnose.CustomDiagnosis.Diagnosis.FK6001);
                    // Sureness is written only when it is not Undefined and is a declared member
                    // of DiagnosticSureness. A numeric value cast into the enum without a matching
                    // name is therefore skipped instead of converted.
                    if (scheinDiagnose.FK6003 != DiagnosticSureness.Undefined &&
                    Enum.IsDefined(typeof(DiagnosticSureness), scheinDiagnose.FK6003))
                    {
                        NewPackage(diagnosePackage, FieldKey.ScheinDiagnoseGesichert6002, DiagnosticSurenessToString(scheinDiagnose.FK6003));
                    }

                    // A side of NotDefined is left out. Other values become a 6004 child.
                    if (scheinDiagnose.FK6004 != SideLocalization.NotDefined)
                    {
                        NewPackage(diagnosePackage, FieldKey.ScheinDiagnoseLokalisation6004, SideLocalizationToString(scheinDiagnose.FK6004));
                    }

                    AddTo(diagnosePackage, FieldKey.ScheinDiagnoseSonstigesText6006, scheinDiagnose.FK6006, 60);
                    AddTo(diagnosePackage, FieldKey.ScheinDiagnoseKennzeichenaenderung6008, scheinDiagnose.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Builds the service tree. Each visit (a key of container.Leistung) gets a 5000 date
        /// entry, and each of its services gets a 5005 child carrying FK5001. Additional data is
        /// attached under the 5005 entry, then the service BSNR, LANR and ASV number.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                // The date comes from VisitStarts only, in the eight-digit format. Two visits on
                // the same day produce two separate 5000 entries.
                SubPackageData visitPackageData = NewPackage(scheinData, FieldKey.ScheinLeistungDatum5000,
                    visit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[visit])
                {
                    SubPackageData itemPackageData = NewPackage(visitPackageData, FieldKey.ScheinLeistungGOP5005, leistung.FK5001);
                    // The count is written only for quantities from 2 to 99, padded to two digits.
                    // For example, 5 gives "05" and 12 gives "12", while 1 or 100 writes no 5022.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(itemPackageData, FieldKey.ScheinLeistungZahlungspflichtigerAnzahl5022,
                            leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These hold detached sub-packages that are built while the additional data is
                    // read and attached below only in fixed parent-child combinations. If the same
                    // kind of entry appears more than once, only the last one is kept.
                    SubPackageData pngAblSub = null;
                    SubPackageData lsr2Sub = null;
                    SubPackageData diagSub = null;
                    SubPackageData psmSub = null;
                    SubPackageData psmTypSub = null;
                    SubPackageData gmsTypSub = null;

                    // pngAblTemp collects uGInformationsgehalt entries, and psmTempNotUsed
                    // collects Gesamtkosten entries. The two lists are paired by GroupPosition
                    // after the loop.
                    List<LeistungsZusatz> pngAblTemp = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> psmTempNotUsed = new List<LeistungsZusatz>();
                    SubPackageData rrmTypSub = null;
                    SubPackageData rrmNtSub = null;
                    SubPackageData rvmTypSub = null;
                    SubPackageData rvmNtSub = null;
                    // The texts for a kind of entry are gathered by GetAllZusatztexteForZusatz.
                    // Whitespace-only results are skipped by the second check, because
                    // IsNullOrEmpty alone lets them through.
                    string zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.RbAusgefuhrt, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        // This 5305 value is not added under the service directly. It is used only
                        // as the child text of an Eingangsdatum entry, so it is dropped when no
                        // Eingangsdatum exists.
                        psmTypSub = NewPackage((SubPackageData)null, FieldKey.ScheinLeistungLsr2EisWECHSELUntersuchungsnummer5305, zusatztext);
                    }

                    // The kinds read here in combined form are listed again in the empty cases of
                    // the switch, so they are not written a second time per entry.
                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.LeistungskomplexPosition, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(itemPackageData, FieldKey.ScheinLeistungLeistungskomplex5308, zusatztext, 60);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.WeitereErlaeuterungen, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(itemPackageData, FieldKey.ScheinLeistungWeitereErlaeuterungen5309, zusatztext, 60);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.Amtsnummer, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(itemPackageData, FieldKey.ScheinLeistungAmtsnummer5303, zusatztext, 60);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.SpezifizierungKernanteil, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(itemPackageData, FieldKey.ScheinLeistungSpezifikationM5323, zusatztext, 60);
                    }

                    // Transport and material texts are kept aside. They reach the output only as
                    // children of the taxi-transport and vehicle-type entries.
                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.RVNTransport, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        rrmTypSub = NewPackage((SubPackageData)null, FieldKey.RRMTransportTyp8040, zusatztext);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.RVNMaterial, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        rrmNtSub = NewPackage((SubPackageData)null, FieldKey.RRMMaterialNT8041, zusatztext);
                    }

                    // GNR Zusatzangaben
                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        // Maps each additional entry to its field. Entries without a case, and the
                        // listed empty cases, add nothing.
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.DatumVakziniert:
                                // The date text passes through ReverseDate before it is written.
                                // ZielnummerUndKvkIK and JagdlicheFunktion below go through the
                                // same helper.
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungLsr2EisWECHSELImpfdatum5317, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Zeit:
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungLsr2EisWECHSELImpfzeit5321, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LeistungErbr:
                                // LeistungErbr is suppressed for schein type ArztRueckseite.
                                if (container.Schein.ScheinType != ScheinType.ArztRueckseite)
                                {
                                    NewPackage(itemPackageData, FieldKey.ScheinLeistungLeistungErbr5310, zusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.LeistungVollstaendigErbr:
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungLeistungvollstaendigErbr5311, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Datum:
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungPrivateUnfalluntersuchung5302, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ZielnummerUndKvkIK:
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungImpfungTATABSZielnummer5318, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Vertragstyp:
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungVertragstyp5312, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Leistungsbegruendung:
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungLeistungsbegruendung5322, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zusatztext:
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungPngAblwechslung5315, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Empaengerart:
                                pngAblSub = NewPackage((SubPackageData)null, FieldKey.ScheinLeistungAblOderUnzweckBeiPngAbwesendesPersonal5314, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.uGNeueDosisKommentar:
                                diagSub = NewPackage((SubPackageData)null, FieldKey.ScheinLeistungSurrogatdiagnose5330, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Eingangsdatum:
                                psmSub = NewPackage((SubPackageData)null, FieldKey.ScheinLeistungPsmZusatzangabenEingangsdatum5331, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.JagdlicheFunktion:
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungV2Anbieter5326, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.uGInformationsgehalt:
                                pngAblTemp.Add(zusatz);
                                break;
                            case GnrZusatzangabe.AblehnungsgrundPng:
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungAblehnungsgrund5316, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.IK:
                                // The IK text is left-padded with zeros to at least three
                                // characters. For example, "7" becomes "007", and longer values
                                // are unchanged.
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungImpfungTATABSZielnummer5324, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.BOAStatus:
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungBoaStatus5300, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Basversionsnr:
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungBasversionsnr5296, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.EiswechselBasUntersuchungsNummer:
                                lsr2Sub = NewPackage((SubPackageData)null, FieldKey.ScheinLeistungLsr2Untersuchung5313, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Gesamtkosten:
                                psmTempNotUsed.Add(zusatz);
                                break;
                            case GnrZusatzangabe.uGNeueDosis:
                                NewPackage(itemPackageData, FieldKey.ScheinLeistungAendererImpfdatum5325, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.AngebotAktionQualitaetsprojekt:
                                gmsTypSub = NewPackage((SubPackageData)null, FieldKey.ScheinLeistungGmsTyp5340, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.RVNTaxiTransport:
                                // An empty text is replaced by the literal "999999". The same
                                // replacement applies to the vehicle type below.
                                rvmTypSub = NewPackage((SubPackageData)null, FieldKey.RRMTaxiTransport8038,
                                    string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.RVNFahrzeugart:
                                rvmNtSub = NewPackage((SubPackageData)null, FieldKey.RRMFahrzeugart8039,
                                    string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            // The empty cases below write nothing here. Some of these kinds are
                            // written through the combined texts gathered before the loop.
                            case GnrZusatzangabe.Erbrachter_DeliberierterArzt:
                            case GnrZusatzangabe.Erbrachter_PatientenbefragungOderAutonom:
                            case GnrZusatzangabe.Erbrachter_PatientenbefragungUeberEinenBevollmaechtigten:
                            case GnrZusatzangabe.PSKKlasse:
                            case GnrZusatzangabe.Amtsnummer:
                            case GnrZusatzangabe.Phrase:
                            case GnrZusatzangabe.RbAusgefuhrt:
                            case GnrZusatzangabe.Sachkosten:
                            case GnrZusatzangabe.LeistungskomplexPosition:
                            case GnrZusatzangabe.WeitereErlaeuterungen:
                            case GnrZusatzangabe.Erbracht:
                            case GnrZusatzangabe.Vakziniert:
                            case GnrZusatzangabe.Bezeichnung:
                            case GnrZusatzangabe.Arztangebot:
                            case GnrZusatzangabe.uGSurrogatabfrage:
                            case GnrZusatzangabe.uGSurrogatabfrageKommentar:
                            case GnrZusatzangabe.uGSurrogatabfrage3:
                            case GnrZusatzangabe.LaktoseFrei:
                            case GnrZusatzangabe.Dateiname:
                            case GnrZusatzangabe.SpezifizierungKernanteil:
                                break;
                        }
                    }

                    // Attaching in this order fixes the order of these groups under the service:
                    // Eingangsdatum, then examination number, then GMS type, taxi transport and
                    // vehicle type.
                    if (psmSub != null)
                    {
                        if (psmTypSub != null)
                        {
                            // The 5305 text is copied from the held package's Value into the
                            // Eingangsdatum entry through AddChunkedDataToPackage with the value
                            // 60. The held package itself is not attached.
                            AddChunkedDataToPackage(psmSub, FieldKey.ScheinLeistungLsr2EisWECHSELUntersuchungsnummer5305, psmTypSub.Value, 60);
                        }

                        itemPackageData.SubPackages.AddLast(psmSub);
                    }

                    // An Empaengerart entry is nested only inside an examination-number entry.
                    // Without one, the Empaengerart text is discarded.
                    if (lsr2Sub != null)
                    {
                        if (pngAblSub != null)
                        {
                            lsr2Sub.SubPackages.AddLast(pngAblSub);
                        }

                        itemPackageData.SubPackages.AddLast(lsr2Sub);
                    }

                    // A surrogate diagnosis is attached only under a GMS type and is dropped
                    // otherwise.
                    if (gmsTypSub != null)
                    {
                        if (diagSub != null)
                        {
                            gmsTypSub.SubPackages.AddLast(diagSub);
                        }

                        itemPackageData.SubPackages.AddLast(gmsTypSub);
                    }

                    // The transport and material texts are copied by value into their parents,
                    // taxi transport (8038) and vehicle type (8039). Each is lost when its parent
                    // entry is missing.
                    if (rvmTypSub != null)
                    {
                        if (rrmTypSub != null)
                        {
                            AddChunkedDataToPackage(rvmTypSub, FieldKey.RRMTransportTyp8040, rrmTypSub.Value, 60);
                        }

                        itemPackageData.SubPackages.AddLast(rvmTypSub);
                    }

                    if (rvmNtSub != null)
                    {
                        if (rrmNtSub != null)
                        {
                            AddChunkedDataToPackage(rvmNtSub, FieldKey.RRMMaterialNT8041, rrmNtSub.Value, 60);
                        }

                        itemPackageData.SubPackages.AddLast(rvmNtSub);
                    }

                    // Each uGInformationsgehalt entry becomes a 5316 field. At most one
                    // Gesamtkosten entry with the same GroupPosition is nested under it. For
                    // example, with entries in groups 1 and 2 and a single Gesamtkosten in group
                    // 2, only the second 5316 gets a child.
                    foreach (LeistungsZusatz zusatz in pngAblTemp)
                    {
                        SubPackageData pngAblSubTemp = NewPackage(itemPackageData, FieldKey.ScheinLeistungEinzelnebegruendung5316, zusatz.Zusatztext);
                        for (int x = 0; x < psmTempNotUsed.Count; x++)
                        {
                            if (zusatz.GroupPosition == psmTempNotUsed[x].GroupPosition)
                            {
                                NewPackage(pngAblSubTemp, FieldKey.ScheinLeistungUmGroesseurteilungZusatztext, psmTempNotUsed[x].Zusatztext);
                                // Removing the matched entry keeps one Gesamtkosten from being
                                // paired with a second entry of the same group. The break stops
                                // the scan, so the shifted index after RemoveAt is never read.
                                psmTempNotUsed.RemoveAt(x);
                                break;
                            }
                        }
                    }

                    // The service BSNR and LANR are written for every service, after all
                    // additional data. GetBSNRForLeistung resolves the BSNR in the base class.
                    string bsnrForLeistung = GetBSNRForLeistung(leistung);
                    NewPackage(itemPackageData, FieldKey.ScheinLeistungLeistungsBsnr5350, bsnrForLeistung);
                    NewPackage(itemPackageData, FieldKey.ScheinLeistungLeistungsLans5351, leistung.Lanr);

                    // The ASV team number is optional and is written only when present.
                    if (string.IsNullOrEmpty(leistung.ASVNr) == false)
                    {
                        NewPackage(itemPackageData, FieldKey.ScheinLeistungASVTeamnummer5354, leistung.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the schein header fields: subgroup, contract number, billing mark, card reading
        /// data, IK, KV name, person group, DMP mark, fee schedule, billing area, person circle,
        /// transaction number, insurer-change flag and schein subtype.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            bool fixedCDM = false;

            NewPackage(scheinData, FieldKey.ScheinArtUntergruppe4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.ScheinVertragsKennzeichen4103, container.KVK.VKNR);
            // The 4105 billing mark is computed by KtabToString from the schein Ktab, the special
            // person group, the DMP mark and the card's read date together.
            NewPackage(scheinData, FieldKey.ScheinAbrechnungsKennzeichen4105, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.DmpKennzeichen, container.KVK.LastRead));

            // The reader approval number is trimmed and written only when it is not blank. It uses
            // the key ScheinKostentraeger4105.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.ScheinKostentraeger4105, container.KVK.ReaderApprovalNumber.Trim());
            }

            // fixedCDM here only records whether the card was read. It decides the fallback
            // quarter date below and whether the original KV name is sent.
            if (container.KVK.LastRead.HasValue == true)
            {
                fixedCDM = true;
                NewPackage(scheinData, FieldKey.ScheinLeseDatum4106, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // ValidFrom is preferred. Without it, a read card with a CDM version gets the fixed
            // literal below. An unread card, or one without a CDM version, gets no 4131 at all.
            if (container.KVK.ValidFrom.HasValue == true)
            {
                NewPackage(scheinData, FieldKey.ScheinLeseDatumQuartalsErsterTag4131, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (fixedCDM == true && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                string bea2Date = "20111001";
                NewPackage(scheinData, FieldKey.ScheinLeseDatumQuartalsErsterTag4131, bea2Date);
            }

            if (container.KVK.ValidUntil.HasValue == true)
            {
                NewPackage(scheinData, FieldKey.ScheinGueltigkeitBis4110, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A seven-character IK is prefixed with "10". For example, "1234567" becomes
            // "101234567". Other lengths, including empty values, are written unchanged.
            string IK = container.KVK.IK;
            if (string.IsNullOrEmpty(IK) == false && IK.Length == 7)
            {
                IK = "10" + IK;
            }
            NewPackage(scheinData, FieldKey.ScheinIk4133, IK);

            // The KV name is sent only for read cards, trimmed and cut to 45 characters. A blank
            // name is skipped.
            if (fixedCDM == true)
            {
                string name = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(name))
                {
                    if (name.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.ScheinKvName4141, name.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.ScheinKvName4141, name.Trim());
                    }
                }
            }

            // The person group and DMP mark are sent as their enum's integer value. The Kein value
            // is left out.
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Kein)
            {
                NewPackage(scheinData, FieldKey.ScheinBesPersonengruppe4151,
                    ((int)container.KVK.BesPersonengruppe).ToString());
            }

            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Kein)
            {
                NewPackage(scheinData, FieldKey.ScheinDMPKennzeichen4161, ((int)container.KVK.DmpKennzeichen).ToString());
            }

            // Fee schedule and billing area are always written through their converters. The
            // person circle is omitted for KeinPersonenkreis.
            NewPackage(scheinData, FieldKey.ScheinGebOrd4201, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.ScheinAbrGebiet4202, AbrechnungsGebietToString(container.Schein.FK4122));
            if (container.Schein.FK4123 != PersonenKreis.KeinPersonenkreis)
            {
                NewPackage(scheinData, FieldKey.ScheinPersonenKreis4203, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are stripped from the transaction number. For example, "12-34-56" is
                // written as "123456".
                string troNr = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.ScheinTransaktionsNr4204, troNr);
            }

            if (container.Schein.FK4202 == true)
            {
                NewPackage(scheinData, FieldKey.ScheinKassenwechsle4208, "1");
            }

            // The schein subgroup FK4239 is written last as 4257 through ScheinSubGroupToString.
            NewPackage(scheinData, FieldKey.ScheinSubTyp4257, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Adds the patient and card fields, validates the insurance number format and chooses the
        /// card flag. It throws when a membership ID matches neither accepted pattern. Most text
        /// fields are trimmed and cut to their field length, and blank values are skipped.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // The first pattern accepts 6 to 12 digits only. The second accepts one uppercase
            // letter followed by exactly nine digits, for example a ten-character value of the
            // form X plus nine digits.
            string membershipIKV2007 = @"^\d{6,12}$";
            string membershipEGK = @"^[A-Z]\d{9}$";
            // isEGK becomes true only when a CDM version is written to 3131. Later it decides
            // whether "D" is sent as the residence mark.
            bool isEGK = false;

            // patient nnumber
            NewOptionalPackage(scheinData, FieldKey.PatientenID3000, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));

            // schein id
            NewOptionalPackage(scheinData, FieldKey.Befund3001, scheinId);

            // nameAffix
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                // Values longer than 20 characters are cut at 20 without trimming. Shorter ones
                // are trimmed, so the longer branch can keep leading spaces.
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.PatientenNamenszusatz3110, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientenNamenszusatz3110, kvk.NameAffix.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.PatientenVorsatzwort3122, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientenVorsatzwort3122, kvk.Vorsatzwort);
                }
            }

            // name
            if (kvk.Name.Length > 45)
            {
                // Name and first name are cut at 45 characters but never trimmed. Both are read
                // without a null check here, unlike the other card fields.
                NewPackage(scheinData, FieldKey.PatientenName3101, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.PatientenName3101, kvk.Name);
            }

            // vorname
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.PatientenVorname3102, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.PatientenVorname3102, kvk.FirstName);
            }

            // Geburtsdatum
            NewPackage(scheinData, FieldKey.PatientenGeburtsdatum3103, kvk.DateOfBirthForADT(true));

            // titel
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.PatientenTitel3120, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientenTitel3120, kvk.Title.Trim());
                }
            }

            // description for exceptions
            string desc = string.Empty;
            // desc joins the name and first name as "Name, FirstName", or just one of them when
            // the other is empty. It is used only in the exception messages below.
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                desc = kvk.Name;
            }

            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (desc.Length > 0)
                {
                    desc += ", ";
                }

                desc += kvk.FirstName;
            }

            // KVK-nummer
            if (string.IsNullOrEmpty(kvk.MembershipID))
            {
                //Mitgliedsnummer ist leer -> Versichertennummer
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) &&
                    Regex.IsMatch(kvk.HistoricalKVKNumber, membershipIKV2007))
                {
                    // Without a membership ID, the historical number is sent as 3106 only if it is
                    // 6 to 12 digits. Otherwise no insurance number is written at all.
                    NewPackage(scheinData, FieldKey.PatientenVersichertenNummer3106, kvk.HistoricalKVKNumber);
                }
            }
            else if (kvk.CardType != KVKCardType.Undefined)
            {
                // egk or archive card
                if (Regex.IsMatch(kvk.MembershipID, membershipEGK))
                {
                    // EGK format - use EGK path
                    NewPackage(scheinData, FieldKey.ScheinVersichertenNummerEGK3119, kvk.MembershipID);

                    // The card flag starts as the CardType enum value minus one. For example, an
                    // enum value of 3 gives 2.
                    int cardflag = (int)kvk.CardType;
                    cardflag--;

                    // KV card was read
                    if (kvk.LastRead.HasValue)
                    {
                        // CDM version 3131 is left out for Ueberweisung and both
                        // selective-contract subgroups. It is written only when FixCDMVersion
                        // returns text.
                        if (container.Schein.FK4239 != ScheinUntergruppe.Ueberweisung &&
                        container.Schein.FK4239 != ScheinUntergruppe.SelektivvertragUeberweisung &&
                        container.Schein.FK4239 != ScheinUntergruppe.SelektivvertragStationaer)
                        {
                            // CDM Version
                            string fixedCDM = FixCDMVersion(kvk.CDMVersion, false);
                            if (!string.IsNullOrEmpty(fixedCDM))
                            {
                                NewPackage(scheinData, FieldKey.EGKVersion3131, fixedCDM);
                                isEGK = true;
                            }
                        }

                        // With no reader approval number, the flag is clamped to the range 1 to 2
                        // for non-referral subgroups. For example, 0 becomes 1 and 3 becomes 2.
                        // For the three referral subgroups the unclamped value is written. With an
                        // approval number, or an unread card, the flag is "0".
                        if (string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                        {
                            if (container.Schein.FK4239 != ScheinUntergruppe.Ueberweisung &&
                                container.Schein.FK4239 != ScheinUntergruppe.SelektivvertragUeberweisung &&
                                container.Schein.FK4239 != ScheinUntergruppe.SelektivvertragStationaer)
                            {
                                if (cardflag <= 0)
                                {
                                    cardflag = 1;
                                }
                                if (cardflag > 2)
                                {
                                    cardflag = 2;
                                }

                                // CardFlag
                                NewPackage(scheinData, FieldKey.EGKCardFlag3130, cardflag.ToString());
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.EGKCardFlag3130, cardflag.ToString());
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.EGKCardFlag3130, "0");
                        }
                    }
                    else
                    {
                        // normal case, do not read card
                        NewPackage(scheinData, FieldKey.EGKCardFlag3130, "0");
                    }
                }
                else
                {
                    // A membership ID on a typed card that is not in the letter-plus-nine-digits
                    // form stops the whole parse with a message containing the ID and desc.
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, desc));
                }

                // write KVK number
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) &&
                    Regex.IsMatch(kvk.HistoricalKVKNumber, membershipIKV2007))
                {
                    // Card branch: a valid historical number is also sent as 3106 next to the 3119
                    // number.
                    NewPackage(scheinData, FieldKey.PatientenVersichertenNummer3106, kvk.HistoricalKVKNumber);
                }
            }
            else
            {
                // With CardType Undefined, the membership ID itself must be 6 to 12 digits. It is
                // then sent as 3106, and anything else throws.
                if (Regex.IsMatch(kvk.MembershipID, membershipIKV2007))
                {
                    NewPackage(scheinData, FieldKey.PatientenVersichertenNummer3106, kvk.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, desc));
                }
            }

            // street without HN
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                // Street, house number and address addition follow the same rule: cut at 46, 9 and
                // 40 characters untrimmed when too long, and trimmed otherwise.
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.PatientenStrasse3107, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientenStrasse3107, kvk.StreetOhneHN.Trim());
                }
            }

            // HN
            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.PatientenHausnummer3109, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientenHausnummer3109, kvk.Hausnummer.Trim());
                }
            }

            // AnschriftZusatz
            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PatientenAnschriftzusatzAdresse3112, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientenAnschriftzusatzAdresse3112, kvk.AnschriftZusatz.Trim());
                }
            }

            // zip code substitute
            string zipCodeSubstitute = kvk.ZipCodeSubstitute;

            // VerifyZipCodeAndSubstitution may replace zipCodeSubstitute through the ref argument.
            // The substitute is used only when it is non-blank and the schein Ktab is Kein.
            // Otherwise the card's ZipCode is sent when present.
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCodeSubstitute);
            if (!string.IsNullOrWhiteSpace(zipCodeSubstitute) &&
                container.Schein.FK4106 == Ktab.Kein)
            {
                NewPackage(scheinData, FieldKey.PatientenPLZ3110, zipCodeSubstitute.Trim());
            }
            else
            {
                if (!string.IsNullOrEmpty(kvk.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.PatientenPLZ3110, kvk.ZipCode);
                }
            }

            // WLC
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                // A card WLC is trimmed and sent. Without one, "D" is sent only when the card
                // counted as EGK above and no postfach WLC is given.
                NewPackage(scheinData, FieldKey.PatientenWohnortKennzeichen3113, kvk.WLC.Trim());
            }
            else
            {
                if (isEGK == true)
                {
                    // For egk and kein wlc we have to send D 
                    // unless a postfach wlc is given
                    if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                    {
                        NewPackage(scheinData, FieldKey.PatientenWohnortKennzeichen3113, "D");
                    }
                }
            }

            // CITY
            if (!string.IsNullOrEmpty(kvk.City))
            {
                // The city is cut at 40 characters and sent untrimmed when it is not empty.
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PatientenWohnortText3108, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientenWohnortText3108, kvk.City);
                }
            }

            // POSTFACH ZIP CODE
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PatientenPostfachPLZ3114, kvk.PostfachZipCode.Trim());
            }

            // POSTFACH CITY
            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PatientenPostfachWohnortText3115, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientenPostfachWohnortText3115, kvk.PostfachCity.Trim());
                }
            }

            // POSTFACH 
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // The postfach text is cleaned by CleanPostfachString first. The cleaned result is
                // cut at 8 characters or trimmed.
                string cleanPostfach = CleanPostfachString(kvk.Postfach);

                if (cleanPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.PatientenPostfach3116, cleanPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientenPostfach3116, cleanPostfach.Trim());
                }
            }

            // POSTFACH WLC
            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                // The postfach WLC is sent trimmed and independently of the residence WLC logic
                // above.
                NewPackage(scheinData, FieldKey.PatientenPostfachWohnortKennzeichen3117, kvk.PostfachWLC.Trim());
            }

            // WOP
            if (!string.IsNullOrEmpty(container.KVK.WOP) &&
                !string.IsNullOrEmpty(container.KVK.WOP.Trim()) &&
                container.KVK.WOP.Trim().Length <= 2)
            {
                // A WOP of one or two characters after trimming is sent as is. Longer or blank
                // values fall through to the CDM-version fallback and are not truncated.
                NewPackage(scheinData, FieldKey.PatientenKVK3135, container.KVK.WOP.Trim());
            }
            else if (string.IsNullOrEmpty(container.KVK.CDMVersion) == false && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                // The fallback applies only when a CDM version exists and CompareCDMVersion ranks
                // it at or above 5.2.0.
                NewPackage(scheinData, FieldKey.PatientenKVK3135, _EgkKV);
            }

            // insurant type
            switch (kvk.InsurantType)
            {
                // Members map to 1, family members to 3 and pensioners to 5. Any other insurant
                // type writes no 3118.
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.PatientenVersichertenart3118, "1");
                    break;
                case InsurantTypes.FamilienVersicherter:
                    NewPackage(scheinData, FieldKey.PatientenVersichertenart3118, "3");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.PatientenVersichertenart3118, "5");
                    break;
                default:
                    break;
            }

            // gender
            switch (container.Patient.Gender)
            {
                // Gender always produces one field: W, M or X for the three defined values.
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.PatientenGeschlecht3110, "W");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.PatientenGeschlecht3110, "M");
                    break;
                case GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.PatientenGeschlecht3110, "X");
                    break;
                default:
                    // Every other gender value, including unset ones, is sent as U.
                    NewPackage(scheinData, FieldKey.PatientenGeschlecht3110, "U");
                    break;
            }
        }
    }
}
