/*
 * Builds the KVDT export records for one accounting version as trees of PackageData and
 * SubPackageData nodes, each pairing a FieldKey with string content. The base class supplies
 * NewPackage, NewOptionalPackage, AddTo, AddChunkedDataToPackage and the enum-to-string helpers,
 * and this class decides which fields each record gets and in which order. The header and
 * container records (ADT0, ADT9, CON0, CON9, BESA, RVSA) come from accounting-wide data. Each
 * Schein record (0101 to 0104) first runs ParseCommonPackages, which adds insured-person data,
 * card and Schein parameters, services and diagnoses in a fixed sequence, and then adds the fields
 * of its own Schein subtype. An invalid membership number throws and aborts the Schein being
 * built.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using System.Globalization;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Common;
using Dorrezo.Common.Util;
namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{

    /// <summary>
    /// Methoden für den Export ins KVDT
    /// </summary>
    internal class ParserMethod12019 : AbstractParserMethod
    {
        /// <summary>
        /// Konstante für die Versichertenart
        /// </summary>
        private const string _EgkFlag = "1";

        /// <summary>
        /// Konstante für BSP bzw. DMP bei Versichertenkarten
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Erstellt die Methoden für den Export ins KVDT
        /// </summary>
        /// <param name="config">Übergebene Konfiguration</param>
        /// <param name="costCenter">Betriebsstättenbasis</param>
        public ParserMethod12019(AccountingConfig config, CostCenter costCenter) :
            base(config, costCenter)
        {
        }


        /// <summary>
        /// Erzeugt den ADT9-Satz
        /// </summary>
        /// <returns>Fertiges PackageData-Element</returns>
        internal override PackageData ParseAdt9()
        {
            // The ADT9 record carries only its type and no fields.
            return new PackageData() { Type = PackageDataType.ADT9 };
        }

        /// <summary>
        /// Erzeugt den ADT0-Satz
        /// </summary>
        /// <param name="adt0Info">Informationsstruktur je Quartal</param>
        /// <returns>Fertiges PackageData-Element</returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Fields are added in the sequence shown, so moving a NewPackage call changes where
            // that field appears among its siblings in the ADT0 record.
            PackageData packageData = new PackageData();
            packageData.Type = PackageDataType.ADT0;

            NewPackage(packageData, FieldKey.R006XXXXXX, adt0Info.KbvNumber);
            // The recipient value is derived by the base helper from the operating-site data, not
            // taken from adt0Info like the neighbouring fields.
            NewPackage(packageData, FieldKey.EXXX102999, GetEmpfaenger9102FromBSNR(true)); // Empfängerfeld
            NewPackage(packageData, FieldKey.FK9212, adt0Info.FK9212);
            NewPackage(packageData, FieldKey.FK0102, adt0Info.Fk0102); // ArztMitAnschrift
            NewPackage(packageData, FieldKey.FK0121, adt0Info.Fk0121); // AnschriftZeile1
            NewPackage(packageData, FieldKey.FK0122, adt0Info.Fk0122); // AnschriftZeile2
            NewPackage(packageData, FieldKey.FK0123, adt0Info.Fk0123); // AnschriftZeile3
            NewPackage(packageData, FieldKey.FK0124, adt0Info.Fk0124); // AnschriftZeile4

            // FK0125, FK0111, FK0131 and FK0132 are only added when non-empty, whereas the address
            // lines, counts and sums around them are handed to NewPackage unconditionally.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
                NewPackage(packageData, FieldKey.FK0125, adt0Info.Fk0125);

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
                NewPackage(packageData, FieldKey.FK0111, adt0Info.Fk0111);

            NewPackage(packageData, FieldKey.FK0126, adt0Info.Fk0126); // LANR_KNKBuchungssatz

            NewPackage(packageData, FieldKey.FK0127, adt0Info.Fk0127); // Anzahl Scheine

            NewPackage(packageData, FieldKey.FK0128, adt0Info.Fk0128);// Summe Scheinpunkte

            NewPackage(packageData, FieldKey.FK0129, adt0Info.Fk0129); // Anzahl Leistungen
            NewPackage(packageData, FieldKey.FK0130, adt0Info.Fk0130); // Summe der Leistungspunkte

            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
                NewPackage(packageData, FieldKey.FK0131, adt0Info.Fk0131); // Abrechnungsoffset

            NewPackage(packageData, FieldKey.FK0103, adt0Info.Fk0103); // Kennziffern

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
                NewPackage(packageData, FieldKey.FK0132, adt0Info.Fk0132); // Identifikationsnummer

            // The coding date is today's date as eight digits, year first, formatted with the
            // invariant culture so the server locale cannot change the digits or the calendar.
            NewPackage(packageData, FieldKey.FK9103469, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture)); //Datum der Kodierung/Datenuebermittlung
            // The quarter comes from the accounting configuration rather than from adt0Info, so
            // every ADT0 of one run carries the same quarter text.
            NewPackage(packageData, FieldKey.FK9204476, CurrentAccountingConfig.Quartal.ToString());

            // FK9250 and FK9251 go through NewOptionalPackage, which leaves the decision about
            // empty values to the base class.
            NewOptionalPackage(packageData, FieldKey.FK9250, adt0Info.FK9250);
            NewOptionalPackage(packageData, FieldKey.FK9251, adt0Info.FK9251);

            return packageData;
        }

        /// <summary>
        /// Erzeugt den CON0-Satz
        /// </summary>
        /// <param name="destEncodingSign">Ziel-Verschlüsselung</param>
        /// <param name="containedPackages">Enthaltene Packets</param>
        /// <returns>Fertiges PackageData-Element</returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // The CON0 container header holds today's date, the target encoding sign and the list
            // of contained packages, all passed through unchanged from the caller.
            PackageData packageData = new PackageData();
            packageData.Type = PackageDataType.CON0;
            NewPackage(packageData, FieldKey.FK9103466, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(packageData, FieldKey.FK9106468, destEncodingSign);
            NewPackage(packageData, FieldKey.FK9132473, containedPackages);
            return packageData;
        }

        /// <summary>
        /// The CON9 closing record carries only its type and no fields.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData() { Type = PackageDataType.CON9 };
        }

        /// <summary>
        /// Für diese Version wird kein Praxisdatensatz erzeugt
        /// </summary>
        /// <returns>Immer null</returns>
        internal override PackageData ParsePrax()
        {
            // This version writes no practice record, so callers of ParsePrax must cope with a
            // null result.
            return null;
        }

        /// <summary>
        /// Erzeugt den Betriebsstättendatensatz
        /// </summary>
        /// <returns>Fertiges PackageData-Element</returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // All BESA content comes from ParseBSNRs0201; the null third argument is passed as is.
            PackageData packageData = new PackageData();
            packageData.Type = PackageDataType.BESA;
            ParseBSNRs0201(packageData, scheine, null);
            return packageData;
        }

        /// <summary>
        /// Erzeugt den Ringversuchszertifikatsdatensatz
        /// </summary>
        /// <returns>Fertiges PackageData-Element</returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Groups the Scheine by operating-site number, each entry holding an inner dictionary.
            // When no group exists the method returns null and writes no RVSA record at all.
            Dictionary<string, Dictionary<string, long>> bsnrLaNrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData packageData = null;
            if (bsnrLaNrs.Count > 0)
            {
                // The DbContext is disposed when the using block ends, and both certificate
                // queries below run on it.
                using (DbContext dbContext = new DbContext())
                {
                    RoundRobinData roundRobinData = new RoundRobinData(dbContext);
                    // The first query passes 0 as ID, an empty string, a one-element array holding
                    // 0 and DateTime.MinValue. Its result supplies the set of certificate GOPs
                    // against which the billed services are checked.
                    long[] costCenterIds = new long[1];
                    List<RVCertificate> rvCertificates = roundRobinData.GetRVCertificates(0L, "", costCenterIds, DateTime.MinValue);
                    // The list is kept free of duplicates, so each GOP appears once however many
                    // certificates share it.
                    List<string> certificateGops = new List<string>();
                    foreach (RVCertificate rvCertificate in rvCertificates)
                    {
                        if (!certificateGops.Contains(rvCertificate.GOP))
                            certificateGops.Add(rvCertificate.GOP);
                    }
                    // certificateGopBilled turns true at the first service, on any Schein, whose GOP is in that
                    // list. The three breaks stop all loops at that first hit.
                    bool certificateGopBilled = false;
                    foreach (KVKScheinContainer scheine1 in scheine)
                    {
                        foreach (List<Leistung> leistungList in scheine1.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungList)
                            {
                                if (certificateGops.Contains(leistung.FK5001))
                                {
                                    certificateGopBilled = true;
                                    break;
                                }
                            }
                            if (certificateGopBilled)
                                break;
                        }
                        if (certificateGopBilled)
                            break;
                    }
                    // The RVSA record is created as soon as at least one operating site exists,
                    // even when no certificate GOP was billed. In that case every site simply gets
                    // W_UNITDOCU "0".
                    packageData = new PackageData();
                    packageData.Type = PackageDataType.RVSA;
                    // Writes one RV201010999 node per operating site, in the enumeration order of
                    // the dictionary, with all site data nested under it.
                    foreach (KeyValuePair<string, Dictionary<string, long>> keyValuePair in bsnrLaNrs)
                    {
                        // A site without a matching cost center throws
                        // InsufficientPrivilegesException and aborts the whole RVSA record, not
                        // only this site.
                        CostCenter costCenterByBsnr = FindCostCenterByBSNR(keyValuePair.Key);
                        if (costCenterByBsnr == null)
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        SubPackageData newPackage = NewPackage(packageData, FieldKey.RV201010999, keyValuePair.Key);
                        // Round-robin settings are read per cost center. Missing properties fall
                        // back to false for participation, 0 for unit use and an empty string for
                        // materials.
                        IPropertyContainer propertyContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenterByBsnr.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                        bool rvParticipation = propertyContainer.GetBoolean("RV_Participation", false);
                        long rvUnitUse = propertyContainer.GetInt64("RV_UnitUse", 0L);
                        // RV_Materials is a pipe-separated flag list in which position n-1 belongs
                        // to material ID n. For "1|0|1", materials 1 and 3 are switched on and
                        // material 2 is not. An empty setting splits into one empty element, so no
                        // material counts as switched on.
                        string[] rvMaterials = propertyContainer.GetString("RV_Materials", string.Empty).Split('|');
                        // Unit documentation "1" is written only when this site participates and
                        // some certificate GOP was billed on any Schein. Otherwise the site gets
                        // "0" and no further children.
                        if (rvParticipation & certificateGopBilled)
                        {
                            SubPackageData subPackageData1 = NewPackage(newPackage, FieldKey.W_UNITDOCU, "1");
                            long[] costCenterIds1 = new long[1];
                            // The second query uses the ID of this site's cost center. If it
                            // returns nothing, W_UNITDOCU "1" stays without children.
                            List<RVCertificate> costCenterCertificates = roundRobinData.GetRVCertificates(costCenterByBsnr.ID, "", costCenterIds1, DateTime.MinValue);
                            if (costCenterCertificates != null && costCenterCertificates.Count > 0)
                            {
                                // With unit use 0, RV4801045 is written as "0" and no unit-type
                                // entries follow under it.
                                if (rvUnitUse == 0L)
                                {
                                    NewPackage(subPackageData1, FieldKey.RV4801045, rvUnitUse.ToString());
                                }
                                else
                                {
                                    SubPackageData subPackageData2 = NewPackage(subPackageData1, FieldKey.RV4801045, rvUnitUse.ToString());
                                    for (int index = 0; index < costCenterCertificates.Count; ++index)
                                    {
                                        // Only certificates of Typ 2 whose material flag is "1"
                                        // add a unit type with its manufacturer. With materials
                                        // "1|0|1", MaterialID 3 reads position 2, finds "1" and is
                                        // included. MaterialID 4 fails the length check and is
                                        // skipped.
                                        if (costCenterCertificates[index].Typ == 2L && costCenterCertificates[index].MaterialID <= rvMaterials.Length && rvMaterials[costCenterCertificates[index].MaterialID - 1L] == "1")
                                        {
                                            SubPackageData newPackage1 = NewPackage(subPackageData2, FieldKey.RV5301044, costCenterCertificates[index].Unittyp);
                                            NewPackage(newPackage1, FieldKey.RV5401045, costCenterCertificates[index].Manufacturer);
                                        }
                                    }
                                }
                                // Every certificate of the site yields an RV5501049 analyte node,
                                // whether or not its material is flagged. Only the value under it
                                // depends on the flags.
                                for (int index = 0; index < costCenterCertificates.Count; ++index)
                                {
                                    // The value stays 0 when the material is not flagged, or when
                                    // unit use is 0 and the certificate is Typ 2, and is the Typ
                                    // otherwise. With a flagged Typ 2 certificate, unit use 3
                                    // gives "2", while unit use 0 gives "0".
                                    long Value = 0;
                                    if (costCenterCertificates[index].MaterialID <= rvMaterials.Length && rvMaterials[costCenterCertificates[index].MaterialID - 1L] == "1")
                                    {
                                        if (rvUnitUse == 0L && costCenterCertificates[index].Typ == 2L)
                                            Value = 0L;
                                        else
                                            Value = costCenterCertificates[index].Typ;
                                    }
                                    SubPackageData newPackage2 = NewPackage(subPackageData1, FieldKey.RV5501049, costCenterCertificates[index].AnalytID);
                                    NewPackage(newPackage2, FieldKey.RV5601042, Value.ToString());
                                }
                            }
                        }
                        else
                            NewPackage(newPackage, FieldKey.W_UNITDOCU, "0");
                    }
                }
            }
            // Null here means no operating site was found for the Scheine.
            return packageData;
        }

        /// <summary>
        /// Erzeugt den Satz für Notfallscheine
        /// </summary>
        /// <param name="container">Scheincontainer</param>
        /// <returns>Fertiges PackageData-Element</returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // Common header, services and diagnoses are written before the emergency-specific
            // fields. Setting the type after that call does not change their sequence.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.S104;
            NotfallSchein schein = container.Schein as NotfallSchein;
            // The treatment period is written only when both ends are set: the start and end dates
            // are joined into one sixteen-digit value, start first.
            if (schein != null && schein.FK4125Von.HasValue && schein.FK4125Bis.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK4125177,
                    schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                    schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (schein != null)
            {
                // The Notfall-specific fields are skipped when the Schein is not a NotfallSchein,
                // leaving only the common data.
                NewOptionalPackage(scheinData, FieldKey.FK4126178, schein.FK4126);
                // 4243 is written even when empty.
                NewPackage(scheinData, FieldKey.FK4243218, schein.FK4243);
            }

            return scheinData;
        }

        /// <summary>
        /// Erzeugt den Satz für belegärztliche Behandlung
        /// </summary>
        /// <param name="container">Scheincontainer</param>
        /// <returns>Fertiges PackageData-Element</returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // Builds the Belegarzt record: common data first, then the creation date and the
            // fields specific to BelegaerztlicheBehandlung.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.S103;
            BelegaerztlicheBehandlung patientenSchein = container.Schein as BelegaerztlicheBehandlung;
            // The creation date is taken from the Schein itself, so it is written even when the
            // cast below fails.
            NewPackage(scheinData, FieldKey.FK4159159, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (patientenSchein != null)
                NewOptionalPackage(scheinData, FieldKey.FK4126178, patientenSchein.FK4126);

            // The delivery day comes from the patient, not from the Schein, and is skipped when it
            // has no value.
            if (container.Patient.DayOfDelivery != null)
                NewPackage(scheinData, FieldKey.FK4213188, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // A Schein of another class returns here with only the common fields, the creation
            // date and the delivery day.
            if (patientenSchein == null)
            {
                return scheinData;
            }

            // For Auftragsbehandlung, FK4205, FK4207 and FK4208 go through AddTo and FK4218 is
            // written with its FK4242 child in any case. Other subgroups get FK4218 and FK4242
            // only when FK4218 is non-empty.
            if (patientenSchein.FK4239 == ScheinUntergruppe.Auftragsbehandlung)
            {
                AddTo(scheinData, FieldKey.FK4205187, patientenSchein.FK4205);
                AddTo(scheinData, FieldKey.FK4207189, patientenSchein.FK4207);
                AddTo(scheinData, FieldKey.FK4208190, patientenSchein.FK4208);
                SubPackageData newPackage = NewPackage(scheinData, FieldKey.FK4218198, patientenSchein.FK4218);
                NewPackage(newPackage, FieldKey.FK4242217, patientenSchein.FK4242);
            }
            else if (!string.IsNullOrEmpty(patientenSchein.FK4218))
            {
                SubPackageData newPackage = NewPackage(scheinData, FieldKey.FK4218198, patientenSchein.FK4218);
                NewPackage(newPackage, FieldKey.FK4242217, patientenSchein.FK4242);
            }
            // Each inpatient period yields its own FK4233 field, with the start and end dates
            // joined into sixteen digits.
            foreach (FK4233 fk4233 in patientenSchein.FK4233)
            {
                NewPackage(scheinData, FieldKey.FK4233209,
                    fk4233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                    fk4233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // The FK4204 flag is written as "1" only when set and is left out otherwise.
            if (patientenSchein != null && patientenSchein.FK4204)
                NewPackage(scheinData, FieldKey.FK4204186, "1");

            return scheinData;
        }

        /// <summary>
        /// Erzeugt den Satz für Überweisungen
        /// </summary>
        /// <param name="container">Scheincontainer</param>
        /// <returns>Fertiges PackageData-Element</returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // Builds the referral record: common data, the creation date, then the
            // Ueberweisung-specific fields.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.S102;

            NewPackage(scheinData, FieldKey.FK4159159, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            Ueberweisung schein = container.Schein as Ueberweisung;
            if (schein != null)
            {
                // The period is written only when both start and end are set, joined as sixteen
                // digits with the start first.
                if (schein.FK4125Von.HasValue && schein.FK4125Bis.HasValue)
                {
                    NewPackage(scheinData, FieldKey.FK4125177, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                        schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }
            if (schein != null)
                NewOptionalPackage(scheinData, FieldKey.FK4126178, schein.FK4126);
            if (container.Patient.DayOfDelivery != null)
                NewPackage(scheinData, FieldKey.FK4213188, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // A Schein that is not an Ueberweisung returns here with only the common fields, the
            // creation date and the delivery day.
            if (schein == null)
            {
                return scheinData;
            }

            // For the Ueberweisung and Auftragsueberweisung subgroups FK4205 is handed to AddTo
            // unconditionally. For all other subgroups FK4205 is added only when non-null. FK4207
            // and FK4208 are always guarded against null.
            if (schein.FK4239 == ScheinUntergruppe.Ueberweisung)
            {
                AddTo(scheinData, FieldKey.FK4205187, schein.FK4205);
                if (schein.FK4207 != null)
                    AddTo(scheinData, FieldKey.FK4207189, schein.FK4207);
                if (schein.FK4208 != null)
                    AddTo(scheinData, FieldKey.FK4208190, schein.FK4208);
            }
            else if (schein.FK4239 == ScheinUntergruppe.Auftragsueberweisung)
            {
                AddTo(scheinData, FieldKey.FK4205187, schein.FK4205);
                if (schein.FK4207 != null)
                    AddTo(scheinData, FieldKey.FK4207189, schein.FK4207);
                if (schein.FK4208 != null)
                    AddTo(scheinData, FieldKey.FK4208190, schein.FK4208);
            }
            else
            {
                if (schein.FK4205 != null)
                    AddTo(scheinData, FieldKey.FK4205187, schein.FK4205);
                if (schein.FK4207 != null)
                    AddTo(scheinData, FieldKey.FK4207189, schein.FK4207);
                if (schein.FK4208 != null)
                    AddTo(scheinData, FieldKey.FK4208190, schein.FK4208);
            }
            // Exactly one of three branches applies. FK4226 with FK4242, or else FK4249, as its
            // child when FK4226 is filled and either child is. Otherwise FK4218 with FK4242 when
            // FK4218 is non-empty, and FK4219 in all remaining cases. Example: FK4226 filled,
            // FK4242 blank, FK4249 filled gives FK4226 with an FK4249 child.
            if (!string.IsNullOrWhiteSpace(schein.FK4226)
                && (!string.IsNullOrWhiteSpace(schein.FK4242) || !string.IsNullOrWhiteSpace(schein.FK4249)))
            {
                SubPackageData newPackage = NewPackage(scheinData, FieldKey.FK4226206, schein.FK4226);
                if (!string.IsNullOrWhiteSpace(schein.FK4242))
                    NewPackage(newPackage, FieldKey.FK4242217, schein.FK4242);
                else if (!string.IsNullOrWhiteSpace(schein.FK4249))
                    NewPackage(newPackage, FieldKey.FK4249224, schein.FK4249);
            }
            else if (!string.IsNullOrEmpty(schein.FK4218))
            {
                SubPackageData newPackage = NewPackage(scheinData, FieldKey.FK4218198, schein.FK4218);
                NewPackage(newPackage, FieldKey.FK4242217, schein.FK4242);
            }
            else
                NewPackage(scheinData, FieldKey.FK4219199, schein.FK4219);
            // FK4220 is optional and is skipped when empty.
            if (!string.IsNullOrEmpty(schein.FK4220))
                NewPackage(scheinData, FieldKey.FK4220200, schein.FK4220);
            // The referral-type code and the FK4225 or FK4217 block are only produced for
            // Auftragsueberweisung and Anforderungsschein.
            if (schein.FK4239 == ScheinUntergruppe.Auftragsueberweisung || schein.FK4239 == ScheinUntergruppe.Anforderungsschein)
            {
                // FestlegungArztOrt maps to "4", Direkt to "1" and Kons to "2". MFK maps to "3",
                // except on an Anforderungsschein, where it maps to "1". Any other value writes no
                // FK4221.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.FestlegungArztOrt:
                        NewPackage(scheinData, FieldKey.FK4221201, "4");
                        break;
                    case UeberweisungsArt.Direkt:
                        NewPackage(scheinData, FieldKey.FK4221201, "1");
                        break;
                    case UeberweisungsArt.Kons:
                        NewPackage(scheinData, FieldKey.FK4221201, "2");
                        break;
                    case UeberweisungsArt.MFK:
                        if (schein.FK4239 == ScheinUntergruppe.Anforderungsschein)
                            NewPackage(scheinData, FieldKey.FK4221201, "1");
                        else
                            NewPackage(scheinData, FieldKey.FK4221201, "3");
                        break;
                }
                // The FK4225 block follows the FK4226 pattern, with FK4241 preferred over FK4248.
                // Without a usable FK4225 it falls back to FK4217 with FK4241. When both are empty
                // nothing is written, since there is no third branch here.
                if (schein.FK4239 == ScheinUntergruppe.Auftragsueberweisung)
                {
                    if (!string.IsNullOrWhiteSpace(schein.FK4225)
                        && (!string.IsNullOrWhiteSpace(schein.FK4241) || !string.IsNullOrWhiteSpace(schein.FK4248)))
                    {
                        SubPackageData newPackage = NewPackage(scheinData, FieldKey.FK4225205, schein.FK4225);
                        if (!string.IsNullOrWhiteSpace(schein.FK4241))
                            NewPackage(newPackage, FieldKey.FK4241216, schein.FK4241);
                        else if (!string.IsNullOrWhiteSpace(schein.FK4248))
                            NewPackage(newPackage, FieldKey.FK4248223, schein.FK4248);
                    }
                    else if (!string.IsNullOrEmpty(schein.FK4217))
                    {
                        SubPackageData newPackage = NewPackage(scheinData, FieldKey.FK4217197, schein.FK4217);
                        NewPackage(newPackage, FieldKey.FK4241216, schein.FK4241);
                    }
                }
                // FK4229 is only written for the two subgroups above and only when non-empty.
                if (!string.IsNullOrEmpty(schein.FK4229))
                    NewPackage(scheinData, FieldKey.FK4229207, schein.FK4229);
            }
            // The psychotherapy block is appended only when FK4234 is set, using the approval
            // dates in FK4235.
            if (schein.FK4234)
                ParsePsychoTherapy(schein.FK4235, scheinData);
            if (schein != null && schein.FK4204)
                NewPackage(scheinData, FieldKey.FK4204186, "1");

            return scheinData;
        }

        /// <summary>
        /// Erzeugt den Satz für ambulante Behandlung
        /// </summary>
        /// <param name="container">Scheincontainer</param>
        /// <returns>Fertiges PackageData-Element</returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Builds the ambulatory record: common data, the creation date, then the
            // AmbulanteBehandlung-specific fields.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.S101;
            NewPackage(scheinData, FieldKey.FK4159159, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            AmbulanteBehandlung patientenSchein = container.Schein as AmbulanteBehandlung;
            if (patientenSchein != null)
            {
                // The period is written only when both ends are present, joined with the start
                // first.
                if (patientenSchein.FK4125Bis.HasValue && patientenSchein.FK4125Von.HasValue)
                {
                    NewPackage(scheinData, FieldKey.FK4125177, patientenSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                        patientenSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }
            if (patientenSchein != null)
                NewOptionalPackage(scheinData, FieldKey.FK4126178, patientenSchein.FK4126);
            // The delivery day is taken from the patient and written only when it has a value.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.FK4213188, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Every AmbulanteBehandlung-specific field is guarded by the null check on the cast,
            // so another Schein class gets only the common data, creation and delivery dates.
            if (patientenSchein != null && patientenSchein.FK4234)
                ParsePsychoTherapy(patientenSchein.FK4235, scheinData);
            // FK4236 and FK4204 are flags written as "1" when set and omitted otherwise.
            if (patientenSchein != null && patientenSchein.FK4236)
                NewPackage(scheinData, FieldKey.FK4236212, "1");
            if (patientenSchein != null && patientenSchein.FK4204)
                NewPackage(scheinData, FieldKey.FK4204186, "1");

            return scheinData;
        }

        /// <summary>
        /// Parset den Psychotherapieblock
        /// </summary>
        /// <param name="anerkennungsBescheidDatums">Anerkennungsbescheiddaten</param>
        /// <param name="scheinData">Das Schein PackageData Element</param>
        protected override void ParsePsychoTherapy(System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // The FK4210 parent is written with "1" even when the list of approval dates is empty.
            // Each approval date then becomes its own FK4235 child.
            SubPackageData subPackageData = NewPackage(scheinData, FieldKey.FK4210210, "1");
            foreach (FK4235 anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {
                SubPackageData newPackage1 = NewPackage(subPackageData, FieldKey.FK4235211, anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                // An FK4299 value is nested under its approval date only when it is not blank.
                if (!string.IsNullOrWhiteSpace(anerkennungsBescheidDatum.FK4299))
                    NewPackage(newPackage1, FieldKey.FK4299244, anerkennungsBescheidDatum.FK4299);
                // An optional FK4247 date is nested under the approval date as yyyyMMdd.
                DateTime? fK4247 = anerkennungsBescheidDatum.FK4247;
                if (fK4247.HasValue)
                {
                    SubPackageData newPackage2 = NewPackage(newPackage1, FieldKey.FK4247222, anerkennungsBescheidDatum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                // An approval with a non-empty FK4244 list is expanded by ParseBewilligteLeistung,
                // and any other approval by ParseNewPTFields, so each approval gets exactly one of
                // the two.
                if (anerkennungsBescheidDatum.FK4244 != null && anerkennungsBescheidDatum.FK4244.Count > 0)
                    this.ParseBewilligteLeistung(anerkennungsBescheidDatum, newPackage1);
                else
                    this.ParseNewPTFields(anerkennungsBescheidDatum, newPackage1);
            }
        }

        /// <summary>
        /// Fügt die Kopfdaten dem Schein hinzu
        /// </summary>
        /// <param name="container">Scheincontainer mit den dazugehörigen Informationen</param>
        /// <param name="scheinData">Aktuelles Schein-Package</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The AKR flag is read once from the current cost center and decides for both
            // diagnosis parsers whether only billing-relevant diagnoses are exported.
            bool akrAktiv = this.CurrentCostCenter.AKR_Aktiv;
            // The sequence is fixed: insured data, Schein and card parameters, services,
            // diagnoses, then permanent diagnoses. The output follows this order.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, akrAktiv);
            Parse3670(container, scheinData, akrAktiv);
        }
        /// <summary>
        /// Writes the permanent diagnoses. With AKR inactive all of them are exported; with AKR
        /// active only those marked as billing-relevant.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Dauerdiagnosen (Satzart 3670)
            foreach (PermanentScheinDiagnosis permanentSchDiag in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || permanentSchDiag.IsAbrechnungsrelevant)
                {
                    // Each permanent diagnosis gets its code with the sureness always as a child.
                    // Side localisation is added only when it is not NichtAngegeben, and the two
                    // text fields go through AddTo.
                    SubPackageData subPackage = NewPackage(scheinData, FieldKey.FK3673153, permanentSchDiag.PermanentDiagnosis.FK3673);
                    NewPackage(subPackage, FieldKey.FK3674154, DiagnosticSurenessToString(permanentSchDiag.FK3674));
                    if (permanentSchDiag.FK3675 != Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization.NichtAngegeben)
                        NewPackage(subPackage, FieldKey.FK3675155, SideLocalizationToString(permanentSchDiag.FK3675));
                    AddTo(subPackage, FieldKey.FK3676156, permanentSchDiag.FK3676);
                    AddTo(subPackage, FieldKey.FK3677157, permanentSchDiag.FK3677);
                }
            }
        }

        /// <summary>
        /// Writes the Schein diagnoses, using the same AKR filter as the permanent diagnoses.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Diagnosen (Satzart 6000, 6003)
            foreach (ScheinDiagnosis diagnosis in container.Diagnoses)
            {
                if (!AKRAktiv || diagnosis.IsAbrechnungsrelevant)
                {
                    // The diagnosis code is read through CustomDiagnosis.Diagnosis.FK6001, and
                    // every further diagnosis field is nested under it.
                    SubPackageData subPackage = NewPackage(scheinData, FieldKey.FK6000356, diagnosis.CustomDiagnosis.Diagnosis.FK6001);
                    // Sureness is left out when it is Nicht or is a number that the enum does not
                    // define, for example an integer cast into the enum that matches no member.
                    if ((diagnosis.FK6003 != DiagnosticSureness.Nicht && Enum.IsDefined(typeof(DiagnosticSureness), diagnosis.FK6003)))
                        NewPackage(subPackage, FieldKey.FK6003357, DiagnosticSurenessToString(diagnosis.FK6003));
                    if (diagnosis.FK6004 != Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization.NichtAngegeben)
                        NewPackage(subPackage, FieldKey.FK6004358, SideLocalizationToString(diagnosis.FK6004));
                    AddTo(subPackage, FieldKey.FK6006359, diagnosis.FK6006);
                    AddTo(subPackage, FieldKey.FK6008360, diagnosis.FK6008);
                }
            }
        }

        /// <summary>
        /// Writes one FK5000 node per patient visit, holding the visit start date, with one FK5001
        /// node per service of that visit beneath it.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Leistungen (Satzart 5000, 5001)
            foreach (KeyValuePair<PatientVisit, List<Leistung>> row in container.Leistung)
            {

                SubPackageData kontaktdatumPackage = NewPackage(scheinData, FieldKey.FK5000294, row.Key.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                foreach (Leistung leistung in row.Value)
                {
                    SubPackageData subPackage = NewPackage(kontaktdatumPackage, FieldKey.FK5001295, leistung.FK5001);
                    // The quantity is written only from 2 to 999, padded to three digits: 7
                    // becomes "007" and 12 becomes "012". A quantity of 1, or of 1000 and above,
                    // writes no quantity field.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000) // Wenn Anzahl größer 1 und Anzahl nicht größer als 999
                    {
                        NewPackage(subPackage, FieldKey.FK5013299, Convert.ToString(leistung.Quantity, CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    // These placeholders collect child nodes built without a parent, so that after
                    // reading all additional entries they can be attached in a fixed order,
                    // whatever their order in the list. The two strings hold lab price agreement
                    // texts.
                    SubPackageData packet_38 = null;
                    SubPackageData packet_39 = null;
                    SubPackageData packet_54 = null;
                    SubPackageData packet_55 = null;
                    SubPackageData packet_30 = null;
                    SubPackageData packet_31 = null;
                    List<Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungsZusatz> packet_32List = new List<Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungsZusatz>();
                    List<Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungsZusatz> packet_33List = new List<Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungsZusatz>();
                    SubPackageData packet_40 = null;
                    SubPackageData packet_53 = null;
                    SubPackageData packet_42 = null;
                    SubPackageData packet_43 = null;
                    string packet_36 = null;
                    string packet_37 = null;

                    // Collects all texts of one kind of additional entry, and a text that is blank
                    // after trimming is ignored. The FK5005 node is kept detached and only used
                    // when an FK5012 node exists.
                    string zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.GebuehrenAusschlussNegativ, leistung.Zusatzangaben);

                    if (!string.IsNullOrEmpty(zusatzangabe) && !string.IsNullOrEmpty(zusatzangabe.Trim()))
                        packet_54 = NewPackage(subPackage: null, fieldKey: FieldKey.FK5005305, content: zusatzangabe);

                    zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.AerztlicheLeistung, leistung.Zusatzangaben);

                    // The medical-service, extra-fee, exclusion and Ausbilligung texts are added
                    // straight under the service through the chunking helper.
                    if (!string.IsNullOrEmpty(zusatzangabe) && !string.IsNullOrEmpty(zusatzangabe.Trim()))
                        AddChunkedDataToPackage(subPackage, FieldKey.FK5015308, zusatzangabe);

                    zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.ZusätzlicheGebührentatbestände, leistung.Zusatzangaben);

                    if (!string.IsNullOrEmpty(zusatzangabe) && !string.IsNullOrEmpty(zusatzangabe.Trim()))
                        AddChunkedDataToPackage(subPackage, FieldKey.FK5016309, zusatzangabe);

                    zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.GOPAusschlussVorhandenPrüfziffer, leistung.Zusatzangaben);

                    if (!string.IsNullOrEmpty(zusatzangabe) && !string.IsNullOrEmpty(zusatzangabe.Trim()))
                        AddChunkedDataToPackage(subPackage, FieldKey.FK5009303, zusatzangabe);

                    #region GOP Ausbilligung
                    zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.Ausbilligungsgrund, leistung.Zusatzangaben);

                    if (!string.IsNullOrEmpty(zusatzangabe) && !string.IsNullOrEmpty(zusatzangabe.Trim()))
                        AddChunkedDataToPackage(subPackage, FieldKey.FK5038323, zusatzangabe);
                    #endregion

                    #region Begründung Leistungsstruktur-Abweichung
                    zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.Abweichung_Begründung, leistung.Zusatzangaben);

                    // The deviation reason is kept detached and is only used when a case ident
                    // (FK5070) is present.
                    if (!string.IsNullOrEmpty(zusatzangabe) && !string.IsNullOrEmpty(zusatzangabe.Trim()))
                        packet_40 = NewPackage(subPackage: null, fieldKey: FieldKey.FK5040340, content: zusatzangabe);
                    #endregion

                    #region Begründung Leistungsstruktur-Abweichung Kennzeichen
                    zusatzangabe = GetAllZusatztexteForZusatz(GnrZusatzangabe.Abweichung_Begründung_Kennzeichen, leistung.Zusatzangaben);

                    // The deviation marker is kept detached and is only used when a case ident
                    // date (FK5071) is present.
                    if (!string.IsNullOrEmpty(zusatzangabe) && !string.IsNullOrEmpty(zusatzangabe.Trim()))
                        packet_42 = NewPackage(subPackage: null, fieldKey: FieldKey.FK5042341, content: zusatzangabe);
                    #endregion

                    // A single pass over the additional entries. Some kinds are written at once,
                    // in list order, and some are kept in placeholders, where a later entry of the
                    // same kind replaces an earlier one. The lists collect kinds that must be
                    // paired afterwards.
                    foreach (Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        if (zusatz.Zusatzangabe == GnrZusatzangabe.AngabeZeit_Start)
                        {
                            // The start-time text is passed through ReverseDate before writing,
                            // like the end time and the date entry.
                            NewPackage(subPackage, FieldKey.FK5025317, ReverseDate(zusatz.Zusatztext));
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.Druckhinweis)
                        {
                            NewPackage(subPackage, FieldKey.FK5036321, zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.WegegebuehrProzentDurchgefuehrteLeistung)
                        {
                            // The travel-fee percentage is not written on a Laborschein.
                            if (container.Schein.ScheinType != ScheinType.Laborschein)
                                NewPackage(subPackage, FieldKey.FK5017310, zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.WegegebuehrGefahreneKilometer)
                        {
                            NewPackage(subPackage, FieldKey.FK5018311, zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.SachkostenpauschaleProzent)
                        {
                            NewPackage(subPackage, FieldKey.FK5008302, zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.AngabeZeit_Ende)
                        {
                            NewPackage(subPackage, FieldKey.FK5026318, ReverseDate(zusatz.Zusatztext));
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.Ausschlussgruende)
                        {
                            NewPackage(subPackage, FieldKey.FK5019312, zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.OPSAusbilligungsgrund)
                        {
                            NewPackage(subPackage, FieldKey.FK5037322, zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.GoNummernZusatz)
                        {
                            NewPackage(subPackage, FieldKey.FK5023315, zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.Multiplikator)
                        {
                            // Multiplikator, Pseudo-LANR and Zusatzbeschreibung entries become
                            // detached nodes, nested later under FK5020, FK5042327 and the service
                            // respectively.
                            packet_39 = NewPackage(subPackage: null, fieldKey: FieldKey.FK5021314, content: zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.Pseudo_LANR)
                        {
                            packet_43 = NewPackage(subPackage: null, fieldKey: FieldKey.FK5043328, content: zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.Zusatzbeschreibung)
                        {
                            packet_30 = NewPackage(subPackage: null, fieldKey: FieldKey.FK5012306, content: zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.AngabeDatum)
                        {
                            NewPackage(subPackage, FieldKey.FK5024319, ReverseDate(zusatz.Zusatztext));
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.ZusaetzlicheInfoZumKennzeichen)
                        {
                            // Entries of these two kinds are collected and paired by GroupPosition
                            // after the pass.
                            packet_32List.Add(zusatz);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.AbrechnungshinweiseZusaetzlicheInformationenFuerKennzeichenzeile)
                        {
                            packet_33List.Add(zusatz);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.AnzahlGefahrener_Km)
                        {
                            NewPackage(subPackage, FieldKey.FK5023316, zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.ProzentDerLeistung)
                        {
                            // The percentage is left-padded to three digits, so "50" becomes
                            // "050". A text of three or more characters is left unchanged.
                            NewPackage(subPackage, FieldKey.FK5013307, zusatz.Zusatztext.PadLeft(3, '0'));
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.Steigerungsfaktor)
                        {
                            NewPackage(subPackage, FieldKey.FK5006300, zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.Hinweis)
                        {
                            NewPackage(subPackage, FieldKey.FK5002296, zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.HinweisZurSachkostenpauschale)
                        {
                            packet_31 = NewPackage(subPackage: null, fieldKey: FieldKey.FK5020313, content: zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.FachlicheBegründung)
                        {
                            NewPackage(subPackage, FieldKey.FK5041325, zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.Genehmigung_Eingriffsfillung_durch_MD_Kostenträger_Datum)
                        {
                            packet_38 = NewPackage(subPackage: null, fieldKey: FieldKey.FK5042327, content: zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.FallIdent)
                        {
                            // An empty case ident or case ident date is replaced by the fixed
                            // value "999999" instead of being left out.
                            packet_53 = NewPackage(subPackage: null, fieldKey: FieldKey.FK5070338, content: string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.FallIdentDatum)
                        {
                            packet_55 = NewPackage(subPackage: null, fieldKey: FieldKey.FK5071339, content: string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                        }

                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.KuerzelLaborpreisvereinbarung)
                        {
                            // The lab price agreement texts are only used under FK5012 on an ASV
                            // service.
                            packet_36 = zusatz.Zusatztext;
                        }
                        else if (zusatz.Zusatzangabe == GnrZusatzangabe.LaborpreisvereinbarungText)
                        {
                            packet_37 = zusatz.Zusatztext;
                        }
                    }

                    // Attachment phase. FK5012 comes first with FK5005 and the lab fields, then
                    // FK5020 with FK5021, FK5042327 with FK5043, FK5070 with FK5040 and FK5071
                    // with FK5042341. A child whose parent was not found is dropped.
                    if (packet_30 != null)
                    {
                        if (packet_54 != null)
                        {
                            // The FK5005 text is copied into FK5012 as chunked content; the
                            // detached node itself is not attached.
                            AddChunkedDataToPackage(packet_30, FieldKey.FK5005305, packet_54.Value);
                        }

                        // The lab fields need an ASV number and both lab texts. A numeric GOP from
                        // 88500 to 88699 suppresses them: "88510" gives no lab fields, while
                        // "32025" or a non-numeric GOP, which fails TryParse, still gets them.
                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(packet_36) && !string.IsNullOrEmpty(packet_37))
                        {
                            bool suppressLabFields = false;
                            int NumGOP = 0;

                            if (!string.IsNullOrEmpty(leistung.FK5001) && int.TryParse(leistung.FK5001, out NumGOP) && (NumGOP >= 88500 && NumGOP <= 88699))
                            {
                                suppressLabFields = true;
                            }

                            if (!suppressLabFields)
                            {
                                NewPackage(subPackage: packet_30, fieldKey: FieldKey.FK5010342, content: packet_36);
                                NewPackage(subPackage: packet_30, fieldKey: FieldKey.FK5011343, content: packet_37);
                            }
                        }

                        subPackage.SubPackages.AddLast(packet_30);
                    }

                    if (packet_31 != null)
                    {
                        if (packet_39 != null)
                        {
                            packet_31.SubPackages.AddLast(packet_39);
                        }

                        subPackage.SubPackages.AddLast(packet_31);
                    }

                    if (packet_38 != null)
                    {
                        if (packet_43 != null)
                        {
                            packet_38.SubPackages.AddLast(packet_43);
                        }

                        subPackage.SubPackages.AddLast(packet_38);
                    }

                    if (packet_53 != null)
                    {
                        if (packet_40 != null)
                        {
                            AddChunkedDataToPackage(packet_53, FieldKey.FK5040340, packet_40.Value);
                        }

                        subPackage.SubPackages.AddLast(packet_53);
                    }

                    if (packet_55 != null)
                    {
                        if (packet_42 != null)
                        {
                            AddChunkedDataToPackage(packet_55, FieldKey.FK5042341, packet_42.Value);
                        }

                        subPackage.SubPackages.AddLast(packet_55);
                    }


                    // Each FK5032 entry takes the first FK5033 with the same GroupPosition, which
                    // is then removed so it is used once. With two FK5032 entries at position 1
                    // and one FK5033 at position 1, only the first gets a child. An FK5033 that
                    // matches no FK5032 is dropped.
                    foreach (Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungsZusatz packet_32 in packet_32List)
                    {
                        SubPackageData subPackageData = NewPackage(subPackage, FieldKey.FK5032320, packet_32.Zusatztext);
                        for (int i = 0; i < packet_33List.Count; ++i)
                        {
                            if (packet_32.GroupPosition == packet_33List[i].GroupPosition)
                            {
                                NewPackage(subPackageData, FieldKey.FK5033326, packet_33List[i].Zusatztext);
                                packet_33List.RemoveAt(i);
                                break;
                            }
                        }
                    }



                    // Every service carries the operating-site number found for it by the base
                    // helper.
                    string bsnrForLeistung = GetBSNRForLeistung(leistung);
                    NewPackage(subPackage, FieldKey.FK5035350, bsnrForLeistung);

                    // LANR / PLANR
                    if ((container.Schein.ScheinType == ScheinType.Überweisung || container.Schein.ScheinType == ScheinType.AmbulanteBehandlung || container.Schein.ScheinType == ScheinType.NotfallSchein)
                        && (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))) // Pseudo-LANR
                    {
                        // The hospital pseudo-LANR replaces the LANR only on Überweisung,
                        // AmbulanteBehandlung and NotfallSchein, and only when it is not blank.
                        // Belegarzt Scheine therefore always carry the LANR.
                        NewPackage(subPackage, FieldKey.FK5037352, leistung.PseudoLANRHospital);
                    }
                    else
                        NewPackage(subPackage, FieldKey.FK5036351, leistung.Lanr);
                    // The ASV number is added last under the service and only when present.
                    if (!string.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(subPackage, FieldKey.FK5039354, leistung.ASVNr);
                    }
                }
            }
        }


        /// <summary>
        /// Parset den Kopf sowie VKN, Schein-Parameter und Kapitelzuordnung
        /// </summary>
        /// <param name="container">Schein Container</param>
        /// <param name="scheinData">Das Schein PackageData Element</param>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // The VSDM flag becomes true exactly when the card has a last-read date, and it later
            // controls the fallback validity start and the FK4337 name.
            bool hasVersionInVSDMData = false;

            NewPackage(scheinData, FieldKey.FK4101158, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.FK4110161, container.KVK.VKNR);
            // The Ktab value is formatted by the base helper from the Schein's Ktab, the special
            // group of persons and the last-read date.
            NewPackage(scheinData, FieldKey.FK4106163, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            // The reader approval number is trimmed, and one that is blank after trimming is left
            // out.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
                NewPackage(scheinData, FieldKey.FK4108165, container.KVK.ReaderApprovalNumber.Trim());

            if (container.KVK.LastRead != null)
            {
                hasVersionInVSDMData = true;
                NewPackage(scheinData, FieldKey.FK4244166, (container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)));
            }
            // ValidFrom is used when present. Otherwise, a card with a last-read date and a
            // non-empty CDM version gets the fixed start value below. Without either, no FK4250 is
            // written.
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.FK4250181, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if ((hasVersionInVSDMData == true) && (string.IsNullOrEmpty(container.KVK.CDMVersion) == false))
            {
                string valDate = "20111001";
                NewPackage(scheinData, FieldKey.FK4250181, valDate);
            }

            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.FK4251167, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }




            // A seven-character IK is prefixed with "10", so "1234567" becomes "101234567". Any
            // other length, and null or empty, is passed on unchanged.
            string InvoiceRecipient = container.KVK.IK;
            if (!string.IsNullOrEmpty(InvoiceRecipient) && InvoiceRecipient.Length == 7)
            {
                //10-stellige IK-Nummer gefordert
                //IK-Nr. hat an 1.+2. Stelle die Kennziffer 10 für Ortskrankenkasse.
                //(2.+3. Stelle Bundesländer-Identifikation)
                InvoiceRecipient = "10" + InvoiceRecipient;
            }

            NewPackage(scheinData, FieldKey.FK4131168, InvoiceRecipient);
            // The original KV name is only written for a read card, trimmed and cut to at most 45
            // characters.
            if (hasVersionInVSDMData == true)
            {
                string filialeNeuesamt = container.KVK.OriginalKVName;
                if ((string.IsNullOrWhiteSpace(filialeNeuesamt) == false))
                {
                    if (filialeNeuesamt.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.FK4337182, filialeNeuesamt.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.FK4337182, filialeNeuesamt.Trim());
                    }
                }
            }
            // The "00" format string pads the enum's number to two digits: a group value of 4
            // becomes "04", and Nicht keeps "00". The DMP marker below follows the same rule.
            string egkKV = _EgkKV;
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Nicht)
            {
                egkKV = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.FK4328179, egkKV);
            string DMPFlag = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Nicht)
            {
                DMPFlag = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.FK4329180, DMPFlag);

            // The fee schedule and billing area are always written through the base helpers'
            // string conversion.
            NewPackage(scheinData, FieldKey.FK4121173, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.FK4122174, AbrechnungsGebietToString(container.Schein.FK4122));

            // FK4123 is left out when the group of persons is Nicht.
            if (container.Schein.FK4123 != PersonenKreis.Nicht)
            {
                NewPackage(scheinData, FieldKey.FK4123175, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are removed from FK4124, so "12-34" becomes "1234".
                string fk4124 = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.FK4124176, fk4124);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.FK4202185, "1");
            }

            // The Schein subgroup is always written, converted by the base helper.
            NewPackage(scheinData, FieldKey.FK4239215, ScheinSubGroupToString(container.Schein.FK4239));


            // FK4103 is only written for Scheinvermittlungsart Allgemein, as "1". Its info text is
            // nested under it when not blank and cut to 60 characters.
            if (container.Schein.VermittlungsArt4103.HasValue)
            {
                if (container.Schein.VermittlungsArt4103.Value == Scheinvermittlungsart.Allgemein)
                {
                    SubPackageData subPackageData = NewPackage(scheinData, FieldKey.FK4103160, 1.ToString());

                    if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                    {
                        string infoVermittlungsart = container.Schein.InfoVermittlungsArt4105.Length > 60 ? container.Schein.InfoVermittlungsArt4105.Substring(0, 60) : container.Schein.InfoVermittlungsArt4105;
                        NewPackage(subPackageData, FieldKey.FK4105162, infoVermittlungsart);
                    }
                }
            }
        }

        /// <summary>
        /// Parset den Kopf sowie die Versichertendaten
        /// </summary>
        /// <param name="container">Schein Container</param>
        /// <param name="scheinData">Das Schein PackageData Element</param>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            // Writes the insured-person block. The first pattern accepts 6 to 12 digits; the
            // second accepts one uppercase letter followed by nine digits, such as "A123456789".
            KVK kvk = container.KVK;
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            string wrongFormatKvk = @"^\d{6,12}$";
            string egkMembershipFormat = @"^[A-Z]\d{9}$";
            bool setKDMNotPresent = false;

            // The patient number and the Schein ID go through NewOptionalPackage with the
            // invariant culture.
            NewOptionalPackage(scheinData, FieldKey.FK301076, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.FK301177, scheinId);
            // –	Praxisinterne Schein-ID
            // –	Praxisinterner Behandlungsfall-Id

            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                // Overlong name affix, prefix word and title are cut to 20 characters without
                // trimming, while shorter values are trimmed first.
                if (kvk.NameAffix.Length > 20)
                    NewPackage(scheinData, FieldKey.FK3335084, kvk.NameAffix.Substring(0, 20));
                else
                    NewPackage(scheinData, FieldKey.FK3335084, kvk.NameAffix.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                    NewPackage(scheinData, FieldKey.FK3202102, kvk.Vorsatzwort.Substring(0, 20));
                else
                    NewPackage(scheinData, FieldKey.FK3202102, kvk.Vorsatzwort);
            }

            // Name and FirstName are read through Length without a null check, so both must be
            // non-null here. Each is cut to 45 characters.
            if (kvk.Name.Length > 45)
                NewPackage(scheinData, FieldKey.FK3010085, kvk.Name.Substring(0, 45));
            else
                NewPackage(scheinData, FieldKey.FK3010085, kvk.Name);
            if (kvk.FirstName.Length > 45)
                NewPackage(scheinData, FieldKey.FK3011086, kvk.FirstName.Substring(0, 45));
            else
                NewPackage(scheinData, FieldKey.FK3011086, kvk.FirstName);

            // The birth date is formatted by KVK.DateOfBirthForADT with the argument true.
            NewPackage(scheinData, FieldKey.FK3012087, kvk.DateOfBirthForADT(true));

            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                    NewPackage(scheinData, FieldKey.FK3013088, kvk.Title.Substring(0, 20));
                else
                    NewPackage(scheinData, FieldKey.FK3013088, kvk.Title.Trim());
            }

            // The combined name "Name, FirstName" is only used in the exception messages below;
            // when one part is empty the separator is left out.
            string patientenName = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
                patientenName = kvk.Name;
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (patientenName.Length > 0)
                    patientenName += ", ";

                patientenName += kvk.FirstName;
            }

            // Without a membership ID only the historical KVK number is written, and only when it
            // has 6 to 12 digits. Nothing is thrown here.
            if (string.IsNullOrEmpty(kvk.MembershipID))
            {
                // Hier darf kein Fehler generiert werden: Die KBV-Prüfung ist die einzige Instanz, die prüfen darf, ob Pflichtfelder gefüllt sind oder nicht
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, wrongFormatKvk))
                {
                    NewPackage(scheinData, FieldKey.FK3000089, kvk.HistoricalKVKNumber);
                }

            }
            else
            {
                // For any card type other than paper KVK, the membership ID must match letter plus
                // nine digits, or an exception names the ID and the patient. On a read card, a
                // non-empty fixed CDM version is written and turns on the later default country
                // code.
                if (kvk.CardType != KVKCardType.KVKPapier)
                {
                    if (Regex.IsMatch(kvk.MembershipID, egkMembershipFormat))
                    {
                        NewPackage(scheinData, FieldKey.FK3001101, kvk.MembershipID);

                        if (kvk.LastRead.HasValue)
                        {
                            string calcVersion = FixCDMVersion(kvk.CDMVersion, false);

                            if (!string.IsNullOrEmpty(calcVersion))
                            {
                                NewPackage(scheinData, FieldKey.FK3000079, calcVersion);
                                setKDMNotPresent = true;
                            }
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientenName));
                    }
                    // A valid historical KVK number is also written for eGK cards, next to the
                    // membership ID.
                    if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, wrongFormatKvk))
                    {
                        NewPackage(scheinData, FieldKey.FK3000089, kvk.HistoricalKVKNumber);
                    }

                    // From the VSDM update data, the best entry for the card's quarter is chosen.
                    // Its timestamp is written to the second, with the status nested beneath it,
                    // the error code only when above 0, and the checksum only when not blank.
                    if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                    {
                        eGKVSDMData bestUpdateDataContainer = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);

                        if (bestUpdateDataContainer != null)
                        {
                            SubPackageData pr80 = NewPackage(scheinData, FieldKey.FK3000080, bestUpdateDataContainer.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));

                            NewPackage(pr80, FieldKey.FK3000081, bestUpdateDataContainer.StatusVSDUpdate.ToString());

                            if (bestUpdateDataContainer.ErrorCodeVSDUpdate > 0)
                                NewPackage(pr80, FieldKey.FK3000082, bestUpdateDataContainer.ErrorCodeVSDUpdate.ToString());

                            if (!string.IsNullOrWhiteSpace(bestUpdateDataContainer.CheckSumVSDUpdate))
                                NewPackage(pr80, FieldKey.FK3000083, bestUpdateDataContainer.CheckSumVSDUpdate);
                        }
                    }

                }
                else
                {
                    // For a paper KVK the membership ID itself must have 6 to 12 digits and is
                    // written as the historical KVK number. Any other value throws.
                    if (Regex.IsMatch(kvk.MembershipID, wrongFormatKvk))
                    {
                        NewPackage(scheinData, FieldKey.FK3000089, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientenName));
                    }
                }

            }

            // Street, house number and address addition are cut to 46, 9 and 40 characters.
            // Overlong values are cut without trimming, while shorter ones are trimmed.
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                    NewPackage(scheinData, FieldKey.FK3102091, kvk.StreetOhneHN.Substring(0, 46));
                else
                    NewPackage(scheinData, FieldKey.FK3102091, kvk.StreetOhneHN.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                    NewPackage(scheinData, FieldKey.FK3107093, kvk.Hausnummer.Substring(0, 9));
                else
                    NewPackage(scheinData, FieldKey.FK3107093, kvk.Hausnummer.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                    NewPackage(scheinData, FieldKey.FK3112099, kvk.AnschriftZusatz.Substring(0, 40));
                else
                    NewPackage(scheinData, FieldKey.FK3112099, kvk.AnschriftZusatz.Trim());
            }
            //eingelesene Postleitzahl
            string liveZipCode = kvk.ZipCodeSubstitute;
            //verifizieren und eventuell berichtigen
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref liveZipCode);
            // The verified, possibly substituted, postcode is only used when Ktab is
            // _00_WohnortIdentischMitKVAnschrift. Otherwise the raw card postcode is written if
            // present.
            if (!string.IsNullOrEmpty(liveZipCode) && !string.IsNullOrEmpty(liveZipCode.Trim()) && container.Schein.FK4106 == Ktab._00_WohnortIdentischMitKVAnschrift)
            {
                NewPackage(scheinData, FieldKey.FK3055096, liveZipCode.Trim());
            }
            else
            {
                if (!string.IsNullOrEmpty(kvk.ZipCode))
                    NewPackage(scheinData, FieldKey.FK3055096, kvk.ZipCode);
            }

            // Without a country code, "D" is written only when an eGK CDM version was written
            // above and there is no post-box country code.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3213098, kvk.WLC.Trim());
            }
            else
            {
                if (setKDMNotPresent)
                {
                    if ((string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim())))
                    {
                        NewPackage(scheinData, FieldKey.FK3213098, "D");
                    }
                }
            }
            // The city is cut to 40 characters but not trimmed.
            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                    NewPackage(scheinData, FieldKey.FK3106097, kvk.City.Substring(0, 40));
                else
                    NewPackage(scheinData, FieldKey.FK3106097, kvk.City);
            }
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3133103, kvk.PostfachZipCode.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                    NewPackage(scheinData, FieldKey.FK3134104, kvk.PostfachCity.Substring(0, 40));
                else
                    NewPackage(scheinData, FieldKey.FK3134104, kvk.PostfachCity.Trim());
            }
            // The post box is cleaned by the base helper, then cut to 8 characters.
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                string cleanPostfach = AbstractParserMethod.CleanPostfachString(kvk.Postfach);

                if (cleanPostfach.Length > 8)
                    NewPackage(scheinData, FieldKey.FK3135105, cleanPostfach.Substring(0, 8));
                else
                    NewPackage(scheinData, FieldKey.FK3135105, cleanPostfach.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3101106, kvk.PostfachWLC.Trim());
            }

            // A WOP of one or two characters after trimming is written as given, so " 17 " becomes
            // "17". Otherwise, a CDM version of at least 5.2.0 yields "00", and with an older or
            // missing version nothing is written.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.FK3164100, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.FK3164100, _EgkKV);
            }

            // Member, family and pensioner map to "1", "3" and "5". Any other insured type writes
            // no FK3096 value.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.TypeMember:
                    NewPackage(scheinData, FieldKey.FK309692, "1");
                    break;
                case InsurantTypes.TypeFamily:
                    NewPackage(scheinData, FieldKey.FK309692, "3");
                    break;
                case InsurantTypes.TypePensioner:
                    NewPackage(scheinData, FieldKey.FK309692, "5");
                    break;
            }

            // Female, male and diverse map to "W", "M" and "X", and every other gender value falls
            // back to "U", so a gender field is always written.
            switch (container.Patient.Gender)
            {
                case GenderDef.FEMALE:
                    NewPackage(scheinData, FieldKey.FK309694, "W");
                    break;
                case GenderDef.MALE:
                    NewPackage(scheinData, FieldKey.FK309694, "M");
                    break;
                case GenderDef.DIVERSE:
                    NewPackage(scheinData, FieldKey.FK309694, "X");
                    break;
                default:
                    NewPackage(scheinData, FieldKey.FK309694, "U");
                    break;


            }
        }
    }
}
