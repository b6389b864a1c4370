/*
 * Converts accounting settings, cost-center properties and per-case containers (patient, card
 * data, schein, services and diagnoses) into trees of PackageData and SubPackageData nodes, each
 * holding a FieldKey and a value. Each override creates one package of its own type and fills it
 * through the inherited NewPackage, NewOptionalPackage, AddTo and AddChunkedDataToPackage helpers;
 * NewPackage returns the child node, so later calls can nest fields under it. The four schein
 * parsers first call ParseCommonPackages, which runs the Parse3000, Parse4000, Parse5000,
 * Parse6000 and Parse3670 groups, and then add fields specific to their schein class. ParseRvsa is
 * the only method here that opens a database context, and it also reads per-cost-center
 * properties. Shared state comes from the base class through CurrentAccountingConfig and
 * CurrentCostCenter.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Data;
using Dorrezo.Common.Util;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parser variant selected by the base AbstractParserMethod contract; it overrides one method
    /// per record type and keeps no state of its own beyond three constants.
    /// </summary>
    internal class ParserMethod42021 : AbstractParserMethod
    {
        #region Fields

        /// <summary>
        /// Passed to the Quarter constructor in ParseBesa; that quarter is handed to
        /// ParseBSNRs0201.
        /// </summary>
        private const string _quarterString = "42021";
        private const string _EgkFlag = "1";
        /// <summary>
        /// Used in three ways in Parse4000 and Parse3000: as the default value when no group or DMP
        /// flag is set, as the numeric format string that pads an int to two digits, and as the
        /// fixed Wohnort_Postfach_Laenderkennzeichen value.
        /// </summary>
        private const string _EgkKV = "00";

        #endregion     
        
        #region Constructors

        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="config">Configuration</param>
        /// <param name="costCenter">Top CostCenter</param>
        public ParserMethod42021(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Produces an empty package that carries only its Type.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData { Type = PackageDataType.Adt9 };
        }

        /// <summary>
        /// Mandatory fields go through NewPackage whatever their value; the receiver identifier
        /// comes from GetEmpfaenger9102FromBSNR(true) and sits between the KBV check number and the
        /// manufacturer version.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var package = new PackageData { Type = PackageDataType.Adt0 };
         
            NewPackage(package, FieldKey.KBVPruefnummer, adt0Info.KbvNumber);
            string bsnrValue = GetEmpfaenger9102FromBSNR(true);
            NewPackage(package, FieldKey.Empfaengeridentifikator9102, bsnrValue);
            NewPackage(package, FieldKey.Herstellerversionsnummer9212, adt0Info.FK9212);
            NewPackage(package, FieldKey.KBVNummer0102, adt0Info.Fk0102);
            NewPackage(package, FieldKey.Arztstrasse, adt0Info.Fk0121);
            NewPackage(package, FieldKey.Arztpostleitzahl, adt0Info.Fk0122);
            NewPackage(package, FieldKey.Arztort, adt0Info.Fk0123);
            NewPackage(package, FieldKey.Arztrufnummer, adt0Info.Fk0124);
            // Fax number, doctor name, version number and version key are written only when
            // non-empty, so an empty value leaves the field out rather than adding an empty entry.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(package, FieldKey.ArztFaxnummer, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(package, FieldKey.Arztname, adt0Info.Fk0111);
            }
            NewPackage(package, FieldKey.ArztVornamen, adt0Info.Fk0126);
            NewPackage(package, FieldKey.ArztAkadGrad, adt0Info.Fk0127);
            NewPackage(package, FieldKey.KVName, adt0Info.Fk0128);
            NewPackage(package, FieldKey.KorporationstypSenderADT, adt0Info.Fk0129);
            NewPackage(package, FieldKey.Softwaretyp, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(package, FieldKey.Versionsnummer, adt0Info.Fk0131);
            }
            NewPackage(package, FieldKey.Praxisgemeinschaft0103, adt0Info.Fk0103);           
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(package, FieldKey.Versionsschluessel, adt0Info.Fk0132);
            }
            // The creation date is today's date, formatted yyyyMMdd with the invariant culture so
            // the digits do not depend on the server locale; the quarter is whatever
            // Quartal.ToString() returns for the current configuration.
            NewPackage(package, FieldKey.DatumErstellungADT, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            
            NewPackage(package, FieldKey.Quartal, CurrentAccountingConfig.Quartal.ToString());
           
            // The 9250 and 9251 values go through NewOptionalPackage instead of NewPackage.
            NewOptionalPackage(package, FieldKey.Regelvorlage9250, adt0Info.FK9250);
            NewOptionalPackage(package, FieldKey.Regelvorlage9251, adt0Info.FK9251);

            return package;
        }

        /// <summary>
        /// Writes today's date, then the encoding sign and the list of contained packages exactly
        /// as the caller passes them, without checking or reformatting either string.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            var package = new PackageData { Type = PackageDataType.Con0 };

            NewPackage(package, FieldKey.DatumErstellungCON, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(package, FieldKey.VerschluesselungCON, destEncodingSign);
            NewPackage(package, FieldKey.BezeichnungdesDateisentsprichtAbgrenzungder, containedPackages);

            return package;
        }
        
        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.Con9 };
        }

        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// BSNR data is added in two passes: first the 0201 entries for the quarter built from
        /// _quarterString, then the 0213 entries, both drawn from the same schein list.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var package = new PackageData { Type = PackageDataType.Besa };

            // ParseBSNRs
            ParseBSNRs0201(package, scheine, new Quarter(_quarterString));

            ParseBSNRs0213(package, scheine);

            return package;
        }

        /// <summary>
        /// Returns null when GetBSNRLaNr finds no BSNR/LANR pairs for the scheine. Otherwise one
        /// RVSET child is added per BSNR, and each one is marked "1" or "0" by RV participation and
        /// by whether any service on the scheine used an RV GOP.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            var dataBsnrLanr = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            // Stays null unless dataBsnrLanr is non-empty, so a caller can receive null from this
            // method.
            PackageData packageRVSA = null; 

            if (dataBsnrLanr.Count > 0)
            {
                using (var dbConn = new DbContext())
                {
                    long[] zeitraumID = new long[1];
                    // The certificates loaded with cost-center ID 0 only feed the GOP lookup list,
                    // with duplicates dropped. The certificates that are actually written are
                    // loaded again per cost center further down.
                    List<RVCertificate> rvCertList = new RoundRobinData(dbConn).GetRVCertificates(0, "", zeitraumID, DateTime.MinValue);
                    List<string> rvGOPs = new List<string>();
                    foreach (RVCertificate rvCert in rvCertList)
                    {
                        if (!rvGOPs.Contains(rvCert.GOP))
                        {
                            rvGOPs.Add(rvCert.GOP);
                        }
                    }
                    // Even if the RV is activated, RVSAs should only be sent if the special service is performed
                    bool performedRVGop = false;
                    // The outer loops walk scheine and their per-visit service lists; each break
                    // only leaves its own loop, so performedRVGop is checked again at each level
                    // to stop the whole scan on the first match.
                    foreach (KVKScheinContainer scheinContainer in scheine)
                    {
                        foreach (List<Leistung> leistungList in scheinContainer.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungList)
                            {
                                if (rvGOPs.Contains(leistung.FK5001))
                                {
                                    performedRVGop = true;
                                    break;
                                }
                            }
                            if (performedRVGop)
                            {
                                break;
                            }
                        }

                        if (performedRVGop)
                        {
                            break;
                        }
                    }
                    // The RVSA package is created for every non-empty BSNR set, even when no RV
                    // GOP was performed; in that case each BSNR only receives the "0" marker.
                    packageRVSA = new PackageData { Type = PackageDataType.RVSA };
                    foreach (KeyValuePair<string, Dictionary<string, long>> bsnrLanr in dataBsnrLanr)
                    {
                        // The BSNR from the scheine must map to a cost center that
                        // FindCostCenterByBSNR returns; a null result throws below and aborts the
                        // whole RVSA package, including BSNRs already added.
                        var cc = FindCostCenterByBSNR(bsnrLanr.Key);
                        if (cc != null)
                        {
                            SubPackageData packageRVSet = NewPackage(packageRVSA, FieldKey.BSNR, bsnrLanr.Key);

                            // Properties are read per cost center under the RoundRobin path; a
                            // missing key falls back to the default passed here (false, 0, or an
                            // empty string that splits into one empty flag).
                            IPropertyContainer propertiesContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath(@"/RoundRobin/"), true);
                            bool rvAktive = propertiesContainer.GetBoolean("RV_Participation", false);
                            long unitUse = propertiesContainer.GetInt64("RV_UnitUse", 0);
                            // Material flags are '|'-separated and indexed by MaterialID - 1. With
                            // "1|0|1", MaterialID 3 reads "1" and MaterialID 2 reads "0". A
                            // MaterialID past the last flag counts as not selected.
                            string[] materials = propertiesContainer.GetString("RV_Materials", string.Empty).Split('|');

                            // Participation and a performed RV GOP together lead to "1" with the
                            // unit and material details nested under it; if either is missing,
                            // only "0" is written.
                            if (rvAktive & performedRVGop)
                            {
                                SubPackageData packageRVSP = NewPackage(packageRVSet, FieldKey.RVSetausfuellendesIK, "1");
                                
                                zeitraumID = new long[1];
                                List<RVCertificate> ccRvCertList = new RoundRobinData(dbConn).GetRVCertificates(cc.ID, "", zeitraumID, DateTime.MinValue);
                                // When the cost center has no certificates, the "1" marker is
                                // written with no unit or material children.
                                if (ccRvCertList != null && ccRvCertList.Count > 0)
                                {
                                    // A unit-use value of 0 writes Einheitennutzung "0" with no
                                    // children. Any other value writes it with one
                                    // Einheitart/Hersteller pair for each type-2 certificate whose
                                    // material flag is "1".
                                    if (unitUse == 0)
                                    {
                                        NewPackage(packageRVSP, FieldKey.Einheitennutzung, unitUse.ToString());
                                    }
                                    else
                                    {
                                        SubPackageData subPackageI = NewPackage(packageRVSP, FieldKey.Einheitennutzung, unitUse.ToString());
                                        for (int j = 0; j < ccRvCertList.Count; j++)
                                        {
                                            // The MaterialID <= materials.Length check comes
                                            // before the index, so a MaterialID beyond the flag
                                            // list counts as not selected instead of indexing past
                                            // the array.
                                            if (ccRvCertList[j].Typ == 2 && ccRvCertList[j].MaterialID <= materials.Length && materials[ccRvCertList[j].MaterialID - 1] == "1")
                                            {
                                                NewPackage(NewPackage(subPackageI, FieldKey.Einheitart, ccRvCertList[j].Unittyp),
                                                FieldKey.Hersteller, ccRvCertList[j].Manufacturer);
                                            }
                                        }
                                    }
                                    // Each certificate gets a Materialart entry with a Materialtyp
                                    // child. The type is 0 when the material is not selected, 0
                                    // for a type-2 certificate when unitUse is 0, and the
                                    // certificate's Typ otherwise. For example, a selected type-2
                                    // certificate yields "0" when unitUse is 0 and "2" when
                                    // unitUse is 1.
                                    for (int i = 0; i < ccRvCertList.Count; i++)
                                    {
                                        long materialTyp = 0;
                                        if (ccRvCertList[i].MaterialID <= materials.Length && materials[ccRvCertList[i].MaterialID - 1] == "1")
                                        {
                                            if (unitUse == 0 && ccRvCertList[i].Typ == 2)
                                            {
                                                materialTyp = 0;
                                            }
                                            else
                                            {
                                                materialTyp = ccRvCertList[i].Typ;
                                            }
                                        }
                                        NewPackage(NewPackage(packageRVSP, FieldKey.Materialart, ccRvCertList[i].AnalytID),
                                        FieldKey.Materialtyp, materialTyp.ToString());
                                    }
                                }
                            }
                            else
                            {
                                NewPackage(packageRVSet, FieldKey.RVSetausfuellendesIK, "0");
                            }
                        }
                        else
                        {
                            // Thrown when a BSNR has no matching cost center; the message text is
                            // shown to the user.
                            throw new InsufficientPrivilegesException(
                                "Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte."
                                );
                        }
                    }
                }
            }
    
            return packageRVSA;
        }

        /// <summary>
        /// Emergency schein: common packages first, then the treatment period, the night-flat-rate
        /// exception flag and FK4243. Unlike the other schein parsers, it adds no
        /// ArztfallnummerimQuartal.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.Schein0104;

            var notfallSchein = container.Schein as NotfallSchein;
            if (notfallSchein != null)
            {
                // The treatment period is written only when both ends are set; the value is the
                // start and end dates run together, each as yyyyMMdd, so 16 digits in total.
                if (notfallSchein.FK4125Von.HasValue && notfallSchein.FK4125Bis.HasValue)
                {
                    NewPackage(package, FieldKey.ZeitraumderBehandlung,
                               notfallSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                               notfallSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                }
            }
            // Both fields depend only on the cast succeeding; FK4243 is written through NewPackage
            // even when it is empty.
            if (notfallSchein != null)
            {
                NewOptionalPackage(package, FieldKey.AbrechnungsausnahmekennzeichenNotfallpauschaleNacht, notfallSchein.FK4126);
                NewPackage(package, FieldKey.EingriffeProzeduren, notfallSchein.FK4243);
            }

            return package;
        }

        /// <summary>
        /// Schein for belegärztliche treatment: common packages, the case number from the schein
        /// creation date, then hospital and stay data, which are read only when the schein is a
        /// BelegaerztlicheBehandlung.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.Schein0103;
            var belegaerztlicheBehandlung = container.Schein as BelegaerztlicheBehandlung;

            // ArztfallnummerimQuartal is filled with the schein's creation date in yyyyMMdd form.
            NewPackage(package, FieldKey.ArztfallnummerimQuartal, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (belegaerztlicheBehandlung != null)
                NewOptionalPackage(package, FieldKey.AbrechnungsausnahmekennzeichenNotfallpauschaleNacht, belegaerztlicheBehandlung.FK4126);
                      
            // The delivery day comes from the patient record, not the schein, so it is written
            // even when the schein cast fails.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(package, FieldKey.Tagderwegebereitschaft, ((DateTime)container.Patient.DayOfDelivery).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
        
            // Returns early when the cast fails, so everything below can use
            // belegaerztlicheBehandlung without further null checks.
            if (belegaerztlicheBehandlung == null)
            {
                return package;
            }

            // For subgroup Allgemein the discharge fields are passed to AddTo and the hospital
            // BSNR/LANR pair is always written; for the other subgroups the pair is written only
            // when FK4218 is non-empty.
            if ((ScheinUntergruppe)belegaerztlicheBehandlung.FK4239 == ScheinUntergruppe.Allgemein)
            {
                AddTo(package, FieldKey.Entlassart, belegaerztlicheBehandlung.FK4205, 60);
                AddTo(package, FieldKey.EntlassungAufVeranlassungDurch, belegaerztlicheBehandlung.FK4207, 60);
                AddTo(package, FieldKey.UeberweisungsartausstationaererBehandlung, belegaerztlicheBehandlung.FK4208, 60);
                NewPackage(NewPackage(package, FieldKey.Betriebsstaettennummerdeskrankenhauses, belegaerztlicheBehandlung.FK4218), FieldKey.Arztnummerdeskrankenhauses, belegaerztlicheBehandlung.FK4242);
            }
            else
            {
                if (!string.IsNullOrEmpty(belegaerztlicheBehandlung.FK4218))
                {
                    NewPackage(NewPackage(package, FieldKey.Betriebsstaettennummerdeskrankenhauses, belegaerztlicheBehandlung.FK4218), FieldKey.Arztnummerdeskrankenhauses, belegaerztlicheBehandlung.FK4242);
                }
            }

            // Each FK4233 stay becomes its own Aufenthalt entry holding Von and Bis as two
            // yyyyMMdd blocks joined without a separator.
            foreach (var fk4233 in belegaerztlicheBehandlung.FK4233)
            {
                NewPackage(package, FieldKey.Aufenthalt, fk4233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                    fk4233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            
            if (belegaerztlicheBehandlung != null)
            {
                // FK4204 is a flag; when it is set, the psychotherapy exception marker is written
                // as "1".
                if(belegaerztlicheBehandlung.FK4204) 
                {
                    NewPackage(package, FieldKey.AbrechnungsausnahmekennzeichenPsychotherapie, "1");
                }
            }
            return package;
        }

        /// <summary>
        /// Referral schein: common packages and case number, then treatment period, discharge data,
        /// co-treatment references, referral type, psychotherapy data and exception flags. The
        /// Ueberweisung-specific part is skipped when the cast fails.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.Schein0102;

            NewPackage(package, FieldKey.ArztfallnummerimQuartal, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
           
            var überweisung = container.Schein as Ueberweisung;
            
            if (überweisung != null)
            {
                if (überweisung.FK4125Von.HasValue && überweisung.FK4125Bis.HasValue)
                {
                    NewPackage(package, FieldKey.ZeitraumderBehandlung,
                     überweisung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                     überweisung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

            if (überweisung != null)
                NewOptionalPackage(package, FieldKey.AbrechnungsausnahmekennzeichenNotfallpauschaleNacht, überweisung.FK4126);
            
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(package, FieldKey.Tagderwegebereitschaft, ((DateTime)container.Patient.DayOfDelivery).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (überweisung == null)
            {
                return package;
            }
           
            // Subgroups Normal and Organspender pass FK4205 to AddTo unconditionally and the other
            // two discharge fields only when non-null; any other subgroup checks all three for
            // null.
            if ((ScheinUntergruppe)überweisung.FK4239 == ScheinUntergruppe.Normal)
            {
                AddTo(package, FieldKey.Entlassart, überweisung.FK4205, 60);

                if (überweisung.FK4207 != null)
                {
                    AddTo(package, FieldKey.EntlassungAufVeranlassungDurch, überweisung.FK4207, 60);
                }

                if (überweisung.FK4208 != null)
                {
                    AddTo(package, FieldKey.UeberweisungsartausstationaererBehandlung, überweisung.FK4208, 60);
                }
            }
            else if ((ScheinUntergruppe)überweisung.FK4239 == ScheinUntergruppe.Organspender)
            {
                AddTo(package, FieldKey.Entlassart, überweisung.FK4205, 60);

                if (überweisung.FK4207 != null)
                {
                    AddTo(package, FieldKey.EntlassungAufVeranlassungDurch, überweisung.FK4207, 60);
                }

                if (überweisung.FK4208 != null)
                {
                    AddTo(package, FieldKey.UeberweisungsartausstationaererBehandlung, überweisung.FK4208, 60);
                }
            }
            else
            {
                if (überweisung.FK4205 != null)
                {
                    AddTo(package, FieldKey.Entlassart, überweisung.FK4205, 60);
                }

                if (überweisung.FK4207 != null)
                {
                    AddTo(package, FieldKey.EntlassungAufVeranlassungDurch, überweisung.FK4207, 60);
                }

                if (überweisung.FK4208 != null)
                {
                    AddTo(package, FieldKey.UeberweisungsartausstationaererBehandlung, überweisung.FK4208, 60);
                }

            }

            // Co-treatment data has three alternatives. If FK4226 and either hospital LANR
            // (FK4242, preferred) or FK4249 are non-blank, KennzeichenMitbehandlung is written
            // with that number nested under it. Otherwise the hospital BSNR/LANR pair is written
            // if FK4218 is non-empty. Otherwise the practice number FK4219 is written.
            if (!string.IsNullOrWhiteSpace(überweisung.FK4226) &&
                (!string.IsNullOrWhiteSpace(überweisung.FK4242) || !string.IsNullOrWhiteSpace(überweisung.FK4249)))
            {
                var packageMIC = NewPackage(package, FieldKey.KennzeichenMitbehandlung, überweisung.FK4226);
                if (!string.IsNullOrWhiteSpace(überweisung.FK4242))
                {
                    NewPackage(packageMIC, FieldKey.Arztnummerdeskrankenhauses, überweisung.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(überweisung.FK4249))
                {
                    NewPackage(packageMIC, FieldKey.ArztnummerderambulantenBelegabteilung, überweisung.FK4249);
                }
            }
            else if (!string.IsNullOrEmpty(überweisung.FK4218))
            {
                NewPackage(NewPackage(package, FieldKey.Betriebsstaettennummerdeskrankenhauses, überweisung.FK4218), FieldKey.Arztnummerdeskrankenhauses, überweisung.FK4242);
            }
            else
            {
                NewPackage(package, FieldKey.Praxisnummermitbehandlungsfall, überweisung.FK4219);
            }

            if (!string.IsNullOrEmpty(überweisung.FK4220))
            {
                NewPackage(package, FieldKey.HausarztfallnummerderMitbehandlung, überweisung.FK4220);
            }

            // The referral type is written only for subgroups Organspender and Durchgangsarzt.
            // Konsiliaruntersuchung maps to "4", Assistenz to "1", Erst to "2", and
            // Weiterbehandlung to "1" for Durchgangsarzt but "3" for Organspender. Any other
            // FK4221 value writes nothing.
            if ((ScheinUntergruppe)überweisung.FK4239 == ScheinUntergruppe.Organspender || (ScheinUntergruppe)überweisung.FK4239 == ScheinUntergruppe.Durchgangsarzt)
            {
                switch (überweisung.FK4221)
                {
                    case UeberweisungsArt.Konsiliaruntersuchung:
                        NewPackage(package, FieldKey.UeberweisungsArt, "4");
                        break;
                    case UeberweisungsArt.Assistenz:
                        NewPackage(package, FieldKey.UeberweisungsArt, "1");
                        break;
                    case UeberweisungsArt.Erst:
                        NewPackage(package, FieldKey.UeberweisungsArt, "2");
                        break;
                    case UeberweisungsArt.Weiterbehandlung:
                        if ((ScheinUntergruppe)überweisung.FK4239 == ScheinUntergruppe.Durchgangsarzt)
                        {
                            NewPackage(package, FieldKey.UeberweisungsArt, "1");
                        }
                        else
                        {
                            NewPackage(package, FieldKey.UeberweisungsArt, "3");
                        }
                        break;
                }
                    
                // Only for Organspender. A non-blank FK4225 with FK4241 or FK4248 writes
                // WeiterbehandlungArt with the first non-blank number nested under it; otherwise a
                // non-empty FK4217 writes the BSNR with FK4241 nested under it.
                if ((ScheinUntergruppe)überweisung.FK4239 == ScheinUntergruppe.Organspender)
                {
                    if (!string.IsNullOrWhiteSpace(überweisung.FK4225) &&
                        (!string.IsNullOrWhiteSpace(überweisung.FK4241) || !string.IsNullOrWhiteSpace(überweisung.FK4248)))
                    {
                        var packageWT = NewPackage(package, FieldKey.WeiterbehandlungArt, überweisung.FK4225);
                        if (!string.IsNullOrWhiteSpace(überweisung.FK4241))
                        {
                            NewPackage(packageWT, FieldKey.Arztnummerdesbehandeltenambulantenkrankenhausarztes, überweisung.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(überweisung.FK4248))
                        {
                            NewPackage(packageWT, FieldKey.ArztnummerdesWeiterbehandlers, überweisung.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(überweisung.FK4217))
                    {
                        NewPackage(NewPackage(package, FieldKey.Betriebsstaettennumdesbehandeltenambulantenkrankenhausarztes, überweisung.FK4217), FieldKey.Arztnummerdesbehandeltenambulantenkrankenhausarztes, überweisung.FK4241);
                    }
                }

                if (!string.IsNullOrEmpty(überweisung.FK4229))
                {
                    NewPackage(package, FieldKey.Diagnostischestationaereinweisung, überweisung.FK4229);
                }
            }

            // FK4234 switches on the psychotherapy block built from the FK4235 list.
            if (überweisung.FK4234)
            {
                ParsePsychoTherapy(überweisung.FK4235, package);
            }

            if(überweisung != null) 
            {
                if(überweisung.FK4204) 
                {
                    NewPackage(package, FieldKey.AbrechnungsausnahmekennzeichenPsychotherapie, "1");
                }
            }
            return package;
        }

        /// <summary>
        /// Ambulatory schein: common packages, case number and delivery day, plus treatment period,
        /// exception flags and psychotherapy data when the schein is an AmbulanteBehandlung.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);
            package.Type = PackageDataType.Schein0101;

            NewPackage(package, FieldKey.ArztfallnummerimQuartal, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            var ab = container.Schein as AmbulanteBehandlung;
            if (ab != null)
            {
                // The period needs both FK4125Von and FK4125Bis; the output is the two yyyyMMdd
                // dates joined into one 16-digit value.
                if (ab.FK4125Bis.HasValue && ab.FK4125Von.HasValue)
                {
                    NewPackage(package, FieldKey.ZeitraumderBehandlung, ab.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                        ab.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }
            if (ab != null)
                NewOptionalPackage(package, FieldKey.AbrechnungsausnahmekennzeichenNotfallpauschaleNacht, ab.FK4126);
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(package, FieldKey.Tagderwegebereitschaft, ((DateTime)container.Patient.DayOfDelivery).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Three independent flags: FK4234 adds the psychotherapy block, FK4236 writes "1"
            // under the psychotherapeutic-treatment exception key, and FK4204 writes "1" under the
            // psychotherapy exception key.
            if (ab != null)
            {
                if (ab.FK4234)
                {
                    ParsePsychoTherapy(ab.FK4235, package);
                }
                if (ab.FK4236)
                {
                    NewPackage(package, FieldKey.AbrechnungsausnahmekennzeichenPsychotherapeutischeBehandlung, "1");
                }
                if(ab.FK4204)
                {
                    NewPackage(package, FieldKey.AbrechnungsausnahmekennzeichenPsychotherapie, "1");
                }
            }

            return package;
        }

        /// <summary>
        /// Writes one PsychotherapieSachkosten "1" parent, then one dated child per FK4235 entry
        /// carrying its optional sub-fields. An empty list still leaves the parent entry with no
        /// children.
        /// </summary>
        protected override void ParsePsychoTherapy(System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psychTPackage = NewPackage(scheinData, FieldKey.PsychotherapieSachkosten, "1");
            
            foreach (FK4235 fk4235 in anerkennungsBescheidDatums)
            {
                SubPackageData datePackage = NewPackage(psychTPackage,
                                                        FieldKey.DatumErstbescheinigungerbringertherapeutischerMaßnahmen,
                                                        fk4235.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if (!String.IsNullOrWhiteSpace(fk4235.FK4299))
                {
                    NewPackage(datePackage, FieldKey.KennzeichenstoerungsspezifischeangewendetpsychotherapeutischeLeistungen, fk4235.FK4299);
                }
                if (fk4235.FK4247.HasValue)
                {
                    NewPackage(datePackage, FieldKey.AntragaufGenehmigungderüberdievorgesehenePsychotherapielängeh,
                               ((DateTime)fk4235.FK4247).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                // Each entry goes either to ParseBewilligteLeistung, when FK4244 has items, or to
                // ParseNewPTFields, never to both.
                if (fk4235.FK4244 != null && fk4235.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(fk4235, datePackage);
                }
                else
                {
                    ParseNewPTFields(fk4235, datePackage);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Parses packages common for all schein data packages.
        /// </summary>
        /// <param name="container">KVK - Schein Container</param>
        /// <param name="scheinData">Package object to add parsed information to.</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // AKR_Aktiv is read once from the current cost center and passed to both diagnosis
            // groups. The five helpers add their packages to scheinData one after another in this
            // sequence.
            var AKRAktiv = CurrentCostCenter.AKR_Aktiv;

            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Permanent diagnoses are all included when AKR is inactive, and only billing-relevant
        /// ones when it is active. The sureness value is written without a NotSet check, unlike
        /// Parse6000; side localization is written only when set.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis diag in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    SubPackageData diagPackage = NewPackage(scheinData, FieldKey.Pseudo3Zeichendiagnose,
                                                diag.PermanentDiagnosis.FK3673);
                    NewPackage(diagPackage, FieldKey.Dauerdiagnosensicherheit,
                               DiagnosticSurenessToString(diag.FK3674));
                    if (diag.FK3675 != SideLocalization.NotSet)
                    {
                        NewPackage(diagPackage, FieldKey.DauerdiagnoseSeitenlokalisation,
                                   SideLocalizationToString(diag.FK3675));
                    }
                        
                    AddTo(diagPackage, FieldKey.DauerdiagnoseKlartext35Stellen, diag.FK3676, 60);
                    AddTo(diagPackage, FieldKey.DauerdiagnoseKlartextvollstaendig, diag.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Case diagnoses use the same AKR filter as Parse3670. Sureness is written only when it is
        /// not NotSet and is a defined enum member, so an out-of-range cast value is dropped
        /// instead of being converted.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    SubPackageData diagPackage = NewPackage(scheinData, FieldKey.Behandlungsfalldiagnose,
                                                            diag.CustomDiagnosis.Diagnosis.FK6001);
                    if (diag.FK6003 != DiagnosticSureness.NotSet && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                    {

                        NewPackage(diagPackage, FieldKey.Diagnosensicherheit,
                                   DiagnosticSurenessToString(diag.FK6003));
                    }
                    if (diag.FK6004 != SideLocalization.NotSet)
                    {
                        NewPackage(diagPackage, FieldKey.Seitenlokalisation,
                                   SideLocalizationToString(diag.FK6004));
                    }
                        
                    AddTo(diagPackage, FieldKey.Klartext35Stellen, diag.FK6006, 60);
                    AddTo(diagPackage, FieldKey.Klartextvollstaendig, diag.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// One Behandlungstag entry per visit, with one GOP child per service on that visit. Each
        /// GOP collects its add-on fields, ordered as chunked texts first, then switch-driven
        /// fields, then the deferred composite packages, lab code pairs and finally the BSNR/LANR
        /// identifiers.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData datePackage = NewPackage(scheinData, FieldKey.Behandlungstag, visit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[visit])
                {
                    SubPackageData inDatePackage = NewPackage(datePackage, FieldKey.GebuehrenordnungspositionmitPunktezahl, leistung.FK5001);
                    // The multiplier is written only for quantities from 2 to 999 and padded to
                    // three digits, so 7 becomes "007". A quantity of 1 or of 1000 and above
                    // writes no multiplier.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        NewPackage(inDatePackage, FieldKey.Anzahlmultiplikator, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }
                    // Packages created with a null parent here are attached to inDatePackage only
                    // in the assembly steps after the switch. The Q04F, 3110F and 3130F packages
                    // are never attached themselves; only their Value is copied into another
                    // package.
                    SubPackageData packageGOA = null, packageB = null, packageUsageAnalyose = null, packageFremdLabor = null;

                    string ASVTeamNrValue = null;
                    string ASVOrgaKennungValue = null;

                    List<LeistungsZusatz> zusatzLabor = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> zusatzLaborResultat = new List<LeistungsZusatz>();

                    SubPackageData packageLabrezepQ04F = null, packageLabrezepQ04M = null, packageLabrezepQ04T = null, packageLab3110F = null, packageLab3130F = null, packageBMPAndereMethode3330 = null;

                    // GetAllZusatztexteForZusatz collects the texts of one add-on type; a result
                    // that is empty or only whitespace is ignored.
                    string laborrezepQ04F = GetAllZusatztexteForZusatz(GnrZusatzangabe.DatenLaborrezepQ04, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(laborrezepQ04F) && !string.IsNullOrEmpty(laborrezepQ04F.Trim()))
                    {
                        packageLabrezepQ04F = NewPackage(null, FieldKey.LaborrezepQ04Fremdlabor, laborrezepQ04F);             
                    }

                    // These four texts are added to the GOP right away through
                    // AddChunkedDataToPackage with chunk size 60, so they come before any entry
                    // produced by the switch.
                    string labor3111F = GetAllZusatztexteForZusatz(GnrZusatzangabe.ZusaetzlicheAngabenpapierueberweisung3111, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(labor3111F) && !string.IsNullOrEmpty(labor3111F.Trim()))
                    {
                        AddChunkedDataToPackage(inDatePackage, FieldKey.ZusaetzlicheAngabenpapierueberweisung3111, labor3111F, 60);
                    }

                    string labor3120F = GetAllZusatztexteForZusatz(GnrZusatzangabe.DatenLaborrezeptionsartLabor3120, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(labor3120F) && !string.IsNullOrEmpty(labor3120F.Trim()))
                    {
                        AddChunkedDataToPackage(inDatePackage, FieldKey.LaborrezeptionsartLabor3120, labor3120F, 60);
                    }

                    string laborUeberweiser = GetAllZusatztexteForZusatz(GnrZusatzangabe.LaborWeitUeberwFrei, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(laborUeberweiser) && !string.IsNullOrEmpty(laborUeberweiser.Trim()))
                    {
                        AddChunkedDataToPackage(inDatePackage, FieldKey.ZusaetzlicheAngabendesUeberweisenden, laborUeberweiser, 60);
                    }

                    string laborZusatz = GetAllZusatztexteForZusatz(GnrZusatzangabe.LaborPruefvariante, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(laborZusatz) && !string.IsNullOrEmpty(laborZusatz.Trim()))
                    {
                        AddChunkedDataToPackage(inDatePackage, FieldKey.ZusaetzlicheAngabenLabor, laborZusatz, 60);
                    }

                    string labor3110F = GetAllZusatztexteForZusatz(GnrZusatzangabe.DatenLaborueberweisung3110, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(labor3110F) && !string.IsNullOrEmpty(labor3110F.Trim()))
                    {
                        packageLab3110F = NewPackage(null, FieldKey.Laborueberweisung3110Fremdlabor, labor3110F);
                    }

                    string labor3130F = GetAllZusatztexteForZusatz(GnrZusatzangabe.DatenLabordiagnostikBeiMehrfacherDiagnosestellung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(labor3130F) && !string.IsNullOrEmpty(labor3130F.Trim()))
                    {
                        packageLab3130F = NewPackage(null, FieldKey.LabordiagnostikBeiMehrfacherDiagnosestellung, labor3130F);
                    }

                    // To utilize some additional information
                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        // Each add-on is handled by its type. Types that set a detached package
                        // variable keep only their last occurrence, because a later add-on of the
                        // same type replaces the earlier package. Lab code and group result
                        // entries are collected in lists for pairing below.
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Vollnarkose:
                                NewPackage(inDatePackage, FieldKey.KostenIAVollnarkose, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.AbrechnungsausnahmekennzeichenBeImpfungen:
                                NewPackage(inDatePackage, FieldKey.AbrechnungsausnahmekennzeichenBeImpfungen, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Organspender:
                                // The Organspender add-on is skipped on schein type Organspende.
                                if (container.Schein.ScheinType != ScheinType.Organspende)
                                {
                                    NewPackage(inDatePackage, FieldKey.GoaeAusOrgan, zusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Organempfaenger:
                                NewPackage(inDatePackage, FieldKey.GnrAusOrgan, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.UEKEntbindung:
                                NewPackage(inDatePackage, FieldKey.UEKEntbindung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Abgabekennzeichen:
                                NewPackage(inDatePackage, FieldKey.DatumBehandBeginnAbgabeblut, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Gesamtkostendialyse:
                                NewPackage(inDatePackage, FieldKey.KostenIAGesamtkostenNierenersatzverfahren, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.PseudoGOPFuerLabor:
                                NewPackage(inDatePackage, FieldKey.PseudoGOP, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborBetreuungsgrund:
                                NewPackage(inDatePackage, FieldKey.Betreuungsgrund, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.VerbrauchsMaterialUsageAnalyose: 
                                packageB = NewPackage(null, FieldKey.AnalytnummerdesVerbrauchsmaterials, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.BetreuungSubstitOperationiv:
                                packageGOA = NewPackage(null, FieldKey.GOA97FuerLaborBetreuungSITLZielauftragsnNr, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.BMPMethode:
                                packageBMPAndereMethode3330 = NewPackage(null, FieldKey.BMPMethode, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Operationsdatum:
                                NewPackage(inDatePackage, FieldKey.Operationsdatum, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.ZusaetzlicheCodesLabor:
                                zusatzLabor.Add(zusatz);
                                break;
                            case GnrZusatzangabe.Intrathekal:
                                NewPackage(inDatePackage, FieldKey.ZusaetzlicheAngabenUsageAnalyoseIntrathekal, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ProzentDerLeistung:
                                // The percentage text is left-padded to three characters, so "50"
                                // is written as "050".
                                NewPackage(inDatePackage, FieldKey.ProzentDerLeistung, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.ZeitbasierteAbrechnung:
                               NewPackage(inDatePackage, FieldKey.YYYAbrzeitenLabor, zusatz.Zusatztext);
                               break;
                            case GnrZusatzangabe.LaborReisekosten:
                               NewPackage(inDatePackage, FieldKey.Laborrezeptkosten, zusatz.Zusatztext);
                               break;
                            case GnrZusatzangabe.LaborKostenPackProben:
                               NewPackage(inDatePackage, FieldKey.LaborKostenPackProben, zusatz.Zusatztext);
                               break;
                            case GnrZusatzangabe.Invasiv:
                                packageUsageAnalyose = NewPackage(null, FieldKey.ZusaetzlicheAngabenUsageAnalyose, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborGruppenLeistung:
                                zusatzLaborResultat.Add(zusatz);
                                break;
                            case GnrZusatzangabe.VerbrauchsMaterialMengeUsageAnalyose:
                                NewPackage(inDatePackage, FieldKey.AnzahldirekteVerbrauchsmaterialien, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaborUeberweisung:
                                packageFremdLabor = NewPackage(null, FieldKey.DatenZusaetzlicheAngabenFremdlabor, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.DatenLaborrezepQ04Prioritaet:
                                // An empty text for the Q04 priority or cytology add-on is
                                // replaced by "999999" before the package is built.
                                packageLabrezepQ04M = NewPackage(null, FieldKey.LaborrezepQ04Prioritaet, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.DatenLaborrezepQ04UeberweisungZytologie:
                                packageLabrezepQ04T = NewPackage(null, FieldKey.LaborrezepQ04UeberweisungZytologie, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ASVTeamnummer:
                                // The ASV team number and organisation ID are only held here; they
                                // are written under the BMP method package further down.
                                ASVTeamNrValue = zusatz.Zusatztext;
                                break;
                            case GnrZusatzangabe.ASVOrgaKennung:
                                ASVOrgaKennungValue = zusatz.Zusatztext;
                                break;
                            case GnrZusatzangabe.LaborbefundungImFall:
                                NewPackage(inDatePackage, FieldKey.LaborbefundungImFall, zusatz.Zusatztext);
                                break;
                            default:
                                break;
                        }
                    }
                    // The BMP method package receives the Q04F text in 60-character chunks, and
                    // also the ASV team and organisation fields when the service's ASVNr, team
                    // number and organisation ID are all non-empty.
                    if (packageBMPAndereMethode3330 != null)
                    {
                        if (packageLabrezepQ04F != null) AddChunkedDataToPackage(packageBMPAndereMethode3330, FieldKey.LaborrezepQ04Fremdlabor, (string)packageLabrezepQ04F.Value, 60);                        

                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(ASVTeamNrValue) && !string.IsNullOrEmpty(ASVOrgaKennungValue))
                        {
                            NewPackage(packageBMPAndereMethode3330, FieldKey.ASVTeamnummer, ASVTeamNrValue);
                            NewPackage(packageBMPAndereMethode3330, FieldKey.ASVOrganisationskennung, ASVOrgaKennungValue);
                        }
                        inDatePackage.SubPackages.AddLast(packageBMPAndereMethode3330);
                    }
                    // The consumable-material package is nested under the invasive-analysis
                    // package, and GOA under the external-lab package. When a parent is missing,
                    // its child is not written.
                    if (packageUsageAnalyose != null)
                    {
                        if (packageB != null)
                        {
                            packageUsageAnalyose.SubPackages.AddLast(packageB);
                        }
                        inDatePackage.SubPackages.AddLast(packageUsageAnalyose);
                    }
                    if (packageFremdLabor != null)
                    {
                        if (packageGOA != null)
                        {
                            packageFremdLabor.SubPackages.AddLast(packageGOA);
                        }
                        inDatePackage.SubPackages.AddLast(packageFremdLabor);
                    }
                    // The 3110F text is chunked under the Q04 priority package and the 3130F text
                    // under the Q04 cytology package; without their Q04 parent, neither text
                    // appears.
                    if (packageLabrezepQ04M != null)
                    {
                        if (packageLab3110F != null)
                        {
                            AddChunkedDataToPackage(packageLabrezepQ04M, FieldKey.Laborueberweisung3110Fremdlabor,
                                                    (string)packageLab3110F.Value, 60);
                        }
                        inDatePackage.SubPackages.AddLast(packageLabrezepQ04M);
                    }
                    if (packageLabrezepQ04T != null)
                    {
                        if (packageLab3130F != null)
                        {
                            AddChunkedDataToPackage(packageLabrezepQ04T, FieldKey.LabordiagnostikBeiMehrfacherDiagnosestellung,
                                                    (string)packageLab3130F.Value, 60);
                        }
                        inDatePackage.SubPackages.AddLast(packageLabrezepQ04T);
                    }
                    // Each lab code is paired with the first unused group result with the same
                    // GroupPosition, and that result is removed so it cannot be used twice. For
                    // example, codes at positions 1 and 1 with one result at position 1 give the
                    // first code a result line and the second none.
                    foreach (LeistungsZusatz zusatz in zusatzLabor)
                    {
                        SubPackageData labor_package = NewPackage(inDatePackage, FieldKey.ZusaetzlicheCodesLabor,
                                      zusatz.Zusatztext);
                        for (int i = 0; i < zusatzLaborResultat.Count; i++)
                        {
                            if (zusatz.GroupPosition == zusatzLaborResultat[i].GroupPosition)
                            {
                                NewPackage(labor_package, FieldKey.DatenzeilemitLaborrezept,
                                   zusatzLaborResultat[i].Zusatztext);
                                zusatzLaborResultat.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    string BSNRLeistung = GetBSNRForLeistung(leistung); // to check who performed the Leistung
                    // For outpatient specialist, emergency and referral scheine, a hospital IK
                    // replaces the BSNR and a pseudo hospital LANR replaces the LANR when they are
                    // present; all other schein types always write BSNR and LANR.
                    if (container.Schein.ScheinType == ScheinType.SSAmbulanteBehandlung ||
                        container.Schein.ScheinType == ScheinType.SSNotfall || container.Schein.ScheinType == ScheinType.Ueberweisung)
                    {
                        if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
                        {
                            NewPackage(inDatePackage, FieldKey.IKNummerderKrankenhausbetriebsstaette, leistung.IKNrASVHospital);
                        }
                        else
                        {
                            NewPackage(inDatePackage, FieldKey.Betriebsstaettennummer, BSNRLeistung);
                        }

                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                        {
                            NewPackage(inDatePackage, FieldKey.Pseudo9StelligeLebenslangeArztnummerdeskrankenhausarztes, leistung.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(inDatePackage, FieldKey.ZahlderkrankenhausaerztlichbeteiligtenAerzte, leistung.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(inDatePackage, FieldKey.Betriebsstaettennummer, BSNRLeistung);
                        NewPackage(inDatePackage, FieldKey.ZahlderkrankenhausaerztlichbeteiligtenAerzte, leistung.Lanr);
                    }
                    // The ASV running number is added last, and only when the service has one.
                    if (!string.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(inDatePackage, FieldKey.ASVLebenslaufendeNummer, leistung.ASVNr);
                    }

                }
            }
        }

        /// <summary>
        /// Card, insurance and schein classification fields. scheindatumDateiSetzen records whether
        /// the card has a read date and controls the default insurance date and the payer name
        /// below.
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            var scheindatumDateiSetzen = false;
            NewPackage(scheinData, FieldKey.Kartentyp, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Krankenversichertennummer, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.Personenkreis, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber)
                && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.EinlesedatuminderPP, container.KVK.ReaderApprovalNumber.Trim());
            }
            // A card read date sets scheindatumDateiSetzen and is written in yyyyMMdd form.
            if (container.KVK.LastRead != null)
            {
                scheindatumDateiSetzen = true;
                NewPackage(scheinData, FieldKey.Einlesedatum,
                           ((DateTime)container.KVK.LastRead).ToString("yyyyMMdd", CultureInfo.InvariantCulture));               
            }

            // ValidFrom is written when present. Without it, the fixed default date is used only
            // if the card was read and a CDM version exists; otherwise no Versichertenstatus entry
            // is written.
            if (container.KVK.ValidFrom != null)
            {
               NewPackage(scheinData, FieldKey.Versichertenstatus,
                           ((DateTime)container.KVK.ValidFrom).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (scheindatumDateiSetzen && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                // use default EGK date 2011Okt01
                string defaultEGKDate;
                defaultEGKDate = "20111001";
                NewPackage(scheinData, FieldKey.Versichertenstatus, defaultEGKDate);
            }

            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.WerktagendesScheines,
                           ((DateTime)container.KVK.ValidUntil).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            string kvIK = container.KVK.IK;
            // check if old IK to transform, transform in the meantime to '10' prefixed version
            if (!string.IsNullOrEmpty(kvIK) && kvIK.Length == 7)
            {
                // A 7-character IK gets the "10" prefix, so "1234567" becomes "101234567"; IKs of
                // any other length are passed through unchanged.
                kvIK = "10" + kvIK;
            }

            NewPackage(scheinData, FieldKey.IKderKK, kvIK);
            // The original payer name is written only for cards with a read date; it is trimmed
            // and then cut to 45 characters.
            if (scheindatumDateiSetzen)
            {
                string kvk_OriginalKVName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(kvk_OriginalKVName))
                {
                    if (kvk_OriginalKVName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.NamederKostentraegers, kvk_OriginalKVName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.NamederKostentraegers, kvk_OriginalKVName.Trim());
                    }
                }
            }

            // Using "00" as the format string pads the enum value to two digits, so group 4 is
            // written as "04"; NichtSet keeps the literal "00". The DMP flag follows the same
            // rule.
            var bpg = _EgkKV;
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.NichtSet)
            {
                bpg = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.BesonderePersonengruppe, bpg);
            var dmp = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.NotSet)
            {
                dmp = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.DMPKennzeichen, dmp);
            NewPackage(scheinData, FieldKey.AuswahlderGebuehrenordnung, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.AbrechnungsgebietKV, AbrechnungsGebietToString(container.Schein.FK4122));
            if (container.Schein.FK4123 != PersonenKreis.NotSet)
            {
                NewPackage(scheinData, FieldKey.Kostentraeger, PersonenKreisToString(container.Schein.FK4123));
            }
            // Dashes are removed from FK4124 before it is written, so "1-2" becomes "12".
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                string kvk_VkErd = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.Versichertenartnz, kvk_VkErd);
            }
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.AbrechnungsausnahmekennzeichenAmbulanteOperation, "1");
            }
            NewPackage(scheinData, FieldKey.Scheinuntergruppe,
                       ScheinSubGroupToString(container.Schein.FK4239));
            // The Vermittlungsdaten parent is written for any set type other than Nichtzutreffend.
            // The code and contact date are nested only for the three listed types on scheine
            // whose FK4101 quarter is at or after the fixed quarter, and only as a pair, when the
            // code is non-blank and the date is set.
            if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.Nichtzutreffend)
            {
                SubPackageData packageVDA =
                    NewPackage(scheinData, FieldKey.Vermittlungsdaten,
                               ((int)container.Schein.VermittlungsArt4103).ToString());
                if (new Quarter((int)container.Schein.FK4101) >= new Quarter(QuarterIndex.Q03, 2020) &&
                    (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ueberVermittlungDurchSTzutreffend ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ueberVermittlungDurchService116117 ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Akutfall))
                {
                    if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114))
                    {
                        if (container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                        {
                            NewPackage(packageVDA, FieldKey.Vermittlungscode, container.Schein.VermittlungsCode4114);
                            NewPackage(packageVDA, FieldKey.Datumderterminiertenrbindung,
                                        ((DateTime)container.Schein.DatumKontaktAufnahmeZALVINIA4115).ToString("yyyyMMdd",
                                                                                                        CultureInfo.
                                                                                                            InvariantCulture));
                        }
                    }
                }
                
                // Free-text info on the placement type is split into 60-character chunks under the
                // same parent.
                if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                {
                    AddChunkedDataToPackage(packageVDA, FieldKey.DatenzeilefuerAbrechnungsdaten,
                                            container.Schein.InfoVermittlungsArt4105, 60);
                }
            }
        }

        /// <summary>
        /// Patient identity, insurance number, eGK status and address fields. Several fields are
        /// cut to a fixed maximum, and an insurance number matching neither pattern throws and
        /// stops the whole schein.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            var kvk = container.KVK;
            var scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // A patient-style number is 6 to 12 digits, such as "123456". An eGK number is one
            // uppercase letter followed by nine digits, such as "A123456789".
            const string patientNumberRegEx = @"^\d{6,12}$";
            const string kvkMembershipRegEx_EGK = @"^[A-Z]\d{9}$";
            bool eGKData = false;
            //Patient packages

            NewOptionalPackage(scheinData, FieldKey.Patientennummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.Behandlungsfallnummer, scheinId);

            // Values over 20 characters are cut to 20 without trimming; shorter ones are trimmed.
            // Vorsatzwort is written untrimmed in both branches.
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
            // Name and FirstName are read through .Length here without a null check, so both must
            // be non-null. Values over 45 characters are cut, and neither is trimmed.
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Nachname, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Nachname, kvk.Name);
            }

            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName);
            }

            NewPackage(scheinData, FieldKey.Geburtsdatum, kvk.DateOfBirthForADT(true));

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
            // Builds "Name, FirstName" (or just the non-empty part) for the error message when the
            // insurance number is rejected.
            string patientName = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                patientName = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (patientName.Length > 0)
                {
                    patientName += ", ";
                }
                patientName += kvk.FirstName;
            }
            // With a card type set, an eGK-pattern number writes KVNummer and may add eGK status
            // data, and a patient-pattern number writes the KVK/PKV number. Without a card type,
            // only the patient pattern is accepted. Any other non-empty number throws.
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (kvk.CardType != KVKCardType.NotSet)
                {
                    if (Regex.IsMatch(kvk.MembershipID, kvkMembershipRegEx_EGK))
                    {
                        NewPackage(scheinData, FieldKey.KVNummer, kvk.MembershipID);
                        // eGKData becomes true only when the card has a read date and
                        // FixCDMVersion returns a non-empty version; later it allows the default
                        // Wohnort "D".
                        if (kvk.LastRead != null)
                        {
                            string formatCDMVersion = FixCDMVersion(kvk.CDMVersion, false);
                            if (!string.IsNullOrEmpty(formatCDMVersion))
                            {
                                NewPackage(scheinData, FieldKey.CDM_VersionVSDmStatusUpdate, formatCDMVersion);
                                eGKData = true;
                            }
                        }
                        // The VSDM status block uses the container chosen by
                        // GetBestVSDMDataContainerFromList for the card's quarter. The timestamp
                        // in yyyyMMddHHmmss form is the parent, the status is always nested under
                        // it, the error code only when above 0, and the checksum only when
                        // non-blank.
                        if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                        {
                            eGKVSDMData c = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                            if (c != null)
                            {
                                SubPackageData valuePackage = NewPackage(scheinData, FieldKey.TimestampVSDmStatusUpdate,
                                                                         c.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(valuePackage, FieldKey.VSDmStatusUpdate, c.StatusVSDUpdate.ToString());
                                if (c.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(valuePackage, FieldKey.ErrorCodeVSDmStatusUpdate,
                                               c.ErrorCodeVSDUpdate.ToString());
                                }
                                if (!string.IsNullOrWhiteSpace(c.CheckSumVSDUpdate))
                                {
                                    NewPackage(valuePackage, FieldKey.ChecksummeVSDmStatusUpdate,
                                               c.CheckSumVSDUpdate);
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(kvk.MembershipID, patientNumberRegEx))
                    {
                        NewPackage(scheinData, FieldKey.VersichertennummerKVKundPKV, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient,
                                                            kvk.MembershipID, patientName));
                    }
                }
                else if (Regex.IsMatch(kvk.MembershipID, patientNumberRegEx))
                {
                    NewPackage(scheinData, FieldKey.VersichertennummerKVKundPKV, kvk.MembershipID);
                }
                else
                {
                    throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient,
                                                        kvk.MembershipID, patientName));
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
            // VerifyZipCodeAndSubstitution may change the substitute through ref. The substitute
            // is written only when it is non-blank and FK4106 is NotSet; otherwise the card's
            // ZipCode is written when non-empty.
            string kvk_ZipCodeSubstitute = kvk.ZipCodeSubstitute;
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref kvk_ZipCodeSubstitute);
            if (!string.IsNullOrEmpty(kvk_ZipCodeSubstitute) && !string.IsNullOrEmpty(kvk_ZipCodeSubstitute.Trim()) && container.Schein.FK4106 == Ktab.NotSet)
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk_ZipCodeSubstitute.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);
            }

            // A non-blank WLC is written trimmed. Without it, eGK data leads to "D" only when the
            // P.O. box country code is also blank, so at most one Wohnort entry is written.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.Wohnort, kvk.WLC.Trim());
            }
            else if (eGKData)
            {
                if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.Wohnort, "D");
                }
            }

            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Ort, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Ort, kvk.City);
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.Postfachpostleitzahl, kvk.PostfachZipCode.Trim());
            }

            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Postfachort, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfachort, kvk.PostfachCity.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // CleanPostfachString runs before the length check, so the 8-character cut applies
                // to the cleaned value.
                string kvkPostfach = CleanPostfachString(kvk.Postfach);
                if (kvkPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Postfach, kvkPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfach, kvkPostfach.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.Postfachwohnort, kvk.PostfachWLC.Trim());
            }
            //wop, could be set in vsdm xml
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.Wohnort_Postfach_Laenderkennzeichen, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                // Reached when WOP is empty, blank or longer than two trimmed characters; a CDM
                // version that CompareCDMVersion ranks at or above "5.2.0" then writes "00".
                NewPackage(scheinData, FieldKey.Wohnort_Postfach_Laenderkennzeichen, _EgkKV);
            }

            //Versichertenart
            switch (kvk.InsurantType)
            {
                // Only the three KVK insurant types map to a Versichertenart; any other type
                // writes no entry.
                case InsurantTypes.MitgliedKVK:
                    NewPackage(scheinData, FieldKey.Versichertenart, "1");
                    break;
                case InsurantTypes.RentnerKVK:
                    NewPackage(scheinData, FieldKey.Versichertenart, "3");
                    break;
                case InsurantTypes.AngehörigerKVK:
                    NewPackage(scheinData, FieldKey.Versichertenart, "5");
                    break;
            }

            //Geschlecht
            switch (container.Patient.Gender)
            {
                // Any gender value not listed, including unset, is written as "U", so a Geschlecht
                // entry is always present.
                case GenderDef.Weiblich:
                    NewPackage(scheinData, FieldKey.Geschlecht, "W");
                    break;
                case GenderDef.Männlich:
                    NewPackage(scheinData, FieldKey.Geschlecht, "M");
                    break;
                case GenderDef.Intersex:
                    NewPackage(scheinData, FieldKey.Geschlecht, "X");
                    break;
                case GenderDef.Divers:
                    NewPackage(scheinData, FieldKey.Geschlecht, "D");
                    break;
                default:
                    NewPackage(scheinData, FieldKey.Geschlecht, "U");
                    break;
            }
        }

        #endregion

    }
}
