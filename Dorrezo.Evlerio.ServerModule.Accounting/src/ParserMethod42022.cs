/*
 * Turns the scheine, cards, services and diagnoses of one accounting run into a tree of
 * PackageData and SubPackageData nodes: header and trailer packages (ADT0, ADT9, CON0, CON9), the
 * BESA and RVSA sections, and one package per schein of types 0101 to 0104. Each schein parser
 * first calls ParseCommonPackages, which runs Parse3000, Parse4000, Parse5000, Parse6000 and
 * Parse3670 in that sequence, and then adds the fields of its own schein class. Fields are added
 * through the base helpers NewPackage, NewOptionalPackage, AddTo and AddChunkedDataToPackage, so
 * the order of the calls sets the order of the fields in each node. Some service fields are first
 * created with a null parent and are attached to their parent only after all additional entries of
 * a service have been read. Beyond three string constants the class holds no state of its own;
 * config and cost center come from the base constructor.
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
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Quarter-specific parser that overrides the package builders of AbstractParserMethod; most of
    /// its methods return a fresh PackageData whose Type tells the caller which section it is.
    /// </summary>
    class ParserMethod42022 : AbstractParserMethod
    {
        /// <summary>
        /// Used only in ParseBesa, where it is turned into a Quarter for the 0201 BSNR fields.
        /// </summary>
        const string _quarterString = "42022";
        /// <summary>
        /// Value written wherever a boolean schein flag is set, e.g. for 4204, 4202, 4236 and the
        /// RVSData marker of psychotherapy data.
        /// </summary>
        const string _EgkFlag = "1";
        /// <summary>
        /// Serves two roles: it is the literal default "00" for the special group, DMP and WOP
        /// fields, and it is also passed as the numeric format string to int.ToString, which pads
        /// to two digits, so an enum value of 4 becomes "04" and 12 stays "12".
        /// </summary>
        const string _EgkKV = "00";

        /// <summary>
        /// Config and cost center are kept by the base class and read here through
        /// CurrentAccountingConfig and CurrentCostCenter.
        /// </summary>
        public ParserMethod42022(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        #region Quarter Specific Methods

        /// <summary>
        /// The ADT9 trailer carries no fields, only its type.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData
            {
                Type = PackageDataType.ADT9
            };
        }

        /// <summary>
        /// Builds the ADT0 header from the values gathered in adt0Info; the calls run in a fixed
        /// sequence, so reordering them changes the field order of the header.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var result = new PackageData();

            result.Type = PackageDataType.ADT0;

            // The record type field takes adt0Info.KbvNumber, and the recipient field comes from
            // the base helper GetEmpfaenger9102FromBSNR.
            NewPackage(result, FieldKey.Satzart, adt0Info.KbvNumber);
            NewPackage(result, FieldKey.Empfaenger9217, GetEmpfaenger9102FromBSNR(true));
            NewPackage(result, FieldKey.KVKodierung, adt0Info.FK9212);
            NewPackage(result, FieldKey.Stelle102, adt0Info.Fk0102);
            NewPackage(result, FieldKey.Stelle121, adt0Info.Fk0121);
            NewPackage(result, FieldKey.Stelle122, adt0Info.Fk0122);
            NewPackage(result, FieldKey.Stelle123, adt0Info.Fk0123);
            NewPackage(result, FieldKey.Stelle124, adt0Info.Fk0124);

            // Fields 0125, 0111, 0131 and 0132 are skipped when null or empty, while the
            // unconditional fields around them are passed to NewPackage whatever their value.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(result, FieldKey.Stelle125, adt0Info.Fk0125);
            }

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(result, FieldKey.Stelle111, adt0Info.Fk0111);
            }

            NewPackage(result, FieldKey.Stelle126, adt0Info.Fk0126);
            NewPackage(result, FieldKey.Stelle127, adt0Info.Fk0127);
            NewPackage(result, FieldKey.Stelle128, adt0Info.Fk0128);
            NewPackage(result, FieldKey.Stelle129, adt0Info.Fk0129);
            NewPackage(result, FieldKey.Stelle130, adt0Info.Fk0130);

            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(result, FieldKey.Stelle131, adt0Info.Fk0131);
            }

            NewPackage(result, FieldKey.Stelle103, adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(result, FieldKey.Stelle132, adt0Info.Fk0132);
            }

            // The creation date is the local current date at the time of the call, formatted
            // yyyyMMdd with the invariant culture so the digits don't depend on the thread
            // culture.
            NewPackage(result, FieldKey.Erstellungsdatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The quarter is taken from the accounting config, not from _quarterString.
            NewPackage(result, FieldKey.Quartal, CurrentAccountingConfig.Quartal.ToString());

            NewOptionalPackage(result, FieldKey.PatientInfoInSchein, adt0Info.FK9250);
            NewOptionalPackage(result, FieldKey.Jahrgang, adt0Info.FK9251);

            return result;
        }

        /// <summary>
        /// Builds the CON0 container header: creation date, the encoding sign chosen by the caller
        /// and the contained-packages value, each passed through as given.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            var result = new PackageData { Type = PackageDataType.CON0 };

            NewPackage(result, FieldKey.Erstellungsdatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(result, FieldKey.Zeichensatz, destEncodingSign);
            NewPackage(result, FieldKey.ContainedPackages, containedPackages);

            return result;
        }

        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.CON9 };
        }

        /// <summary>
        /// This quarter writes no PRAX section; callers receive null instead of an empty package
        /// and must handle that.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Builds the BESA section from the BSNRs of the given scheine.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var result = new PackageData
            {
                Type = PackageDataType.BESA
            };

            // The 0201 fields are built against the quarter made from _quarterString, then the
            // 0213 fields are added to the same package.
            ParseBSNRs0201(result, scheine, new Quarter(_quarterString));
            ParseBSNRs0213(result, scheine);

            return result;
        }

        /// <summary>
        /// Builds the RVSA section, one Mandanten entry per BSNR used by the scheine, with
        /// certificate data only for cost centers whose properties mark participation and only when
        /// at least one service in the whole run has a GOP found in the certificates; returns null
        /// when no BSNR is found.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Keyed by BSNR; when the dictionary is empty the method returns null without opening
            // a database context.
            var bsnrLaNr = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

            PackageData resultPackage = null;

            if (bsnrLaNr.Count > 0)
            {
                using (var context = new DbContext())
                {
                    // This first query passes cost center 0, an empty string, a one-element array
                    // and DateTime.MinValue; its certificates serve only to collect the set of
                    // GOPs that appear in any certificate.
                    var bvgOhneParameter = new long[1];
                    var rvCertificatesOhneParameter = new RoundRobinData(context).GetRVCertificates(0, "", bvgOhneParameter, DateTime.MinValue);

                    // Each GOP is stored once; the list is then used as a lookup for the FK5001
                    // codes of the services.
                    var gopsWithRR = new List<string>();
                    foreach (var certificate in rvCertificatesOhneParameter)
                    {
                        if (!gopsWithRR.Contains(certificate.GOP))
                            gopsWithRR.Add(certificate.GOP);
                    }

                    // Set as soon as one service of any schein has a GOP from that set; the three
                    // breaks leave all loops at the first match. The result is shared by every
                    // BSNR below, so it is a run-wide flag rather than one per cost center.
                    bool rrLeistungExists = false;
                    foreach (var scheinWithLeistung in scheine)
                    {
                        foreach (var leistungen in scheinWithLeistung.Leistung.Values)
                        {
                            foreach (var leistung in leistungen)
                            {
                                if (gopsWithRR.Contains(leistung.FK5001))
                                {
                                    rrLeistungExists = true;
                                    break;
                                }
                            }

                            if (rrLeistungExists)
                                break;
                        }

                        if (rrLeistungExists)
                            break;
                    }

                    // The package is created once the BSNR dictionary is non-empty, so such a run
                    // always yields an RVSA package even when every BSNR ends up with the value
                    // "0".
                    resultPackage = new PackageData();
                    resultPackage.Type = PackageDataType.RVSA;

                    foreach (KeyValuePair<string, Dictionary<string, long>> keyValuePair in bsnrLaNr)
                    {
                        // A BSNR with no resolvable cost center throws
                        // InsufficientPrivilegesException, which aborts the whole RVSA section,
                        // not only this entry.
                        CostCenter costCenter = FindCostCenterByBSNR(keyValuePair.Key);
                        if (costCenter != null)
                        {
                            var rvSubPackage = NewPackage(resultPackage, FieldKey.Mandanten, keyValuePair.Key);

                            // Round-robin settings are read per cost center from the property
                            // container under the path "/RoundRobin/".
                            var clientProperties = PropertyServiceProvider.PropertyService
                                .GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);

                            // Missing properties default to false, 0 and an empty string;
                            // splitting an empty string yields one empty element, so no material
                            // index can then match "1".
                            var participation = clientProperties.GetBoolean("RV_Participation", false);
                            var unitUse = clientProperties.GetInt64("RV_UnitUse", 0);
                            var materials = clientProperties.GetString("RV_Materials", string.Empty).Split('|');

                            // Both conditions are needed for the "1" branch; otherwise the BSNR
                            // gets the single value "0" and no certificate data.
                            if (participation && rrLeistungExists)
                            {
                                var rvSubPackageBewilligungInKw = NewPackage(rvSubPackage, FieldKey.RealAbrechnungsrelevantInKw, "1");
                                var bvg = new long[1];
                                // This second query uses the cost center's own ID, so only its
                                // certificates are written.
                                var rvCertificates = new RoundRobinData(context).GetRVCertificates(costCenter.ID, "", bvg, DateTime.MinValue);

                                // With participation but no certificates for this cost center, the
                                // "1" marker is written with no children.
                                if (rvCertificates != null && rvCertificates.Count > 0)
                                {
                                    // The unit count is written in both branches; only a non-zero
                                    // count also lists the unit entries below it.
                                    if (unitUse == 0)
                                    {
                                        NewPackage(rvSubPackageBewilligungInKw, FieldKey.BVGAnzahlEinheiten, unitUse.ToString());
                                    }
                                    else
                                    {
                                        var numberOfUnits = NewPackage(rvSubPackageBewilligungInKw, FieldKey.BVGAnzahlEinheiten, unitUse.ToString());
                                        for (var i = 0; i < rvCertificates.Count; i++)
                                        {
                                            // MaterialID is 1-based against the RV_Materials list.
                                            // Example: RV_Materials "1|0|1" and MaterialID 3 give
                                            // index 2, whose flag is "1", so a Typ 2 certificate
                                            // adds its unit type and manufacturer; MaterialID 2
                                            // hits "0" and MaterialID 0 gives -1, and both are
                                            // skipped.
                                            var ixUnitMaterial = rvCertificates[i].MaterialID - 1;
                                            if (rvCertificates[i].Typ == 2 && ixUnitMaterial >= 0 && (materials.Length - 1) >= ixUnitMaterial && materials[ixUnitMaterial] == "1")
                                            {
                                                var rvBvg = NewPackage(numberOfUnits, FieldKey.BVGEinheit, rvCertificates[i].Unittyp);

                                                NewPackage(rvBvg, FieldKey.BVGEinheitHersteller, rvCertificates[i].Manufacturer);
                                            }
                                        }
                                    }

                                    // Every certificate writes one analyte entry, selected or not,
                                    // and its material type follows three rules: 0 when the
                                    // material index is out of range or its flag is not "1", 0
                                    // when units are not used and the certificate has Typ 2, and
                                    // the certificate's Typ otherwise. Example: flag "1", Typ 1
                                    // gives "1"; flag "1", Typ 2, RV_UnitUse 0 gives "0".
                                    for (var i = 0; i < rvCertificates.Count; i++)
                                    {
                                        long materialTuebergabe = 0;
                                        var ixMaterial = rvCertificates[i].MaterialID - 1;
                                        if (ixMaterial >= 0 && (materials.Length - 1) >= ixMaterial && materials[ixMaterial] == "1")
                                        {
                                            if (unitUse == 0 && rvCertificates[i].Typ == 2)
                                            {
                                                materialTuebergabe = 0;
                                            }
                                            else
                                            {
                                                materialTuebergabe = rvCertificates[i].Typ;
                                            }
                                        }

                                        var rvBvg = NewPackage(rvSubPackageBewilligungInKw, FieldKey.BVGANALYTNR, rvCertificates[i].AnalytID);

                                        NewPackage(rvBvg, FieldKey.BVGMaterialTypNR, materialTuebergabe.ToString());
                                    }
                                }
                            }
                            else
                            {
                                NewPackage(rvSubPackage, FieldKey.RealAbrechnungsrelevantInKw, "0");
                            }
                        }
                        else
                        {
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }

            return resultPackage;
        }


        #endregion

        #region Base Class Overrides

        /// <summary>
        /// Builds a 0104 schein package: common fields first, then the fields of NotfallSchein.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            var result = new PackageData();

            ParseCommonPackages(container, result);

            result.Type = PackageDataType.Type0104;

            // The cast yields null for any other schein class, and then only the common fields are
            // written.
            var schein = container.Schein as NotfallSchein;

            // The 4125 period is written only when both dates are set, as the yyyyMMdd of Von
            // followed directly by the yyyyMMdd of Bis, 16 characters in all.
            if (schein?.FK4125Von != null && schein.FK4125Bis != null)
            {
                NewPackage(result, FieldKey.Behandlungszeitraum4125, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (schein != null)
            {
                // 4243 is passed to NewPackage whatever its value, while 4126 goes through
                // NewOptionalPackage.
                NewOptionalPackage(result, FieldKey.Datenuebertragung4126, schein.FK4126);
                NewPackage(result, FieldKey.ZahnaerztlicheUeberweisung4243, schein.FK4243);
            }

            return result;
        }

        /// <summary>
        /// Builds a 0103 schein package: common fields, the treatment date and, for
        /// BelegaerztlicheBehandlung scheine, referral, findings, 4233 periods and the 4204 flag.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            var result = new PackageData();

            ParseCommonPackages(container, result);

            result.Type = PackageDataType.Type0103;
            var schein = container.Schein as BelegaerztlicheBehandlung;
            // The treatment date is read from container.Schein, so it is written even when the
            // cast above yields null.
            NewPackage(result, FieldKey.Behandlungsdatum4103, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            if (schein != null)
                NewOptionalPackage(result, FieldKey.Datenuebertragung4126, schein.FK4126);
            
            // The patient's DayOfDelivery is written under the Geburtstag field key whenever it
            // has a value.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(result, FieldKey.Geburtstag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Without a BelegaerztlicheBehandlung only the fields above are written.
            if (schein == null)
            {
                return result;
            }

            // For the Mitbehandlung subgroup the referral texts are passed to AddTo with a limit
            // of 60 and 4218 with its nested 4242 is written whatever their values; other
            // subgroups write 4218 and 4242 only when 4218 is non-empty.
            if (schein.FK4239 == ScheinUntergruppe.belegaerztlicheMitbehandlung)
            {

                AddTo(result, FieldKey.Ueberweisung4205, schein.FK4205, 60);
                AddTo(result, FieldKey.UeberweisungstextNachNotfall4207, schein.FK4207, 60);
                AddTo(result, FieldKey.UeberweisungsgrundNachNotfall4208, schein.FK4208, 60);

                NewPackage(NewPackage(result, FieldKey.Befunderhebung4218, schein.FK4218),
                    FieldKey.Befunderhebungerfolgt4242, schein.FK4242
                );
            }
            else
            {
                if (!string.IsNullOrEmpty(schein.FK4218))
                {
                    NewPackage(NewPackage(result, FieldKey.Befunderhebung4218, schein.FK4218),
                        FieldKey.Befunderhebungerfolgt4242, schein.FK4242);
                }
            }

            // Each FK4233 entry yields its own 4233 field, Von and Bis joined as two yyyyMMdd
            // strings; the list is read without a null check, so it must be set.
            foreach (var item9233 in schein.FK4233)
            {
                NewPackage(result, FieldKey.Zahnbehandlung4233, item9233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + item9233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (schein != null && schein.FK4204)
            {
                NewPackage(result, FieldKey.Vertragsarztfall4204, _EgkFlag);
            }

            return result;
        }

        /// <summary>
        /// Builds a 0102 schein package: common fields, treatment date and, for Ueberweisung
        /// scheine, referral texts, findings, referral type, MBA data, psychotherapy data and the
        /// 4204 flag.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            var result = new PackageData();

            ParseCommonPackages(container, result);

            result.Type = PackageDataType.Type0102;

            NewPackage(result, FieldKey.Behandlungsdatum4103, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            var schein = container.Schein as Ueberweisung;

            if (schein?.FK4125Von != null && schein.FK4125Bis != null)
            {
                NewPackage(result, FieldKey.Behandlungszeitraum4125, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (schein != null)
                NewOptionalPackage(result, FieldKey.Datenuebertragung4126, schein.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(result, FieldKey.Geburtstag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (schein == null)
            {
                return result;
            }

            // For the MVZ and stationary subgroups 4205 is handed to AddTo even when null; for
            // every other subgroup 4205 is skipped when null. 4207 and 4208 are skipped when null
            // in all three branches.
            if (schein.FK4239 == ScheinUntergruppe.ueberweisungAnMVZUeberwiesen)
            {
                AddTo(result, FieldKey.Ueberweisung4205, schein.FK4205, 60);

                if (schein.FK4207 != null)
                    AddTo(result, FieldKey.UeberweisungstextNachNotfall4207, schein.FK4207, 60);

                if (schein.FK4208 != null)
                    AddTo(result, FieldKey.UeberweisungsgrundNachNotfall4208, schein.FK4208, 60);
            }
            else if (schein.FK4239 == ScheinUntergruppe.ueberweisungStationaerAndereEinrichtungUeberwiesen)
            {
                AddTo(result, FieldKey.Ueberweisung4205, schein.FK4205, 60);

                if (schein.FK4207 != null)
                    AddTo(result, FieldKey.UeberweisungstextNachNotfall4207, schein.FK4207, 60);

                if (schein.FK4208 != null)
                    AddTo(result, FieldKey.UeberweisungsgrundNachNotfall4208, schein.FK4208, 60);
            }
            else
            {
                if (schein.FK4205 != null)
                    AddTo(result, FieldKey.Ueberweisung4205, schein.FK4205, 60);

                if (schein.FK4207 != null)
                    AddTo(result, FieldKey.UeberweisungstextNachNotfall4207, schein.FK4207, 60);

                if (schein.FK4208 != null)
                    AddTo(result, FieldKey.UeberweisungsgrundNachNotfall4208, schein.FK4208, 60);
            }

            // 4226 is written only when it and at least one of 4242 and 4249 are non-blank; 4242
            // wins over 4249, so at most one of them is nested under 4226.
            if (!string.IsNullOrWhiteSpace(schein.FK4226)
                && (!string.IsNullOrWhiteSpace(schein.FK4242) || !string.IsNullOrWhiteSpace(schein.FK4249)))
            {
                var behandlungszeitraum = NewPackage(result, FieldKey.Behandlungszeitraum4226, schein.FK4226);

                if (!string.IsNullOrWhiteSpace(schein.FK4242))
                {
                    NewPackage(behandlungszeitraum, FieldKey.Befunderhebungerfolgt4242, schein.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(schein.FK4249))
                {
                    NewPackage(behandlungszeitraum, FieldKey.BefunderhebungerfolgtUeberweisung4249, schein.FK4249);
                }
            }
            else
            {
                // Otherwise a non-empty 4218 is written with 4242 nested under it, and if 4218 is
                // empty, 4219 is passed to NewPackage instead, whatever its value.
                if (!string.IsNullOrEmpty(schein.FK4218))
                {
                    NewPackage(
                        NewPackage(result, FieldKey.Befunderhebung4218, schein.FK4218), FieldKey.Befunderhebungerfolgt4242, schein.FK4242);
                }
                else
                {
                    NewPackage(result, FieldKey.Befunderhebung4219, schein.FK4219);
                }                
            }
            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                NewPackage(result, FieldKey.AnaestesieArt4220, schein.FK4220);
            }

            // Referral type 4221 and the 4229 field are written only for the stationary and
            // Laborgemeinschaft subgroups.
            if (schein.FK4239 == ScheinUntergruppe.ueberweisungStationaerAndereEinrichtungUeberwiesen ||
                schein.FK4239 == ScheinUntergruppe.ueberweisungLaborgemeinschaft)
            {
                // Maps Telefonkonsile to "4", Mitbehandlungsauftrag to "1" and
                // HonorarfreierFacharztauftrag to "2"; any value without a case writes no 4221
                // field.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.Telefonkonsile:
                        NewPackage(result, FieldKey.Ueberweisungsart4221, "4");
                        break;
                    case UeberweisungsArt.Mitbehandlungsauftrag:
                        NewPackage(result, FieldKey.Ueberweisungsart4221, "1");
                        break;
                    case UeberweisungsArt.HonorarfreierFacharztauftrag:
                        NewPackage(result, FieldKey.Ueberweisungsart4221, "2");
                        break;
                    // AuftragEinesDritten becomes "1" for the Laborgemeinschaft subgroup and "3"
                    // for the stationary one.
                    case UeberweisungsArt.AuftragEinesDritten:
                        if (schein.FK4239 == ScheinUntergruppe.ueberweisungLaborgemeinschaft)
                            NewPackage(result, FieldKey.Ueberweisungsart4221, "1");
                        else
                            NewPackage(result, FieldKey.Ueberweisungsart4221, "3");
                        break;
                }

                // Mirrors the 4226 rule: 4225 needs 4241 or 4248, with 4241 preferred; otherwise a
                // non-empty 4217 is written with 4241 nested under it.
                if (schein.FK4239 == ScheinUntergruppe.ueberweisungStationaerAndereEinrichtungUeberwiesen)
                {
                    if (!string.IsNullOrWhiteSpace(schein.FK4225)
                        && (!string.IsNullOrWhiteSpace(schein.FK4241) || !string.IsNullOrWhiteSpace(schein.FK4248)))
                    {
                        var behandlungszeitraum = NewPackage(result, FieldKey.MBAAuftragsdauer4225, schein.FK4225);

                        if (!string.IsNullOrWhiteSpace(schein.FK4241))
                        {
                            NewPackage(behandlungszeitraum, FieldKey.BefunderhebungerfolgtMBA4241, schein.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(schein.FK4248))
                        {
                            NewPackage(behandlungszeitraum, FieldKey.BefunderhebungerfolgtUeberweisungMBA4248, schein.FK4248);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(schein.FK4217))
                        {
                            NewPackage(
                                NewPackage(result, FieldKey.BefunderhebungMBA4217, schein.FK4217), FieldKey.BefunderhebungerfolgtMBA4241, schein.FK4241);
                        }
                    }
                }

                if (!string.IsNullOrEmpty(schein.FK4229))
                {
                    NewPackage(result, FieldKey.UeberweisungsRenezept4229, schein.FK4229);
                }
            }

            // Psychotherapy data is added only when the 4234 flag is set; the data come from the
            // 4235 list.
            if (schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, result);
            }

            if (schein != null && schein.FK4204)
            {
                NewPackage(result, FieldKey.Vertragsarztfall4204, _EgkFlag);
            }

            return result;
        }

        /// <summary>
        /// Builds a 0101 schein package: common fields, treatment date and, for AmbulanteBehandlung
        /// scheine, the 4125 period, 4126, psychotherapy data and the 4236 and 4204 flags.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            var result = new PackageData();

            ParseCommonPackages(container, result);

            result.Type = PackageDataType.Type0101;

            NewPackage(result, FieldKey.Behandlungsdatum4103, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            var schein = container.Schein as AmbulanteBehandlung;

            // Same 16-character Von plus Bis format as in Parse0104 and Parse0102, written only
            // when both dates are set.
            if (schein?.FK4125Bis != null && schein.FK4125Von != null)
            {
                NewPackage(result, FieldKey.Behandlungszeitraum4125, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (schein != null)
                NewOptionalPackage(result, FieldKey.Datenuebertragung4126, schein.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(result, FieldKey.Geburtstag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (schein != null && schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, result);
            }

            // The 4236 flag is written as the single value "1" under NotfallnachKVpflichtiger.
            if (schein != null && schein.FK4236)
            {
                NewPackage(result, FieldKey.NotfallnachKVpflichtiger, _EgkFlag);
            }

            if (schein != null && schein.FK4204)
            {
                NewPackage(result, FieldKey.Vertragsarztfall4204, _EgkFlag);
            }

            return result;
        }



        /// <summary>
        /// Writes one RVSData node with value "1" and nests one 4235 entry per decision date below
        /// it, each with optional 4299 and 4247 fields and then either the approved-service data or
        /// the other psychotherapy fields.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            var rvsSubPackage = NewPackage(scheinData, FieldKey.RVSData, _EgkFlag);
            foreach (var item4235 in anerkennungsBescheidDatums)
            {
                // The list is read without a null check; an empty list still leaves the RVSData
                // node with no children.
                var anerkennungsPackage = NewPackage(rvsSubPackage, FieldKey.AnerkennungDatumRVS4235, item4235.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                if (!string.IsNullOrWhiteSpace(item4235.FK4299))
                {
                    NewPackage(anerkennungsPackage, FieldKey.UeberarbeitungsdatumBB4299,item4235.FK4299);
                }

                if (item4235.FK4247 != null)
                {
                    NewPackage(anerkennungsPackage, FieldKey.BeginnderBehandlung4247, item4235.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // A non-empty FK4244 list selects ParseBewilligteLeistung; a null or empty list
                // falls back to ParseNewPTFields, so each entry gets exactly one of the two.
                if (item4235.FK4244 != null
                    && item4235.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(item4235, anerkennungsPackage);
                }
                else
                {
                    ParseNewPTFields(item4235, anerkennungsPackage);
                }
            }
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Fills the fields shared by all schein types; the five calls run in a fixed sequence that
        /// sets the order of the sections in scheinData.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // AKR_Aktiv of the current cost center is read once and passed to both diagnosis
            // parsers as their filter.
            var akrAktiv = CurrentCostCenter.AKR_Aktiv;

            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, akrAktiv);
            Parse3670(container, scheinData, akrAktiv);
        }

        /// <summary>
        /// Writes one Dauerdiagnose node per permanent diagnosis with its sureness, optional side
        /// and texts nested below it.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool akrAktiv)
        {
            foreach (var permanentDiagnosis in container.PermanentDiagnoses)
            {
                // With the flag off every permanent diagnosis is written; with it on only those
                // marked IsAbrechnungsrelevant.
                if (!akrAktiv || permanentDiagnosis.IsAbrechnungsrelevant)
                {
                    var dauerdiagnosePackage = NewPackage(scheinData, FieldKey.Dauerdiagnose, permanentDiagnosis.PermanentDiagnosis.FK3673);

                    // The sureness is written for every diagnosis, while the side is left out when
                    // it is Undefined.
                    NewPackage(dauerdiagnosePackage, FieldKey.AbsicherungsTyp, DiagnosticSurenessToString(permanentDiagnosis.FK3674));

                    if (permanentDiagnosis.FK3675 != SideLocalization.Undefined)
                    {
                        NewPackage(dauerdiagnosePackage, FieldKey.ZeiLokalisation, SideLocalizationToString(permanentDiagnosis.FK3675));
                    }

                    // Both texts are passed to AddTo with a limit of 60; FK3677 goes under the
                    // field key DauerdiagnoseVerzichtsgrund3675.
                    AddTo(dauerdiagnosePackage, FieldKey.DauerdiagnoseZusatztext3676, permanentDiagnosis.FK3676, 60);
                    AddTo(dauerdiagnosePackage, FieldKey.DauerdiagnoseVerzichtsgrund3675, permanentDiagnosis.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Writes one 6001 node per schein diagnosis, filtered by IsAbrechnungsrelevant in the same
        /// way as Parse3670.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool akrAktiv)
        {
            foreach (ScheinDiagnosis scheinDiagnosis in container.Diagnoses)
            {
                if (!akrAktiv || scheinDiagnosis.IsAbrechnungsrelevant)
                {
                    SubPackageData pkg6000 = NewPackage(scheinData, FieldKey.DiagnoseData6000,
                        scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001);

                    // Sureness is written only when it is not Undefined and is a named member of
                    // DiagnosticSureness, so an integer value cast into the enum without a
                    // matching name is left out.
                    if ((scheinDiagnosis.FK6003 != DiagnosticSureness.Undefined) &&
                        (Enum.IsDefined(typeof(DiagnosticSureness), scheinDiagnosis.FK6003)))
                    {
                        NewPackage(pkg6000, FieldKey.AbsicherungsTyp6003, DiagnosticSurenessToString(scheinDiagnosis.FK6003));
                    }

                    if (scheinDiagnosis.FK6004 != SideLocalization.Undefined)
                    {
                        NewPackage(pkg6000, FieldKey.ZeiLokalisation6004, SideLocalizationToString(scheinDiagnosis.FK6004));
                    }

                    AddTo(pkg6000, FieldKey.Erlaeuterung60, scheinDiagnosis.FK6006, 60);
                    AddTo(pkg6000, FieldKey.Verzicht6008, scheinDiagnosis.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Writes one BehandlungsTag node per visit and one GOP node per service under it, with
        /// quantity, additional entries, OPS codes and the BSNR and LANR fields of the service.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Visits come from the keys of container.Leistung in the dictionary's own enumeration
            // order, and each key's list gives the services of that day.
            foreach (PatientVisit patientVisit in container.Leistung.Keys)
            {
                SubPackageData visit = NewPackage(scheinData, FieldKey.BehandlungsTag, patientVisit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                foreach (Leistung leistung in container.Leistung[patientVisit])
                {
                    SubPackageData gop = NewPackage(visit, FieldKey.GOP, leistung.FK5001);

                    // The quantity is written only from 2 to 999 and padded to three digits: 5
                    // becomes "005", 42 becomes "042", while 1 and 1000 write nothing.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        NewPackage(gop, FieldKey.Menge, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    // These holders take fields that must be nested under another field; they are
                    // created with a null parent and attached to gop only after the switch below,
                    // once every additional entry of the service has been seen.
                    SubPackageData package5020 = null;
                    SubPackageData package5021 = null;
                    SubPackageData package5042 = null;
                    SubPackageData package5043 = null;
                    SubPackageData package5012 = null;
                    SubPackageData package5011 = null;
                    var package5035 = new List<LeistungsZusatz>();
                    var package5041 = new List<LeistungsZusatz>();
                    SubPackageData package5070 = null;
                    SubPackageData package5072 = null;
                    SubPackageData package5071 = null;
                    SubPackageData package5073 = null;

                    var asvTeamNr = null as String;
                    var psnr = null as String;

                    // The next six types are read as one joined text each through
                    // GetAllZusatztexteForZusatz; null, empty or whitespace-only results are
                    // skipped.
                    var tempZusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.FallnummernMutter, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tempZusatztext) && !string.IsNullOrEmpty(tempZusatztext.Trim()))
                    {
                        // The mother's case number is held back so it can be nested under the 5012
                        // field; without a 5012 field it is not written.
                        package5011 = NewPackage(null, FieldKey.FallnummerMutter, tempZusatztext);
                    }

                    tempZusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.DokumentationModalitaet, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tempZusatztext) && !string.IsNullOrEmpty(tempZusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(gop, FieldKey.DokumentationModalitaet5015, tempZusatztext, 60);
                    }

                    tempZusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.InterdisziplinaereDifferenzialindikation, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tempZusatztext) && !string.IsNullOrEmpty(tempZusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(gop, FieldKey.InterdisziplinaereDifferenzialindikation5016, tempZusatztext, 60);
                    }

                    tempZusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.Koerpergroesse, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tempZusatztext) && !string.IsNullOrEmpty(tempZusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(gop, FieldKey.Koerpergroesse5009, tempZusatztext, 60);
                    }

                    tempZusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.TechnischeAnlagenVenenkatheter, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tempZusatztext) && !string.IsNullOrEmpty(tempZusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(gop, FieldKey.TechnischeAnlagenFuerVenenkatheter5038, tempZusatztext, 60);
                    }

                    tempZusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.TarifAbgekuerztesVerfahrenBegruendungen, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tempZusatztext) && !string.IsNullOrEmpty(tempZusatztext.Trim()))
                    {
                        // 5072 and 5073 are also held back and are written only under 5070 and
                        // 5071, respectively.
                        package5072 = NewPackage(null, FieldKey.TarifAbgekuerztesVerfahrenBegruendungen5072, tempZusatztext);
                    }

                    tempZusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.TarifAbgekuerztesVerfahrenUebernahme, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tempZusatztext) && !string.IsNullOrEmpty(tempZusatztext.Trim()))
                    {
                        package5073 = NewPackage(null, FieldKey.GRaBuDa_Oder_Jahr, tempZusatztext);
                    }

                    // Handles every other additional entry one by one, in list order; fields
                    // written straight to gop appear before any of the nested fields attached
                    // later.
                    foreach (LeistungsZusatz leistungZusatz in leistung.Zusatzangaben)
                    {
                        switch (leistungZusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.AdDatum:
                                // The AdDatum, EbDatum and CheckInDatum texts pass through
                                // ReverseDate before they are written.
                                NewPackage(gop, FieldKey.AdDatum, ReverseDate(leistungZusatz.Zusatztext)); break;

                            case GnrZusatzangabe.ZusaetzlichVereinbarteLeistungen:
                                NewPackage(gop, FieldKey.ZusaetzlichVereinbarteLeistungen, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.QualifizierenderZusatz:
                                // QualifizierenderZusatz is skipped on private scheine.
                                if (container.Schein.ScheinType != ScheinType.Privat)
                                {
                                    NewPackage(gop, FieldKey.QualifizierenderZusatz5017, leistungZusatz.Zusatztext);
                                }
                                break;

                            case GnrZusatzangabe.LeistungsAusschluss:
                                NewPackage(gop, FieldKey.LeistungsAusschluss, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.TeilnehmendeLeistungserbringer:
                                NewPackage(gop, FieldKey.TeilnehmendeLeistungserbringer5008, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.EbDatum:
                                NewPackage(gop, FieldKey.EbDatum, ReverseDate(leistungZusatz.Zusatztext)); break;

                            case GnrZusatzangabe.Aufklaerung:
                                NewPackage(gop, FieldKey.Aufklaerung5019, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.Abrechnungsbegruendung:
                                NewPackage(gop, FieldKey.Abrechnungsbegruendung, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.RvsoRechtsquelle:
                                NewPackage(gop, FieldKey.RvsoRechtsquelle, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.BestaetigungVertretung:
                                // For the held-back types a later entry of the same type replaces
                                // an earlier one, so only the last one of each type is written.
                                package5021 = NewPackage(null, FieldKey.BestaetigungVertretung, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.JustierteBerechnungsGoae:
                                package5043 = NewPackage(null, FieldKey.JustierteBerechnungsGoae, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.ASVLANR:
                                package5012 = NewPackage(null, FieldKey.ASVLANR, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.CheckInDatum:
                                NewPackage(gop, FieldKey.CheckInDatum, ReverseDate(leistungZusatz.Zusatztext)); break;

                            case GnrZusatzangabe.OpsSchluessel:
                                // OPS codes and OPS side entries are collected into lists and
                                // paired by GroupPosition after the switch.
                                package5035.Add(leistungZusatz); break;

                            case GnrZusatzangabe.RvsoBegruendung:
                                NewPackage(gop, FieldKey.RvsoBegruendung5024, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.RvsoKennzeichen:
                                // The RVSO flag is left-padded with zeros to three characters, so
                                // "7" becomes "007".
                                NewPackage(gop, FieldKey.RvsoKennzeichen5013, leistungZusatz.Zusatztext.PadLeft(3, '0')); break;

                            case GnrZusatzangabe.Stufenplan:
                                NewPackage(gop, FieldKey.Stufenplan5006, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.FachabteilungsSchluesselZusatz:
                                NewPackage(gop, FieldKey.FachabteilungsschluesselZusatz5002, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.FallNummerZusatz:
                                NewPackage(gop, FieldKey.FallnummerZusatz5003, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.PseudoLANR:
                                package5020 = NewPackage(null, FieldKey.PseudoLANR, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.OpsSeitenlokalisation:
                                package5041.Add(leistungZusatz); break;

                            case GnrZusatzangabe.IndikationSchluessel:
                                NewPackage(gop, FieldKey.IndikationsSchluessel, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.IndikationsBegruendung:
                                package5042 = NewPackage(null, FieldKey.Indikationsbegruendung, leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.MedizinischeBeschreibungJustierteBerechnung:
                                // An empty text for 5070 or 5071 is replaced by the fixed value
                                // "999999".
                                package5070 = NewPackage(null, FieldKey.MedizinischeBeschreibungJustierteBerechnung, string.IsNullOrEmpty(leistungZusatz.Zusatztext) ? "999999" : leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.MitAufnahmeVerknuepfteBelegNummer:
                                package5071 = NewPackage(null, FieldKey.MitAufnahmeVerknuepfteBelegNummer, string.IsNullOrEmpty(leistungZusatz.Zusatztext) ? "999999" : leistungZusatz.Zusatztext); break;

                            case GnrZusatzangabe.ASVTeamNr:
                                // The ASV team number and ASV pseudo LANR are only kept here and
                                // are written later under the 5012 field.
                                asvTeamNr = leistungZusatz.Zusatztext; break;

                            case GnrZusatzangabe.ASVPseudoLANR:
                                psnr = leistungZusatz.Zusatztext; break;

                            case GnrZusatzangabe.Chargennummer:
                                NewPackage(gop, FieldKey.Chargennummer5010, leistungZusatz.Zusatztext); break;

                            // On referral scheines the first non-empty EpaDatum of any service
                            // becomes the schein-level Behandlungsbeginn field; later ones are
                            // ignored because the field already exists in scheinData.SubPackages.
                            // DateUtils.ReverseDate is called with false here, unlike the base
                            // ReverseDate above.
                            case GnrZusatzangabe.EpaDatum:
                                if (container.Schein.ScheinType == ScheinType.Ueberweisungsschein)
                                {
                                    if (!scheinData.SubPackages.Any(spd => spd.Field == FieldKey.Behandlungsbeginn_Ueberweisung))
                                    {
                                        if (!string.IsNullOrEmpty(leistungZusatz.Zusatztext))
                                        {
                                            var dateString = Common.Util.DateUtils.ReverseDate(leistungZusatz.Zusatztext, false);
                                            NewPackage(scheinData, FieldKey.Behandlungsbeginn_Ueberweisung, dateString);
                                        }
                                    }
                                }
                                break;

                            // These types are either written from the joined texts above or not
                            // written at all; any type without a case is ignored too.
                            case GnrZusatzangabe.AnzahlMuuKonsultationen:
                            case GnrZusatzangabe.AnzahlMuuLeistungskomplexe:
                            case GnrZusatzangabe.BehandelteArmhaelfte:
                            case GnrZusatzangabe.BehandlungsanlassPraemedikation:
                            case GnrZusatzangabe.BehandlungsanlassSedierung:
                            case GnrZusatzangabe.DatumSonographie:
                            case GnrZusatzangabe.EbmIiDokumentationsvorgaben:
                            case GnrZusatzangabe.InterdisziplinaereTherapieindikation:
                            case GnrZusatzangabe.KonsEbt:
                            case GnrZusatzangabe.Konsultationslevel:
                            case GnrZusatzangabe.MbDatum:
                            case GnrZusatzangabe.MbDiagnose:
                            case GnrZusatzangabe.OptischeGeraeteNummer:
                            case GnrZusatzangabe.FallnummernMutter:
                            case GnrZusatzangabe.DokumentationModalitaet:
                            case GnrZusatzangabe.InterdisziplinaereDifferenzialindikation:
                            case GnrZusatzangabe.Koerpergroesse:
                            case GnrZusatzangabe.TechnischeAnlagenVenenkatheter:
                            case GnrZusatzangabe.TarifAbgekuerztesVerfahrenBegruendungen:
                            case GnrZusatzangabe.TarifAbgekuerztesVerfahrenUebernahme:
                                // intentionally empty
                                break;
                        }
                    }

                    // The 5012 node gets the mother's case number through AddChunkedDataToPackage
                    // with a limit of 60, and both ASV counts only when ASVNr, team number and
                    // pseudo LANR are all non-empty.
                    if (package5012 != null)
                    {
                        if (package5011 != null)
                        {
                            AddChunkedDataToPackage(package5012, FieldKey.FallnummerMutter, package5011.Value, 60);
                        }

                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(asvTeamNr) && !string.IsNullOrEmpty(psnr))
                        {
                            NewPackage(package5012, FieldKey.AnzahlGesamtASVTeamNr, asvTeamNr);
                            NewPackage(package5012, FieldKey.AnzahlGesamtPseudoLANR, psnr);
                        }

                        gop.SubPackages.AddLast(package5012);
                    }

                    // 5021 is written only under 5020 and 5043 only under 5042; without the parent
                    // field the child is dropped.
                    if (package5020 != null)
                    {
                        if (package5021 != null)
                        {
                            package5020.SubPackages.AddLast(package5021);
                        }
                        gop.SubPackages.AddLast(package5020);
                    }

                    if (package5042 != null)
                    {
                        if (package5043 != null)
                        {
                            package5042.SubPackages.AddLast(package5043);
                        }
                        gop.SubPackages.AddLast(package5042);
                    }

                    // 5072 and 5073 are added under 5070 and 5071 through AddChunkedDataToPackage
                    // with a limit of 60, taking the values of the held-back nodes.
                    if (package5070 != null)
                    {
                        if (package5072 != null)
                        {
                            AddChunkedDataToPackage(package5070, FieldKey.TarifAbgekuerztesVerfahrenBegruendungen5072, package5072.Value, 60);
                        }

                        gop.SubPackages.AddLast(package5070);
                    }

                    if (package5071 != null)
                    {
                        if (package5073 != null)
                        {
                            AddChunkedDataToPackage(package5071, FieldKey.GRaBuDa_Oder_Jahr, package5073.Value, 60);
                        }
                        gop.SubPackages.AddLast(package5071);
                    }

                    // Each OPS code takes the first unused side entry with the same GroupPosition,
                    // and that entry is removed so it pairs only once. Example: two OPS codes and
                    // two side entries at position 1 pair first with first and second with second;
                    // an OPS code at position 2 with no side entry at 2 is written alone.
                    foreach (LeistungsZusatz leistungsZusatz in package5035)
                    {
                        SubPackageData pkg = NewPackage(gop, FieldKey.OpsSchluessel5035, leistungsZusatz.Zusatztext);

                        for (int j = 0; j < package5041.Count; j++)
                        {
                            if (leistungsZusatz.GroupPosition == package5041[j].GroupPosition)
                            {
                                NewPackage(pkg, FieldKey.OpsSeitenlokalisation5041, package5041[j].Zusatztext);

                                package5041.RemoveAt(j); break;
                            }
                        }
                    }

                    // GetBSNRForLeistung gives the BSNR written for the service when no ASV
                    // hospital IK replaces it.
                    var destinationBSNR = GetBSNRForLeistung(leistung);

                    // On KV, referral and Owi pseudo scheine a non-blank ASV hospital IK replaces
                    // the BSNR and a non-blank hospital pseudo LANR replaces the LANR; all other
                    // schein types always write BSNR and LANR.
                    if ((container.Schein.ScheinType == ScheinType.KVSchein)
                        || (container.Schein.ScheinType == ScheinType.Ueberweisungsschein)
                        || (container.Schein.ScheinType == ScheinType.OwiPseudoSchein))
                    {
                        if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
                        {
                            NewPackage(gop, FieldKey.IKNrASVHospital_, leistung.IKNrASVHospital);
                        }
                        else
                        {
                            NewPackage(gop, FieldKey.BSNRNebenbetriebsstaette, destinationBSNR);
                        }

                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                        {
                            NewPackage(gop, FieldKey.PseudoLANRHospital_, leistung.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(gop, FieldKey.LANR, leistung.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(gop, FieldKey.BSNRNebenbetriebsstaette, destinationBSNR);
                        NewPackage(gop, FieldKey.LANR, leistung.Lanr);
                    }

                    // The ASV participant number is added last, only when ASVNr is non-empty.
                    if (!string.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(gop, FieldKey.TeilnehmerNrArztASV, leistung.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the schein-level fields: quarter, card and payer data, group and DMP codes, fee
        /// schedule, billing area, special person group, cause, fee flag, subgroup and referral
        /// mediation.
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            bool cDMVersionPresent = false;

            NewPackage(scheinData, FieldKey.DatenorganisatorischeKVDatenfelder, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VKNR_Versicherungsnummer, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.VersichertenartenPersonengruppenDMP_Schluessel, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
                {
                    NewPackage(scheinData, FieldKey.KartenlesegeraeteZulassungsnummer, container.KVK.ReaderApprovalNumber.Trim());
                }
            }
            // This flag is local and is set only by a LastRead date; it is separate from the flag
            // of the same name in Parse3000.
            if (container.KVK.LastRead != null)
            {
                cDMVersionPresent = true;
                NewPackage(scheinData, FieldKey.Gueltigkeit_Datum_von_KVK, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.KartenGueltigkeit_Datum_von, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (cDMVersionPresent && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                // Without ValidFrom, a fixed literal start date is written only when the card has
                // a LastRead date and a non-empty CDMVersion; otherwise no start date is written.
                var newKVKValidFrom = "20111001";
                NewPackage(scheinData, FieldKey.KartenGueltigkeit_Datum_von, newKVKValidFrom);
            }
            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.KartenGueltigkeit_Datum_bis, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A seven-character IK gets "10" put in front, so "1234567" becomes "101234567"; every
            // other length is written unchanged, and a null or empty IK is still passed to
            // NewPackage.
            string kK = container.KVK.IK;

            if (!string.IsNullOrEmpty(kK))
            {
                if (kK.Length == 7)
                {
                    kK = "10" + kK;
                }
            }

            NewPackage(scheinData, FieldKey.KostenTraegerkennung, kK);

            // The original insurer name is written only when the card has a LastRead date, trimmed
            // and cut to 45 characters.
            if (cDMVersionPresent)
            {
                string originalKVNaMe = container.KVK.OriginalKVName;

                if (!string.IsNullOrWhiteSpace(originalKVNaMe))
                {
                    if (originalKVNaMe.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.OriginalKrankenkassenname, originalKVNaMe.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.OriginalKrankenkassenname, originalKVNaMe.Trim());
                    }
                }
            }

            // Keine writes "00"; any other group is written as its integer value padded to two
            // digits. The DMP code below follows the same rule with Keins.
            string tempVal = _EgkKV;

            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Keine)
            {
                tempVal = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }

            NewPackage(scheinData, FieldKey.BesondereVersichertenartenPersonengruppen, tempVal);

            string dMPKennzeichenTemp = _EgkKV;

            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Keins)
            {
                dMPKennzeichenTemp = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }

            NewPackage(scheinData, FieldKey.DmpKennzeichen, dMPKennzeichenTemp);
            NewPackage(scheinData, FieldKey.Gebuehrenordnung, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));

            // The special person group is skipped when it is NichtAngegeben.
            if (container.Schein.FK4123 != PersonenKreis.NichtAngegeben)
            {
                NewPackage(scheinData, FieldKey.BesondererPersonenkreis, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Dashes are removed from the cause, so "A-B" is written as "AB".
                string strUrsacheTemp = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.UrsacheTyp4124, strUrsacheTemp);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.Eintragungsgebuehr, _EgkFlag);
            }

            NewPackage(scheinData, FieldKey.Scheinuntergruppe, ScheinSubGroupToString(container.Schein.FK4239));

            // Mediation is written as the enum's integer value; code and contact date are nested
            // below it only for schein quarters at or after the fixed quarter built in the code,
            // for the three listed mediation types, and only when both values are present.
            if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.None)
            {
                var scheinvermittlung = NewPackage(scheinData, FieldKey.Scheinvermittlung, ((int)container.Schein.VermittlungsArt4103).ToString());
                var scheinQuarter = new Quarter(container.Schein.FK4101);
                var patientFirstEvaluationStartQuarter = new Quarter(QuarterIndex.Q3, 2020);
                
                if (scheinQuarter >= patientFirstEvaluationStartQuarter)
                {
                    if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TerminservicestellePatientLehntTerminAbVerantwortungLeistungserbringerWirktAufEinenTermin ||
                        container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TerminservicestellePatientLehntTerminAbVerantwortungLeistungserbringerVereinbartTermin ||
                        container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TerminservicestellePatientLehntTerminOhneTerminservicestelleAbVerantwortungLeistungserbringer)
                    {
                        if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114) && container.Schein.DatumKontaktAufnahmeZALVINIA4115 is not null)
                        {
                            NewPackage(scheinvermittlung, FieldKey.VermittlungsCode, container.Schein.VermittlungsCode4114);
                            NewPackage(scheinvermittlung, FieldKey.VermittlungsDatum, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                        }
                    }
                }

                // The mediation info text goes through AddChunkedDataToPackage with a limit of 60,
                // whatever the mediation type.
                if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                {
                    AddChunkedDataToPackage(scheinvermittlung, FieldKey.InfoVermittlungsArt, container.Schein.InfoVermittlungsArt4105, 60);
                }
            }
        }

        /// <summary>
        /// Writes the patient and card fields: numbers, name parts, birth date, card or insurance
        /// number with card status data, address, post box, WLC, WOP, insurant type and gender.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            var scheinIdString = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // One pattern accepts 6 to 12 digits; the other accepts one uppercase letter followed
            // by exactly 9 digits, e.g. "A123456789".
            String validKvkidRegexPat = @"^\d{6,12}$";
            String validKvnrRegexPat = @"^[A-Z]\d{9}$";
            bool cDMVersionPresent = false;

            NewOptionalPackage(scheinData, FieldKey.PatientennummerInPraxis, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.ScheinnummerInPraxis, scheinIdString);

            // The length check uses the untrimmed text: longer than 20 characters it is cut to 20
            // without trimming, otherwise it is trimmed. Title, Vorsatzwort and the address fields
            // below follow this pattern with their own limits, though Vorsatzwort and City are
            // written untrimmed.
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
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

            // Name and FirstName are read without a null check, so both must be set; longer values
            // are cut to 45 characters and shorter ones are written as they are.
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Name, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Name, kvk.Name);
            }

            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName);
            }

            // The birth date comes from DateOfBirthForADT, called with true.
            NewPackage(scheinData, FieldKey.Geburtstag, kvk.DateOfBirthForADT(true));

            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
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

            // Builds "Name, FirstName" for the exception messages below, with the comma only when
            // both parts exist.
            var namePatient = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                namePatient = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (namePatient.Length > 0)
                {
                    namePatient += ", ";
                }
                namePatient += kvk.FirstName;
            }

            // An empty MembershipID writes no number and throws nothing. On KVK cards only the
            // digit pattern is accepted; on other cards the letter pattern comes first, then the
            // digit pattern. A number matching neither throws with the number and the patient's
            // name.
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (kvk.CardType != KVKCardType.KVK)
                {
                    if (Regex.IsMatch(kvk.MembershipID, validKvnrRegexPat))
                    {
                        NewPackage(scheinData, FieldKey.KVNr, kvk.MembershipID);
                        // Only the letter-pattern branch can write the card status and set
                        // cDMVersionPresent, and only when the card has a LastRead date and
                        // FixCDMVersion returns a non-empty value.
                        if (kvk.LastRead != null)
                        {
                            var cDMVersion = FixCDMVersion(kvk.CDMVersion, false);

                            if (!string.IsNullOrEmpty(cDMVersion))
                            {
                                NewPackage(scheinData, FieldKey.Kartenstand, cDMVersion);
                                cDMVersionPresent = true;
                            }
                        }

                        // One VSDM container is chosen from the list for the card's quarter; its
                        // timestamp is written as yyyyMMddHHmmss with the status nested below it,
                        // the error code only when above 0, the checksum only when non-blank.
                        if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                        {
                            var vsdmContainer = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);

                            if (vsdmContainer != null)
                            {
                                SubPackageData eGKSub = NewPackage(scheinData, FieldKey.VSDStatusDatum, vsdmContainer.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));

                                NewPackage(eGKSub, FieldKey.VSDStatus, vsdmContainer.StatusVSDUpdate.ToString());

                                if (vsdmContainer.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(eGKSub, FieldKey.VSDFehlerCode, vsdmContainer.ErrorCodeVSDUpdate.ToString());
                                }

                                if (!string.IsNullOrWhiteSpace(vsdmContainer.CheckSumVSDUpdate))
                                {
                                    NewPackage(eGKSub, FieldKey.VSDChecksumme, vsdmContainer.CheckSumVSDUpdate);
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(kvk.MembershipID, validKvkidRegexPat))
                    {
                        NewPackage(scheinData, FieldKey.KVKARTENNR, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, namePatient));
                    }

                }
                else
                {
                    if (Regex.IsMatch(kvk.MembershipID, validKvkidRegexPat))
                    {
                        NewPackage(scheinData, FieldKey.KVKARTENNR, kvk.MembershipID);

                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, namePatient));
                    }
                }
            }

            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.Strasse, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Strasse, kvk.StreetOhneHN.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.Hausnummer, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Hausnummer, kvk.Hausnummer.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Anschriftenzusatz, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Anschriftenzusatz, kvk.AnschriftZusatz.Trim());
                }
            }

            // The substitute ZIP code may be changed by VerifyZipCodeAndSubstitution through ref;
            // it is used only on EGK scheine and when non-blank, and otherwise a non-empty ZipCode
            // is written untrimmed.
            var plzToCheck = kvk.ZipCodeSubstitute;

            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref plzToCheck);

            if (!string.IsNullOrEmpty(plzToCheck) && !string.IsNullOrEmpty(plzToCheck.Trim()) && container.Schein.FK4106 == Ktab.EGK)
            {
                NewPackage(scheinData, FieldKey.StrassePlzAnschrift, plzToCheck.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.StrassePlzAnschrift, kvk.ZipCode);
            }

            // A non-blank WLC is written trimmed; if it is blank, "D" is written only when the
            // card status was set above and no post box WLC is present.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.Wlc, kvk.WLC.Trim());
            }
            else if (cDMVersionPresent)
            {
                if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.Wlc, "D");
                }
            }

            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Wohnort, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Wohnort, kvk.City);
                }
            }

            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostfachPLZAnschrift, kvk.PostfachZipCode.Trim());
            }

            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PostfachWohnort, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PostfachWohnort, kvk.PostfachCity.Trim());
                }
            }

            // CleanPostfachString runs first, and the 8-character limit is checked on its result.
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                var postfach = CleanPostfachString(kvk.Postfach);
                if (postfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Postfach, postfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfach, postfach.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostfachWlc, kvk.PostfachWLC.Trim());
            }

            // A WOP of at most two characters after trimming is written; otherwise "00" is written
            // when CompareCDMVersion places the card version at or above "5.2.0", and nothing in
            // all other cases.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.Wop, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.Wop, _EgkKV);
            }

            // Mitglied maps to "1", Familienangehoeriger to "3" and Rentner to "5"; any other
            // insurant type writes no field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.Versichertenart, "1"); break;

                case InsurantTypes.Familienangehoeriger:
                    NewPackage(scheinData, FieldKey.Versichertenart, "3"); break;

                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.Versichertenart, "5"); break;
            }

            // Gender maps to "W", "M", "X" and "D"; every other value, including unset ones,
            // writes "U".
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "W"); break;

                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "M"); break;

                case GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.Geschlecht, "X"); break;

                case GenderDef.SexNotVisible:
                    NewPackage(scheinData, FieldKey.Geschlecht, "D"); break;
                default:
                    NewPackage(scheinData, FieldKey.Geschlecht, "U"); break;
            }
        }

        #endregion
    }
}
