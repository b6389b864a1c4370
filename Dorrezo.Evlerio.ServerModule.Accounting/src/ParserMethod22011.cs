/*
 * Builds the package tree for one accounting export: the ADT0/ADT9 and CON0/CON9 framing packages,
 * a BESA package, an optional RVSA package, and one Schein package per KVKScheinContainer. Every
 * value goes in through the inherited NewPackage, NewOptionalPackage and AddTo helpers, which take
 * a parent (a PackageData or SubPackageData) and a FieldKey. Passing a returned SubPackageData as
 * the parent nests the next field under it. The four Schein parsers (Parse0101 to Parse0104) each
 * run ParseCommonPackages first, which writes the patient, card, Leistung and diagnosis fields;
 * they then set the package Type and add their own fields. ParseRvsa reads round-robin
 * certificates through a DbContext and per-cost-center settings from the property service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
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

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// The base AbstractParserMethod supplies the package helpers, CurrentAccountingConfig,
    /// CurrentCostCenter and the shared sub-parsers called here, such as ParseBSNRs0201,
    /// ParseLANRs0212 and ParseBewilligteLeistung.
    /// </summary>
    internal class ParserMethod22011 : AbstractParserMethod
    {
        /// <summary>
        /// Value written for the yes-flags that use this constant: Fk3004, Fk4202 and Fk4204 all
        /// carry "1" through it.
        /// </summary>
        private const string _EgkFlag = "1";
        /// <summary>
        /// Compared against the card's WOP in Parse3000; a WOP equal to "00" is enough on its own
        /// to write Fk3004.
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Passes both values to the base. Later code reads them back as CurrentAccountingConfig
        /// (for the Fk9204 quarter) and CurrentCostCenter (for BSNR and AKR_Aktiv).
        /// </summary>
        public ParserMethod22011(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
        {
        }

        /// <summary>
        /// Closing package of the ADT block. Only the Type is set and no fields are added.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            var package = new PackageData
                {
                    Type = PackageDataType.Adt9
                };

            return package;
        }

        /// <summary>
        /// Builds the ADT0 header from adt0Info. Fk0125, Fk0111, Fk0131 and Fk0132 are written only
        /// when non-empty. The other adt0Info fields go through NewPackage without a check, and
        /// Fk9250 goes through NewOptionalPackage.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var package = new PackageData
                {
                    Type = PackageDataType.Adt0
                };
            NewPackage(package, FieldKey.Fk0105, adt0Info.KbvNumber);
            // The receiver value is not taken from adt0Info; the base class computes it from the
            // BSNR.
            NewPackage(package, FieldKey.Fk9102, GetEmpfaenger9102FromBSNR());
            NewPackage(package, FieldKey.Fk9212, adt0Info.FK9212);

            NewPackage(package, FieldKey.Fk0102, adt0Info.Fk0102);
            NewPackage(package, FieldKey.Fk0121, adt0Info.Fk0121);
            NewPackage(package, FieldKey.Fk0122, adt0Info.Fk0122);
            NewPackage(package, FieldKey.Fk0123, adt0Info.Fk0123);
            NewPackage(package, FieldKey.Fk0124, adt0Info.Fk0124);

            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
                NewPackage(package, FieldKey.Fk0125, adt0Info.Fk0125);

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
                NewPackage(package, FieldKey.Fk0111, adt0Info.Fk0111);

            NewPackage(package, FieldKey.Fk0126, adt0Info.Fk0126);
            NewPackage(package, FieldKey.Fk0127, adt0Info.Fk0127);
            NewPackage(package, FieldKey.Fk0128, adt0Info.Fk0128);
            NewPackage(package, FieldKey.Fk0129, adt0Info.Fk0129);
            NewPackage(package, FieldKey.Fk0130, adt0Info.Fk0130);

            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
                NewPackage(package, FieldKey.Fk0131, adt0Info.Fk0131);

            NewPackage(package, FieldKey.Fk0103, adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
                NewPackage(package, FieldKey.Fk0132, adt0Info.Fk0132);

            // The creation date is the server's current day, formatted ddMMyyyy with the invariant
            // culture so the digits don't depend on the thread's culture or calendar.
            NewPackage(package, FieldKey.Fk9115, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter comes from the accounting configuration through its ToString, not from
            // adt0Info.
            NewPackage(package, FieldKey.Fk9204, CurrentAccountingConfig.Quartal.ToString());
            NewOptionalPackage(package, FieldKey.Fk9250, adt0Info.FK9250);
            return package;
        }

        /// <summary>
        /// Container header. Fk9103 is today's date, while the encoding sign and the list of
        /// contained packages come straight from the caller, so the caller must already know which
        /// packages the container holds.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            var package = new PackageData
                {
                    Type = PackageDataType.Con0
                };
            NewPackage(package, FieldKey.Fk9103, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(package, FieldKey.Fk9106, destEncodingSign);
            NewPackage(package, FieldKey.Fk9132, containedPackages);
            return package;
        }

        /// <summary>
        /// Container trailer. Like ParseAdt9, it carries only its Type.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            var package = new PackageData
                {
                    Type = PackageDataType.Con9
                };
            return package;
        }

        /// <summary>
        /// Returns null rather than a package, so callers get no PRAX package from this parser.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// The BESA content is produced entirely by the base ParseBSNRs0201, with null as its third
        /// argument.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var package = new PackageData
                {
                    Type = PackageDataType.Besa
                };

            ParseBSNRs0201(package, scheine, null);

            return package;
        }

        /// <summary>
        /// Returns null when the scheine yield no BSNR/LANR pairs, or when no Leistung of any
        /// schein matches a round-robin certificate GOP. Otherwise it returns one RVSA package with
        /// a Fk0201 sub-package per BSNR. Throws InsufficientPrivilegesException as soon as a BSNR
        /// has no cost center found by FindCostCenterByBSNR.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            var bsnrLanrMap = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData nRvsaData = null;

            if (bsnrLanrMap.Count > 0)
            {
                // One DbContext serves both the cost-center-independent certificate query and the
                // per-cost-center queries inside the BSNR loop. It is disposed when the method
                // leaves this block, including when the exception below is thrown.
                using (var dbContext = new DbContext())
                {

                    long[] leistungsIds = { 0 };

                    // These certificates, fetched with cost center 0, are used only to collect the
                    // GOP codes that mark a Leistung as round-robin material.
                    var rvCertificatesGeneric =
                                new RoundRobinData(dbContext).GetRVCertificates(0, string.Empty, leistungsIds, DateTime.MinValue);

                    // Collects the distinct GOP codes. The Contains check keeps duplicates out, so
                    // a GOP shared by several certificates appears once.
                    List<string> goaNumbers = new List<string>();
                    foreach (RVCertificate rvCert in rvCertificatesGeneric)
                    {
                        if (!goaNumbers.Contains(rvCert.GOP)) goaNumbers.Add(rvCert.GOP);
                    }

                    //The RVSA is not mandatory because of the round robin rules, check this in the schein
                    //RVSA will be sent when at least one schein contains rv materials and rv leistung 
                    var containsRvMaterial = false;

                    // Scans every Leistung of every schein for an FK5001 found in goaNumbers. The
                    // three breaks leave the inner, middle and outer loops in turn, so the scan
                    // stops at the first hit.
                    foreach (var kvkScheinContainer in scheine)
                    {
                        foreach (List<Leistung> leistungList in kvkScheinContainer.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungList)
                            {
                                //LEistung is rv mateiral
                                if (goaNumbers.Contains(leistung.FK5001))
                                {
                                    containsRvMaterial = true;
                                    break;
                                }
                            }
                            if (containsRvMaterial)
                                break;
                        }
                        if (containsRvMaterial)
                            break;
                    }

                    // Without a matching Leistung the method falls through and returns null, so no
                    // RVSA is built even when BSNRs exist.
                    if (containsRvMaterial)
                    {
                        nRvsaData = new PackageData
                        {
                            Type = PackageDataType.Rvsa
                        };

                        //Each Bsnr is represented by 1 rvsa sub package
                        foreach (var bsnr in bsnrLanrMap)
                        {
                            // The bsnrLanrMap keys are BSNRs. Each must resolve to a cost center;
                            // otherwise the else branch throws and no partial RVSA is returned.
                            CostCenter cc = FindCostCenterByBSNR(bsnr.Key);

                            if (cc != null)
                            {
                                SubPackageData rvsaData = NewPackage(nRvsaData, FieldKey.Fk0201, bsnr.Key);

                                // Round-robin settings are stored per cost center under the
                                // /RoundRobin/ path. The defaults are no participation, unit use 0
                                // and no materials.
                                IPropertyContainer caPropContainer = PropertyServiceProvider
                                    .PropertyService.GetPropertyContainer(cc.ID,
                                    UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);

                                var rvParticipation = caPropContainer.GetBoolean("RV_Participation", false);
                                var rvKit = caPropContainer.GetInt64("RV_UnitUse", 0);
                                // RV_Materials is a pipe-separated list indexed by 1-based
                                // MaterialID. For "1|0|1", MaterialIDs 1 and 3 are enabled, 2 is
                                // not, and 4 is past the end. An empty setting splits into one
                                // empty element, so no material counts as enabled.
                                var rvMaterials = caPropContainer.GetString("RV_Materials", string.Empty).Split('|');


                                // Participating cost centers get Fk9960 "1" with all certificate
                                // data nested under it. Others get a bare Fk9960 "0".
                                if (rvParticipation)
                                {
                                    SubPackageData rvDakPackageData = NewPackage(rvsaData, FieldKey.Fk9960, "1");

                                    long[] costCenterLeistungsIds = { 0 };

                                    // Certificates are fetched again, this time for the cost
                                    // center's ID. If there are none, only the Fk9960 marker is
                                    // written.
                                    var rvCertificates =
                                                new RoundRobinData(dbContext).GetRVCertificates(cc.ID, string.Empty, costCenterLeistungsIds, DateTime.MinValue);

                                    if (rvCertificates != null && rvCertificates.Count > 0)
                                    {
                                        // Fk9965 carries the unit use. With 0 it has no children.
                                        // Otherwise it gets one Fk9961 (Unittyp) with a nested
                                        // Fk6405 (Manufacturer) for each Typ 2 certificate whose
                                        // material is enabled.
                                        if (rvKit == 0)
                                            NewPackage(rvDakPackageData, FieldKey.Fk9965, rvKit.ToString());
                                        else
                                        {
                                            SubPackageData rvDakAssemblyKitPackageData = NewPackage(rvDakPackageData, FieldKey.Fk9965,
                                                                                             rvKit.ToString());

                                            //Only if  RVParticipation is true UnitUse is 0 and then FkANummer will be ignored
                                            for (int i = 0; i < rvCertificates.Count; ++i)
                                            {
                                                // The range check on MaterialID comes before the
                                                // array index, and && short-circuits, so a
                                                // MaterialID of 0, a negative one or one above
                                                // rvMaterials.Length never indexes the array.
                                                if ((rvCertificates[i].Typ == 2) &&
                                                   rvCertificates[i].MaterialID > 0 && rvCertificates[i].MaterialID <= rvMaterials.Length &&
                                                   (rvMaterials[rvCertificates[i].MaterialID - 1] == "1"))
                                                {
                                                    SubPackageData rvDakAssemblyKitMatPackageData =
                                                        NewPackage(
                                                            NewPackage(rvDakAssemblyKitPackageData, FieldKey.Fk9961, rvCertificates[i].Unittyp),
                                                            FieldKey.Fk6405, rvCertificates[i].Manufacturer);
                                                }
                                            }
                                        }

                                        // Every certificate yields a Fk9989 with its AnalytID and
                                        // a nested Fk9930 code, whether or not its material is
                                        // enabled.
                                        for (int i = 0; i < rvCertificates.Count; ++i)
                                        {
                                            // fkA4 stays 0 for disabled or out-of-range materials,
                                            // and for Typ 2 when unit use is 0; otherwise it is
                                            // the certificate's Typ. Example: an enabled Typ 2
                                            // certificate gives "0" with unit use 0 and "2" with
                                            // unit use 5, while an enabled Typ 1 certificate gives
                                            // "1" either way.
                                            long fkA4 = 0;
                                            if (rvCertificates[i].MaterialID > 0 && rvCertificates[i].MaterialID <= rvMaterials.Length &&
                                                rvMaterials[rvCertificates[i].MaterialID - 1] == "1")
                                            {
                                                if ((rvKit == 0) && (rvCertificates[i].Typ == 2))
                                                {
                                                    fkA4 = 0;
                                                }
                                                else
                                                {
                                                    fkA4 = rvCertificates[i].Typ;
                                                }
                                            }
                                            NewPackage(NewPackage(rvDakPackageData, FieldKey.Fk9989, rvCertificates[i].AnalytID), FieldKey.Fk9930, fkA4.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    NewPackage(rvsaData, FieldKey.Fk9960, "0");
                                }
                            }
                            else
                            {
                                // Aborts the whole RVSA build. The message says the current user
                                // lacks access to the required Mandanten and should switch users
                                // or change the access rights.
                                throw new InsufficientPrivilegesException(
                                        "Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }

            return nRvsaData;
        }

        /// <summary>
        /// Adds the optional Fk0219, Fk0220 and Fk0221 fields (Titel, Vorname, Namenszusatz of the
        /// CareProvider) to each sub-package that the base ParseLANRs0212 created under besaData.
        /// The returned map ties each sub-package to its provider.
        /// </summary>
        protected void ParseLANRs(PackageData besaData, List<KVKScheinContainer> scheine)
        {
            var fkMapSubPackDataCp = ParseLANRs0212(besaData, scheine);
            foreach (var subPackData in fkMapSubPackDataCp.Keys)
            {
                CareProvider cp = fkMapSubPackDataCp[subPackData];
                NewOptionalPackage(subPackData, FieldKey.Fk0219, cp.Titel);
                NewOptionalPackage(subPackData, FieldKey.Fk0220, cp.Vorname);
                NewOptionalPackage(subPackData, FieldKey.Fk0221, cp.Namenszusatz);
            }
        }

        /// <summary>
        /// Emergency schein: the common fields, then Fk4125 only when both period ends are set,
        /// then Fk4126 and Fk4243 when the Schein is a NotfallSchein. A container whose Schein has
        /// another type gets only the common fields and the Type. Unlike the other three Schein
        /// parsers, it writes no Fk4102.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.ScheinNotfallBehandlung;

            NotfallSchein schein = container.Schein as NotfallSchein;

            //The period must be indicated, if the notfall-case is a hospital treatment
            if (schein != null && schein.FK4125Von.HasValue && schein.FK4125Bis.HasValue)
            {
                // Fk4125 is one 16-character value: the start date as ddMMyyyy immediately
                // followed by the end date as ddMMyyyy.
                NewPackage(scheinData, FieldKey.Fk4125, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                                                        schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (schein != null)
            {
                NewOptionalPackage(scheinData, FieldKey.Fk4126, schein.FK4126);
                // Fk4243 goes through NewPackage while Fk4126 goes through NewOptionalPackage, so
                // Fk4243 is always handed to NewPackage for a NotfallSchein.
                NewPackage(scheinData, FieldKey.Fk4243, schein.FK4243);
            }

            return scheinData;
        }

        /// <summary>
        /// Belegarzt schein. Fk4102, Fk4126 and Fk4206 are handled before the type check. A Schein
        /// that is not a BelegaerztlicheBehandlung therefore returns early with just Fk4102, Fk4206
        /// and the common fields.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.ScheinBelegarzt;
            var belegaerztlicheSchein = container.Schein as BelegaerztlicheBehandlung;
            // Fk4102 is the schein's CreationDate.
            NewPackage(scheinData, FieldKey.Fk4102, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            if (belegaerztlicheSchein != null)
                NewOptionalPackage(scheinData, FieldKey.Fk4126, belegaerztlicheSchein.FK4126);

            // Fk4206 comes from the patient's DayOfDelivery and is written only when set.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Fk4206, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (belegaerztlicheSchein == null)
            {
                return scheinData;
            }


            // For the Belegarztschein subgroup, Fk4205, Fk4207 and Fk4208 go through AddTo with
            // 60, and Fk4218 with its nested Fk4242 is written even when FK4218 is empty. Other
            // subgroups write Fk4218/Fk4242 only when FK4218 has a value.
            if (belegaerztlicheSchein.FK4239 == ScheinUntergruppe.Belegarztschein)
            {
                AddTo(scheinData, FieldKey.Fk4205, belegaerztlicheSchein.FK4205, 60);
                AddTo(scheinData, FieldKey.Fk4207, belegaerztlicheSchein.FK4207, 60);
                AddTo(scheinData, FieldKey.Fk4208, belegaerztlicheSchein.FK4208, 60);

                NewPackage(NewPackage(scheinData, FieldKey.Fk4218, belegaerztlicheSchein.FK4218), FieldKey.Fk4242, belegaerztlicheSchein.FK4242);
            }
            else if (!string.IsNullOrEmpty(belegaerztlicheSchein.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.Fk4218, belegaerztlicheSchein.FK4218), FieldKey.Fk4242, belegaerztlicheSchein.FK4242);
            }

            // Writes one Fk4233 per period entry, each formatted like Fk4125 as two ddMMyyyy dates
            // run together. An empty FK4233 list writes none.
            foreach (FK4233 fk4233 in belegaerztlicheSchein.FK4233)
            {
                NewPackage(scheinData, FieldKey.Fk4233, fk4233.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                                                        fk4233.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (belegaerztlicheSchein != null && belegaerztlicheSchein.FK4204)
            {
                NewPackage(scheinData, FieldKey.Fk4204, _EgkFlag);
            }

            return scheinData;
        }

        /// <summary>
        /// Transfer schein. As in Parse0103, Fk4102, Fk4125, Fk4126 and Fk4206 come before the type
        /// check, and they are the only extras when the Schein is not an Ueberweisung.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.ScheinUeberweisung;

            NewPackage(scheinData, FieldKey.Fk4102, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            Ueberweisung ueberweisung = container.Schein as Ueberweisung;

            //The period must be indicated, if the notfall-case is a hospital treatment
            if (ueberweisung != null && ueberweisung.FK4125Von.HasValue && ueberweisung.FK4125Bis.HasValue)
            {
                NewPackage(scheinData, FieldKey.Fk4125, ueberweisung.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                                                        ueberweisung.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (ueberweisung != null)
                NewOptionalPackage(scheinData, FieldKey.Fk4126, ueberweisung.FK4126);

            if (container.Patient.DayOfDelivery != null)
                NewPackage(scheinData, FieldKey.Fk4206, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            if (ueberweisung == null)
            {
                return scheinData;
            }

            // The subgroup decides the free-text fields: ueberweisungsschein gets Fk4205/4207/4208
            // and Auftragsschein gets Fk4209. Any other subgroup gets none of them.
            if (ueberweisung.FK4239 == ScheinUntergruppe.ueberweisungsschein)
            {
                //FK4205
                AddTo(scheinData, FieldKey.Fk4205, ueberweisung.FK4205, 60);

                //FK4207
                AddTo(scheinData, FieldKey.Fk4207, ueberweisung.FK4207, 60);

                //FK4208
                AddTo(scheinData, FieldKey.Fk4208, ueberweisung.FK4208, 60);
            }
            else if (ueberweisung.FK4239 == ScheinUntergruppe.Auftragsschein)
            {
                AddTo(scheinData, FieldKey.Fk4209, ueberweisung.FK4209, 60);
            }

            // Exactly one of the two is written: Fk4218 with a nested Fk4242 when FK4218 has a
            // value, otherwise Fk4219, even if FK4219 is empty.
            if (!string.IsNullOrEmpty(ueberweisung.FK4218))
            {
                //FK4218 FK4242
                NewPackage(NewPackage(scheinData, FieldKey.Fk4218, ueberweisung.FK4218), FieldKey.Fk4242, ueberweisung.FK4242);
            }
            else
            {
                //FK4219
                NewPackage(scheinData, FieldKey.Fk4219, ueberweisung.FK4219);
            }

            //FK4220
            if (!string.IsNullOrEmpty(ueberweisung.FK4220))
            {
                NewPackage(scheinData, FieldKey.Fk4220, ueberweisung.FK4220);
            }

            // Auftragsschein and Anforderungsschein also carry Fk4221, Fk4217/Fk4241 and Fk4229.
            if (ueberweisung.FK4239 == ScheinUntergruppe.Auftragsschein ||
                ueberweisung.FK4239 == ScheinUntergruppe.Anforderungsschein)
            {
                //FK4221
                switch (ueberweisung.FK4221)
                {
                    // Maps the UeberweisungsArt to its Fk4221 code: SonstigerKostentraeger is "4",
                    // Zusatzpauschale is "1" and KurantesArrangement is "2". Any other value
                    // writes no Fk4221.
                    case UeberweisungsArt.SonstigerKostentraeger:
                        NewPackage(scheinData, FieldKey.Fk4221, "4");
                        break;
                    case UeberweisungsArt.Zusatzpauschale:
                        NewPackage(scheinData, FieldKey.Fk4221, "1");
                        break;
                    case UeberweisungsArt.KurantesArrangement:
                        NewPackage(scheinData, FieldKey.Fk4221, "2");
                        break;
                }

                //FK4217 FK4241
                if (!string.IsNullOrEmpty(ueberweisung.FK4217))
                {
                    // Fk4241 is nested under Fk4217 and is written only together with it.
                    NewPackage(NewPackage(scheinData, FieldKey.Fk4217, ueberweisung.FK4217), FieldKey.Fk4241, ueberweisung.FK4241);
                }

                //FK4229
                if (!string.IsNullOrEmpty(ueberweisung.FK4229))
                {
                    NewPackage(scheinData, FieldKey.Fk4229, ueberweisung.FK4229);
                }
            }

            // The psychotherapy block is written for any subgroup when FK4234 is set.
            if (ueberweisung.FK4234)
            {
                ParsePsychoTherapy((ueberweisung).FK4235, scheinData);
            }

            if (ueberweisung != null && ueberweisung.FK4204)
            {
                NewPackage(scheinData, FieldKey.Fk4204, _EgkFlag);
            }

            return scheinData;
        }

        /// <summary>
        /// Ambulant schein. Unlike Parse0102 and Parse0103, it has no early return; each extra step
        /// checks the cast result on its own. A Schein of another type therefore gets only the
        /// common fields, Fk4102 and Fk4206.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.ScheinAmbulanteBehandlung;

            NewPackage(scheinData, FieldKey.Fk4102, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            AmbulanteBehandlung ambulante = container.Schein as AmbulanteBehandlung;

            //The period must be indicated, if the notfall-case is a hospital treatment
            if (ambulante != null && ambulante.FK4125Bis.HasValue && ambulante.FK4125Von.HasValue)
            {
                NewPackage(scheinData, FieldKey.Fk4125, ambulante.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                                                        ambulante.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (ambulante != null)
                NewOptionalPackage(scheinData, FieldKey.Fk4126, ambulante.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.Fk4206, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (ambulante != null && ambulante.FK4234)
            {
                ParsePsychoTherapy((ambulante).FK4235, scheinData);
            }

            if (ambulante != null && ambulante.FK4236)
            {
                // Fk4236 is a plain flag, written as "1" only when set; a false value writes
                // nothing.
                NewPackage(scheinData, FieldKey.Fk4236, "1");
            }

            if (ambulante != null && ambulante.FK4204)
            {
                NewPackage(scheinData, FieldKey.Fk4204, _EgkFlag);
            }

            return scheinData;
        }

        /// <summary>
        /// Writes one Fk4234 "1" node and nests a Fk4235 date under it for each recognition entry.
        /// Each date node gets an optional Fk4247 date, followed by whatever
        /// ParseBewilligteLeistung adds for that entry. An empty list leaves just the Fk4234
        /// marker.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psychoTherapieKennzeichenData = NewPackage(scheinData, FieldKey.Fk4234, "1");

            foreach (FK4235 anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {
                SubPackageData anerkennungsBescheidDatumData = NewPackage(psychoTherapieKennzeichenData, FieldKey.Fk4235,
                                                                          anerkennungsBescheidDatum.FK4235Value.ToString(
                                                                              "ddMMyyyy", CultureInfo.InvariantCulture));
                if (anerkennungsBescheidDatum.FK4247 != null)
                {
                    NewPackage(anerkennungsBescheidDatumData, FieldKey.Fk4247, anerkennungsBescheidDatum.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }

                ParseBewilligteLeistung(anerkennungsBescheidDatum, anerkennungsBescheidDatumData);
            }
        }

        /// <summary>
        /// Builds the fields shared by every schein type; the callers set Type only after this.
        /// AKR_Aktiv is read once from the current cost center and passed to both diagnosis
        /// parsers. The groups are built in the call order 3000, 4000, 5000, 6000, 3670.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The explicit cast to CostCenterBase throws InvalidCastException if CurrentCostCenter
            // is not a CostCenterBase.
            bool AKRAktiv = ((CostCenterBase)CurrentCostCenter).AKR_Aktiv;
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Permanent diagnoses. With AKR inactive every entry is written; with AKR active only
        /// entries marked IsAbrechnungsrelevant are. Each entry gets Fk3673 with a nested Fk3674
        /// (always), a Fk3675 unless it is None, and Fk3676/Fk3677 through AddTo with 60.
        /// </summary>
        static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis psd in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || (psd.IsAbrechnungsrelevant))
                {
                    SubPackageData subScheinData = NewPackage(scheinData, FieldKey.Fk3673, psd.PermanentDiagnosis.FK3673);
                    NewPackage(subScheinData, FieldKey.Fk3674, DiagnosticSurenessToString(psd.FK3674));

                    if (psd.FK3675 != SideLocalization.None)
                        NewPackage(subScheinData, FieldKey.Fk3675, SideLocalizationToString(psd.FK3675));

                    AddTo(subScheinData, FieldKey.Fk3676, psd.FK3676, 60);
                    AddTo(subScheinData, FieldKey.Fk3677, psd.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Schein diagnoses, filtered by the same AKR rule as Parse3670. Each is written as a
        /// Fk6001 with nested fields.
        /// </summary>
        static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis sd in container.Diagnoses)
            {
                if (!AKRAktiv || (sd.IsAbrechnungsrelevant))
                {
                    SubPackageData subPackageData = NewPackage(scheinData, FieldKey.Fk6001, sd.CustomDiagnosis.Diagnosis.FK6001);

                    // Besides the explicit None, Enum.IsDefined skips Fk6003 for values that are
                    // not named members of DiagnosticSureness, such as an integer stored outside
                    // the enum's members.
                    if (sd.FK6003 != DiagnosticSureness.None && Enum.IsDefined(typeof(DiagnosticSureness), sd.FK6003))
                        NewPackage(subPackageData, FieldKey.Fk6003, DiagnosticSurenessToString(sd.FK6003));

                    if (sd.FK6004 != SideLocalization.None)
                        NewPackage(subPackageData, FieldKey.Fk6004, SideLocalizationToString(sd.FK6004));

                    AddTo(subPackageData, FieldKey.Fk6006, sd.FK6006, 60);
                    AddTo(subPackageData, FieldKey.Fk6008, sd.FK6008, 60);
                } // if sd.Schein is abrechnungsrelevant
            }
        }

        /// <summary>
        /// Writes one Fk5000 node per PatientVisit key, dated from VisitStarts, and one Fk5001 node
        /// per Leistung under it. Each Leistung's additional entries are sorted into direct
        /// children, detached sub-packages and OPS lists, and the last two are attached after the
        /// loop.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit pv in container.Leistung.Keys)
            {
                SubPackageData subScheinData = NewPackage(scheinData, FieldKey.Fk5000, pv.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                foreach (Leistung goaeLeistung in container.Leistung[pv])
                {
                    SubPackageData gebuehrenordnungsData = NewPackage(subScheinData, FieldKey.Fk5001, goaeLeistung.FK5001);
                    // Fk5005 is written only for quantities 2 to 99, padded to two digits, so 3
                    // becomes "03". A quantity of 1, 0, a negative one, or 100 or more writes no
                    // Fk5005.
                    if (goaeLeistung.Quantity > 1 && goaeLeistung.Quantity < 100)
                    {
                        NewPackage(gebuehrenordnungsData, FieldKey.Fk5005, goaeLeistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These hold sub-packages created with a null parent in the loop below and
                    // attached after it. Each pair (Sachkosten/Bezeichnung, Wiederholung/Jahr,
                    // Mengenangabe/Masseinheit) needs its first part to exist before the second
                    // can be nested under it. If an entry type occurs twice, only the last one is
                    // kept.
                    SubPackageData wiederholungsuntersuchungData = null;
                    SubPackageData jahrDerLetztenUntersuchungData = null;
                    SubPackageData mengenangabeData = null;
                    SubPackageData masseinheitData = null;
                    SubPackageData sachkostenData = null;
                    SubPackageData sachkostenBezeichnungData = null;

                    // OPS keys and their side localizations are collected separately and paired by
                    // GroupPosition after the loop.
                    List<LeistungsZusatz> opsSchluessel = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> opsSeitenlokalisationen = new List<LeistungsZusatz>();
                    foreach (LeistungsZusatz leistungsZusatz in goaeLeistung.Zusatzangaben)
                    {
                        switch (leistungsZusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Aufnahmedatum:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5025, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.FreierBegruendungstext:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5009, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GnrAlsBegruendung:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5036, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Besuchsort:
                                // Besuchsort is dropped for a BtmRezept schein.
                                if (container.Schein.ScheinType != ScheinType.BtmRezept)
                                {
                                    NewPackage(gebuehrenordnungsData, FieldKey.Fk5017, leistungsZusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.ZoneBeiBesuchen:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5018, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Doppelkilometer:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5008, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Entlassungsdatum:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5026, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Erbringungsort:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5019, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GesamtSchnittNahtZeit:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5037, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GoNummernZusatz:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5023, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.JahrDerLetztenKrebsfrueherkennung:
                                jahrDerLetztenUntersuchungData = NewPackage(null, FieldKey.Fk5021, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Masseinheit:
                                masseinheitData = NewPackage(null, FieldKey.Fk5043, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Komplikation:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5038, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SachkostenInCent:
                                sachkostenData = NewPackage(null, FieldKey.Fk5012, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.NameDesArztes:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5016, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OpDatum:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5034, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OpsSchluessel:
                                opsSchluessel.Add(leistungsZusatz);
                                break;
                            case GnrZusatzangabe.Organ:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5015, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.PoststationaereLeistung:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5024, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ProzentDerLeistung:
                                // The percentage is left-padded to three digits, so "50" becomes
                                // "050"; values of three or more characters are unchanged.
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5013, leistungsZusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.SachkostenBezeichnung:
                                sachkostenBezeichnungData = NewPackage(null, FieldKey.Fk5011, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.UmUhrzeit:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5006, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ArtDerUntersuchung:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5002, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Wiederholungsuntersuchung:
                                wiederholungsuntersuchungData = NewPackage(null, FieldKey.Fk5020, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SeitenlokalisationOps:
                                opsSeitenlokalisationen.Add(leistungsZusatz);
                                break;
                            case GnrZusatzangabe.PatientennummerFek:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5040, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Mengenangabe:
                                mengenangabeData = NewPackage(null, FieldKey.Fk5042, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.PreisInCent:
                                NewPackage(gebuehrenordnungsData, FieldKey.Fk5044, leistungsZusatz.Zusatztext);
                                break;
                        }
                    } // Loop Leistungszusaetze

                    // Sachkosten hangs directly under Fk5001. Its Bezeichnung is split by
                    // SplitSubPackageDataInChunks with size 60, and each chunk is appended under
                    // it. Without a Sachkosten entry the Bezeichnung is not written.
                    if (sachkostenData != null)
                    {
                        gebuehrenordnungsData.SubPackages.AddLast(sachkostenData);
                    }

                    if (sachkostenBezeichnungData != null && sachkostenData != null)
                    {
                        foreach (SubPackageData spd in SplitSubPackageDataInChunks(sachkostenBezeichnungData, 60))
                        {
                            sachkostenData.SubPackages.AddLast(spd);
                        }
                    }

                    // Same pattern: Fk5021 is nested under Fk5020 and dropped when there is no
                    // Fk5020.
                    if (wiederholungsuntersuchungData != null)
                    {
                        gebuehrenordnungsData.SubPackages.AddLast(wiederholungsuntersuchungData);
                    }

                    if (jahrDerLetztenUntersuchungData != null && wiederholungsuntersuchungData != null)
                    {
                        wiederholungsuntersuchungData.SubPackages.AddLast(jahrDerLetztenUntersuchungData);
                    }

                    // Fk5043 is nested under Fk5042 and dropped when there is no Fk5042.
                    if (mengenangabeData != null)
                    {
                        gebuehrenordnungsData.SubPackages.AddLast(mengenangabeData);
                    }

                    if (masseinheitData != null && mengenangabeData != null)
                    {
                        mengenangabeData.SubPackages.AddLast(masseinheitData);
                    }

                    // Each OPS key takes the first remaining side localization with the same
                    // GroupPosition, and RemoveAt stops it from pairing twice. The break right
                    // after RemoveAt keeps the index from running past the shortened list.
                    // Example: two keys in group 1 and one localization in group 1 give the first
                    // key a Fk5041 and the second none. Localizations with no matching key are not
                    // written.
                    foreach (LeistungsZusatz lz in opsSchluessel)
                    {
                        SubPackageData opsSchluesselData = NewPackage(gebuehrenordnungsData, FieldKey.Fk5035, lz.Zusatztext);

                        for (int i = 0; i < opsSeitenlokalisationen.Count; ++i)
                        {
                            if (lz.GroupPosition == opsSeitenlokalisationen[i].GroupPosition)
                            {
                                NewPackage(opsSchluesselData, FieldKey.Fk5041, opsSeitenlokalisationen[i].Zusatztext);
                                opsSeitenlokalisationen.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // Fk5098 is the Leistung's own BSNR from AdditionalInfos when that is
                    // non-empty, otherwise the current cost center's BSNR. Both paths cast
                    // CurrentCostCenter to CostCenterBase.
                    if (goaeLeistung.AdditionalInfos != null)
                    {
                        NewPackage(gebuehrenordnungsData, FieldKey.Fk5098,
                        String.IsNullOrEmpty(goaeLeistung.AdditionalInfos.Bsnr)
                        ? ((CostCenterBase)CurrentCostCenter).BSNR
                        : goaeLeistung.AdditionalInfos.Bsnr);
                    }
                    else
                    {
                        NewPackage(gebuehrenordnungsData, FieldKey.Fk5098, ((CostCenterBase)CurrentCostCenter).BSNR);
                    }

                    // Fk5099 is the Leistung's Lanr and is written for every Leistung.
                    NewPackage(gebuehrenordnungsData, FieldKey.Fk5099, goaeLeistung.Lanr);
                }
            }
        }

        /// <summary>
        /// Card and schein header fields. Optional card values (Fk4108, 4109, 4110, 4112, 4113) and
        /// schein values (Fk4123 unless NA, Fk4124, Fk4202) are skipped when empty or unset. The
        /// rest always go through NewPackage.
        /// </summary>
        static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.Fk4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Fk4104, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.Fk4106, KtabToString(container.Schein.FK4106));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
                NewPackage(scheinData, FieldKey.Fk4108, container.KVK.ReaderApprovalNumber);
            if (container.KVK.LastRead != null)
                NewPackage(scheinData, FieldKey.Fk4109, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // Validity is written as month and two-digit year (MMyy), unlike the ddMMyyyy dates
            // elsewhere.
            if (container.KVK.ValidUntil != null)
                NewPackage(scheinData, FieldKey.Fk4110, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            // The IK is written as Fk4111 after its first two characters are dropped when it is
            // longer than 7. A 9-character value keeps its last 7 characters, while a value of 7
            // characters or fewer is sent unchanged.
            string fk4216 = container.KVK.IK;
            if (!string.IsNullOrEmpty(fk4216) && fk4216.Length > 7)
            {
                fk4216 = fk4216.Substring(2);
            }
            NewPackage(scheinData, FieldKey.Fk4111, fk4216);
            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
                NewPackage(scheinData, FieldKey.Fk4112, container.KVK.OldVersichertenstatus);
            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
                NewPackage(scheinData, FieldKey.Fk4113, container.KVK.Statusergaenzung);
            NewPackage(scheinData, FieldKey.Fk4121, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Fk4122, AbrechnungsGebietToString(container.Schein.FK4122));

            if (container.Schein.FK4123 != PersonenKreis.NA)
                NewPackage(scheinData, FieldKey.Fk4123, PersonenKreisToString(container.Schein.FK4123));

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
                NewPackage(scheinData, FieldKey.Fk4124, container.Schein.FK4124);
            if (container.Schein.FK4202)
                NewPackage(scheinData, FieldKey.Fk4202, _EgkFlag);
            NewPackage(scheinData, FieldKey.Fk4239, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Writes the patient and insured-person fields from the card, the patient and the schein's
        /// InsuranceHolder. Throws when a non-empty MembershipID fails the format check.
        /// </summary>
        static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK k = container.KVK;

            String fk3002 = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            // egk - handling
            string regexMembershipId = "^(\\d{6,12}|[A-Za-z]{1}\\d{9})$";

            NewOptionalPackage(scheinData, FieldKey.Fk3000, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            // Fk3003 carries the schein ID as an invariant-culture string.
            NewOptionalPackage(scheinData, FieldKey.Fk3003, fk3002);
            // && binds tighter than ||, so Fk3004 is written when a card type is set, or when WOP
            // is non-null and equals "00".
            if (k.CardType != KVKCardType.NotSet ||
                container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV))
                NewPackage(scheinData, FieldKey.Fk3004, _EgkFlag);

            if (!string.IsNullOrEmpty(k.NameAffix) && k.NameAffix.Trim().Length > 0)
                NewPackage(scheinData, FieldKey.Fk3100, k.NameAffix.Trim());

            NewPackage(scheinData, FieldKey.Fk3101, k.Name);

            NewPackage(scheinData, FieldKey.Fk3102, k.FirstName);

            // Dots are removed from DateOfBirth, so a dd.MM.yyyy value becomes ddMMyyyy.
            NewPackage(scheinData, FieldKey.Fk3103, k.DateOfBirth.Replace(".", string.Empty));

            if (!string.IsNullOrEmpty(k.Title) && k.Title.Trim().Length > 0)
                NewPackage(scheinData, FieldKey.Fk3104, k.Title.Trim());

            if (!string.IsNullOrEmpty(k.MembershipID))
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(k.MembershipID, regexMembershipId))
                    NewPackage(scheinData, FieldKey.Fk3105, k.MembershipID);
                else
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, FieldKey.Fk3105));
            }

            if (!string.IsNullOrEmpty(k.Street))
                NewPackage(scheinData, FieldKey.Fk3107, k.Street);

            // Fk3112 gets the substitute ZIP code only when one is set and FK4106 is Ktab.None. In
            // every other case the card's ZipCode is written, even if it is empty.
            if (!string.IsNullOrEmpty(k.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.None)
                NewPackage(scheinData, FieldKey.Fk3112, k.ZipCodeSubstitute);
            //if SubstituteZipCode is defined so will it be send
            //ECard(All cards other than KT1)
            else
                NewPackage(scheinData, FieldKey.Fk3112, k.ZipCode);

            if (!string.IsNullOrEmpty(k.WLC))
                NewPackage(scheinData, FieldKey.Fk3114, k.WLC);

            if (!string.IsNullOrEmpty(k.City))
                NewPackage(scheinData, FieldKey.Fk3113, k.City);

            // WOP is written as Fk3116 only when it has exactly two characters.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
                NewPackage(scheinData, FieldKey.Fk3116, container.KVK.WOP);

            // InsurantType maps MainInsurant to "1", Self to "3" and Family to "5"; other values
            // write no Fk3108.
            switch (k.InsurantType)
            {
                case InsurantTypes.MainInsurant:
                    NewPackage(scheinData, FieldKey.Fk3108, "1");
                    break;

                case InsurantTypes.Self:
                    NewPackage(scheinData, FieldKey.Fk3108, "3");
                    break;

                case InsurantTypes.Family:
                    NewPackage(scheinData, FieldKey.Fk3108, "5");
                    break;
            }

            // Gender maps w to "2", m to "1" and d to "0"; any other value writes no Fk3110.
            switch (container.Patient.Gender)
            {
                case GenderDef.w:
                    NewPackage(scheinData, FieldKey.Fk3110, "2");
                    break;

                case GenderDef.m:
                    NewPackage(scheinData, FieldKey.Fk3110, "1");
                    break;

                case GenderDef.d:
                    NewPackage(scheinData, FieldKey.Fk3110, "0");
                    break;
            }

            // Each insurance-holder field is written only when non-empty, and the birth date loses
            // its dots as in Fk3103.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder ih = container.Schein.InsuranceHolder;
                if (!string.IsNullOrEmpty(ih.NameAffix))
                    NewPackage(scheinData, FieldKey.Fk3200, ih.NameAffix); // namenszusatz

                if (!string.IsNullOrEmpty(ih.Name))
                    NewPackage(scheinData, FieldKey.Fk3201, ih.Name);// name

                if (!string.IsNullOrEmpty(ih.FirstName))
                    NewPackage(scheinData, FieldKey.Fk3202, ih.FirstName);

                if (!string.IsNullOrEmpty(ih.BirthDate))
                    NewPackage(scheinData, FieldKey.Fk3203, ih.BirthDate.Replace(".", string.Empty));

                if (!string.IsNullOrEmpty(ih.Title))
                    NewPackage(scheinData, FieldKey.Fk3206, ih.Title);

                if (!string.IsNullOrEmpty(ih.Address))
                    NewPackage(scheinData, FieldKey.Fk3205, ih.Address);

                if (!string.IsNullOrEmpty(ih.ZipCode))
                    NewPackage(scheinData, FieldKey.Fk3207, ih.ZipCode);

                if (!string.IsNullOrEmpty(ih.City))
                    NewPackage(scheinData, FieldKey.Fk3209, ih.City);
            }//InsuranceHolder
        }
    }
}
