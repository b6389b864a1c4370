/*
 * Builds the field tree of a KVDT accounting file for this interface version, one PackageData per
 * package, each filled with field/value entries through the inherited NewPackage,
 * NewOptionalPackage, AddTo and AddChunkedDataToPackage helpers, with nested SubPackageData for
 * fields that belong under a parent field. The transfer-level packages (ADT0, ADT9, CON0, CON9)
 * and the page packages (BESA, RVSA) are built from configuration, the round-robin certificate
 * tables and per-cost-center properties. The per-certificate packages 0101 to 0104 all start with
 * ParseCommonPackages, which runs the patient (3000), certificate (4000), service (5000),
 * diagnosis (6000) and permanent-diagnosis (3670) steps in that order, and then add the fields of
 * their own certificate type. The class keeps no state of its own beyond three constants; the
 * accounting config and cost center given to the constructor are read back through the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Implementation of ParserMethod for the kvdt programming interface.
    /// </summary>
    internal class ParserMethod42024 : AbstractParserMethod
    {

        #region Constants
        /// <summary>
        /// Parsed into a Quarter in ParseBesa and handed to ParseBSNRs0201; it is fixed here and
        /// does not follow the configured accounting quarter.
        /// </summary>
        private const string _quarterString = "42024";
        private const string _EgkFlag = "1";
        /// <summary>
        /// Used both as the two-digit default value "00" and as a .NET custom numeric format
        /// string, so int.ToString(_EgkKV) zero-pads to at least two digits, for example 4 becomes
        /// "04" while 12 stays "12".
        /// </summary>
        private const string _EgkKV = "00";
        #endregion Constants

        #region Constructor

        /// <summary>
        /// Only forwards both arguments to the base class; everything this class reads later as
        /// CurrentAccountingConfig and CurrentCostCenter comes from there.
        /// </summary>
        public ParserMethod42024(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }
        #endregion Constructor

        #region Pack Packages

        /// <summary>
        /// Parses the package ADT9 (end of data transfer).
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            // The end-of-transfer package carries no fields at all, only its type, so callers can
            // rely on it never needing any input.
            PackageData adt9Data = new PackageData();
            adt9Data.Type = PackageDataType.Adt9;
            return adt9Data;
        }

        /// <summary>
        /// Parses the package ADT0 (start of data transfer).
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var adt0Data = new PackageData();
            adt0Data.Type = PackageDataType.Adt0;
            // Fields are added one call at a time in a fixed sequence; most are added even when
            // the source value is empty, while the city, physician number, bank city and
            // settlement-bank IK below are skipped when null or empty.
            NewPackage(adt0Data, FieldKey.KbvAbrechnungsNr, adt0Info.KbvNumber);
            // The receiver value is computed by the base helper from the BSNR with its flag set to
            // true, not taken from adt0Info.
            NewPackage(adt0Data, FieldKey.Empfaenger9102, GetEmpfaenger9102FromBSNR(true));
            NewPackage(adt0Data, FieldKey.InterpretationsVersion, adt0Info.FK9212);
            NewPackage(adt0Data, FieldKey.Vorgangsnummer, adt0Info.Fk0102);
            NewPackage(adt0Data, FieldKey.PraxisName, adt0Info.Fk0121);
            NewPackage(adt0Data, FieldKey.PraxisStrasse, adt0Info.Fk0122);
            NewPackage(adt0Data, FieldKey.PraxisHausnr, adt0Info.Fk0123);
            NewPackage(adt0Data, FieldKey.PraxisPLZ, adt0Info.Fk0124);
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(adt0Data, FieldKey.PraxisOrt, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(adt0Data, FieldKey.Arztnummer, adt0Info.Fk0111);
            }
            NewPackage(adt0Data, FieldKey.PraxisTelefon, adt0Info.Fk0126);
            NewPackage(adt0Data, FieldKey.BankName, adt0Info.Fk0127);
            NewPackage(adt0Data, FieldKey.BankIKZahlstelle, adt0Info.Fk0128);
            NewPackage(adt0Data, FieldKey.BankKonto, adt0Info.Fk0129);
            NewPackage(adt0Data, FieldKey.BankBLZ, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(adt0Data, FieldKey.BankOrt, adt0Info.Fk0131);
            }
            NewPackage(adt0Data, FieldKey.Testkennzeichen, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(adt0Data, FieldKey.BankIKBeginAbrechnungsnachweise, adt0Info.Fk0132);
            }
            // The file date is always today's date on the server, formatted as eight digits
            // year-month-day with the invariant culture so the output does not depend on the
            // machine's locale.
            NewPackage(adt0Data, FieldKey.DatumAbrechnungsdatei, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The delivery quarter comes from the accounting config passed to the constructor, not
            // from the fixed _quarterString used for BESA.
            NewPackage(adt0Data, FieldKey.QuartalDateiLieferung, CurrentAccountingConfig.Quartal.ToString());
            // The two last fields use the optional variant of the helper, unlike the required
            // fields above.
            NewOptionalPackage(adt0Data, FieldKey.PraxisRechnernamen, adt0Info.FK9250);
            NewOptionalPackage(adt0Data, FieldKey.BetriebsstaettenNr, adt0Info.FK9251);
            return adt0Data;
        }

        /// <summary>
        /// Parses the package CON0.
        /// Starts a pack of elements.
        /// </summary>
        /// <param name="destEncodingSign">The code in which the pack should be encoded (always 2 for UTF-8).</param>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData con0Data = new PackageData();
            con0Data.Type = PackageDataType.Con0;
            // The pack start date is today's date in the same eight-digit invariant format as the
            // ADT0 file date.
            NewPackage(con0Data, FieldKey.PakettStart, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // Both the encoding sign and the list of contained packages are copied through
            // unchanged; no check is made here.
            NewPackage(con0Data, FieldKey.ZeichensatzID, destEncodingSign);
            NewPackage(con0Data, FieldKey.PakettInhalt, containedPackages);
            return con0Data;
        }

        /// <summary>
        /// Parses the package CON9.
        /// Closes a pack of elements.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            // Like ADT9, the closing pack package carries only its type.
            return new PackageData { Type = PackageDataType.Con9 };
        }

        /// <summary>
        /// Parses the package PRAX.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null; //not used anymore in 42.2.0
        }
        #endregion Pack Packages


        //------------------------------------------------------------------------------------------
        // Page specifiers (adt, sal, etc.)
        //------------------------------------------------------------------------------------------
        #region page specifiers (adt, sal, etc.)

        /// <summary>
        /// Parses the package BESA.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // BESA lists the BSNRs found in the given certificates; the first helper gets the
            // fixed quarter from _quarterString, the second works on the certificates alone.
            PackageData besaData = new PackageData();
            besaData.Type = PackageDataType.Besa;
            ParseBSNRs0201(besaData, scheine, new Quarter(_quarterString));
            ParseBSNRs0213(besaData, scheine);
            return besaData;
        }

        /// <summary>
        /// Parses the Packages for RVSA.
        /// </summary>
        /// <returns>PackageData for RVSA, or null if none was created.</returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Groups the certificates by BSNR into a nested map of long values; when the map is
            // empty nothing below runs, no database context is opened and the method returns null.
            Dictionary<string, Dictionary<string, long>> bsnrLaNrMap = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData rvsaData = null;
            if (bsnrLaNrMap.Count > 0)
            {
                // One DbContext serves both certificate queries and is disposed when the block
                // ends, including when the privilege exception below is thrown.
                using (DbContext dbContext = new DbContext())
                {
                    // Prüfen, ob Funktion enthalten ist
                    long[] totalNumberOfRecords = new long[1];
                    // Reads the certificates with cost center ID 0 and an empty filter; the
                    // one-element array receives the total record count from the query in place of
                    // an out parameter and is not used further.
                    List<RVCertificate> rvCert = new RoundRobinData(dbContext).GetRVCertificates(0, "", totalNumberOfRecords, DateTime.MinValue);
                    // Collects each distinct GOP code of the certificates, so the membership test
                    // below looks at each code once.
                    List<string> listGOP = new List<string>();
                    foreach (RVCertificate cert in rvCert)
                    {
                        if (!listGOP.Contains(cert.GOP))
                        {
                            listGOP.Add(cert.GOP);
                        }
                    }
                    // Becomes true as soon as any service of any certificate has an FK5001 code
                    // found among the certificate GOPs; the three breaks leave all nested loops at
                    // the first hit, so the scan stops early.
                    bool add = false;
                    foreach (KVKScheinContainer kvkScheinContainer in scheine)
                    {
                        foreach (List<Leistung> leistungenList in kvkScheinContainer.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungenList)
                            {
                                if (listGOP.Contains(leistung.FK5001))
                                {
                                    add = true;
                                    break;
                                }
                            }
                            if (add)
                            {
                                break;
                            }
                        }
                        if (add)
                        {
                            break;
                        }
                    }
                    // Once the map is non-empty an RVSA package is always created; each BSNR then
                    // either adds a sub-entry or aborts the whole method with an exception.
                    rvsaData = new PackageData();
                    rvsaData.Type = PackageDataType.Rvsa;

                    foreach (KeyValuePair<string, Dictionary<string, long>> bsnrLaNrMapEntry in bsnrLaNrMap)
                    {
                        // A BSNR that resolves to no cost center throws
                        // InsufficientPrivilegesException, so no partial RVSA package is returned
                        // in that case.
                        CostCenter bsnrCostCenter = FindCostCenterByBSNR(bsnrLaNrMapEntry.Key);

                        if (bsnrCostCenter != null)
                        {
                            SubPackageData rvsaSubPackage = NewPackage(rvsaData, FieldKey.BsnrRvsa, bsnrLaNrMapEntry.Key);

                            // Scheck the property for the roundrobin if the rv number is available.
                            var rrpc = PropertyServiceProvider.PropertyService.GetPropertyContainer(bsnrCostCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                            bool rvGeschaeftsfall = rrpc.GetBoolean("RV_Participation", false);
                            long rvEinheitgebrauch = rrpc.GetInt64("RV_UnitUse", 0);
                            // The material string is pipe-separated and position i holds the flag
                            // for MaterialID i+1, with "1" meaning selected; for example "1|0|1"
                            // selects materials 1 and 3. An empty setting splits into a single
                            // empty entry, so no material counts as selected.
                            string[] rvKap = rrpc.GetString("RV_Materials", String.Empty).Split('|');
                            // The BSNR is marked active only when the cost center participates and
                            // at least one billed service used a certificate GOP; in every other
                            // case RvsaAktiv is written as "0".
                            if (rvGeschaeftsfall && add)
                            {
                                SubPackageData rvAktiv = NewPackage(rvsaSubPackage, FieldKey.RvsaAktiv, "1");
                                long[] totalNumberOfRecordsCost = new long[1];
                                // Unlike the earlier query, this one is restricted to the ID of
                                // the BSNR's own cost center; when it returns none, RvsaAktiv "1"
                                // is written with no children.
                                List<RVCertificate> rvCertCost = new RoundRobinData(dbContext).GetRVCertificates(bsnrCostCenter.ID, "", totalNumberOfRecordsCost, DateTime.MinValue);
                                if (rvCertCost != null && rvCertCost.Count > 0)
                                {
                                    // With a unit use of 0 the capacity declaration is written as
                                    // "0" with no children; otherwise it carries the unit-use
                                    // value and gets children for the selected type-2
                                    // certificates.
                                    if (rvEinheitgebrauch == 0)
                                    {
                                        NewPackage(rvAktiv, FieldKey.RvsaKapErklaerung, rvEinheitgebrauch.ToString());
                                    }
                                    else
                                    {
                                        SubPackageData rvKapErklAktiv = NewPackage(rvAktiv, FieldKey.RvsaKapErklaerung, rvEinheitgebrauch.ToString());
                                        for (int i = 0; i < rvCertCost.Count; i++)
                                        {
                                            // MaterialID is 1-based, so it is shifted to a 0-based
                                            // index; the bounds checks skip IDs of 0 or less and
                                            // IDs past the end of the selection array instead of
                                            // throwing.
                                            long kapPos = rvCertCost[i].MaterialID - 1;
                                            if (rvCertCost[i].Typ == 2 && kapPos >= 0 && rvKap.Length - 1 >= kapPos && rvKap[kapPos] == "1")
                                            {
                                                // Each selected type-2 certificate adds a
                                                // unit-subtype entry with its manufacturer nested
                                                // below it.
                                                NewPackage(NewPackage(rvKapErklAktiv, FieldKey.RvsaKapUnterart, rvCertCost[i].Unittyp), FieldKey.RvsaKapHersteller, rvCertCost[i].Manufacturer);
                                            }
                                        }
                                    }
                                    // Every certificate of the cost center gets a number/type
                                    // pair, selected or not; the type is the certificate's Typ
                                    // only when its material is selected, otherwise 0.
                                    for (int ii = 0; ii < rvCertCost.Count; ii++)
                                    {
                                        long val = 0;
                                        long matIdPos = rvCertCost[ii].MaterialID - 1;
                                        if (matIdPos >= 0 && rvKap.Length - 1 >= matIdPos && rvKap[matIdPos] == "1")
                                        {
                                            // A type-2 certificate is also reported as 0 when unit
                                            // use is 0. Example: selection "1|0", certificate
                                            // MaterialID 1 with Typ 2 and unit use 3 gives "2";
                                            // the same certificate with unit use 0 gives "0";
                                            // MaterialID 2 gives "0" whatever its Typ.
                                            if (rvEinheitgebrauch == 0 && rvCertCost[ii].Typ == 2)
                                            {
                                                val = 0;
                                            }
                                            else
                                            {
                                                val = rvCertCost[ii].Typ;
                                            }
                                        }
                                        NewPackage(NewPackage(rvAktiv, FieldKey.RvsaKapNummer, rvCertCost[ii].AnalytID), FieldKey.RvsaKapArt, val.ToString());
                                    }
                                }
                            }
                            else
                            {
                                NewPackage(rvsaSubPackage, FieldKey.RvsaAktiv, "0");
                            }
                        }
                        else
                        {
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }
            // Null here means no BSNR was found in the certificates, which the summary above also
            // tells callers to expect.
            return rvsaData;
        }

        #endregion page specifiers (adt, sal, etc.)

        //------------------------------------------------------------------------------------------
        // Content of el containers
        //------------------------------------------------------------------------------------------
        #region content of el containers

        /// <summary>
        /// Creates the data for the Package 0104
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // The shared patient, certificate, service and diagnosis fields are written first; the
            // package type is assigned afterwards and the emergency-specific fields follow.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Prescription;

            // Only a NotfallSchein adds anything beyond the common fields; any other certificate
            // object returns right after the common part.
            NotfallSchein notfallContainer = container.Schein as NotfallSchein;
            // The day range is written only when both start and end are set, as the two
            // eight-digit dates joined into one 16-character value.
            if (notfallContainer != null && notfallContainer.FK4125Von != null)
            {
                if (notfallContainer.FK4125Bis != null)
                    NewPackage(scheinData, FieldKey.BehandlungszeitraumTag, notfallContainer.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notfallContainer.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (notfallContainer == null)
            {
                return scheinData;
            }

            // The quarter range and the billing relevance are the last emergency fields; FK4243 is
            // added without an emptiness check.
            NewOptionalPackage(scheinData, FieldKey.BehandlungszeitraumQuartal, notfallContainer.FK4126);

            NewPackage(scheinData, FieldKey.BillingRelevance, notfallContainer.FK4243);

            return scheinData;
        }

        /// <summary>
        /// Creates the data for the Package 0103
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // Same order as the other certificate packages: common fields first, then the type,
            // then the fields specific to this certificate kind.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.ConsultationGuidance;
            BelegaerztlicheBehandlung beaContainer = container.Schein as BelegaerztlicheBehandlung;

            // The issue date is written for every certificate object, including those that are not
            // a BelegaerztlicheBehandlung.
            NewPackage(scheinData, FieldKey.Ausstellungsdatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            if (beaContainer != null)
                NewOptionalPackage(scheinData, FieldKey.BehandlungszeitraumQuartal, beaContainer.FK4126);
            // The delivery date comes from the patient record, not the certificate, and is added
            // only when the patient has one.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A certificate of another type stops here with the common fields, issue date, and
            // delivery date only.
            if (beaContainer == null)
            {
                return scheinData;
            }

            // For the Notfall116Schein subgroup the three reason texts are passed with a length
            // argument of 60, and the referral with its type is written even when FK4218 is empty;
            // other subgroups write the referral only when FK4218 has a value.
            if (beaContainer.FK4239 == ScheinUntergruppe.Notfall116Schein)
            {
                AddTo(scheinData, FieldKey.Ueberweisungsgrund, beaContainer.FK4205, 60);
                AddTo(scheinData, FieldKey.KurativBehandelnderArzt, beaContainer.FK4207, 60);
                AddTo(scheinData, FieldKey.VertretungArbeitsgemeinschaft, beaContainer.FK4208, 60);
                NewPackage(NewPackage(scheinData, FieldKey.Ueberweisung, beaContainer.FK4218), FieldKey.Ueberweisungsart, beaContainer.FK4242);
            }
            else if (!string.IsNullOrEmpty(beaContainer.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.Ueberweisung, beaContainer.FK4218), FieldKey.Ueberweisungsart, beaContainer.FK4242);
            }

            // Each requested period becomes its own entry, built from the start and end dates
            // joined into one 16-character value.
            foreach (FK4233 entry in beaContainer.FK4233)
            {
                NewPackage(scheinData, FieldKey.Anforderung, entry.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + entry.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // The consulting-room supply flag is written as "1" only when set; no entry is written
            // for false.
            if (beaContainer != null && beaContainer.FK4204)
            {
                NewPackage(scheinData, FieldKey.SprechstundenbedarfAbgabe, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Creates the data for the Package 0102
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // Referral package: common fields, then type, issue date, treatment period and
            // delivery date, then referral reasons, referral route, specialty, order type, order
            // message and psychotherapy.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Referral;

            NewPackage(scheinData, FieldKey.Ausstellungsdatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            Ueberweisung ueberweisContainer = container.Schein as Ueberweisung;

            if (ueberweisContainer != null)
            {
                // As in the other certificate types, the day range needs both dates; a start date
                // alone writes nothing.
                if (ueberweisContainer.FK4125Von != null)
                {
                    if (ueberweisContainer.FK4125Bis != null)
                        NewPackage(scheinData, FieldKey.BehandlungszeitraumTag, ueberweisContainer.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                                                                                   ueberweisContainer.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

            if (ueberweisContainer != null)
                NewOptionalPackage(scheinData, FieldKey.BehandlungszeitraumQuartal, ueberweisContainer.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // Every step below reads fields of the Ueberweisung object, so any other certificate
            // type returns with the general fields only.
            if (ueberweisContainer == null)
            {
                return scheinData;
            }

            // Parsen der Überweisungsgründe, in Abhängigkeit von der Untergruppe: Überweisungsarten
            if (ueberweisContainer.FK4239 == ScheinUntergruppe.AnGeburtsklinik)
            {
                AddTo(scheinData, FieldKey.Ueberweisungsgrund, ueberweisContainer.FK4205, 60);
                if (ueberweisContainer.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.KurativBehandelnderArzt, ueberweisContainer.FK4207, 60);
                }
                if (ueberweisContainer.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.VertretungArbeitsgemeinschaft, ueberweisContainer.FK4208, 60);
                }
            }
            else if (ueberweisContainer.FK4239 == ScheinUntergruppe.AnSpeziellenFachaerztenttscheid)
            {
                AddTo(scheinData, FieldKey.Ueberweisungsgrund, ueberweisContainer.FK4205, 60);
                if (ueberweisContainer.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.KurativBehandelnderArzt, ueberweisContainer.FK4207, 60);
                }
                if (ueberweisContainer.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.VertretungArbeitsgemeinschaft, ueberweisContainer.FK4208, 60);
                }
            }
            else
            {
                if (ueberweisContainer.FK4205 != null)
                {
                    AddTo(scheinData, FieldKey.Ueberweisungsgrund, ueberweisContainer.FK4205, 60);
                }
                if (ueberweisContainer.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.KurativBehandelnderArzt, ueberweisContainer.FK4207, 60);
                }
                if (ueberweisContainer.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.VertretungArbeitsgemeinschaft, ueberweisContainer.FK4208, 60);
                }
            }

            #region Elektr. Überweisung

            // The electronic referral needs FK4226 plus either FK4242 or FK4249; when both are
            // present only FK4242 is nested below it. Without it, a non-empty FK4218 writes the
            // referral with its type, and as a last resort FK4219 is written on its own.
            if (!string.IsNullOrWhiteSpace(ueberweisContainer.FK4226) &&
                (!string.IsNullOrWhiteSpace(ueberweisContainer.FK4242) ||
                 !string.IsNullOrWhiteSpace(ueberweisContainer.FK4249)))
            {
                SubPackageData elektrUeberw = NewPackage(scheinData, FieldKey.ElektrUeberweisungsart, ueberweisContainer.FK4226);
                if (!string.IsNullOrWhiteSpace(ueberweisContainer.FK4242))
                {
                    NewPackage(elektrUeberw, FieldKey.Ueberweisungsart, ueberweisContainer.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(ueberweisContainer.FK4249))
                {
                    NewPackage(elektrUeberw, FieldKey.ElektrUeberwEinweiserbetriebsstaette, ueberweisContainer.FK4249);
                }
            }
            else if (!string.IsNullOrEmpty(ueberweisContainer.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.Ueberweisung, ueberweisContainer.FK4218), FieldKey.Ueberweisungsart, ueberweisContainer.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.Ueberweisung1os, ueberweisContainer.FK4219);
            }

            #endregion


            if (!string.IsNullOrEmpty(ueberweisContainer.FK4220))
            {
                NewPackage(scheinData, FieldKey.Fachrichtung, ueberweisContainer.FK4220);
            }

            // Referral type and order message are written only for the two specialist subgroups.
            if (ueberweisContainer.FK4239 == ScheinUntergruppe.AnSpeziellenFachaerztenttscheid
                || ueberweisContainer.FK4239 == ScheinUntergruppe.AnAllgemeinenFachaerztenttscheid)
            {
                // Überweisungstyp
                switch (ueberweisContainer.FK4221)
                {
                    case (UeberweisungsArt.KonsiliarischeMitbeurteilung):
                        NewPackage(scheinData, FieldKey.Ueberweisungstyp, "4");
                        break;
                    case (UeberweisungsArt.Ueberweisung_mit_Auftrag):
                        NewPackage(scheinData, FieldKey.Ueberweisungstyp, "1");
                        break;
                    case (UeberweisungsArt.Auftrag_ohne_Ueberweisung):
                        NewPackage(scheinData, FieldKey.Ueberweisungstyp, "2");
                        break;
                    case (UeberweisungsArt.Ueberweisung_ohne_Auftrag):
                        if (ueberweisContainer.FK4239 == ScheinUntergruppe.AnAllgemeinenFachaerztenttscheid)
                        {
                            NewPackage(scheinData, FieldKey.Ueberweisungstyp, "1");
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.Ueberweisungstyp, "3");
                        }
                        break;
                }

                // The order message exists only for the special-specialist subgroup and follows
                // the same pattern as the referral: electronic when FK4225 is set with FK4241 or
                // FK4248 (FK4241 preferred), otherwise from FK4217 with FK4241 nested.
                if (ueberweisContainer.FK4239 == ScheinUntergruppe.AnSpeziellenFachaerztenttscheid)
                {
                    #region Elektr. Überweisung(74)
                    if (!string.IsNullOrWhiteSpace(ueberweisContainer.FK4225) &&
                        (!string.IsNullOrWhiteSpace(ueberweisContainer.FK4241) ||
                         !string.IsNullOrWhiteSpace(ueberweisContainer.FK4248)))
                    {
                        SubPackageData elektrAuftragsmeldung = NewPackage(scheinData, FieldKey.ElektrAuftragsmeldungart, ueberweisContainer.FK4225);
                        if (!string.IsNullOrWhiteSpace(ueberweisContainer.FK4241))
                        {
                            NewPackage(elektrAuftragsmeldung, FieldKey.Auftragspraxisnummer, ueberweisContainer.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(ueberweisContainer.FK4248))
                        {
                            NewPackage(elektrAuftragsmeldung, FieldKey.ElektrAuftragEinweiserbetriebsstaette, ueberweisContainer.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(ueberweisContainer.FK4217))
                    {
                        NewPackage(NewPackage(scheinData, FieldKey.Auftragsmeldung, ueberweisContainer.FK4217), FieldKey.Auftragspraxisnummer, ueberweisContainer.FK4241);
                    }
                    #endregion
                }

                // The admitting physician is written for both specialist subgroups whenever FK4229
                // has a value.
                if (!string.IsNullOrEmpty(ueberweisContainer.FK4229))
                {
                    NewPackage(scheinData, FieldKey.Einweisender_Arzt, ueberweisContainer.FK4229);
                }
            }


            // When FK4234 is set, the approval dates in FK4235 are written through
            // ParsePsychoTherapy.
            if (ueberweisContainer.FK4234)
            {
                ParsePsychoTherapy(ueberweisContainer.FK4235, scheinData);
            }

            if (ueberweisContainer != null && ueberweisContainer.FK4204)
            {
                NewPackage(scheinData, FieldKey.SprechstundenbedarfAbgabe, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Creates the data for the Package 0101
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Treatment package: common fields, type, issue date, then the period, quarter,
            // delivery date and flag fields read from an AmbulanteBehandlung; for any other
            // certificate object only the issue date and delivery date follow the common part.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Treatment;

            NewPackage(scheinData, FieldKey.Ausstellungsdatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            AmbulanteBehandlung behContainer = container.Schein as AmbulanteBehandlung;

            if (behContainer != null)
            {
                // Same rule as in the other certificate types: both dates must be set for the
                // 16-character day range to be written.
                if (behContainer.FK4125Bis != null)
                {
                    if (behContainer.FK4125Von != null)
                        NewPackage(scheinData, FieldKey.BehandlungszeitraumTag, behContainer.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + behContainer.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

            if (behContainer != null)
                NewOptionalPackage(scheinData, FieldKey.BehandlungszeitraumQuartal, behContainer.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }


            if (behContainer != null && behContainer.FK4234)
            {
                ParsePsychoTherapy(behContainer.FK4235, scheinData);
            }

            // The flags FK4236 and FK4204 each add a single "1" entry when set and nothing when
            // false.
            if (behContainer != null && behContainer.FK4236)
            {
                NewPackage(scheinData, FieldKey.AbUeberweisungsschein, "1");
            }

            if (behContainer != null && behContainer.FK4204)
            {
                NewPackage(scheinData, FieldKey.SprechstundenbedarfAbgabe, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Create all package data required for a 'psycotherapie' scheinType.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // The recognised-psychotherapy marker "1" is written even when the list of decision
            // dates is empty, and every decision date is nested under it.
            SubPackageData psychoThPackage = NewPackage(scheinData, FieldKey.AnerkanntePsychotherapie, "1");
            foreach (FK4235 anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {
                // Each decision date becomes a child entry, and the therapy method, time-limit
                // date and service details of that decision are nested beneath it.
                SubPackageData subPackageFlag = NewPackage(psychoThPackage, FieldKey.Anerkennungsbescheiddatum, anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                if (!String.IsNullOrWhiteSpace(anerkennungsBescheidDatum.FK4299))
                {
                    NewPackage(subPackageFlag, FieldKey.Therapieverfahren, anerkennungsBescheidDatum.FK4299);
                }
                if (anerkennungsBescheidDatum.FK4247 != null)
                {
                    NewPackage(subPackageFlag, FieldKey.Befristungsgrend, anerkennungsBescheidDatum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                // An entry with approved services goes through ParseBewilligteLeistung; an entry
                // with a null or empty FK4244 list goes through ParseNewPTFields instead, never
                // both.
                if (anerkennungsBescheidDatum.FK4244 != null && anerkennungsBescheidDatum.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(anerkennungsBescheidDatum, subPackageFlag);
                }
                else
                {
                    ParseNewPTFields(anerkennungsBescheidDatum, subPackageFlag);
                }
            }
        }
        #endregion content of el containers
        #region Content of el 0100

        /// <summary>
        /// Helper method to parse the packages that are parsed for 0101, 0102, 0103, 0104
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The AKR flag is read once from the cost center and handed to both diagnosis steps:
            // when it is true only diagnoses marked billing-relevant are written, when false all
            // of them are.
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;
            // The five steps run in a fixed order, so patient fields come first, then certificate
            // fields, services, treatment diagnoses and permanent diagnoses.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Parsen der Dauerdiagnose (3670)
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis diag in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    // Each included permanent diagnosis adds its ICD code at the top level, with
                    // sureness, side, specification text and source nested below it.
                    SubPackageData diagnosedSubPackageFlag = NewPackage(scheinData, FieldKey.DauerdiagnoseICD_SK, diag.PermanentDiagnosis.FK3673);
                    // Sureness is always written here, unlike the treatment diagnoses in
                    // Parse6000, where unknown and undefined values are left out.
                    NewPackage(diagnosedSubPackageFlag, FieldKey.DauerdiagnoseGewiss, DiagnosticSurenessToString(diag.FK3674));
                    // The side localisation is left out when it is NichtDurchfuehrbar and written
                    // through SideLocalizationToString otherwise.
                    if (diag.FK3675 != SideLocalization.NichtDurchfuehrbar)
                    {
                        NewPackage(diagnosedSubPackageFlag, FieldKey.DauerdiagnoseSeitenlok, SideLocalizationToString(diag.FK3675));
                    }
                    // Both free texts go through AddTo with a length argument of 60.
                    AddTo(diagnosedSubPackageFlag, FieldKey.Spezifizierungstext, diag.FK3676, 60);
                    AddTo(diagnosedSubPackageFlag, FieldKey.Fundstelle, diag.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Parsen der Behandlungsrelevanten Diagnosen (6000)
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    // Each included diagnosis adds its ICD code from the custom diagnosis, and the
                    // detail fields are nested below that code.
                    SubPackageData diangosedPackageSubFlag = NewPackage(scheinData, FieldKey.DiagnoseICD_SK, diag.CustomDiagnosis.Diagnosis.FK6001);
                    // Sureness is skipped when it is Unbekannt and also when the value is no named
                    // member of the enum, such as an integer cast into DiagnosticSureness with no
                    // matching name.
                    if (diag.FK6003 != DiagnosticSureness.Unbekannt && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                    {
                        NewPackage(diangosedPackageSubFlag, FieldKey.Gesichert, DiagnosticSurenessToString(diag.FK6003));
                    }
                    if (diag.FK6004 != SideLocalization.NichtDurchfuehrbar)
                    {
                        NewPackage(diangosedPackageSubFlag, FieldKey.DiagnoseSeitenlok, SideLocalizationToString(diag.FK6004));
                    }
                    AddTo(diangosedPackageSubFlag, FieldKey.DiagnoseSpezifizierung, diag.FK6006, 60);
                    AddTo(diangosedPackageSubFlag, FieldKey.DiagnoseFundort, diag.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Parsen der Ärztlichen Leistungen (5000)
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Each patient visit adds a start-date entry, and every service of that visit is
            // nested under it with its own detail entries.
            foreach (PatientVisit patientVisit in container.Leistung.Keys)
            {
                SubPackageData subPackageScheinDataFlag = NewPackage(scheinData, FieldKey.ElmallgStartdatum, patientVisit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                foreach (Leistung leistung in container.Leistung[patientVisit])
                {
                    SubPackageData subPackageLeistungFlag = NewPackage(subPackageScheinDataFlag, FieldKey.ELLeistung, leistung.FK5001);
                    // The multiplier is written only for quantities 2 to 999, zero-padded to three
                    // digits: 5 becomes "005", 42 becomes "042"; a quantity of 1, or 1000 and
                    // more, writes none.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        NewPackage(subPackageLeistungFlag, FieldKey.ELMultiplikator, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }
                    // These sub-packages are created with a null parent and attached with AddLast
                    // further down, once it is known which of them have their companion entries.
                    SubPackageData subPackageSachkostenFlag = null;
                    SubPackageData subPackageGOPLanrRoundRobinFlag = null;
                    SubPackageData subPackageGOPCodeRoundRobin = null;
                    SubPackageData subPackageLagNrLanrRoundRobin = null;
                    SubPackageData subPackageLaNrCodeRoundRobin = null;
                    // listRecord collects ASVZusatzUnikode2 entries and listRecordKap collects
                    // ASVZusatzBegruendungCode1 entries; they are paired by GroupPosition after
                    // the switch.
                    List<LeistungsZusatz> listRecord = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> listRecordKap = new List<LeistungsZusatz>();
                    SubPackageData subPackageGOPLanrPraxis = null;
                    SubPackageData subPackageBsnrPraxisASV = null;
                    SubPackageData subPackageGOPLanrWeitArzt = null;
                    SubPackageData subPackageGOPLanrDurchAnaesthesist = null;
                    SubPackageData subPackageGOPLanrDurchUntersucher = null;
                    // Filled from the TNFI entries; when such an entry occurs more than once, the
                    // last one wins, and both values are used only for the joint BSNR/LANR of an
                    // order code.
                    string asvBsnr = null;
                    string asvLanr = null;
                    #region foreach Zusatzangaben
                    // Beide Datenfelder sind nicht wiederholbar in einer Behandlung
                    // BSNR und LANR
                    // Data Field is not repeatable in one treatment BSNR and LANR
                    string gop = GetAllZusatztexteForZusatz(GnrZusatzangabe.ASVZusatzBsnr, leistung.Zusatzangaben);
                    // Null, empty and whitespace-only collected texts are all skipped by this
                    // double check; the same pattern repeats for each of the kinds below.
                    if (!String.IsNullOrEmpty(gop) && !String.IsNullOrEmpty(gop.Trim()))
                    {
                        // The collected BSNR text is held detached and written only under an ASV
                        // order code; without one it does not appear in the output.
                        subPackageBsnrPraxisASV = NewPackage((SubPackageData)null, FieldKey.BsnrPraxisASV, gop);
                    }

                    gop = GetAllZusatztexteForZusatz(GnrZusatzangabe.ASVZusatzLanr, leistung.Zusatzangaben);
                    if (!String.IsNullOrEmpty(gop) && !String.IsNullOrEmpty(gop.Trim()))
                    {
                        // Long collected texts are passed to AddChunkedDataToPackage with 60 as
                        // the chunk length.
                        AddChunkedDataToPackage(subPackageLeistungFlag, FieldKey.LanrPraxisASV, gop, 60);
                    }

                    gop = GetAllZusatztexteForZusatz(GnrZusatzangabe.ASVArtErfassung, leistung.Zusatzangaben);
                    if (!String.IsNullOrEmpty(gop) && !String.IsNullOrEmpty(gop.Trim()))
                    {
                        AddChunkedDataToPackage(subPackageLeistungFlag, FieldKey.ASV_Artuebernahme, gop, 60);
                    }

                    gop = GetAllZusatztexteForZusatz(GnrZusatzangabe.LeistungskennzeichenDaenemark, leistung.Zusatzangaben);
                    if (!String.IsNullOrEmpty(gop) && !String.IsNullOrEmpty(gop.Trim()))
                    {
                        AddChunkedDataToPackage(subPackageLeistungFlag, FieldKey.ElLeistungskennzeichen, gop, 60);
                    }

                    gop = GetAllZusatztexteForZusatz(GnrZusatzangabe.MehrfacheDokumentation, leistung.Zusatzangaben);
                    if (!String.IsNullOrEmpty(gop) && !String.IsNullOrEmpty(gop.Trim()))
                    {
                        AddChunkedDataToPackage(subPackageLeistungFlag, FieldKey.MehrfacheDokuSpezDienst, gop, 60);
                    }

                    gop = GetAllZusatztexteForZusatz(GnrZusatzangabe.RoundRobinGoPcode, leistung.Zusatzangaben);
                    if (!String.IsNullOrEmpty(gop) && !String.IsNullOrEmpty(gop.Trim()))
                    {
                        // Both round-robin code texts are kept detached and end up in the output
                        // only under a matching RoundRobinGoP or RoundRobinLaNr entry.
                        subPackageGOPCodeRoundRobin = NewPackage((SubPackageData)null, FieldKey.RoundRobinGoPcode, gop);
                    }

                    gop = GetAllZusatztexteForZusatz(GnrZusatzangabe.RoundRobinLaNrcode, leistung.Zusatzangaben);
                    if (!String.IsNullOrEmpty(gop) && !String.IsNullOrEmpty(gop.Trim()))
                    {
                        subPackageLaNrCodeRoundRobin = NewPackage((SubPackageData)null, FieldKey.RoundRobinLaNrCode, gop);
                    }
                    #endregion
                    // Each additional entry is handled by its kind; kinds that no case names fall
                    // out of the switch and write nothing.
                    foreach (LeistungsZusatz lzContainer in leistung.Zusatzangaben)
                    {
                        switch (lzContainer.Zusatzangabe)
                        {
                            case GnrZusatzangabe.ASVSchlichtung:
                                // The ASV date entries go through ReverseDate before they are
                                // written, here and in the two other ASV date cases.
                                NewPackage(subPackageLeistungFlag, FieldKey.ASV_Schlichtungsdatum, ReverseDate(lzContainer.Zusatztext));
                                break;
                            case GnrZusatzangabe.ASVZusatzUnikode:
                                NewPackage(subPackageLeistungFlag, FieldKey.ASV_Zusatzpositionscode, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASVBsnr:
                                // Handling ASV is different. ElZusatzBsnr contains the ASV numbers.
                                if (container.Schein.ScheinType != ScheinType.ASV)
                                {
                                    NewPackage(subPackageLeistungFlag, FieldKey.ElZusatzBsnr, lzContainer.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.ASVLanr:
                                NewPackage(subPackageLeistungFlag, FieldKey.ElZusatzLanr, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ElExtrainfo:
                                NewPackage(subPackageLeistungFlag, FieldKey.ElExtrainfo, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASV_DokuUeberweisung:
                                NewPackage(subPackageLeistungFlag, FieldKey.ASV_Datum_Koord_Einrichtung, ReverseDate(lzContainer.Zusatztext));
                                break;
                            case GnrZusatzangabe.MehrfacheDokuASVBas:
                                NewPackage(subPackageLeistungFlag, FieldKey.MehrfacheDokuASV_BAS, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASVZusatzUebergabecode:
                                NewPackage(subPackageLeistungFlag, FieldKey.ASV_Uebergabecode, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASVZusatzBegruendung:
                                NewPackage(subPackageLeistungFlag, FieldKey.ASV_Genehmigungsgrund, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASVZusatzBegruendungCode2:
                                // This code and the event pre-code below are created detached and
                                // only reach the output nested under their parent entries.
                                subPackageSachkostenFlag = NewPackage((SubPackageData)null, FieldKey.ASVZusatzBegruendungCode2, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASVVeranstaltungVorabcode:
                                subPackageGOPLanrDurchUntersucher = NewPackage((SubPackageData)null, FieldKey.ASV_Veranstaltungsvorabcode, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASVZusatzAuftrag:
                                subPackageGOPLanrPraxis = NewPackage((SubPackageData)null, FieldKey.ASV_Auftragssteuerungscode, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASV_DokuErstbehandlungArzt:
                                NewPackage(subPackageLeistungFlag, FieldKey.ASV_Datum_der_Ersterfassung, ReverseDate(lzContainer.Zusatztext));
                                break;
                            case GnrZusatzangabe.ASVZusatzUnikode2:
                                listRecord.Add(lzContainer);
                                break;
                            case GnrZusatzangabe.ElAbteilungsnr:
                                NewPackage(subPackageLeistungFlag, FieldKey.ElAbteilungsnr, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.Leistungsgebuehr:
                                // The fee text is zero-padded to three characters, so "7" becomes
                                // "007"; longer texts are kept unchanged.
                                NewPackage(subPackageLeistungFlag, FieldKey.ElLeistungsgebuehr, lzContainer.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.NachtUndWochenendleistung:
                                NewPackage(subPackageLeistungFlag, FieldKey.ElNachtUndWochenendleistung, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ElartGebuehrenziffer:
                                NewPackage(subPackageLeistungFlag, FieldKey.ElartGebuehrenziffer, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.LKADokuASVKap:
                                NewPackage(subPackageLeistungFlag, FieldKey.LKADokuASVKap, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASVZusatzSprechstunde:
                                subPackageGOPLanrWeitArzt = NewPackage((SubPackageData)null, FieldKey.ASV_Sprechstundenverweiscode, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASVZusatzBegruendungCode1:
                                listRecordKap.Add(lzContainer);
                                break;
                            case GnrZusatzangabe.ASVZusatzKapUnikode:
                                NewPackage(subPackageLeistungFlag, FieldKey.ASV_Kapazitaetscode, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASVVeranstaltungenummer:
                                subPackageGOPLanrDurchAnaesthesist = NewPackage((SubPackageData)null, FieldKey.ASV_Nummer_der_Veranstaltung, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.RoundRobinGoP:
                                // An empty round-robin text is replaced by a fixed six-digit
                                // value, so the entry is never written empty; the LaNr case below
                                // does the same.
                                subPackageGOPLanrRoundRobinFlag = NewPackage((SubPackageData)null, FieldKey.RoundRobinGoP, string.IsNullOrEmpty(lzContainer.Zusatztext) ? "999999" : lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.RoundRobinLaNr:
                                subPackageLagNrLanrRoundRobin = NewPackage((SubPackageData)null, FieldKey.RoundRobinLaNr, string.IsNullOrEmpty(lzContainer.Zusatztext) ? "999999" : lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.TNFI_Leistung:
                                asvBsnr = lzContainer.Zusatztext;
                                break;
                            case GnrZusatzangabe.TNFI_Fachkategorie:
                                asvLanr = lzContainer.Zusatztext;
                                break;
                            case GnrZusatzangabe.ASV_MehrfacheDokuKap:
                                NewPackage(subPackageLeistungFlag, FieldKey.ASV_MehrfacheDokuKap, lzContainer.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASVZusatzChirurgIK:
                                // Only normal certificates write this date, and only once per
                                // certificate package: the check looks at the top-level entries of
                                // scheinData, so a second matching entry in any later service or
                                // visit is ignored.
                                if (container.Schein.ScheinType == ScheinType.Normal)
                                {
                                    if (!scheinData.SubPackages.Any(spd => spd.Field == FieldKey.ASVDokuUeberweisungChirurg) && !string.IsNullOrEmpty(lzContainer.Zusatztext))
                                    {
                                        // The date is passed to DateUtils.ReverseDate with false
                                        // before it goes into the top-level entry.
                                        string tmp = DateUtils.ReverseDate(lzContainer.Zusatztext, false);
                                        NewPackage(scheinData, FieldKey.ASVDokuUeberweisungChirurg, tmp);
                                    }
                                }
                                break;
                            case GnrZusatzangabe.LKADokuASVLaNr:
                            case GnrZusatzangabe.LKADokuASVBsnr:
                            case GnrZusatzangabe.UTL_AEOZeile1:
                            case GnrZusatzangabe.LeistungskennzeichenDaenemark:
                            case GnrZusatzangabe.ASVZusatzBsnr:
                            case GnrZusatzangabe.UTL_AEOZeile2:
                            case GnrZusatzangabe.ASVZusatzLanr:
                            case GnrZusatzangabe.ASVArtErfassung:
                            case GnrZusatzangabe.TNFIKODatum:
                            case GnrZusatzangabe.TNFIDisketteNr:
                            case GnrZusatzangabe.Pruefziffer:
                            case GnrZusatzangabe.ASVZusatzKapVorabcode:
                            case GnrZusatzangabe.ASVZusatzKapBsnr:
                            case GnrZusatzangabe.ASVZusatzKapLanr:
                            case GnrZusatzangabe.ASVVertragsarztNr:
                            case GnrZusatzangabe.ASV_Datum_des_arztl_Vorgesprach:
                            case GnrZusatzangabe.MehrfacheDokumentation:
                            case GnrZusatzangabe.ASV_Recalltermin:
                            case GnrZusatzangabe.RoundRobinGoPcode:
                            case GnrZusatzangabe.RoundRobinLaNrcode:
                                //Werden separat behandelt
                                //are handled separately
                                break;
                        }
                    }
                    // The ASV order code gets the collected BSNR in 60-character chunks, and the
                    // joint BSNR and LANR only when the service has an ASV number and both TNFI
                    // values are non-empty; it is attached to the service last.
                    if (subPackageGOPLanrPraxis != null)
                    {
                        if (subPackageBsnrPraxisASV != null)
                        {
                            AddChunkedDataToPackage(subPackageGOPLanrPraxis, FieldKey.BsnrPraxisASV, subPackageBsnrPraxisASV.Value, 60);
                        }
                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !String.IsNullOrEmpty(asvBsnr) && !String.IsNullOrEmpty(asvLanr))
                        {
                            NewPackage(subPackageGOPLanrPraxis, FieldKey.GemeinsameBsnrGNR, asvBsnr);
                            NewPackage(subPackageGOPLanrPraxis, FieldKey.GemeinsameLanrGNR, asvLanr);
                        }
                        subPackageLeistungFlag.SubPackages.AddLast(subPackageGOPLanrPraxis);
                    }

                    // The consultation-hour code carries the second reason code as its child when
                    // one was seen; that reason code without the consultation-hour code is not
                    // attached anywhere.
                    if (subPackageGOPLanrWeitArzt != null)
                    {
                        if (subPackageSachkostenFlag != null)
                        {
                            subPackageGOPLanrWeitArzt.SubPackages.AddLast(subPackageSachkostenFlag);
                        }
                        subPackageLeistungFlag.SubPackages.AddLast(subPackageGOPLanrWeitArzt);
                    }

                    // Same pairing for the event number and its pre-code: the pre-code is only
                    // written when it can be nested under the event number.
                    if (subPackageGOPLanrDurchAnaesthesist != null)
                    {
                        if (subPackageGOPLanrDurchUntersucher != null)
                        {
                            subPackageGOPLanrDurchAnaesthesist.SubPackages.AddLast(subPackageGOPLanrDurchUntersucher);
                        }
                        subPackageLeistungFlag.SubPackages.AddLast(subPackageGOPLanrDurchAnaesthesist);
                    }

                    // The round-robin GOP and LaNr entries take their matching collected code
                    // texts as 60-character chunks before being attached under the service.
                    if (subPackageGOPLanrRoundRobinFlag != null)
                    {
                        if (subPackageGOPCodeRoundRobin != null)
                        {
                            AddChunkedDataToPackage(subPackageGOPLanrRoundRobinFlag, FieldKey.RoundRobinGoPcode, subPackageGOPCodeRoundRobin.Value, 60);
                        }
                        subPackageLeistungFlag.SubPackages.AddLast(subPackageGOPLanrRoundRobinFlag);
                    }

                    if (subPackageLagNrLanrRoundRobin != null)
                    {
                        if (subPackageLaNrCodeRoundRobin != null)
                        {
                            AddChunkedDataToPackage(subPackageLagNrLanrRoundRobin, FieldKey.RoundRobinLaNrCode, subPackageLaNrCodeRoundRobin.Value, 60);
                        }
                        subPackageLeistungFlag.SubPackages.AddLast(subPackageLagNrLanrRoundRobin);
                    }

                    // Each Unikode2 entry is written with the first unused Code1 entry of the same
                    // GroupPosition nested below it; the matched entry is removed so it cannot
                    // serve twice. Example: Unikode2 at positions 1 and 2 with a single Code1 at
                    // position 2 gives a remark only under the second; an unmatched Code1 entry is
                    // not written.
                    foreach (LeistungsZusatz lzContainerFa in listRecord)
                    {
                        SubPackageData subPackageGOParLanrFa = NewPackage(subPackageLeistungFlag, FieldKey.ASV_Unikodetext, lzContainerFa.Zusatztext);
                        for (int i = 0; i < listRecordKap.Count; i++)
                        {
                            if (lzContainerFa.GroupPosition == listRecordKap[i].GroupPosition)
                            {
                                NewPackage(subPackageGOParLanrFa, FieldKey.ASV_Zusatzbemerkung, listRecordKap[i].Zusatztext);
                                listRecordKap.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    // The BSNR of the service comes from the base helper and is used for the
                    // assigned-specialty field below.
                    string bsnr = GetBSNRForLeistung(leistung);
                    // For normal, e-learning and IGeL certificates a hospital IK replaces the BSNR
                    // and a hospital pseudo-LANR replaces the LANR when they have non-whitespace
                    // values; all other certificate types always write BSNR and LANR.
                    if (container.Schein.ScheinType == ScheinType.Normal || container.Schein.ScheinType == ScheinType.ELearning || container.Schein.ScheinType == ScheinType.IGelSchein)
                    {
                        if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
                        {
                            NewPackage(subPackageLeistungFlag, FieldKey.ASVIkNrHospital, leistung.IKNrASVHospital);
                        }
                        else
                        {
                            NewPackage(subPackageLeistungFlag, FieldKey.AssignedSpecialtyGNR, bsnr);
                        }
                        
                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                        {
                            NewPackage(subPackageLeistungFlag, FieldKey.ASVPseudoLanr, leistung.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(subPackageLeistungFlag, FieldKey.AssignedPhysicianNumberGNR, leistung.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(subPackageLeistungFlag, FieldKey.AssignedSpecialtyGNR, bsnr);
                        NewPackage(subPackageLeistungFlag, FieldKey.AssignedPhysicianNumberGNR, leistung.Lanr);
                    }
                    
                    // ASV Nr
                    if (!String.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(subPackageLeistungFlag, FieldKey.ASV_NR, leistung.ASVNr);
                    }
                }
            }
        }
        #endregion Content of el 0100

        /// <summary>
        /// Parsen der Scheindaten (4000)
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Local to this method; it is set when the card has a read date and then controls the
            // fallback valid-from date and the insurer name from the card.
            bool egkReadTimeSet = false;
            /* --- BASIC PACKAGES --- */

            //SchemataId
            NewPackage(scheinData, FieldKey.SchemaId, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

            //KV-Nr
            NewPackage(scheinData, FieldKey.SchemaKVNr, container.KVK.VKNR);

            // The special person group is turned into its text from the certificate's FK4106, the
            // card's group and the card read date together.
            NewPackage(scheinData, FieldKey.BesonderePersonengruppe, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.ReadingConfirmationNumberCard, container.KVK.ReaderApprovalNumber.Trim());
            }
            // A card read date marks the card as read in this method, which Parse3000 decides on
            // its own using its own flag.
            if (container.KVK.LastRead != null)
            {
                egkReadTimeSet = true;
                NewPackage(scheinData, FieldKey.ReadTimeCard, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // The valid-from date is taken from the card when present; otherwise, for a read card
            // with a CDM version, a fixed date is written instead.
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.ValidFrom, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (egkReadTimeSet && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                string calculatedValidFrom = "20111001";
                NewPackage(scheinData, FieldKey.ValidFrom, calculatedValidFrom);
            }
            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.ValidTo, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // korrigieren der IK der Krankenkassen.
            // Transform the IKs from the insurer.
            string IK = container.KVK.IK;
            // A seven-character insurer IK is prefixed with "10" to give nine characters, for
            // example "1234567" becomes "101234567"; any other length, and a null or empty IK, is
            // written unchanged.
            if (!string.IsNullOrEmpty(IK) && IK.Length == 7)
            {
                IK = "10" + IK;
            }

            NewPackage(scheinData, FieldKey.InsuranceCompanyNumber, IK);

            // The insurer name from the card is written only when the card was read, trimmed and
            // cut to at most 45 characters.
            if (egkReadTimeSet)
            {
                string insurerName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(insurerName))
                {
                    if (insurerName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.InsurerCard, insurerName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.InsurerCard, insurerName.Trim());
                    }
                }
            }
            // The card type is "00" for no special person group, otherwise the enum's integer
            // value zero-padded to two digits, for example 4 gives "04"; the DMP marker below
            // follows the same rule.
            string kvk = _EgkKV;
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Keine)
            {
                kvk = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.KvkType, kvk);

            string dmp = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Keine)
            {
                dmp = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }

            NewPackage(scheinData, FieldKey.ChronicDiseaseKVK, dmp);

            // Cost unit and billing area are always written, converted by the base helpers from
            // FK4121 and FK4122.
            NewPackage(scheinData, FieldKey.CostUnitId, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.BillingArea, AbrechnungsGebietToString(container.Schein.FK4122));

            // The person group is left out when it is Keine.
            if (container.Schein.FK4123 != PersonenKreis.Keine)
            {
                NewPackage(scheinData, FieldKey.DataObjectGroup, PersonenKreisToString(container.Schein.FK4123));
            }

            // Hyphens are stripped from the check digit text, so "12-34" is written as "1234".
            if (!string.IsNullOrEmpty(container.Schein.FK4124)) //Prüfziffer
            {
                string fk4124 = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.Pruefziffer, fk4124);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.Dringlich, "1");
            }
            NewPackage(scheinData, FieldKey.ScheinUntergruppe, ScheinSubGroupToString(container.Schein.FK4239));

            // The mediation type is written as its plain enum integer only when it is set and
            // neither Keine nor Unbekannt; its detail fields are nested under it.
            if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.Keine && container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.Unbekannt)
            {
                SubPackageData vmArtBsvIdentification =
                NewPackage(scheinData, FieldKey.Vermittlungsart, ((int)container.Schein.VermittlungsArt4103.Value).ToString());

                // Only these four mediation types carry the mediation code and the contact date;
                // the free-text info below is nested for every written type, in 60-character
                // chunks.
                if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Vermittlungscode1 ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Vermittlungscode2 ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Vermittlungscode6 ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.BSVOE)
                {
                    if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114))
                    {
                        NewPackage(vmArtBsvIdentification, FieldKey.ITNCodeErrorCode, container.Schein.VermittlungsCode4114);
                    }
                    if (container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                    {
                        NewPackage(vmArtBsvIdentification, FieldKey.CallCenterDate, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
                if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                {
                    AddChunkedDataToPackage(vmArtBsvIdentification, FieldKey.Vermittlung, container.Schein.InfoVermittlungsArt4105, 60);
                }
            }
        }

        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            // Writes the patient's identity, card number, address and status fields, reading
            // mostly from the card data and the patient record.
            KVK kvkdata = container.KVK;
            String scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            // Set only when an eGK-style card with a read date yields a CDM version; it decides
            // whether a missing country falls back to "D" below.
            bool egkReadTimeSet = false;
            // Ordinary card numbers are 6 to 12 digits; the eGK pattern is one uppercase letter
            // followed by exactly nine digits.
            String KVKNumberRegEx = @"^\d{6,12}$";
            String KVKEgkTestCardRegEx = @"^[A-Z]\d{9}$";

            // BASIC PACKAGES
            //PatientenId
            NewOptionalPackage(scheinData, FieldKey.PatientenId, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.PatientenIdVerknuepfung, scheinId);

            // FK3010Namenszusatz (50=>20)
            if (!string.IsNullOrEmpty(kvkdata.NameAffix) && kvkdata.NameAffix.Trim().Length > 0)
            {
                if (kvkdata.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.PatientSurnameAffix, kvkdata.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientSurnameAffix, kvkdata.NameAffix.Trim());
                }
            }
            //FK3010Vorsatzwort (20=>23)
            if (!string.IsNullOrEmpty(kvkdata.Vorsatzwort) && kvkdata.Vorsatzwort.Trim().Length > 0)
            {
                if (kvkdata.Vorsatzwort.Length > 23)
                {
                    NewPackage(scheinData, FieldKey.PatientUmlaut, kvkdata.Vorsatzwort.Substring(0, 23));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientUmlaut, kvkdata.Vorsatzwort);
                }
            }

            // Name and FirstName are read without a null check, so both must be non-null here or a
            // NullReferenceException is thrown; they are cut to 45 characters and written even
            // when empty.
            if (kvkdata.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.PatientSurname, kvkdata.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.PatientSurname, kvkdata.Name);
            }

            if (kvkdata.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.PatientForename, kvkdata.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.PatientForename, kvkdata.FirstName);
            }

            NewPackage(scheinData, FieldKey.DateOfBirth, kvkdata.DateOfBirthForADT(true));

            if (!string.IsNullOrEmpty(kvkdata.Title) && kvkdata.Title.Trim().Length > 0)
            {
                if (kvkdata.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Title, kvkdata.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Title, kvkdata.Title.Trim());
                }
            }

            // Built only for the exception message below: the surname and first name joined by ",
            // ", or whichever of the two is present.
            String displayString = string.Empty;
            if (!string.IsNullOrEmpty(kvkdata.Name))
            {
                displayString = kvkdata.Name;
            }
            if (!string.IsNullOrEmpty(kvkdata.FirstName))
            {
                if (displayString.Length > 0)
                {
                    displayString += ", ";
                }
                displayString += kvkdata.FirstName;
            }

            // For a card with a type, an ID matching the eGK pattern becomes the card ID, a 6 to
            // 12 digit ID becomes the card number, and any other ID throws. One specific ID is
            // kept out of the eGK branch and, starting with a letter, also fails the digit
            // pattern, so it always throws.
            if (!string.IsNullOrEmpty(kvkdata.MembershipID))
            {
                if (kvkdata.CardType != KVKCardType.Keine)
                {
                    if (Regex.IsMatch(kvkdata.MembershipID, KVKEgkTestCardRegEx) && string.Compare(kvkdata.MembershipID, "T555558879", true) != 0)
                    {
                        NewPackage(scheinData, FieldKey.KvkId, kvkdata.MembershipID);
                        if (container.KVK.LastRead != null)
                        {
                            // The CDM version is written only for a card with a read date and only
                            // when FixCDMVersion returns a non-empty value.
                            string versionFixed = FixCDMVersion(kvkdata.CDMVersion, false);
                            if (!string.IsNullOrEmpty(versionFixed))
                            {
                                NewPackage(scheinData, FieldKey.CDMVersion, versionFixed);
                                egkReadTimeSet = true;
                            }
                        }
                        if (kvkdata.VSDMUpdateData != null && kvkdata.VSDMUpdateData.Count > 0)
                        {
                            // Out of all stored update records, one is chosen for the card's
                            // quarter; its timestamp is written to the second, with status, a
                            // positive error code and a non-blank checksum nested under it.
                            eGKVSDMData vsd = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvkdata.VSDMUpdateData, kvkdata.Quarter, true);
                            if (vsd != null)
                            {
                                SubPackageData vsdUpdatePackage = NewPackage(scheinData, FieldKey.VSDUpdateDate, vsd.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(vsdUpdatePackage, FieldKey.VSDUpdateStatus, vsd.StatusVSDUpdate.ToString());
                                if (vsd.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(vsdUpdatePackage, FieldKey.VSDUpdateErrorCode, vsd.ErrorCodeVSDUpdate.ToString());
                                }
                                if (!string.IsNullOrWhiteSpace(vsd.CheckSumVSDUpdate))
                                {
                                    NewPackage(vsdUpdatePackage, FieldKey.VSDUpdateChecksumFNxTl, vsd.CheckSumVSDUpdate);
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(kvkdata.MembershipID, KVKNumberRegEx))
                    {
                        NewPackage(scheinData, FieldKey.KVKNumber, kvkdata.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvkdata.MembershipID, displayString));
                    }
                }
                else if (Regex.IsMatch(kvkdata.MembershipID, KVKNumberRegEx))
                {
                    NewPackage(scheinData, FieldKey.KVKNumber, kvkdata.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvkdata.MembershipID, displayString));
                }
            }

            if (!string.IsNullOrEmpty(kvkdata.StreetOhneHN) && !string.IsNullOrEmpty(kvkdata.StreetOhneHN.Trim()))
            {
                if (kvkdata.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.PatientStreet, kvkdata.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientStreet, kvkdata.StreetOhneHN.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvkdata.Hausnummer) && !string.IsNullOrEmpty(kvkdata.Hausnummer.Trim()))
            {
                if (kvkdata.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.PatientHouseNumber, kvkdata.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientHouseNumber, kvkdata.Hausnummer.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvkdata.AnschriftZusatz) && !string.IsNullOrEmpty(kvkdata.AnschriftZusatz.Trim()))
            {
                if (kvkdata.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FeldkennerAnschriftzusatz, kvkdata.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FeldkennerAnschriftzusatz, kvkdata.AnschriftZusatz.Trim());
                }
            }

            // The zip substitute is checked and may be replaced through the ref argument; it is
            // used only when it is non-blank and FK4106 is Ktab.Keine, otherwise the card's
            // regular zip code is written if present.
            String tmpZipCode = kvkdata.ZipCodeSubstitute;
            //VerifyZipCodeAndSubstitution<2.3.16>
            VerifyZipCodeAndSubstitution(kvkdata, container.Schein, ref tmpZipCode);

            if (!string.IsNullOrEmpty(tmpZipCode) && !string.IsNullOrEmpty(tmpZipCode.Trim()) && container.Schein.FK4106 == Ktab.Keine)
            {
                NewPackage(scheinData, FieldKey.PatientZip, tmpZipCode.Trim());
            }
            else if (!string.IsNullOrEmpty(kvkdata.ZipCode))
            {
                NewPackage(scheinData, FieldKey.PatientZip, kvkdata.ZipCode);
            }

            // A non-blank country code is written trimmed; without one, "D" is written only for an
            // eGK card with a CDM version and no post-box country.
            if (!string.IsNullOrEmpty(kvkdata.WLC) && !string.IsNullOrEmpty(kvkdata.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.PatientState, kvkdata.WLC.Trim());
            }
            else
            {
                if (egkReadTimeSet && (string.IsNullOrEmpty(kvkdata.PostfachWLC) || string.IsNullOrEmpty(kvkdata.PostfachWLC.Trim())))
                {
                    NewPackage(scheinData, FieldKey.PatientState, "D"); // Default auf DE setzen
                }
            }
            // The city is cut to 40 characters without trimming; the post-box city and number
            // below are trimmed, and the number is first passed through CleanPostfachString and
            // cut to 8 characters.
            if (!string.IsNullOrEmpty(kvkdata.City))
            {
                if (kvkdata.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PatientCity, kvkdata.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientCity, kvkdata.City);
                }
            }

            if (!string.IsNullOrEmpty(kvkdata.PostfachZipCode) && !String.IsNullOrEmpty(kvkdata.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PobZip, kvkdata.PostfachZipCode.Trim());
            }

            if (!string.IsNullOrEmpty(kvkdata.PostfachCity) && !String.IsNullOrEmpty(kvkdata.PostfachCity.Trim()))
            {
                if (kvkdata.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PobCity, kvkdata.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PobCity, kvkdata.PostfachCity.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvkdata.Postfach) && !String.IsNullOrEmpty(kvkdata.Postfach.Trim()))
            {
                string postfachnummer = CleanPostfachString(kvkdata.Postfach);
                if (postfachnummer.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.PobNumber, postfachnummer.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PobNumber, postfachnummer.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvkdata.PostfachWLC) && !string.IsNullOrEmpty(kvkdata.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.PobState, kvkdata.PostfachWLC.Trim());
            }

            // A coverage code of at most two characters is written trimmed; a longer one is
            // treated like a missing one, and then a card with a CDM version of 5.2.0 or later
            // gets "00".
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.CardCoverage, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.CardCoverage, _EgkKV);
            }

            // Only the three listed insurant types write a status code; every other type writes no
            // status field.
            switch (kvkdata.InsurantType)
            {
                case InsurantTypes.Beschaeftigte:
                    NewPackage(scheinData, FieldKey.StatusInsuracedPerson, "1");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.StatusInsuracedPerson, "3");
                    break;
                case InsurantTypes.ArbeitsloseArbeit:
                    NewPackage(scheinData, FieldKey.StatusInsuracedPerson, "5");
                    break;
            }
            // Every patient gets a gender field, with "U" for any value not listed.
            switch (container.Patient.Gender)
            {
                case GenderDef.Weiblich:
                    NewPackage(scheinData, FieldKey.PatientGender, "W");
                    break;
                case GenderDef.Männlich:
                    NewPackage(scheinData, FieldKey.PatientGender, "M");
                    break;
                case GenderDef.Zwischengeschlechtlich:
                    NewPackage(scheinData, FieldKey.PatientGender, "X");
                    break;
                case GenderDef.Divers:
                    NewPackage(scheinData, FieldKey.PatientGender, "D");
                    break;
                default:
                    NewPackage(scheinData, FieldKey.PatientGender, "U");
                    break;
            }
        }
    }
}
