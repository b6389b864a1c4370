/*
 * Builds the KVDT accounting records as trees of PackageData and SubPackageData entries, each
 * entry a FieldKey with a string value. The header and trailer methods (ADT0, ADT9, CON0, CON9)
 * make file-level records, and ParseBesa and ParseRvsa build per-BSNR blocks from the list of
 * Scheine. Parse0101 to Parse0104 each build one Schein record. They first run
 * ParseCommonPackages, which writes patient and card fields, Schein fields, services, diagnoses
 * and permanent diagnoses in that order, and then add fields for the Schein kind. Dates become
 * invariant "yyyyMMdd" strings, free texts are cut to fixed lengths and enums are mapped to code
 * strings. Some sub-entries are built without a parent and attached only when the entry they
 * belong under exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting;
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
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Dal.RoundRobin;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Overrides the AbstractParserMethod hooks, using the accounting config and cost center handed
    /// to the base constructor. CurrentAccountingConfig and CurrentCostCenter are read later for
    /// the quarter and the AKR switch.
    /// </summary>
    internal class ParserMethod42020 : AbstractParserMethod
    {
        private const string _EgkFlag = "1";
        /// <summary>
        /// Used in two ways below: as the default two-digit value "00" for the person group, DMP
        /// and WOP fields, and as a custom numeric format string, so int 4 formatted with it gives
        /// "04".
        /// </summary>
        private const string _EgkKV = "00";

        public ParserMethod42020(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// Gibt eine Datenbank-zu-Einrichtung-Übergabe nach Anlage 4 S. 8 Tabelle 22 zurück.
        /// </summary>
        /// <returns>Die Übergabe.</returns>
        internal override PackageData ParseAdt9()
        {
            // The ADT9 trailer carries no fields here, so it is only a package of type ADT9.
            PackageData dbpackage = new PackageData();
            dbpackage.Type = PackageDataType.ADT9;
            return dbpackage;
        }

        /// <summary>
        /// Gibt eine Datenträger Übergabedatei X3 nach Anlage 4 S. 8 Tabelle 23 zurück.
        /// </summary>
        /// <param name="adt0Info">Die Datenträger Übergabedatei</param>
        /// <returns>Die Übergabe.</returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Field order follows the calls below. The mandatory ADT0 fields are written
            // unconditionally from adt0Info, and the optional ones only when their source string
            // is not null or empty.
            PackageData adtpackage = new PackageData();
            adtpackage.Type = PackageDataType.ADT0;

            NewPackage(adtpackage, FieldKey.Versionsnummer, adt0Info.KbvNumber);
            // The receiver cost-carrier group comes from the base class helper, which works from
            // the BSNR. The true argument is passed through unchanged.
            NewPackage(adtpackage, FieldKey.EmpfaengerKostentraegergruppe, this.GetEmpfaenger9102FromBSNR(true));
            NewPackage(adtpackage, FieldKey.KennzeichenBeleg, adt0Info.FK9212);
            NewPackage(adtpackage, FieldKey.Dateityp, adt0Info.Fk0102);
            NewPackage(adtpackage, FieldKey.Softwaretyp, adt0Info.Fk0121);
            NewPackage(adtpackage, FieldKey.Softwarehersteller, adt0Info.Fk0122);
            NewPackage(adtpackage, FieldKey.Softwareversion, adt0Info.Fk0123);
            NewPackage(adtpackage, FieldKey.Installationszeitpunkt, adt0Info.Fk0124);

            // Release date, certificate number, signature method and critical information are
            // skipped when null or empty. Without this check an empty field would be written.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
                NewPackage(adtpackage, FieldKey.Releasezeitpunkt, adt0Info.Fk0125);


            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
                NewPackage(adtpackage, FieldKey.ZertifikatsNummer, adt0Info.Fk0111);

            NewPackage(adtpackage, FieldKey.ModemVerfahren, adt0Info.Fk0126);
            NewPackage(adtpackage, FieldKey.Identifikation, adt0Info.Fk0127);
            NewPackage(adtpackage, FieldKey.Kartenleser, adt0Info.Fk0128);
            NewPackage(adtpackage, FieldKey.Firewall, adt0Info.Fk0129);
            NewPackage(adtpackage, FieldKey.Verschluesselung, adt0Info.Fk0130);

            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
                NewPackage(adtpackage, FieldKey.SignaturVerfahren, adt0Info.Fk0131);

            NewPackage(adtpackage, FieldKey.Zeichensatzliste, adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
                NewPackage(adtpackage, FieldKey.KritischeInformationen, adt0Info.Fk0132);


            // The handover date is the server's current date at the time of parsing, not a date
            // taken from adt0Info. For example, a run on 5 March 2021 writes "20210305".
            NewPackage(adtpackage, FieldKey.Uebergabedatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The accounting quarter comes from the accounting config's Quartal.ToString(), so its
            // textual form is whatever that type produces.
            NewPackage(adtpackage, FieldKey.Abrechnungsquartal, this.CurrentAccountingConfig.Quartal.ToString());

            // The two entry dates go through NewOptionalPackage rather than NewPackage, unlike the
            // explicit IsNullOrEmpty checks above.
            NewOptionalPackage(adtpackage, FieldKey.EintragdatumPPSP, adt0Info.FK9250);
            NewOptionalPackage(adtpackage, FieldKey.EintragdatumWTSP, adt0Info.FK9251);

            return adtpackage;
        }

        /// <summary>
        /// Gibt den "Container-Header" nach Anlage 4 S. 10 Tabelle 24 zurück.
        /// </summary>
        /// <param name="destEncodingSign">Abkürzung für den Zeichensatz gemäß BSI - Liste der Zeichensätze.</param>
        /// <param name="containedPackages">Abgerechnete Blöcke.</param>
        /// <returns>Der Container.</returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // Container Kopfsatz
            PackageData container = new PackageData();
            // The container header holds today's date, the character-set abbreviation passed in,
            // and the caller-supplied description of the blocks it contains.
            container.Type = PackageDataType.CON0;
            NewPackage(container, FieldKey.Erstellungsdatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(container, FieldKey.Zeichensatz, destEncodingSign);
            NewPackage(container, FieldKey.Blockenabgerechnet, containedPackages);

            return container;
        }

        /// <summary>
        /// Gibt den "Container-Trailer" nach Anlage 4 S. 11 Tabelle 25 zurück.
        /// </summary>
        /// <returns>Der Container.</returns>
        internal override PackageData ParseCon9()
        {
            // Like ADT9, the container trailer is an empty package that only carries its type.
            PackageData container = new PackageData();
            container.Type = PackageDataType.CON9;
            return container;
        }

        /// <summary>
        /// Gibt die Praxisinformationen nach Anlage 4 S. 45 Tabelle 83 zurück.
        /// </summary>
        /// <returns>Die PraxisInfo.</returns>
        internal override PackageData ParsePrax()
        {
            // No practice information record is built for this format version; callers receive
            // null instead of a package.
            return null;
        }

        /// <summary>
        /// Gibt die Beleg-BSNR-Übergabe nach Anlage 4 S. 29 Tabelle 60 zurück.
        /// </summary>
        /// <param name="scheine">Eine Liste mit abzurechnenden Scheinen.</param>
        /// <returns>Blöcke 0201,0213.</returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // BESA Kopfsatz
            PackageData besa = new PackageData();
            // The BESA record is filled with the 0201 blocks first and the 0213 blocks second, so
            // both helpers append to the same package in that order.
            besa.Type = PackageDataType.BESA;

            // The third argument is passed as null here. Its meaning is defined in the base class
            // helper.
            this.ParseBSNRs0201(besa, scheine, null);

            this.ParseBSNRs0213(besa, scheine);

            return besa;
        }

        /// <summary>
        /// Gibt den RV-Service-Abrechnungsdaten mit Zertifikat zurück. 
        /// </summary>
        /// <param name="scheine">Eine Liste mit abzurechnenden Scheinen.</param>
        /// <returns>Blöcke 0204</returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Groups the cost center's Scheine by BSNR, each mapped to a dictionary of LANR to
            // count. If no BSNR is found, the method skips all database work and returns null.
            Dictionary<string, Dictionary<string, long>> BSNRLaNr = CommonParserMethods.GetBSNRLaNr(this.CurrentCostCenter, scheine);
            // Stays null when BSNRLaNr is empty, so callers must handle a missing RVSA record.
            PackageData rvsa = null;

            if (BSNRLaNr.Count > 0)
            {
                // A single DbContext serves both the global certificate lookup and the
                // per-cost-center lookups in the loop below.
                using (DbContext dc = new DbContext())
                {
                    long[] certType = new long[1];
                    RoundRobinData rrdata = new RoundRobinData(dc);
                    // Called with cost center id 0 and an empty filter string. The result is used
                    // only to collect the GOP codes that the certificates refer to.
                    List<RVCertificate> certList = rrdata.GetRVCertificates(0, "", certType, DateTime.MinValue);
                    List<string> pacemakerLetz = new List<string>();

                    // Collects the distinct GOPs of all certificates. For example, certificates
                    // with GOPs A, B, A give the list A, B.
                    foreach (RVCertificate cert in certList)
                    {
                        if (!pacemakerLetz.Contains(cert.GOP))
                        {
                            pacemakerLetz.Add(cert.GOP);
                        }
                    }

                    // muss mit einem Pacemaker-GOP abgerechnet werden?
                    bool schreibePacemaker = false;
                    // Stops at the first service whose FK5001 matches a certificate GOP. The flag
                    // is then checked after each inner loop to leave all three nested loops.
                    foreach (KVKScheinContainer schein in scheine)
                    {
                        foreach (List<Leistung> leistungen in schein.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungen)
                            {
                                if (pacemakerLetz.Contains(leistung.FK5001))
                                {
                                    schreibePacemaker = true;
                                    break;
                                }
                            }
                            if (schreibePacemaker)
                            {
                                break;
                            }
                        }
                        if (schreibePacemaker)
                        {
                            break;
                        }
                    }

                    // Abrechner-BSNR + Programm-Version des Providers (IdNR) + Material/unit-Nutzung + RVZertifikat
                    rvsa = new PackageData();
                    rvsa.Type = PackageDataType.RVSA;

                    // Every BSNR key yields one receiver BSNR entry. A BSNR whose cost center
                    // cannot be found stops the whole RVSA build with an exception.
                    foreach (KeyValuePair<string, Dictionary<string, long>> kvp in BSNRLaNr)
                    {
                        // A null result is treated as missing access rights for the current user,
                        // which raises InsufficientPrivilegesException, not as a BSNR to skip.
                        CostCenter costCenter = FindCostCenterByBSNR(kvp.Key);
                        if (costCenter != null)
                        {
                            SubPackageData subRvsa = NewPackage(rvsa, FieldKey.EmpfaengerKabrechnungsBetriebsstaettennummer, kvp.Key);
                            // Reads the cost center's RoundRobin property container. The defaults
                            // apply when a property is absent: no participation, unit use 0 and an
                            // empty materials string.
                            IPropertyContainer costCenterPM = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);

                            bool participation = costCenterPM.GetBoolean("RV_Participation", false);

                            long unitUse = costCenterPM.GetInt64("RV_UnitUse", 0);
                            // The materials string is a '|'-separated list of flags indexed by
                            // MaterialID minus one. "1|0|1" marks MaterialID 1 and 3 as in use and
                            // MaterialID 2 as not. An empty string splits into one empty element.
                            string[] materials = costCenterPM.GetString("RV_Materials", string.Empty).Split('|');

                            // The program version flag is "1" only when the cost center takes part
                            // and some service in the run used a pacemaker GOP. In every other
                            // case it is "0" with no certificate children.
                            if (participation && schreibePacemaker)
                            {
                                SubPackageData certificates = NewPackage(subRvsa, FieldKey.ProgrammVersionErbringter, "1");

                                long[] costCenterCertType = new long[1];
                                RoundRobinData costCenterData = new RoundRobinData(dc);
                                // Loads only this cost center's certificates. If none exist, the
                                // flag "1" is written without unit or certificate entries.
                                List<RVCertificate> costCenterCerts = costCenterData.GetRVCertificates(costCenter.ID, "", costCenterCertType, DateTime.MinValue);

                                if (costCenterCerts != null && costCenterCerts.Count > 0)
                                {
                                    // With unit use 0, the Unitnutzung field is written as "0"
                                    // with no material entries under it.
                                    if (unitUse == 0)
                                    {
                                        NewPackage(certificates, FieldKey.Unitnutzung, unitUse.ToString());
                                    }
                                    else
                                    {
                                        // With non-zero unit use, the Unitnutzung entry gets one
                                        // MaterialUnitEintraege child per type-2 certificate whose
                                        // material flag is "1", each holding the unit type with
                                        // the manufacturer nested below.
                                        SubPackageData unitpackage = NewPackage(certificates, FieldKey.Unitnutzung, unitUse.ToString());
                                        for (int c = 0; c < costCenterCerts.Count; c++)
                                        {
                                            // The MaterialID is checked against the flag count
                                            // before the flag is read at MaterialID minus one.
                                            // With three flags, MaterialID 4 is not listed.
                                            if (costCenterCerts[c].Typ == 2 && costCenterCerts[c].MaterialID <= materials.Length && materials[costCenterCerts[c].MaterialID - 1] == "1")
                                            {
                                                NewPackage(NewPackage(unitpackage, FieldKey.MaterialUnitEintraege, costCenterCerts[c].Unittyp), FieldKey.MaterialUnitVersionsnummer, costCenterCerts[c].Manufacturer);
                                            }
                                        }
                                    }

                                    // Every certificate of the cost center is written as a
                                    // hardware certificate with its AnalytID, whether or not its
                                    // material flag is set. Only the nested type value depends on
                                    // the flag.
                                    for (int c = 0; c < costCenterCerts.Count; c++)
                                    {
                                        // Type defaults to 0 and keeps that value when the
                                        // material flag is not "1". For example, MaterialID 2 with
                                        // "1|0|1" writes type "0".
                                        long type = 0;

                                        if (costCenterCerts[c].MaterialID <= materials.Length && materials[costCenterCerts[c].MaterialID - 1] == "1")
                                        {
                                            // A type-2 certificate is reported as type 0 when unit
                                            // use is 0. Any other certificate with an active
                                            // material keeps its own Typ, so a type-3 certificate
                                            // with flag "1" writes "3".
                                            if (unitUse == 0 && costCenterCerts[c].Typ == 2)
                                            {
                                                type = 0000;
                                            }
                                            else
                                            {
                                                type = costCenterCerts[c].Typ;
                                            }
                                        }

                                        NewPackage(NewPackage(certificates, FieldKey.ZertifikatHardware, costCenterCerts[c].AnalytID), FieldKey.ZertifikatTypSchrittmacherHardware, type.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Reached when the cost center does not participate or no
                                // pacemaker GOP was billed, and the BSNR entry only gets the flag
                                // "0".
                                NewPackage(subRvsa, FieldKey.ProgrammVersionErbringter, "0");
                            }
                        }
                        else
                        {
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten " +
                                "Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }

            return rvsa;
        }

        /// <summary>
        /// Gibt den Abrechnungs- bzw. Plausibilitätsprüfungssatz für "Notfall"-Scheine zurück.
        /// </summary>
        /// <param name="container">Der Schein.</param>
        /// <returns>Der Schein.</returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            // The common patient, card, service and diagnosis fields are added before the
            // Schein-specific fields, so they come first in the record.
            this.ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.F0104;
            // If the Schein is not a NotfallSchein, only the common fields are returned.
            NotfallSchein schein = container.Schein as NotfallSchein;

            if (schein != null)
            {
                // The treatment period is written only when both the start and the end date are
                // set. Each date is formatted separately and joined, so 1 Jan and 31 Mar 2020 give
                // "2020010120200331".
                if (schein.FK4125Von.HasValue)
                {
                    if (schein.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.BehandlungBeginnEnde, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (schein == null)
            {
                return scheinData;
            }

            // Kollegialbehandlung is optional, and the emergency fee position FK4243 is written
            // after it in every case.
            NewOptionalPackage(scheinData, FieldKey.Kollegialbehandlung, schein.FK4126);
            NewPackage(scheinData, FieldKey.GebuehrenordnungsPosition, schein.FK4243);

            return scheinData;
        }

        /// <summary>
        /// Gibt den Abrechnungs- bzw. Plausibilitätsprüfungssatz für "Belegärztliche Behandlung" Scheine zurück.
        /// </summary>
        /// <param name="container">Der Schein.</param>
        /// <returns>Der Schein.</returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            this.ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.F0103;
            // The cast can yield null. The common fields and NomenklaturVersion are still written
            // from container.Schein before the null check.
            BelegaerztlicheBehandlung schein = container.Schein as BelegaerztlicheBehandlung;

            // The nomenclature version is taken from the Schein's creation date, so a Schein
            // created on 15 Feb 2020 writes "20200215".
            NewPackage(scheinData, FieldKey.NomenklaturVersion, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            if (schein != null)
                NewOptionalPackage(scheinData, FieldKey.Kollegialbehandlung, schein.FK4126);

            // The child's birth date comes from the patient's DayOfDelivery and is written only
            // when set.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.GeburtstagKind, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (schein == null)
            {
                return scheinData;
            }

            // For the pre-operative Belegarzt subgroup, the referral date and both referring
            // doctors are written through AddTo without null checks, followed by the coded
            // operation diagnosis with the operation date nested under it.
            if (schein.FK4239 == ScheinUntergruppe.PraeoperativesBelegarztVerfahren)
            {
                AddTo(scheinData, FieldKey.DatumQuartalUeberweisung, schein.FK4205, 60);
                AddTo(scheinData, FieldKey.ErsterVertragsarzt, schein.FK4207, 60);
                AddTo(scheinData, FieldKey.ZweiterVertragsarzt, schein.FK4208, 60);

                NewPackage(NewPackage(scheinData, FieldKey.OperationsDiagnoseKodiert, schein.FK4218), FieldKey.OperationsDatum, schein.FK4242);
            }
            else if (!string.IsNullOrEmpty(schein.FK4218))
            {
                // Outside that subgroup, the operation diagnosis with its date is written only
                // when FK4218 is not empty.
                NewPackage(NewPackage(scheinData, FieldKey.OperationsDiagnoseKodiert, schein.FK4218), FieldKey.OperationsDatum, schein.FK4242);
            }

            // Each image-therapy period becomes one entry whose value is the start and end dates
            // joined, for example "2020030120200315".
            foreach (FK4233 bildTherDat in schein.FK4233)
            {
                NewPackage(scheinData, FieldKey.BildtherapeutischeAnwendungen,
                    bildTherDat.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                    bildTherDat.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (schein != null && schein.FK4204)
            {
                // Marks the multiple-case flag with "1" when FK4204 is set. Nothing is written
                // when it is false.
                NewPackage(scheinData, FieldKey.MehrfallAb09, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Gibt den Abrechnungs- bzw. Plausibilitätsprüfungssatz für "Überweisungs" Scheine zurück.
        /// </summary>
        /// <param name="container">Der Schein.</param>
        /// <returns>Der Schein.</returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            this.ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.F0102;
            // Written before the Ueberweisung cast, so even a non-matching Schein gets the
            // nomenclature version from its creation date.
            NewPackage(scheinData, FieldKey.NomenklaturVersion, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            Ueberweisung schein = container.Schein as Ueberweisung;

            if (schein != null)
            {
                if (schein.FK4125Von.HasValue)
                {
                    if (schein.FK4125Bis.HasValue)
                    {
                        // As in the other Schein types, the period needs both dates and is written
                        // as two yyyyMMdd values joined into one string.
                        NewPackage(scheinData, FieldKey.BehandlungBeginnEnde, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            // Feld 3802 ist weg #Feld3802Beeinflusst (Direkt nach der 4126)
            if (schein != null)
                NewOptionalPackage(scheinData, FieldKey.Kollegialbehandlung, schein.FK4126);

            // The child's birth date is written when the patient has a DayOfDelivery, before any
            // Ueberweisung-specific fields.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.GeburtstagKind, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Everything below needs the Ueberweisung fields, so a Schein of another class stops
            // here with only the common fields.
            if (schein == null)
            {
                return scheinData;
            }

            // For both pre-operative subgroups the referral date FK4205 is written
            // unconditionally. The two doctor fields are written only when they are not null.
            if (schein.FK4239 == ScheinUntergruppe.PraeoperativesVertragsaerztlichesVerfahrenAmbulant)
            {
                AddTo(scheinData, FieldKey.DatumQuartalUeberweisung, schein.FK4205, 60);
                if (schein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.ErsterVertragsarzt, schein.FK4207, 60);
                }
                if (schein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.ZweiterVertragsarzt, schein.FK4208, 60);
                }
            }
            else if (schein.FK4239 == ScheinUntergruppe.PraeoperativesVertragsaerztlichesVerfahrenStationaer)
            {
                AddTo(scheinData, FieldKey.DatumQuartalUeberweisung, schein.FK4205, 60);
                if (schein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.ErsterVertragsarzt, schein.FK4207, 60);
                }
                if (schein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.ZweiterVertragsarzt, schein.FK4208, 60);
                }
            }
            else
            {
                // For all other subgroups each of the three referral fields is optional and is
                // skipped when null.
                if (!(schein.FK4205 == null))
                {
                    AddTo(scheinData, FieldKey.DatumQuartalUeberweisung, schein.FK4205, 60);
                }
                if (!(schein.FK4207 == null))
                {
                    AddTo(scheinData, FieldKey.ErsterVertragsarzt, schein.FK4207, 60);
                }
                if (!(schein.FK4208 == null))
                {
                    AddTo(scheinData, FieldKey.ZweiterVertragsarzt, schein.FK4208, 60);
                }
            }

            // The pre-operative GOP FK4226 is written only when an operation date FK4242 or a
            // treatment date FK4249 exists to nest under it. The operation date wins when both are
            // present.
            if (!string.IsNullOrWhiteSpace(schein.FK4226) &&
                ((!string.IsNullOrWhiteSpace(schein.FK4242)) || (!string.IsNullOrWhiteSpace(schein.FK4249))))
            {
                SubPackageData spd = NewPackage(scheinData, FieldKey.GebuehrenordnungsPositionPraeOpVertrag, schein.FK4226);
                if (!string.IsNullOrWhiteSpace(schein.FK4242))
                {
                    NewPackage(spd, FieldKey.OperationsDatum, schein.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(schein.FK4249))
                {
                    NewPackage(spd, FieldKey.BehandlungsdatumGjpnDurchgefuehrt, schein.FK4249);
                }
            }
            else if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.OperationsDiagnoseKodiert, schein.FK4218), FieldKey.OperationsDatum, schein.FK4242);
            }
            else
            {
                // When neither the GOP nor the diagnosis applies, the ambulant operation group
                // FK4219 is written without an empty check.
                NewPackage(scheinData, FieldKey.OperationsgruppeAmbulant, schein.FK4219);
            }

            // The stationary operation group is independent of the branch above and is added
            // whenever FK4220 is not empty.
            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                NewPackage(scheinData, FieldKey.OperationsgruppeStationaer, schein.FK4220);
            }

            // The referral reason and the stationary fields are only for the stationary subgroup
            // and its "Curriert" variant.
            if (schein.FK4239 == ScheinUntergruppe.PraeoperativesVertragsaerztlichesVerfahrenStationaer ||
                schein.FK4239 == ScheinUntergruppe.PraeoperativesVertragsaerztlichesVerfahrenStationaerCurriert)
            {
                // Maps the referral kind to a reason code: ambulant treatment "4", admission "1",
                // transfer "2". Any unlisted kind writes no reason.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.AmbulanteBehandlung:
                        NewPackage(scheinData, FieldKey.Ueberweisungsgrund, "4");
                        break;
                    case UeberweisungsArt.Einweisung:
                        NewPackage(scheinData, FieldKey.Ueberweisungsgrund, "1");
                        break;
                    case UeberweisungsArt.Verlegung:
                        NewPackage(scheinData, FieldKey.Ueberweisungsgrund, "2");
                        break;
                        // Uebergangsregel Notfall mit Ueberweisung FRT 4.5.3
                    case UeberweisungsArt.Notfall:
                        // An emergency referral is coded "1" under the Curriert subgroup and "3"
                        // under the plain stationary subgroup.
                        if (schein.FK4239 == ScheinUntergruppe.PraeoperativesVertragsaerztlichesVerfahrenStationaerCurriert)
                        {
                            NewPackage(scheinData, FieldKey.Ueberweisungsgrund, "1");
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.Ueberweisungsgrund, "3");
                        }
                        break;
                    default:
                        break;
                }

                // The stationary GOP and operation fields are written only for the plain
                // stationary subgroup, not for the Curriert one.
                if (schein.FK4239 == ScheinUntergruppe.PraeoperativesVertragsaerztlichesVerfahrenStationaer)
                {

                    // As for the ambulant GOP, FK4225 needs a stationary operation date FK4241 or
                    // a treatment date FK4248, and the operation date takes precedence.
                    if (!string.IsNullOrWhiteSpace(schein.FK4225) && (!string.IsNullOrWhiteSpace(schein.FK4241) || !string.IsNullOrWhiteSpace(schein.FK4248)))
                    {
                        SubPackageData spd4225 = NewPackage(scheinData, FieldKey.GebuehrenordnungsPositionPraeOpVertragStationaer, schein.FK4225);
                        if (!string.IsNullOrWhiteSpace(schein.FK4241))
                        {
                            NewPackage(spd4225, FieldKey.OperationsDatumStationaer, schein.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(schein.FK4248))
                        {
                            NewPackage(spd4225, FieldKey.BehandlungsdatumGjpnDurchgefuehrtStationaer, schein.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(schein.FK4217))
                    {
                        // Falls back to the stationary coded diagnosis FK4217 with FK4241 as its
                        // date when no stationary GOP is written.
                        NewPackage(NewPackage(scheinData, FieldKey.OperationsDiagnoseKodiertStationaer, schein.FK4217), FieldKey.OperationsDatumStationaer, schein.FK4241);
                    }
                }

                if (!string.IsNullOrEmpty(schein.FK4229))
                {
                    // The contract doctor's case number is written for both stationary subgroups
                    // when present.
                    NewPackage(scheinData, FieldKey.AbrechnungsfallnummerDesVertragsaerztes, schein.FK4229);
                }
            }
            // 4234
            if (schein.FK4234)
            {
                // The psychotherapy block is added only when FK4234 is set, using the approval
                // dates in FK4235.
                this.ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            if (schein != null && schein.FK4204)
            {
                NewPackage(scheinData, FieldKey.MehrfallAb09, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Gibt den Abrechnungs- bzw. Plausibilitätsprüfungssatz für "Ambulante Behandlung" Scheine zurück.
        /// </summary>
        /// <param name="container">Der Schein.</param>
        /// <returns>Der Schein.</returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            this.ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.F0101;
            // Like Parse0102, the nomenclature version is written before the cast, from the
            // creation date of whatever Schein the container holds.
            NewPackage(scheinData, FieldKey.NomenklaturVersion, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            AmbulanteBehandlung schein = container.Schein as AmbulanteBehandlung;

            if (schein != null)
            {
                // The treatment period is written only when both dates exist. The checks run in
                // the opposite order to the other Schein types, which gives the same result.
                if (schein.FK4125Bis.HasValue)
                {
                    if (schein.FK4125Von.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.BehandlungBeginnEnde, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            // Feld 3802 ist weg #Feld3802Beeinflusst
            if (schein != null)
                NewOptionalPackage(scheinData, FieldKey.Kollegialbehandlung, schein.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.GeburtstagKind, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // 4234
            if (schein != null && schein.FK4234)
            {
                this.ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            if (schein != null && schein.FK4236)
            {
                // Marks the mucosal anaesthesia flag with "1" when FK4236 is true.
                NewPackage(scheinData, FieldKey.SchleimhautanaesthesieVorhanden, "1");
            }

            if (schein != null && schein.FK4204)
            {
                NewPackage(scheinData, FieldKey.MehrfallAb09, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Writes one approval entry numbered "1" and nests one dated child under it for each
        /// FK4235 entry. The "1" entry is written even when the list is empty.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData AnerkennBescheidFeld = NewPackage(scheinData, FieldKey.LfdNrAnerkennungsbescheid, "1");

            foreach (FK4235 datum in anerkennungsBescheidDatums)
            {
                // Each approval date becomes a child of the numbered entry. The form name and the
                // revocation date are optional grandchildren under that date.
                SubPackageData AnerkennBescheidSubfeld11 = NewPackage(AnerkennBescheidFeld, FieldKey.ErstelldatumAnerkennungsbescheid, datum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                if (!String.IsNullOrWhiteSpace(datum.FK4299))
                {
                    NewPackage(AnerkennBescheidSubfeld11, FieldKey.BezeichnungDerAnerkennungForm, datum.FK4299);
                }

                if (datum.FK4247 != null)
                {
                    // FK4247 is cast to DateTime after the null check, so only a set revocation
                    // date is formatted.
                    NewPackage(AnerkennBescheidSubfeld11, FieldKey.AufhebungsdatumAnerkennungsbescheid, ((DateTime)datum.FK4247).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // 4244 neu eingefügt, 4295 297 usw entfernt
                if (datum.FK4244 != null && datum.FK4244.Count > 0)
                {
                    this.ParseBewilligteLeistung(datum, AnerkennBescheidSubfeld11);
                }
                else
                {
                    this.ParseNewPTFields(datum, AnerkennBescheidSubfeld11);
                }
            }
        }

        #region Parser-Utilities

        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The AKR switch of the current cost center decides whether diagnoses not marked as
            // billing-relevant are left out of both diagnosis blocks.
            bool AKRAktiv = this.CurrentCostCenter.AKR_Aktiv;
            // The call order fixes the field order: patient and card data, Schein data, services,
            // Schein diagnoses, then permanent diagnoses.
            Parse3000(container, scheinData);
            this.Parse4000(container, scheinData);
            this.Parse5000(container, scheinData);
            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // 3670 #3670Beeinflusst
            foreach (PermanentScheinDiagnosis pDiag in container.PermanentDiagnoses)
            {
                // With AKR active, permanent diagnoses not flagged as billing-relevant are
                // skipped. With AKR off, every permanent diagnosis is written.
                if (AKRAktiv && !pDiag.IsAbrechnungsrelevant)
                    continue; // wenn das Infopaket nicht abrechnungsrelevant ist, soll es hier nicht abgerechnet werden und einfach übersprungen werden
                // Each permanent diagnosis becomes one coded diagnosis entry, with certainty, side
                // and texts nested below it.
                SubPackageData permanentDiagnosis = NewPackage(scheinData, FieldKey.DiagnoseVerschluesselt, pDiag.PermanentDiagnosis.FK3673);
                // Certainty is written for every permanent diagnosis, while the side is added only
                // when it is not NotAffected.
                NewPackage(permanentDiagnosis, FieldKey.DiagnoseSicherheit, DiagnosticSurenessToString(pDiag.FK3674));
                if (pDiag.FK3675 != SideLocalization.NotAffected)
                    NewPackage(permanentDiagnosis, FieldKey.DiagnoseSeitenlokalisation, SideLocalizationToString(pDiag.FK3675));

                // The supplementary and free texts are added through AddTo with 60 passed as its
                // limit.
                AddTo(permanentDiagnosis, FieldKey.DiagnoseNachtext, pDiag.FK3676, 60);
                AddTo(permanentDiagnosis, FieldKey.DiagnoseFreitext, pDiag.FK3677, 60);
            }
        }

        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // 6000 #6000Beeinflusst
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                // The same AKR filter as for permanent diagnoses. Non-relevant Schein diagnoses
                // are left out only when AKR is active.
                if (AKRAktiv && !diag.IsAbrechnungsrelevant)
                    continue; // wenn das Infopaket nicht abrechnungsrelevant ist, soll es hier nicht abgerechnet werden und einfach übersprungen werden
                SubPackageData scheinDiagnose = NewPackage(scheinData, FieldKey.ScheinDiagnoseIcd, diag.CustomDiagnosis.Diagnosis.FK6001);
                // Certainty is written only for values defined in the DiagnosticSureness enum
                // other than NoValue, so an undefined stored number is left out instead of being
                // converted.
                if (diag.FK6003 != DiagnosticSureness.NoValue && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                    NewPackage(scheinDiagnose, FieldKey.ScheinDiagnoseSicherheit, DiagnosticSurenessToString(diag.FK6003));

                // The side is added only when the diagnosis is marked as affecting a side.
                if (diag.FK6004 != SideLocalization.NotAffected)
                    NewPackage(scheinDiagnose, FieldKey.ScheinDiagnoseSeitenlokalisation, SideLocalizationToString(diag.FK6004));

                AddTo(scheinDiagnose, FieldKey.ScheinDiagnoseNachtext, diag.FK6006, 60);
                AddTo(scheinDiagnose, FieldKey.ScheinDiagnoseFreitext, diag.FK6008, 60);
            }
        }

        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // 5000 #5000Beeinflusst
            foreach (PatientVisit pVisit in container.Leistung.Keys)
            {
                // One service-date entry per visit, dated by the visit start. Every service of
                // that visit is nested under it.
                SubPackageData grpLeistung = NewPackage(scheinData, FieldKey.LeistungsDatum, pVisit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Leistung leist in container.Leistung[pVisit])
                {
                    // The service is keyed by its fee number FK5001, and all of its additional
                    // data becomes children of this entry.
                    SubPackageData leistungData = NewPackage(grpLeistung, FieldKey.PositionsNummer, leist.FK5001);
                    // A count is written only for quantities 2 to 999, padded to three digits, so
                    // 5 gives "005" and 42 gives "042". A quantity of 1 writes no count.
                    if (leist.Quantity > 1 && leist.Quantity < 1000)
                        NewPackage(leistungData, FieldKey.Anzahl, leist.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    // These single-value entries are collected during the Zusatz loop and attached
                    // after it, so that nested fields can be placed under their parent entry. If a
                    // kind appears twice, the later value replaces the earlier one.
                    SubPackageData pauschale = null, berechnungsfaktor = null, opsCode = null, tagessatz = null, icd = null, rd = null;
                    // Scope entries (l3List) and group positions (r9List) are collected separately
                    // and paired by GroupPosition after the loop.
                    List<LeistungsZusatz> l3List = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> r9List = new List<LeistungsZusatz>();
                    SubPackageData schrift1 = null, opAuftragende = null, schrift2 = null, opAusfuehrende = null;
                    string asvTeamNummer = null, asvTeamIdentNummer = null;

                    #region additional data groups -> suche nach Zusatzangaben
                    //###5011####### Textverweis
                    //###5015####### Text für PAUS
                    //###5016####### Text für PADI
                    //###5009####### "Ambulante Behandlung" oder "Nicht persönlich im Krankenhaus erbrachte Leistung"
                    //###5038####### Externe Beauftragung
                    //###5072 und 5073## Operative Leistungen nach §115b SGB V (eigene Leistungen des Krankenhauses)

                    string zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.TextverweisNummer, leist.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        // The text reference is built without a parent. It is copied under the ICD
                        // entry only if an ICD Zusatz exists, and is otherwise dropped.
                        rd = NewPackage(null, FieldKey.Textkennzeichen, zusatztext);
                    }

                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.TextFuerPauschale, leist.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        // Flat-rate text, GOP text, provision type and external commission are
                        // written straight under the service, split by AddChunkedDataToPackage
                        // with 60 passed as the chunk size.
                        this.AddChunkedDataToPackage(leistungData, FieldKey.TextzurPauschale, zusatztext, 60);
                    }

                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.TextFuerGOPstattGNR, leist.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        this.AddChunkedDataToPackage(leistungData, FieldKey.TextZurGebuehrenordnungsposition, zusatztext, 60);
                    }

                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.AmbulanteBehandlung, leist.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        this.AddChunkedDataToPackage(leistungData, FieldKey.Erbringungsart, zusatztext, 60);
                    }

                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.ExterneBeauftragung, leist.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        this.AddChunkedDataToPackage(leistungData, FieldKey.FormalExterneBeauftragung, zusatztext, 60);
                    }

                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.OpLeistungAuftragende_115bSgbV_, leist.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        // The two §115b numbers are also held without a parent. Their values are
                        // copied under the first and second Schrift entries after the loop, if
                        // those exist.
                        opAuftragende = NewPackage(null, FieldKey.PositionsnummerLNR, zusatztext);
                    }

                    zusatztext = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.OpLeistungAusfuehrendeInstitution_115bSgbV_, leist.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        opAusfuehrende = NewPackage(null, FieldKey.LeistungsnummerLNR, zusatztext);
                    }
                    #endregion

                    // Each additional entry is handled by its kind. Kinds written directly are
                    // added in the order the entries appear, so two entries of the same direct
                    // kind give two fields.
                    foreach (LeistungsZusatz zusatz in leist.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            //####################
                            //5025 uuund.... Zusatztext
                            //####################
                            case GnrZusatzangabe.BehandlungsbeginnDerLeistungDurchgefuehrt:
                                // Start and end times, as well as the deferred-treatment date,
                                // pass the raw text through ReverseDate before writing.
                                NewPackage(leistungData, FieldKey.Uhrzeitbeginn, ReverseDate(zusatz.Zusatztext));
                                break;
                            // ####################
                            //5036 und....Zusatztext
                            // ####################
                            case GnrZusatzangabe.ZusätzlichGenehmigterBewilligteLeistung:
                                NewPackage(leistungData, FieldKey.Sonderregel, zusatz.Zusatztext);
                                break;
                            // ####################
                            //5017 und.....Zusatztext
                            // ####################

                            case GnrZusatzangabe.UrODGruAssistenzgruppe:
                                // # 3630 bei Pauschale vom Zahnarzt soll es nicht gesendet werden, aber bei Überweisung schon
                                if (container.Schein.ScheinType != ScheinType.Dentist)
                                    NewPackage(leistungData, FieldKey.NebenleistungOzInAssistenten, zusatz.Zusatztext);
                                break;
                            // ####################
                            // 5018 und.....Zusatztext
                            // ####################
                            case GnrZusatzangabe.Warengruppe:
                                NewPackage(leistungData, FieldKey.Warengruppe, zusatz.Zusatztext);
                                break;
                            // ####################
                            //uuuuuuuuuuuuuuuuund 5008
                            //####################
                            case GnrZusatzangabe.LaborkennzeichenLaborauftragsschluessel:
                                NewPackage(leistungData, FieldKey.Laborkennzeichen, zusatz.Zusatztext);
                                break;
                            // ####################
                            // 5026 und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.BehandlungsendeDerLeistungsbeschreibung:
                                NewPackage(leistungData, FieldKey.Uhrzeitende, ReverseDate(zusatz.Zusatztext));
                                break;
                            // ####################
                            // 5019 und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.AnzahlEQUOOZ:
                                NewPackage(leistungData, FieldKey.AnzahlEqUoOz, zusatz.Zusatztext);
                                break;
                            // ####################
                            // 5037 und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.RechnungsLE:
                                NewPackage(leistungData, FieldKey.RechnungsLALDG, zusatz.Zusatztext);
                                break;
                            // ####################
                            // 5023 und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.RsZeitintervall:
                                NewPackage(leistungData, FieldKey.TIRS, zusatz.Zusatztext);
                                break;
                            // ####################
                            // 5021 und..... Zusatztext
                            // ####################
                            case GnrZusatzangabe.BerechnungsfaktorUrgentiSystemGO:
                                // The calculation factor is held back and nested under the
                                // flat-rate entry later. Without a flat-rate Zusatz it is not
                                // written.
                                berechnungsfaktor = NewPackage(null, FieldKey.BerechnungsfaktorQuittungstarif, zusatz.Zusatztext);
                                break;
                            // ####################
                            // 5043 und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.ArbeitsausfallentschaedigungstagsatzBergbau:
                                // Subfeld
                                tagessatz = NewPackage(null, FieldKey.Tagessatz, zusatz.Zusatztext);
                                // The day rate is nested under the OPS code after the loop and is
                                // dropped when no OPS code is given.
                                break;
                            // ####################
                            // 5012 und..... Zusatztext
                            // ####################
                            case GnrZusatzangabe.ICD:
                                // The ICD entry collects the text reference and the ASV team
                                // numbers before it is attached to the service.
                                icd = NewPackage(null, FieldKey.ICD, zusatz.Zusatztext);
                                break;
                            // ####################
                            // ####5034### und....Zusatztext
                            // ####################
                            case GnrZusatzangabe.AufschubDerBehandlung:
                                NewPackage(leistungData, FieldKey.BehandlungsbeginnAm, ReverseDate(zusatz.Zusatztext));
                                break;
                            // ####################
                            // 5035 und..... Zusatztext
                            // ####################
                            case GnrZusatzangabe.KuerzelGeltungsbereich:
                                // Only collected here. Each scope entry later gets at most one
                                // matching group-position entry.
                                l3List.Add(zusatz);
                                break;
                            // ####################
                            // 5024 und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.AnteiliggenutzteSachkosten:
                                NewPackage(leistungData, FieldKey.Kostenanteile, zusatz.Zusatztext);
                                break;
                            // ####################
                            // 5013 und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.ProzentualeBewertungDerLeistung:
                                // The percentage is padded to three digits, so "50" becomes "050".
                                // A text already three or more characters long is unchanged.
                                NewPackage(leistungData, FieldKey.ProzentualeBewertung, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            // ####################
                            // 5006 und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.RechnungsbetragInEuro:
                                NewPackage(leistungData, FieldKey.RechnungsBetragInEuro, zusatz.Zusatztext);
                                break;
                            // ####################
                            // ####5002### und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.FaktorVbGoAeGoZ:
                                NewPackage(leistungData, FieldKey.Faktor, zusatz.Zusatztext);
                                break;
                            // ####################
                            // ####5003### und.....  Zusatztext
                            // ####################
                            case GnrZusatzangabe.Punktwert:
                                NewPackage(leistungData, FieldKey.Punktwert, zusatz.Zusatztext);
                                break;
                            // ####################
                            // 5020 und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.Pausche:
                                // The flat-rate entry is attached after the loop with the
                                // calculation factor, if any, nested below.
                                pauschale = NewPackage(null, FieldKey.Pausche, zusatz.Zusatztext);
                                break;
                            // ####################
                            //5041 und..... Zusatztext
                            // ####################
                            case GnrZusatzangabe.NummerGruppenposition:
                                r9List.Add(zusatz);
                                break;
                            // ####################
                            //5040 und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.LeistungsmengeOP:
                                NewPackage(leistungData, FieldKey.LeistungsmengeOP, zusatz.Zusatztext);
                                break;
                            // ####################
                            // 5042 und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.OPSCode:
                                opsCode = NewPackage(null, FieldKey.OPSCodeUmschlüsselung, zusatz.Zusatztext);
                                break;
                            // ####################
                            // 5070 und....Zusatztext
                            // ####################
                            case GnrZusatzangabe.NotfallpauschaleErstschriftgebietNotfallpauschale:
                                // An empty text is replaced by "999999" for both Schrift entries,
                                // so they get a value even when the Zusatz carries none.
                                schrift1 = NewPackage(null, FieldKey.SchriftNummer1, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            // ####################
                            // 5071 und.... Zusatztext
                            // ####################
                            case GnrZusatzangabe.ZweitschriftgebietNotfallpauschale:
                                schrift2 = NewPackage(null, FieldKey.SchriftNummer2, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            // ASV
                            case GnrZusatzangabe.AsvTeamIdentnummer:
                                // The two ASV values are only stored here. They are written under
                                // the ICD entry after the loop, and only if all conditions there
                                // hold.
                                asvTeamNummer = zusatz.Zusatztext;
                                break;
                            case GnrZusatzangabe.AsvTeamnummer:
                                asvTeamIdentNummer = zusatz.Zusatztext;
                                break;
                            #region Unverwendete Zusatzangaben
                            // These kinds need no work in the loop. The first six were already
                            // read through GetAllZusatztexteForZusatz above, and handling them
                            // again would write them twice.
                            case GnrZusatzangabe.TaetigkeitsgruppeNachKrankenpflegeHebammenHelferausbildungGesetz:
                            case GnrZusatzangabe.AnteilBerechnungLeistungTabelleD:
                            case GnrZusatzangabe.DateinameBerichtFormularGener:
                            case GnrZusatzangabe.TextverweisNummer:
                            case GnrZusatzangabe.TextFuerPauschale:
                            case GnrZusatzangabe.TextFuerGOPstattGNR:
                            case GnrZusatzangabe.AmbulanteBehandlung:
                            case GnrZusatzangabe.ExterneBeauftragung:
                            case GnrZusatzangabe.BehandlungszeitEinerOP:
                            case GnrZusatzangabe.ZeitInTagenMonatenJahren:
                            case GnrZusatzangabe.ServiceGebuehrFallpauschalenSonstiges:
                            case GnrZusatzangabe.TransplantationsrelevanteBezeichnung:
                            case GnrZusatzangabe.Entfaellt:
                            case GnrZusatzangabe.WechselkursGoae:
                            case GnrZusatzangabe.ErbringungsortDetail:
                            case GnrZusatzangabe.ServiceGebuehrEBM:
                            case GnrZusatzangabe.OpLeistungAuftragende_115bSgbV_:
                            case GnrZusatzangabe.OpLeistungAusfuehrendeInstitution_115bSgbV_:
                                break;
                                #endregion
                        }// END of switch
                    }// END of Zusatz-foreach

                    // Everything in this block depends on the ICD entry. Without an ICD Zusatz,
                    // the text reference and the ASV team numbers are not written for this
                    // service.
                    if (icd != null)
                    {
                        if (rd != null)
                        {
                            // The text reference's value is copied as chunked children of the ICD
                            // entry. The detached rd entry itself is not attached.
                            this.AddChunkedDataToPackage(icd, FieldKey.Textkennzeichen, rd.Value, 60);
                        }

                        // ASV team numbers need an ASV number on the service and both team values
                        // from the Zusatz list.
                        if (!string.IsNullOrEmpty(leist.ASVNr) && !string.IsNullOrEmpty(asvTeamNummer) && !string.IsNullOrEmpty(asvTeamIdentNummer))
                        {
                            bool is88GNR = false;
                            int gnrNum = 0;
                            // Fee numbers that parse as an integer from 88500 to 88699 get no team
                            // numbers. "88510" is skipped, "01100" parses to 1100 and is written,
                            // and a non-numeric "88510A" fails the parse and is also written.
                            if (!string.IsNullOrEmpty(leist.FK5001) && int.TryParse(leist.FK5001, out gnrNum) && gnrNum >= 88500 && gnrNum <= 88699)
                            {
                                is88GNR = true;
                            }

                            if (!is88GNR)
                            {
                                NewPackage(icd, FieldKey.ASVTeamNummer, asvTeamNummer);
                                NewPackage(icd, FieldKey.ASVTeamIdentNummer, asvTeamIdentNummer);
                            }
                        }

                        // The collected ICD entry is appended after every child written inside the
                        // Zusatz loop.
                        leistungData.SubPackages.AddLast(icd);
                    }

                    if (pauschale != null)
                    {
                        if (berechnungsfaktor != null)
                        {
                            // The calculation factor is appended under the flat rate before the
                            // flat rate is attached to the service.
                            pauschale.SubPackages.AddLast(berechnungsfaktor);
                        }

                        leistungData.SubPackages.AddLast(pauschale);
                    }

                    // The OPS code carries the day rate, if any, in the same way as the flat rate
                    // carries the calculation factor.
                    if (opsCode != null)
                    {
                        if (tagessatz != null)
                        {
                            opsCode.SubPackages.AddLast(tagessatz);
                        }

                        leistungData.SubPackages.AddLast(opsCode);
                    }

                    if (schrift1 != null)
                    {
                        if (opAuftragende != null)
                        {
                            // The auftragende §115b value is split into chunks under the first
                            // Schrift entry.
                            this.AddChunkedDataToPackage(schrift1, FieldKey.PositionsnummerLNR, opAuftragende.Value, 60);
                        }

                        leistungData.SubPackages.AddLast(schrift1);
                    }

                    if (schrift2 != null)
                    {
                        if (opAusfuehrende != null)
                        {
                            // The ausführende §115b value goes under the second Schrift entry,
                            // mirroring the first.
                            this.AddChunkedDataToPackage(schrift2, FieldKey.LeistungsnummerLNR, opAusfuehrende.Value, 60);
                        }

                        leistungData.SubPackages.AddLast(schrift2);
                    }



                    // Pairs each scope entry with the first group-position entry that has the same
                    // GroupPosition. A scope with no match is written without a group position.
                    foreach (LeistungsZusatz zusatz in l3List)
                    {
                        SubPackageData l3 = NewPackage(leistungData, FieldKey.KuerzelZusGeltungsbereich, zusatz.Zusatztext);
                        for (int i = 0; i < r9List.Count; i++)
                        {
                            if (zusatz.GroupPosition == r9List[i].GroupPosition)
                            {
                                NewPackage(l3, FieldKey.NummerGruppenposition, r9List[i].Zusatztext);
                                // The used group position is removed so that it cannot pair with a
                                // second scope entry. The break then ends the search for this
                                // scope.
                                r9List.RemoveAt(i);

                                break;
                            }
                        }
                    }

                    // Zeile 3095ff #3095Beeinflusst (Zeile 34ff)
                    string BSNRForLeistung = this.GetBSNRForLeistung(leist);

                    // #3618Beeinflusst Zeile 63-67
                    if (container.Schein.ScheinType == ScheinType.Ambulant ||
                    container.Schein.ScheinType == ScheinType.Überweisung ||
                    container.Schein.ScheinType == ScheinType.BelegaerztlicheBehandlung)
                    {
                        // For ambulant, referral and Belegarzt Scheine, an ASV hospital IK
                        // replaces the BSNR, and a hospital pseudo-LANR replaces the LANR. Each is
                        // chosen on its own.
                        if (!string.IsNullOrWhiteSpace(leist.IKNrASVHospital))
                        {
                            NewPackage(leistungData, FieldKey.ASV_IKNr_erbrLeistung, leist.IKNrASVHospital);
                        }
                        else
                        {
                            NewPackage(leistungData, FieldKey.BSNRNrLeistungErbringer, BSNRForLeistung);
                        }

                        if (!string.IsNullOrWhiteSpace(leist.PseudoLANRHospital))
                        {
                            NewPackage(leistungData, FieldKey.ASV_LANr_erbrLeistung, leist.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(leistungData, FieldKey.LANRLeistungsErbringer, leist.Lanr);
                        }
                    }
                    else
                    {
                        // Other Schein types always get the resolved BSNR and the service's LANR.
                        NewPackage(leistungData, FieldKey.BSNRNrLeistungErbringer, BSNRForLeistung);
                        NewPackage(leistungData, FieldKey.LANRLeistungsErbringer, leist.Lanr);
                    }

                    // The ASV number is the last field under the service when it is set.
                    if (!string.IsNullOrEmpty(leist.ASVNr))
                    {
                        NewPackage(leistungData, FieldKey.ASVNr, leist.ASVNr);
                    }
                } // END of SVisit-LE-foreach
            }// END of PatientVisit-foreach
        }

        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Becomes true once the card has a last-read date. It controls the validity-start
            // fallback and the KV name below.
            bool kvk20CDM = false;

            // 4000 #4000Beeinflusst
            NewPackage(scheinData, FieldKey.Quartal, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            // The cost carrier number is taken from the card container's VKNR.
            NewPackage(scheinData, FieldKey.KostentraegerKennzeichenVersNummer, container.KVK.VKNR);
            // The insured type code is derived from the Schein's FK4106, the card's special person
            // group and its last-read date by the base class helper.
            NewPackage(scheinData, FieldKey.VersichertenArt, AbstractParserMethod.KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            // The reader approval number is written trimmed, and only when it contains more than
            // whitespace.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.KartenlesergenehmigungsNummer, container.KVK.ReaderApprovalNumber.Trim());
            }

            if (container.KVK.LastRead != null)
            {
                kvk20CDM = true;
                NewPackage(scheinData, FieldKey.VersichertenKartenLetztesLesedatum, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (container.KVK.ValidFrom != null)
            {
                // A card's own validity start wins. Without one, a card that was read and has a
                // CDM version gets the fixed start "20111001".
                NewPackage(scheinData, FieldKey.GueltigkeitBeginnDatum, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (kvk20CDM && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                string startDatum = "20111001";
                NewPackage(scheinData, FieldKey.GueltigkeitBeginnDatum, startDatum);
            }

            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.GueltigkeitEndeDatum, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A 7-character IK is prefixed with "10" to give 9 characters, so "1234567" becomes
            // "101234567". Other lengths are written unchanged, and a null or empty IK is passed
            // on as is.
            string iknr = container.KVK.IK;
            if (!string.IsNullOrEmpty(iknr) && iknr.Length == 7)
            {
                iknr = "10" + iknr;
            }

            NewPackage(scheinData, FieldKey.IKNrKostentraeger, iknr);

            // The original KV name is written only for read cards. It is trimmed and cut to 45
            // characters, so a 50-character name keeps its first 45.
            if (kvk20CDM)
            {
                string originalName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(originalName))
                {
                    if (originalName.Trim().Length > 45)
                        NewPackage(scheinData, FieldKey.KVName, originalName.Trim().Substring(0, 45));
                    else
                        NewPackage(scheinData, FieldKey.KVName, originalName.Trim());
                }
            }
            //###4215###/4113########
            string wop = _EgkKV;
            // The person group is written as its enum number in two digits, for example 4 as "04",
            // and as "00" when NoValue.
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.NoValue)
            {
                int value = (int)container.KVK.BesPersonengruppe;
                wop = value.ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.ZusatzinfoPersGruppe, wop);

            //###4216###/4111########
            string dmp = _EgkKV;
            // The DMP code follows the same rule: its enum number in two digits, or "00" when
            // Unknown.
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Unknown)
            {
                int value = (int)container.KVK.DmpKennzeichen;
                dmp = value.ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.ZusatzinfoDMP, dmp);

            // Gebührenordnung
            NewPackage(scheinData, FieldKey.GebuehrenordnungskennzeichenSchein, AbstractParserMethod.GebOrdToString(container.Schein.FK4121));
            // Abrechnungsgebiet
            NewPackage(scheinData, FieldKey.AbrechnungsgebietKennzeichen, AbstractParserMethod.AbrechnungsGebietToString(container.Schein.FK4122));
            // Personenkreis
            if (container.Schein.FK4123 != PersonenKreis.None)
                NewPackage(scheinData, FieldKey.PersonenkreisRechtsgrundlage, AbstractParserMethod.PersonenKreisToString(container.Schein.FK4123));
            // Mutterschaftskennzeichen
            string mutter;
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are removed from the maternity marker before writing, so "12-34" becomes
                // "1234".
                mutter = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.KzMutterschaftsuntersuchung, mutter);
            }
            // Teilnehmer JOB
            if (container.Schein.FK4202)
                NewPackage(scheinData, FieldKey.TeilnahmeJobCenter, "1");
            //Scheinuntergruppe
            NewPackage(scheinData, FieldKey.Scheinuntergruppe, AbstractParserMethod.ScheinSubGroupToString(container.Schein.FK4239));
            // Vermittlungsart und Vermittlungscode + Datum
            if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.NoValue)
            {
                // The referral kind is written as its enum number. Code, contact date and info
                // text are nested under it.
                SubPackageData vermittlungsArt = NewPackage(scheinData, FieldKey.VermittlungsArt, ((int)container.Schein.VermittlungsArt4103).ToString());
                // The referral code and contact date are added only for Scheine of quarter
                // III/2020 or later and only for these three referral kinds.
                if (new Quarter(container.Schein.FK4101) >= new Quarter(QuarterIndex.III, 2020)  // ab 3. Quartal 2020
                        && (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Terminservicestelle ||
                            container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Notdienst ||
                            container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ProgrammNachDsvgZwischendienst))  // sonst entfallen diese Sub-Felder
                {
                    // Both fields are written together or not at all: a non-blank code and a set
                    // contact date are both required.
                    if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114)
                        // und wenn ein Datum vorhanden ist ...
                        && container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                    {
                        // dann diese beiden Felder befüllen 
                        NewPackage(vermittlungsArt, FieldKey.VermittlungsCode, container.Schein.VermittlungsCode4114);
                        NewPackage(vermittlungsArt, FieldKey.DatumKontaktaufnahmeZALVINIA, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
                // The info text is split into chunks under the referral kind for any referral
                // kind, regardless of quarter.
                if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                    this.AddChunkedDataToPackage(vermittlungsArt, FieldKey.InfoVermittlungsart, container.Schein.InfoVermittlungsArt4105, 60);
            }
        }

        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvkData = container.KVK;
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // A 6 to 12 digit number is accepted as an external insurance number. The second
            // pattern accepts one capital letter followed by nine digits as a KVNR.
            string regexPatientId = @"^\d{6,12}$";
            string regexKVKid = @"^[A-Z]\d{9}$";
            // Set only when a KVNR with a usable CDM version is written. It later decides the
            // postbox country code fallback.
            bool cdmVersion = false;

            // Patient number and Schein id are written through NewOptionalPackage, using the
            // invariant culture for the numbers.
            NewOptionalPackage(scheinData, FieldKey.Patientennummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.ScheinId, scheinId);
            if (!string.IsNullOrEmpty(kvkData.NameAffix) && kvkData.NameAffix.Trim().Length > 0)
            {
                // The name affix is cut to its first 20 characters when longer, without trimming.
                // Shorter values are trimmed before writing.
                if (kvkData.NameAffix.Length > 20)
                    NewPackage(scheinData, FieldKey.NamenszusatzDesVersicherten, kvkData.NameAffix.Substring(0, 20));
                else
                    NewPackage(scheinData, FieldKey.NamenszusatzDesVersicherten, kvkData.NameAffix.Trim());
            }

            if (!string.IsNullOrEmpty(kvkData.Vorsatzwort) && kvkData.Vorsatzwort.Trim().Length > 0)
            {
                if (kvkData.Vorsatzwort.Length > 20)
                    NewPackage(scheinData, FieldKey.Vorsatzwort, kvkData.Vorsatzwort.Substring(0, 20));
                else
                    NewPackage(scheinData, FieldKey.Vorsatzwort, kvkData.Vorsatzwort);
            }

            // Surname and first name are cut to 45 characters but not trimmed.
            if (kvkData.Name.Length > 45)
                NewPackage(scheinData, FieldKey.Name, kvkData.Name.Substring(0, 45));
            else
                NewPackage(scheinData, FieldKey.Name, kvkData.Name);

            if (kvkData.FirstName.Length > 45)
                NewPackage(scheinData, FieldKey.Vorname, kvkData.FirstName.Substring(0, 45));
            else
                NewPackage(scheinData, FieldKey.Vorname, kvkData.FirstName);

            // The birth date string comes from the card data's own ADT formatting, with true
            // passed as its argument.
            NewPackage(scheinData, FieldKey.Geburtsdatum, kvkData.DateOfBirthForADT(true));

            if (!string.IsNullOrEmpty(kvkData.Title) && kvkData.Title.Trim().Length > 0)
            {
                if (kvkData.Title.Length > 20)
                    NewPackage(scheinData, FieldKey.AkademischerGrad, kvkData.Title.Substring(0, 20));
                else
                    NewPackage(scheinData, FieldKey.AkademischerGrad, kvkData.Title.Trim());
            }

            // Make this first, so we have a patient name for an exception in the following switch
            string patientName = string.Empty;
            // Builds "Name, Vorname" for the exception messages below. With only one part present,
            // no comma is added.
            if (!string.IsNullOrEmpty(kvkData.Name))
                patientName = kvkData.Name;
            if (!string.IsNullOrEmpty(kvkData.FirstName))
            {
                if (patientName.Length > 0)
                    patientName += ", ";

                patientName += kvkData.FirstName;
            }

            // No insurance number is written when MembershipID is empty.
            if (!string.IsNullOrEmpty(kvkData.MembershipID))
            {
                // A card of known type accepts both formats, while a card of Unknown type accepts
                // only the 6 to 12 digit form. For example, "A123456789" is written as a KVNR on a
                // known card but raises an exception on an Unknown one.
                if (kvkData.CardType != KVKCardType.Unknown)
                {

                    if (Regex.IsMatch(kvkData.MembershipID, regexKVKid))
                    {
                        NewPackage(scheinData, FieldKey.VersichertennummerImKVNR, kvkData.MembershipID);

                        if (kvkData.LastRead != null)
                        {
                            // The CDM version is written only for cards with a last-read date, and
                            // only if FixCDMVersion returns a non-empty string.
                            string cdmString = AbstractParserMethod.FixCDMVersion(kvkData.CDMVersion, false);

                            if (!string.IsNullOrEmpty(cdmString))
                            {
                                NewPackage(scheinData, FieldKey.KVCDMVersionLesung, cdmString);
                                cdmVersion = true;
                            }
                        }

                        if (kvkData.VSDMUpdateData != null && kvkData.VSDMUpdateData.Count > 0)
                        {
                            // Out of all VSDM update records, the helper picks one for the card's
                            // quarter. A null result writes no VSDM fields.
                            eGKVSDMData bestData = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvkData.VSDMUpdateData, kvkData.Quarter, true);

                            if (bestData != null)
                            {
                                // The update timestamp is written down to the second, for example
                                // 20200115093000, with status, error code and checksum nested
                                // under it.
                                SubPackageData vsdmData = NewPackage(scheinData, FieldKey.VsdmAktualisierungsDatum, bestData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(vsdmData, FieldKey.VsdmAktualisierungsStatus, bestData.StatusVSDUpdate.ToString());

                                // The error code is written only when it is positive, so 0 is left
                                // out.
                                if (bestData.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(vsdmData, FieldKey.VsdmAktualisierungsFehlermeldung, bestData.ErrorCodeVSDUpdate.ToString());
                                }

                                if (!string.IsNullOrWhiteSpace(bestData.CheckSumVSDUpdate))
                                {
                                    NewPackage(vsdmData, FieldKey.VsdmTimeStampPruefsumme, bestData.CheckSumVSDUpdate);
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(kvkData.MembershipID, regexPatientId))
                    {
                        // A card of known type with a 6 to 12 digit number gets the external
                        // insurance number field instead of the KVNR and its CDM and VSDM fields.
                        NewPackage(scheinData, FieldKey.VersichertennummerExKVNR, kvkData.MembershipID);
                    }
                    else
                    {
                        // A membership ID that fits neither pattern stops the Schein with an
                        // exception naming the ID and the patient.
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvkData.MembershipID, patientName));
                    }
                }
                else if (Regex.IsMatch(kvkData.MembershipID, regexPatientId))
                {
                    NewPackage(scheinData, FieldKey.VersichertennummerExKVNR, kvkData.MembershipID);
                }
                else
                {
                    throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient ,kvkData.MembershipID, patientName));
                }
            }

            if (!string.IsNullOrEmpty(kvkData.StreetOhneHN) && !string.IsNullOrEmpty(kvkData.StreetOhneHN.Trim()))
            {
                // Street is limited to 46 characters, house number to 9 and address supplement to
                // 40. Values over the limit are cut without trimming, and shorter ones are
                // trimmed.
                if (kvkData.StreetOhneHN.Length > 46)
                    NewPackage(scheinData, FieldKey.Strasse, kvkData.StreetOhneHN.Substring(0, 46));
                else
                    NewPackage(scheinData, FieldKey.Strasse, kvkData.StreetOhneHN.Trim());
            }

            if (!string.IsNullOrEmpty(kvkData.Hausnummer) && !string.IsNullOrEmpty(kvkData.Hausnummer.Trim()))
            {
                if (kvkData.Hausnummer.Length > 9)
                    NewPackage(scheinData, FieldKey.Hausnummer, kvkData.Hausnummer.Substring(0, 9));
                else
                    NewPackage(scheinData, FieldKey.Hausnummer, kvkData.Hausnummer.Trim());
            }

            if (!string.IsNullOrEmpty(kvkData.AnschriftZusatz) && !string.IsNullOrEmpty(kvkData.AnschriftZusatz.Trim()))
            {
                if (kvkData.AnschriftZusatz.Length > 40)
                    NewPackage(scheinData, FieldKey.AnschriftenzusatzWohnsitzAdresseZustelladresse, kvkData.AnschriftZusatz.Substring(0, 40));
                else
                    NewPackage(scheinData, FieldKey.AnschriftenzusatzWohnsitzAdresseZustelladresse, kvkData.AnschriftZusatz.Trim());
            }
            string zipCodeSubstitute = kvkData.ZipCodeSubstitute;
            // The base class helper may change the substitute postal code through the ref argument
            // before it is used.
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvkData, container.Schein, ref zipCodeSubstitute);
            // The substitute postal code is used only when the Schein's FK4106 is NotAffected and
            // the substitute is not blank. Otherwise the card's ZIP code is written if present.
            if (!string.IsNullOrEmpty(zipCodeSubstitute) && !string.IsNullOrEmpty(zipCodeSubstitute.Trim())
                    && container.Schein.FK4106 == Ktab.NotAffected)
            {
                NewPackage(scheinData, FieldKey.PlzDesOrtesDesWohnsitzes, zipCodeSubstitute.Trim());
            }
            else if (!string.IsNullOrEmpty(kvkData.ZipCode))
            {
                NewPackage(scheinData, FieldKey.PlzDesOrtesDesWohnsitzes, kvkData.ZipCode);
            }

            // A non-blank country code is written trimmed. Without one, and only when a CDM
            // version was written, "D" is used if the postbox country code is also blank.
            if (!string.IsNullOrEmpty(kvkData.WLC) && !string.IsNullOrEmpty(kvkData.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostleitzahlPostfachZustelladresse, kvkData.WLC.Trim());
            }
            else if (cdmVersion)
            {
                if (string.IsNullOrEmpty(kvkData.PostfachWLC) || string.IsNullOrEmpty(kvkData.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.PostleitzahlPostfachZustelladresse, "D");
                }
            }

            if (!string.IsNullOrEmpty(kvkData.City))
            {
                // The city is cut to 40 characters when longer and is not trimmed.
                if (kvkData.City.Length > 40)
                    NewPackage(scheinData, FieldKey.OrtDesWohnsitzesZustelladresse, kvkData.City.Substring(0, 40));
                else
                    NewPackage(scheinData, FieldKey.OrtDesWohnsitzesZustelladresse, kvkData.City);
            }

            if (!string.IsNullOrEmpty(kvkData.PostfachZipCode) && !string.IsNullOrEmpty(kvkData.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.AbweichendePlzPostfach, kvkData.PostfachZipCode.Trim());
            }

            if (!string.IsNullOrEmpty(kvkData.PostfachCity) && !string.IsNullOrEmpty(kvkData.PostfachCity.Trim()))
            {
                if (kvkData.PostfachCity.Length > 40)
                    NewPackage(scheinData, FieldKey.OrtPostfach, kvkData.PostfachCity.Substring(0, 40));
                else
                    NewPackage(scheinData, FieldKey.OrtPostfach, kvkData.PostfachCity.Trim());
            }

            if (!string.IsNullOrEmpty(kvkData.Postfach) && !string.IsNullOrEmpty(kvkData.Postfach.Trim()))
            {
                // The postbox goes through CleanPostfachString and is then cut to 8 characters or
                // trimmed.
                string pfach = CleanPostfachString(kvkData.Postfach);
                if (pfach.Length > 8)
                    NewPackage(scheinData, FieldKey.Postfach, pfach.Substring(0, 8));
                else
                    NewPackage(scheinData, FieldKey.Postfach, pfach.Trim());
            }

            if (!string.IsNullOrEmpty(kvkData.PostfachWLC) && !string.IsNullOrEmpty(kvkData.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.WohnsitzlaendercodePostfach, kvkData.PostfachWLC.Trim());
            }

            // A WOP of one or two characters after trimming is written as is. Otherwise a card
            // with CDM version 5.2.0 or later gets "00", and all other cards get no WOP.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.Wop, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.Wop, _EgkKV);
            }


            // Member, family member and dependent person map to "1", "3" and "5". Any other
            // insured type writes no status.
            switch (kvkData.InsurantType)
            {
                case InsurantTypes.Member:
                    NewPackage(scheinData, FieldKey.Versichertenstatus, "1");
                    break;
                case InsurantTypes.FamilyMember:
                    NewPackage(scheinData, FieldKey.Versichertenstatus, "3");
                    break;
                case InsurantTypes.DependentPerson:
                    NewPackage(scheinData, FieldKey.Versichertenstatus, "5");
                    break;
            }

            // Each known gender maps to one letter, and any value not listed falls back to "U".
            switch (container.Patient.Gender)
            {
                case GenderDef.FEMALE:
                    NewPackage(scheinData, FieldKey.Geschlecht, "W");
                    break;
                case GenderDef.MALE:
                    NewPackage(scheinData, FieldKey.Geschlecht, "M");
                    break;
                case GenderDef.INDIFFERENT:
                    NewPackage(scheinData, FieldKey.Geschlecht, "X");
                    break;
                case GenderDef.DIVERS:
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
