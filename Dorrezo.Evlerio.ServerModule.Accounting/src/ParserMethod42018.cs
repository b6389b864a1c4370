/*
 * Builds the KVDT accounting packages: the header and footer records (ADT0/ADT9, CON0/CON9), the
 * practice-level BESA and RVSA records, and one record per schein for types 0101 to 0104. Each
 * Parse method creates a PackageData, sets its Type and adds fields through NewPackage. The
 * SubPackageData that NewPackage returns can serve as the parent of nested fields, which gives
 * each package its tree shape. All schein records first run ParseCommonPackages, which fills the
 * patient, schein, service, diagnosis and permanent-diagnosis sections from the KVKScheinContainer
 * in a fixed order. After that the type-specific fields are added. The cost center and accounting
 * config passed to the constructor supply practice-wide values such as the quarter and the AKR
 * switch.
 */
namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using Dorrezo.Evlerio.Beo;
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
    using Dorrezo.Common.DataContainer;
    using Dorrezo.Common.Util;

    /// <summary>
    /// Encapsulation of the different parse functions based on the 2018 specification
    /// </summary>
    internal class ParserMethod42018 : AbstractParserMethod
    {
        /// <summary>
        /// The EGK flag
        /// </summary>
        private const string _EgkFlag = "1";

        /// <summary>
        /// The EGK KV
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Initializes a new instance of the <see cref="ParserMethod42018" /> class.
        /// </summary>
        /// <param name="config">The accounting config.</param>
        /// <param name="costCenter">The cost center.</param>
        public ParserMethod42018(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
        {
        }

        /// <summary>
        /// Parses the US for the ARZ (Doctor) file titled 4.2.1.8.
        /// </summary>
        /// <returns>Package</returns>
        internal override PackageData ParseAdt9()
        {
            // The ADT9 closing package carries only its type; no fields are added to it.
            PackageData parsedPackage = new PackageData() { Type = PackageDataType.ADT9 };

            return parsedPackage;
        }

        /// <summary>
        /// Parses the US for the ARZ (Doctor) file titled 4.2.1.8.
        /// </summary>
        /// <param name="adt0Info">The adt0 info.</param>
        /// <returns>
        /// Package
        /// </returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Each call below adds one field to parsedPackage from adt0Info or from a value
            // computed here. Fk0125, Fk0111, Fk0131 and Fk0132 are skipped when null or empty. All
            // the other fields are added whatever their value.
            PackageData parsedPackage = new PackageData();
            parsedPackage.Type = PackageDataType.ADT0;
            NewPackage(parsedPackage, FieldKey.VersionGeneration, adt0Info.KbvNumber);
            // The target region is not read from adt0Info; it comes from
            // GetEmpfaenger9102FromBSNR, which is called with true.
            NewPackage(parsedPackage, FieldKey.TargetRegion, this.GetEmpfaenger9102FromBSNR(true));
            NewPackage(parsedPackage, FieldKey.Zwischenoperationscode, adt0Info.FK9212);
            NewPackage(parsedPackage, FieldKey.SoftwareVerantwortlicher, adt0Info.Fk0102);
            NewPackage(parsedPackage, FieldKey.KVStrasse, adt0Info.Fk0121);
            NewPackage(parsedPackage, FieldKey.KVBundesland, adt0Info.Fk0122);
            NewPackage(parsedPackage, FieldKey.KVBSNR, adt0Info.Fk0123);
            NewPackage(parsedPackage, FieldKey.KVBKontoNummer, adt0Info.Fk0124);

            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(parsedPackage, FieldKey.KVBezeichnung, adt0Info.Fk0125);
            }

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(parsedPackage, FieldKey.KVContactKennung, adt0Info.Fk0111);
            }

            NewPackage(parsedPackage, FieldKey.RbaKeys, adt0Info.Fk0126);
            NewPackage(parsedPackage, FieldKey.KVPruefnummer, adt0Info.Fk0127);
            NewPackage(parsedPackage, FieldKey.LAVersion, adt0Info.Fk0128);
            NewPackage(parsedPackage, FieldKey.SoftwareProduktversion, adt0Info.Fk0129);
            NewPackage(parsedPackage, FieldKey.CDMVersion, adt0Info.Fk0130);

            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(parsedPackage, FieldKey.RueckwirkendeAbrechnungen, adt0Info.Fk0131);
            }

            NewPackage(parsedPackage, FieldKey.OriginalAbsenderBSNR, adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(parsedPackage, FieldKey.TransferNumber, adt0Info.Fk0132);
            }

            // The creation date is the current date of the machine running the export, formatted
            // yyyyMMdd with the invariant culture. The same input therefore gives a different
            // header on a different day.
            NewPackage(parsedPackage, FieldKey.DateOfCreation, System.DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The quarter comes from the accounting config handed to the constructor, not from
            // adt0Info.
            NewPackage(parsedPackage, FieldKey.Quartal, this.CurrentAccountingConfig.Quartal.ToString());
            // The two customer ids go through NewOptionalPackage rather than NewPackage, unlike
            // the mandatory header fields above.
            NewOptionalPackage(parsedPackage, FieldKey.ArztPraxisPlusKundenkontoID, adt0Info.FK9250);
            NewOptionalPackage(parsedPackage, FieldKey.ArztPraxisPlusKundensystemID, adt0Info.FK9251);
            return parsedPackage;
        }

        /// <summary>
        /// Parses the CON0 file.
        /// </summary>
        /// <param name="destEncodingSign">The dest encoding sign.</param>
        /// <param name="containedPackages">The contained packages.</param>
        /// <returns>
        /// Package
        /// </returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // CON0 gets today's date as the transfer date. The encoding sign and the list of
            // contained packages are passed through exactly as the caller supplies them.
            PackageData parsedPackage = new PackageData() { Type = PackageDataType.CON0 };

            NewPackage(parsedPackage, FieldKey.DatumDesTransfers, System.DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(parsedPackage, FieldKey.ZeichensatzBesonderheit, destEncodingSign);
            NewPackage(parsedPackage, FieldKey.EnthalteDateien, containedPackages);
            return parsedPackage;
        }

        /// <summary>
        /// Parses the con9 Datei-Ende.
        /// </summary>
        /// <returns>Package</returns>
        internal override PackageData ParseCon9()
        {
            // The CON9 end record, like ADT9, consists of its type alone.
            return new PackageData()
            {
                Type = PackageDataType.CON9
            };
        }

        /// <summary>
        /// Parses the praxis strukturdaten.
        /// </summary>
        /// <returns>Package (null)</returns>
        internal override PackageData ParsePrax()
        {
            // Not needed in KVDT 4.2.1.8
            return null;
        }

        /// <summary>
        /// Parses the beko satzart.
        /// </summary>
        /// <param name="scheine">The scheine.</param>
        /// <returns>Package</returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // All BESA fields come from ParseBSNRs0201, which fills parsedPackage in place; null
            // is passed as its third argument.
            PackageData parsedPackage = new PackageData() { Type = PackageDataType.BESA };
            this.ParseBSNRs0201(parsedPackage, scheine, null);

            return parsedPackage;
        }

        /// <summary>
        /// Parses the rvs Satzart.
        /// </summary>
        /// <param name="scheine">The scheine.</param>
        /// <returns>Package</returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // bsnrLaNrDictionary is keyed by BSNR. When it is empty, the method returns null
            // without opening a database context, so callers must handle a missing RVSA package.
            Dictionary<string, Dictionary<string, long>> bsnrLaNrDictionary = CommonParserMethods.GetBSNRLaNr(this.CurrentCostCenter, scheine);
            PackageData parsedPackage = null;
            if (bsnrLaNrDictionary.Count > 0)
            {
                using (var context = new Dorrezo.Common.Data.DbContext())
                {
                    // GetRVCertificates takes a one-element array as its count argument. It is
                    // called here with 0, an empty string and DateTime.MinValue, and the GOPs of
                    // the certificates it returns are then collected into a list without
                    // duplicates.
                    long[] numberOfCertificates = { 0 };
                    var certificates = new RoundRobinData(context).GetRVCertificates(0, string.Empty, numberOfCertificates, DateTime.MinValue);
                    List<string> participatingGOPs = new List<string>();
                    foreach (var certificate in certificates)
                    {
                        if (!participatingGOPs.Contains(certificate.GOP))
                        {
                            participatingGOPs.Add(certificate.GOP);
                        }
                    }

                    // The scan stops at the first Leistung whose FK5001 appears among the
                    // certificate GOPs. Each of the three nested loops breaks outward once the
                    // flag is set, so only whether a match exists matters, not how many.
                    bool foundParticipatingLeistungen = false;
                    foreach (KVKScheinContainer scheinContainer in scheine)
                    {
                        foreach (List<Leistung> leistungen in scheinContainer.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungen)
                            {
                                if (participatingGOPs.Contains(leistung.FK5001))
                                {
                                    foundParticipatingLeistungen = true;
                                    break;
                                }
                            }

                            if (foundParticipatingLeistungen)
                            {
                                break;
                            }
                        }

                        if (foundParticipatingLeistungen)
                        {
                            break;
                        }
                    }

                    // The RVSA package is created as soon as at least one BSNR exists. Its content
                    // is one BSNR entry per dictionary key.
                    parsedPackage = new PackageData();
                    parsedPackage.Type = PackageDataType.RVSA;
                    foreach (var keyValuePair in bsnrLaNrDictionary)
                    {
                        // Every BSNR must resolve to a cost center through FindCostCenterByBSNR. A
                        // single miss throws InsufficientPrivilegesException, which aborts the
                        // whole RVSA record; no partial package is returned.
                        CostCenter costCenter = this.FindCostCenterByBSNR(keyValuePair.Key);
                        if (costCenter != null)
                        {
                            SubPackageData bsnrData = NewPackage(parsedPackage, FieldKey.BSNR, keyValuePair.Key);
                            // The participation settings are read per cost center from the
                            // RoundRobin property path. The defaults are false for
                            // RV_Participation, 0 for RV_UnitUse and an empty string for
                            // RV_Materials.
                            IPropertyContainer propertyContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                            bool participation = propertyContainer.GetBoolean("RV_Participation", false);
                            long unitUse = propertyContainer.GetInt64("RV_UnitUse", 0);
                            // RV_Materials is a pipe-separated list of flags read by MaterialID
                            // minus one, and "1" marks a material as selected. For example,
                            // "1|0|1" selects MaterialID 1 and 3 but not 2. An empty setting
                            // splits into one empty entry, so no material counts as selected.
                            string[] materials = propertyContainer.GetString("RV_Materials", string.Empty).Split('|');
                            // ParticipationFlag "1" needs both the cost center's participation
                            // setting and at least one Leistung in this batch whose GOP matches a
                            // certificate loaded above. Otherwise only flag "0" is written.
                            if (participation && foundParticipatingLeistungen)
                            {
                                SubPackageData participationData = NewPackage(bsnrData, FieldKey.ParticipationFlag, "1");
                                long[] certificatesCount = { 0 };
                                // The certificates are loaded again, this time for this cost
                                // center's ID. If none come back, the participation entry stays
                                // without children.
                                var currentCertificates = new RoundRobinData(context).GetRVCertificates(costCenter.ID, string.Empty, certificatesCount, DateTime.MinValue);
                                if (currentCertificates != null && currentCertificates.Count > 0)
                                {
                                    // With unitUse 0, KindOfUse "0" is written with no unit
                                    // details. Otherwise KindOfUse holds the unitUse value, and
                                    // each certificate of Typ 2 with a selected material adds its
                                    // unit type and, nested below it, the manufacturer.
                                    if (unitUse == 0)
                                    {
                                        NewPackage(participationData, FieldKey.KindOfUse, unitUse.ToString());
                                    }
                                    else
                                    {
                                        SubPackageData usageData = NewPackage(participationData, FieldKey.KindOfUse, unitUse.ToString());
                                        for (int i = 0; i < currentCertificates.Count; i++)
                                        {
                                            if (currentCertificates[i].Typ == 2 && currentCertificates[i].MaterialID <= materials.Length && materials[currentCertificates[i].MaterialID - 1] == "1")
                                            {
                                                SubPackageData additionalData = NewPackage(usageData, FieldKey.UseTypeOfUnit, currentCertificates[i].Unittyp);
                                                NewPackage(additionalData, FieldKey.ManufacturerOfUnit, currentCertificates[i].Manufacturer);
                                            }
                                        }
                                    }

                                    // Every certificate yields an Analysis entry with an EntryType
                                    // child, whether its material is selected or not. EntryType is
                                    // 0 for an unselected material. For a selected one it is Typ,
                                    // except that Typ 2 with unitUse 0 also gives 0. For example,
                                    // unitUse 0 with a selected Typ 2 gives "0", unitUse 1 with
                                    // the same certificate gives "2", and Typ 1 with an unselected
                                    // material gives "0".
                                    for (int i = 0; i < currentCertificates.Count; i++)
                                    {
                                        long certificateType = 0;
                                        if (currentCertificates[i].MaterialID <= materials.Length && materials[currentCertificates[i].MaterialID - 1] == "1")
                                        {
                                            if (unitUse == 0 && currentCertificates[i].Typ == 2)
                                            {
                                                certificateType = 0;
                                            }
                                            else
                                            {
                                                certificateType = currentCertificates[i].Typ;
                                            }
                                        }

                                        NewPackage(NewPackage(participationData, FieldKey.Analysis, currentCertificates[i].AnalytID), FieldKey.EntryType, certificateType.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // This branch also covers a cost center that opts in while no
                                // Leistung in the batch matches a certificate GOP.
                                NewPackage(bsnrData, FieldKey.ParticipationFlag, "0");
                            }
                        }
                        else
                        {
                            throw new Dorrezo.Evlerio.Security.InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }

            return parsedPackage;
        }

        /// <summary>
        /// Parses the vsa 0104 satzart.
        /// </summary>
        /// <param name="container">The schein data container.</param>
        /// <returns>Package</returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // The common sections are filled before Type is set. The Notfall fields below are
            // added after all patient, schein, service and diagnosis fields.
            PackageData scheinData = new PackageData();
            this.ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0104;

            // When the schein is not a NotfallSchein, the record holds only the common fields.
            NotfallSchein notfall = container.Schein as NotfallSchein;

            if (notfall != null)
            {
                // FIELD 3 BEG
                if (notfall.FK4125Von.HasValue)
                {
                    // FIELD 4 END
                    if (notfall.FK4125Bis.HasValue)
                    {
                        // BehandlungVonBis is written only when both dates are set. It is the Von
                        // date and the Bis date, each formatted yyyyMMdd, joined into one
                        // 16-character value.
                        NewPackage(scheinData, FieldKey.BehandlungVonBis, notfall.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notfall.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (notfall == null)
            {
                return scheinData;
            }

            // PreviousVisit goes through NewOptionalPackage, while PatientOnWay is always added
            // for a Notfall schein.
            NewOptionalPackage(scheinData, FieldKey.PreviousVisit, notfall.FK4126); // 3 Werktage / 10 Tage

            NewPackage(scheinData, FieldKey.PatientOnWay, notfall.FK4243);

            return scheinData;
        }

        /// <summary>
        /// Parses the vsa 0103 satzart.
        /// </summary>
        /// <param name="container">The accounting schein data container.</param>
        /// <returns>Package</returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // The 0103 record: common sections first, then the fields that apply to
            // BelegaerztlicheBehandlung scheine.
            PackageData scheinData = new PackageData();
            this.ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0103;

            // beh is null for other schein classes. BelegId and DateOfDischarge below are still
            // added in that case; everything after the early return is not.
            BelegaerztlicheBehandlung beh = container.Schein as BelegaerztlicheBehandlung;

            // FIELD 159
            NewPackage(scheinData, FieldKey.BelegId, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // PreviousVisit is only available on BelegaerztlicheBehandlung, hence the null check
            // before using beh.
            if (beh != null)
                NewOptionalPackage(scheinData, FieldKey.PreviousVisit, beh.FK4126); // 3 Werktage / 10 Tage

            // FIELD 188 BEG
            if (container.Patient.DayOfDelivery.HasValue)
            {
                // DateOfDischarge is taken from the patient's DayOfDelivery and is added only when
                // that value is set.
                NewPackage(scheinData, FieldKey.DateOfDischarge, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (beh == null)
            {
                return scheinData;
            }

            // For BelegaerztlicheMitbehandlung the Dauerdiagnose, Zusatzziffer and Befund lists
            // are passed to AddTo with 60. The FKErgaenzung entry with its Seriennummer child is
            // added even when FK4218 is empty; other subgroups add it only when FK4218 has text.
            if (beh.FK4239 == ScheinUntergruppe.BelegaerztlicheMitbehandlung)
            {
                // there can be more than one entry
                AddTo(scheinData, FieldKey.Dauerdiagnose, beh.FK4205, 60);

                // there can be more than one entry
                AddTo(scheinData, FieldKey.Zusatzziffer, beh.FK4207, 60);

                // there can be more than one entry
                AddTo(scheinData, FieldKey.Befund, beh.FK4208, 60);

                // THIRD-PARTY-VACCINE
                NewPackage(NewPackage(scheinData, FieldKey.FKErgaenzung, beh.FK4218), FieldKey.Seriennummer, beh.FK4242);
            }
            else
            {
                // THIRD-PARTY-VACCINE
                if (!string.IsNullOrEmpty(beh.FK4218))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.FKErgaenzung, beh.FK4218), FieldKey.Seriennummer, beh.FK4242);
                }
            }

            // Eigentestfeld
            foreach (var fk4233 in beh.FK4233)
            {
                // One Eigentestfeld is written per FK4233 entry: its Von and Bis dates formatted
                // yyyyMMdd and joined. An empty list adds nothing.
                NewPackage(scheinData, FieldKey.Eigentestfeld, fk4233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // FIELD 186
            if (beh != null && beh.FK4204)
            {
                // The OEGD field is either "1" or absent; a false FK4204 writes nothing.
                NewPackage(scheinData, FieldKey.OEGDMitarbeit, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Parses the vsa 0102 satzart.
        /// </summary>
        /// <param name="container">The schein data container.</param>
        /// <returns>Package</returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // The 0102 Überweisung record. BelegId is added for every schein type, before the
            // class check further down.
            PackageData scheinData = new PackageData();
            this.ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0102;

            NewPackage(scheinData, FieldKey.BelegId, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            Ueberweisung ueberwseisungsSchein = container.Schein as Ueberweisung;

            // FIELD 3 BEG
            if (ueberwseisungsSchein != null)
            {
                if (ueberwseisungsSchein.FK4125Von.HasValue)
                {
                    // FIELD 4 END
                    if (ueberwseisungsSchein.FK4125Bis.HasValue)
                    {
                        // The same both-dates rule as in 0104 applies: a range missing either end
                        // is left out.
                        NewPackage(scheinData, FieldKey.BehandlungVonBis, ueberwseisungsSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ueberwseisungsSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (ueberwseisungsSchein != null)
                NewOptionalPackage(scheinData, FieldKey.PreviousVisit, ueberwseisungsSchein.FK4126); // 3 Werktage / 10 Tage

            // FIELD 188 BEG
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.DateOfDischarge, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (ueberwseisungsSchein == null)
            {
                return scheinData;
            }

            // ImmunisationsImpfung and EndDiagnsotikK70 pass FK4205 to AddTo without a null check
            // and guard only FK4207 and FK4208. Every other subgroup guards all three lists.
            if (ueberwseisungsSchein.FK4239 == ScheinUntergruppe.ImmunisationsImpfung)
            {
                // there can be more than one entry
                AddTo(scheinData, FieldKey.Dauerdiagnose, ueberwseisungsSchein.FK4205, 60);

                // there can be more than one entry
                if (ueberwseisungsSchein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.Zusatzziffer, ueberwseisungsSchein.FK4207, 60);
                }

                // there can be more than one entry
                if (ueberwseisungsSchein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.Befund, ueberwseisungsSchein.FK4208, 60);
                }
            }
            else if (ueberwseisungsSchein.FK4239 == ScheinUntergruppe.EndDiagnsotikK70)
            {
                // there can be more than one entry
                AddTo(scheinData, FieldKey.Dauerdiagnose, ueberwseisungsSchein.FK4205, 60);

                // there can be more than one entry
                if (ueberwseisungsSchein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.Zusatzziffer, ueberwseisungsSchein.FK4207, 60);
                }

                // there can be more than one entry
                if (ueberwseisungsSchein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.Befund, ueberwseisungsSchein.FK4208, 60);
                }
            }
            else
            {
                // there can be more than one entry
                if (ueberwseisungsSchein.FK4205 != null)
                {
                    AddTo(scheinData, FieldKey.Dauerdiagnose, ueberwseisungsSchein.FK4205, 60);
                }

                // there can be more than one entry
                if (ueberwseisungsSchein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.Zusatzziffer, ueberwseisungsSchein.FK4207, 60);
                }

                // there can be more than one entry
                if (ueberwseisungsSchein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.Befund, ueberwseisungsSchein.FK4208, 60);
                }
            }

            // FIELD 245 OR FIELD 247
            if (!string.IsNullOrWhiteSpace(ueberwseisungsSchein.FK4226)
                && (!string.IsNullOrWhiteSpace(ueberwseisungsSchein.FK4242) || !string.IsNullOrWhiteSpace(ueberwseisungsSchein.FK4249)))
            {
                // The vaccination fields form a chain in which only one branch is taken. FK4226 is
                // written together with a serial number FK4242 or a part number FK4249, and the
                // serial number wins when both are present. Without that pair, FK4218 produces the
                // third-party vaccine entry. Failing both, FK4219 is written as Zusatztext.
                SubPackageData vaccinations = NewPackage(scheinData, FieldKey.Schutzimpfung, ueberwseisungsSchein.FK4226);
                if (!string.IsNullOrWhiteSpace(ueberwseisungsSchein.FK4242))
                {
                    NewPackage(vaccinations, FieldKey.Seriennummer, ueberwseisungsSchein.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(ueberwseisungsSchein.FK4249))
                {
                    NewPackage(vaccinations, FieldKey.TeilnummerImpfstoff, ueberwseisungsSchein.FK4249);
                }
            }
            else if (!string.IsNullOrEmpty(ueberwseisungsSchein.FK4218))
            {
                // THIRD-PARTY-VACCINE
                NewPackage(NewPackage(scheinData, FieldKey.FKErgaenzung, ueberwseisungsSchein.FK4218), FieldKey.Seriennummer, ueberwseisungsSchein.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.Zusatztext, ueberwseisungsSchein.FK4219);
            }

            // FIELD 200 BEG
            if (!string.IsNullOrEmpty(ueberwseisungsSchein.FK4220))
            {
                // Durchgangsarzt is added only when FK4220 has text.
                NewPackage(scheinData, FieldKey.Durchgangsarzt, ueberwseisungsSchein.FK4220);
            }

            // FIELD 1000 CLOSE
            if (ueberwseisungsSchein.FK4239 == ScheinUntergruppe.EndDiagnsotikK70 || ueberwseisungsSchein.FK4239 == ScheinUntergruppe.ErweiterungEndDiagnostikK71)
            {
                // For K70 and K71 scheine, FK4221 maps to TargetForHintergrundleistung:
                // Hochambulant gives "4", Ambulant "1", Beleg "2", and Notfall "3" under K70 but
                // "1" under K71. Any other FK4221 value adds no field.
                switch (ueberwseisungsSchein.FK4221)
                {
                    case UeberweisungsArt.HochambulanteBehandlung:
                        NewPackage(scheinData, FieldKey.TargetForHintergrundleistung, "4");
                        break;
                    case UeberweisungsArt.AmbulanteBehandlung:
                        NewPackage(scheinData, FieldKey.TargetForHintergrundleistung, "1");
                        break;
                    case UeberweisungsArt.BelegaerztlicheBehandlung:
                        NewPackage(scheinData, FieldKey.TargetForHintergrundleistung, "2");
                        break;
                    case UeberweisungsArt.NotfallBehandlung:
                        if (ueberwseisungsSchein.FK4239 == ScheinUntergruppe.ErweiterungEndDiagnostikK71)
                        {
                            NewPackage(scheinData, FieldKey.TargetForHintergrundleistung, "1");
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.TargetForHintergrundleistung, "3");
                        }

                        break;
                }

                // The gynecology vaccination block runs only for K70. It follows the same
                // precedence as above: FK4225 with serial number FK4241 or part number FK4248,
                // with FK4217 and FK4241 as the fallback.
                if (ueberwseisungsSchein.FK4239 == ScheinUntergruppe.EndDiagnsotikK70)
                {
                    if (!string.IsNullOrWhiteSpace(ueberwseisungsSchein.FK4225)
                        && (!string.IsNullOrWhiteSpace(ueberwseisungsSchein.FK4241) || !string.IsNullOrWhiteSpace(ueberwseisungsSchein.FK4248)))
                    {
                        SubPackageData vaccinations = NewPackage(scheinData, FieldKey.VaccinationGynecology, ueberwseisungsSchein.FK4225);
                        if (!string.IsNullOrWhiteSpace(ueberwseisungsSchein.FK4241))
                        {
                            NewPackage(vaccinations, FieldKey.VaccineGynecologySerialNumber, ueberwseisungsSchein.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(ueberwseisungsSchein.FK4248))
                        {
                            NewPackage(vaccinations, FieldKey.PartNumberGynecology, ueberwseisungsSchein.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(ueberwseisungsSchein.FK4217))
                    {
                        NewPackage(NewPackage(scheinData, FieldKey.FKGynaekolErgaenzung, ueberwseisungsSchein.FK4217), FieldKey.VaccineGynecologySerialNumber, ueberwseisungsSchein.FK4241);
                    }
                }

                if (!string.IsNullOrEmpty(ueberwseisungsSchein.FK4229))
                {
                    // HufRetinopathie applies to both K70 and K71, since it sits outside the
                    // K70-only check.
                    NewPackage(scheinData, FieldKey.HufRetinopathie, ueberwseisungsSchein.FK4229);
                }
            }

            // FIELD 1000 CLOSE
            if (ueberwseisungsSchein.FK4234 == true)
            {
                // Specific field for Neuropsychologisches Erstgespraechen
                // Field 264
                this.ParsePsychoTherapy(ueberwseisungsSchein.FK4235, scheinData);
            }

            // FIELD 186
            if (ueberwseisungsSchein != null && ueberwseisungsSchein.FK4204)
            {
                // The closing OEGD field follows any psychotherapy block, so its place in the
                // record is after those entries.
                NewPackage(scheinData, FieldKey.OEGDMitarbeit, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Parses the vsa 0101 satzart.
        /// </summary>
        /// <param name="container">The schein data container.</param>
        /// <returns>Package</returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // The 0101 ambulant record. BelegId is added before the AmbulanteBehandlung check, so
            // it is present for every schein class.
            PackageData scheinData = new PackageData();
            this.ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0101;

            // FIELD 159
            NewPackage(scheinData, FieldKey.BelegId, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            AmbulanteBehandlung beh = container.Schein as AmbulanteBehandlung;

            // FIELD 3 BEG
            if (beh != null)
            {
                // Bis is checked before Von, but the written value is still Von followed by Bis,
                // and it needs both.
                if (beh.FK4125Bis.HasValue)
                {
                    // FIELD 4 END
                    if (beh.FK4125Von.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.BehandlungVonBis, beh.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + beh.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (beh != null)
                NewOptionalPackage(scheinData, FieldKey.PreviousVisit, beh.FK4126); // 3 Werktage / 10 Tage

            // FIELD 188 BEG
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.DateOfDischarge, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // FIELD 264 BEG
            if (beh != null && beh.FK4234 == true)
            {
                // The psychotherapy block is added only when FK4234 is true; FK4235 supplies its
                // entries.
                this.ParsePsychoTherapy(beh.FK4235, scheinData);
            }

            // KOLLOQUIUM
            if (beh != null && beh.FK4236)
            {
                // Kolloquium, like OEGDMitarbeit, is written as "1" when its flag is set and
                // omitted otherwise.
                NewPackage(scheinData, FieldKey.Kolloquium, "1");
            }

            // FIELD 186
            if (beh != null && beh.FK4204)
            {
                NewPackage(scheinData, FieldKey.OEGDMitarbeit, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Parses the ps for a psycho treatment.
        /// </summary>
        /// <param name="anerkennungsBescheidDatums">The anerkennungsBescheidDatums.</param>
        /// <param name="scheinData">The sub package data.</param>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // A single PsychoTherapie "1" parent holds every attestation. An empty list still
            // produces the parent with no children.
            SubPackageData psPackage = NewPackage(scheinData, FieldKey.PsychoTherapie, "1");

            // there are more than one entries
            foreach (FK4235 fk4235 in anerkennungsBescheidDatums)
            {
                // Each FK4235 entry adds a DateAttestation child. TypeOfAttestation is nested
                // under it only when FK4299 is not blank, and DateOfNewApplication only when
                // FK4247 has a value.
                SubPackageData psTheraAttest = NewPackage(psPackage, FieldKey.DateAttestation, fk4235.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if (!string.IsNullOrWhiteSpace(fk4235.FK4299))
                {
                    NewPackage(psTheraAttest, FieldKey.TypeOfAttestation, fk4235.FK4299);
                }

                if (fk4235.FK4247.HasValue)
                {
                    NewPackage(psTheraAttest, FieldKey.DateOfNewApplication, fk4235.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // An entry with a non-empty FK4244 list goes to ParseBewilligteLeistung, and every
                // other entry goes to ParseNewPTFields. Each attestation therefore takes exactly
                // one of the two.
                if (fk4235.FK4244 != null && fk4235.FK4244.Count > 0)
                {
                    this.ParseBewilligteLeistung(fk4235, psTheraAttest);
                }
                else
                {
                    this.ParseNewPTFields(fk4235, psTheraAttest);
                }
            }
        }

        /// <summary>
        /// Parses the common packages.
        /// </summary>
        /// <param name="container">The schein data container.</param>
        /// <param name="scheinData">The schein data.</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The AKR flag is read once from the cost center and passed to both diagnosis
            // sections. While it is set, only diagnoses marked IsAbrechnungsrelevant are exported.
            bool AKRAktiv = this.CurrentCostCenter.AKR_Aktiv;

            // VSA PATIENTEN INFORMATIONEN
            Parse3000(container, scheinData);

            // VSA SCHEIN INFORMATIONEN
            Parse4000(container, scheinData);

            // VSA LEISTUNGEN
            Parse5000(container, scheinData);

            // VSA DIAGNOSE
            Parse6000(container, scheinData, AKRAktiv);

            // VSA DIAGNOSE-PERMANENT
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Parse Section 3670.
        /// </summary>
        /// <param name="container">Container providing the data.</param>
        /// <param name="scheinData">SchienData is the subpackage to which the data is added.</param>
        /// <param name="AKRAktiv">Information whether the AKR ist set for the current cost center.</param>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // iterate trough the permanent diagnoses of the patient
            foreach (PermanentScheinDiagnosis psd in container.PermanentDiagnoses)
            {
                // ignore non AKR related diagnoses if AKR is active
                if (!AKRAktiv || psd.IsAbrechnungsrelevant)
                {
                    // FIELD 3673
                    SubPackageData patientdiagnosis = NewPackage(scheinData, FieldKey.DiagnosenCode, psd.PermanentDiagnosis.FK3673);
                    // For permanent diagnoses, the sureness is always added, even when it is
                    // undefined. The side is added only when it is not SideLocalization.Undefined.
                    NewPackage(patientdiagnosis, FieldKey.SuretyOfDiagnose, DiagnosticSurenessToString(psd.FK3674));
                    if (psd.FK3675 != SideLocalization.Undefined)
                    {
                        NewPackage(patientdiagnosis, FieldKey.PermanentDiagnoseSite, SideLocalizationToString(psd.FK3675));
                    }

                    // Both remark lists are passed to AddTo with 60, nested under their diagnosis.
                    AddTo(patientdiagnosis, FieldKey.PermanentDiagnoseRemark1, psd.FK3676, 60);
                    AddTo(patientdiagnosis, FieldKey.PermanentDiagnoseRemark2, psd.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Parse Section 6000.
        /// </summary>
        /// <param name="container">Container providing the data.</param>
        /// <param name="scheinData">SchienData is the subpackage to which the data is added.</param>
        /// <param name="AKRAktiv">Information whether the AKR ist set for the current cost center.</param>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // iterate trough the patient diaglosis for the FIELDs 6001, 6003, 6004, 6006 and 6008
            foreach (ScheinDiagnosis diagnosis in container.Diagnoses)
            {
                // ignore non AKR related diagnoses if AKR is active
                if (!AKRAktiv || diagnosis.IsAbrechnungsrelevant)
                {
                    // FIELD 6001
                    SubPackageData lastDiagGroup = NewPackage(scheinData, FieldKey.DiagnoseGroupSchein, diagnosis.CustomDiagnosis.Diagnosis.FK6001);

                    // FIELD 6003
                    if (diagnosis.FK6003 != DiagnosticSureness.Undefined && Enum.IsDefined(typeof(DiagnosticSureness), diagnosis.FK6003))
                    {
                        // The sureness is skipped when it is Undefined, and also when its numeric
                        // value is not a defined member of DiagnosticSureness, as with a value
                        // cast from an unknown integer.
                        NewPackage(lastDiagGroup, FieldKey.SurenessOfDiagnose, DiagnosticSurenessToString(diagnosis.FK6003));
                    }

                    // FIELD 6004
                    if (diagnosis.FK6004 != SideLocalization.Undefined)
                    {
                        // The side of the diagnosis is written only when it is defined; Undefined
                        // leaves the field out.
                        NewPackage(lastDiagGroup, FieldKey.SiteOfDiagnose, SideLocalizationToString(diagnosis.FK6004));
                    }

                    // The two remark lists follow the same AddTo handling with 60 as the permanent
                    // diagnoses.
                    AddTo(lastDiagGroup, FieldKey.BemerkungDiagnose1, diagnosis.FK6006, 60);
                    AddTo(lastDiagGroup, FieldKey.BemerkungDiagnose2, diagnosis.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Parse Section 5000.
        /// </summary>
        /// <param name="container">Container providing the data.</param>
        /// <param name="scheinData">SchienData is the subpackage to which the data is added.</param>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // iterate trough the patient services
            foreach (PatientVisit pv in container.Leistung.Keys)
            {
                // Patient Visit Datum
                SubPackageData fieldLeistungPatientVisit = NewPackage(scheinData, FieldKey.BehandlungstagSchein, pv.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                // Each PatientVisit key adds a BehandlungstagSchein entry with the visit start
                // date. Every Leistung of that visit is nested under it.
                foreach (Leistung leistung in container.Leistung[pv])
                {
                    SubPackageData lastLeistung = NewPackage(fieldLeistungPatientVisit, FieldKey.LeistungSchein, leistung.FK5001);
                    // Anzahl is written only for quantities from 2 to 999, padded to three digits:
                    // 7 becomes "007" and 25 becomes "025". A quantity of 1, or of 1000 or more,
                    // adds no Anzahl.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        NewPackage(lastLeistung, FieldKey.Anzahl, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    // These locals hold fields whose parent or child may come from a different
                    // Zusatzangabe. They are created with a null parent and attached to
                    // lastLeistung only after the switch, so they always follow the directly added
                    // fields.
                    SubPackageData wiederholungsuntersuchung = null;
                    SubPackageData jahrLetzteUntersuchung = null;
                    SubPackageData mengenangabe = null;
                    SubPackageData masseinheit = null;
                    SubPackageData sachkosten = null;
                    SubPackageData sachkostenBezeichnung = null;

                    // DatumZuordnung and TemporeduktionaerBelastung entries are collected
                    // separately and paired by GroupPosition after the loop.
                    List<LeistungsZusatz> datumZuordnung = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> zeitVon = new List<LeistungsZusatz>();

                    SubPackageData omimGCode = null;
                    SubPackageData genName = null;
                    SubPackageData omimPCode = null;
                    SubPackageData artDerErkrankung = null;

                    // The ASV team number and LANR are only stored during the switch. They are
                    // used solely in the Sachkosten block further down.
                    string asvTeamnummer = null;
                    string asvLanr = null;

                    // Process all Zusatzangaben
                    string zaText = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.SachkostenBezeichnung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zaText) && !string.IsNullOrEmpty(zaText.Trim()))
                    {
                        // SachkostenBezeichnung is not attached here. It ends up under Sachkosten
                        // and is dropped when the Leistung has no Sachkosten entry.
                        sachkostenBezeichnung = NewPackage(null, FieldKey.SachkostenBezeichnung, zaText);
                    }

                    zaText = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Mehrfachberechnung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zaText) && !string.IsNullOrEmpty(zaText.Trim()))
                    {
                        // Mehrfachberechnung, Notwendigkeit, Begruendung and
                        // Leistungskomprimierungsnummer are written straight to lastLeistung by
                        // AddChunkedDataToPackage with 60.
                        AddChunkedDataToPackage(lastLeistung, FieldKey.Mehrfachberechnung, zaText, 60);
                    }

                    zaText = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Erforderlichkeit, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zaText) && !string.IsNullOrEmpty(zaText.Trim()))
                    {
                        AddChunkedDataToPackage(lastLeistung, FieldKey.Notwendigkeit, zaText, 60);
                    }

                    zaText = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.Begruendung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zaText) && !string.IsNullOrEmpty(zaText.Trim()))
                    {
                        AddChunkedDataToPackage(lastLeistung, FieldKey.Begruendung, zaText, 60);
                    }

                    zaText = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.LeistungsKompaNum, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zaText) && !string.IsNullOrEmpty(zaText.Trim()))
                    {
                        AddChunkedDataToPackage(lastLeistung, FieldKey.Leistungskomprimierungsnummer, zaText, 60);
                    }

                    zaText = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.GenName, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zaText) && !string.IsNullOrEmpty(zaText.Trim()))
                    {
                        // GenName is kept only for OmimGCode and ArtDerErkrankung only for
                        // OmimPCode. Each is dropped when its partner code is missing.
                        genName = NewPackage(null, FieldKey.GenName, zaText);
                    }

                    zaText = this.GetAllZusatztexteForZusatz(GnrZusatzangabe.ArtDerErkrankung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zaText) && !string.IsNullOrEmpty(zaText.Trim()))
                    {
                        artDerErkrankung = NewPackage(null, FieldKey.ArtDerErkrankung, zaText);
                    }

                    // Directly written kinds are added to lastLeistung in the order the
                    // Zusatzangaben appear. For the held kinds, such as Sachkosten, Masseinheit or
                    // the OMIM codes, a later entry of the same kind overwrites the local
                    // variable, so only the last one is exported.
                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Leistungsdatum:
                                // The Leistungsdatum text is passed through ReverseDate before it
                                // is written; the OEGD date below gets the same treatment.
                                NewPackage(lastLeistung, FieldKey.Leistungsdatum, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.ÜberweisungsauftragNummer:
                                NewPackage(lastLeistung, FieldKey.Ueberweisungsauftrag, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.AbrechDatumTag:
                                // AbrechDatumTag is dropped for OptometrieSchein and written
                                // unchanged for every other schein type.
                                if (container.Schein.ScheinType != ScheinType.OptometrieSchein)
                                {
                                    NewPackage(lastLeistung, FieldKey.DatumDesAbschliessendIndikation, zusatz.Zusatztext);
                                }

                                break;
                            case GnrZusatzangabe.BegruendungNummer:
                                NewPackage(lastLeistung, FieldKey.BegruendungNummer, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ÜberweisungsNetzwerknummer:
                                NewPackage(lastLeistung, FieldKey.Ueberweisungnetz, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OegdPauschaleDatum:
                                NewPackage(lastLeistung, FieldKey.OEGDPauschale, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.GebOrdNum:
                                NewPackage(lastLeistung, FieldKey.Gebuehrenordnungsnummer, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ReiseEntfernung:
                                NewPackage(lastLeistung, FieldKey.ReiseKmNummer, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.AusfuehrenderPathologieLanrNum:
                                NewPackage(lastLeistung, FieldKey.AusfPathLabor, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.JahrLetzteUntersuchung:
                                jahrLetzteUntersuchung = NewPackage(null, FieldKey.JahrLetzteUntersuchung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Masseinheit:
                                masseinheit = NewPackage(null, FieldKey.Masseinheit, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Sachkosten:
                                sachkosten = NewPackage(null, FieldKey.Sachkosten, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.AusfuehrenderDNormagLanrNum:
                                NewPackage(lastLeistung, FieldKey.AusfDNormagLanr, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.DatumZuordnung:
                                datumZuordnung.Add(zusatz);
                                break;
                            case GnrZusatzangabe.AbAnzahlMs:
                                NewPackage(lastLeistung, FieldKey.AbAnzahlMSBitzahl, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ProzentDerLeistung:
                                // The percentage is left-padded to three characters, so "50"
                                // becomes "050"; longer values pass unchanged.
                                NewPackage(lastLeistung, FieldKey.ProzentDerLeistung, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.AmbulantOpCode:
                                NewPackage(lastLeistung, FieldKey.AmbOpCode, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ArtDerUntersuchung:
                                NewPackage(lastLeistung, FieldKey.ArtDerUntersuchung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Wiederholungsuntersuchung:
                                wiederholungsuntersuchung = NewPackage(null, FieldKey.Wiederholungsuntersuchung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.TemporeduktionaerBelastung:
                                zeitVon.Add(zusatz);
                                break;
                            case GnrZusatzangabe.PatientennummerFekBogen:
                                NewPackage(lastLeistung, FieldKey.PatientennummerFekBogen, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Mengenangabe:
                                mengenangabe = NewPackage(null, FieldKey.Mengenangabe, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OmimGCode:
                                // An empty OMIM code is replaced by "999999". OmimPCode below does
                                // the same.
                                omimGCode = NewPackage(null, FieldKey.OmimGCode, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OmimPCode:
                                omimPCode = NewPackage(null, FieldKey.OmimPCode, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.AsvTeamnummer:
                                asvTeamnummer = zusatz.Zusatztext;
                                break;
                            case GnrZusatzangabe.AsvLanr:
                                asvLanr = zusatz.Zusatztext;
                                break;
                            // The kinds from here to the end of the switch add nothing in this
                            // loop. Some of them are handled by the merged-text calls above.
                            case GnrZusatzangabe.Gnr:
                                break;
                            case GnrZusatzangabe.Abrechdatumvon:
                                break;
                            case GnrZusatzangabe.Abrechdatumbis:
                                break;
                            case GnrZusatzangabe.LeistungsKompaName:
                                break;
                            case GnrZusatzangabe.Begruendung:
                                break;
                            case GnrZusatzangabe.LeistungsKompaGestpos:
                                break;
                            case GnrZusatzangabe.SachkostenBezeichnung:
                                break;
                            case GnrZusatzangabe.LaboklasseName:
                                break;
                            case GnrZusatzangabe.Mehrfachberechnung:
                                break;
                            case GnrZusatzangabe.Erforderlichkeit:
                                break;
                            case GnrZusatzangabe.LaboklasseGestpos:
                                break;
                            case GnrZusatzangabe.SonstigeKostenNameAbrechKammer:
                                break;
                            case GnrZusatzangabe.SonstigeKostenGestpos:
                                break;
                            case GnrZusatzangabe.ReiseMfg:
                                break;
                            case GnrZusatzangabe.TransportkostenLieferkostenBez:
                                break;
                            case GnrZusatzangabe.TransportkostenLieferkostenGestpos:
                                break;
                            case GnrZusatzangabe.ÄquivVersArtikelBezeichnung:
                                break;
                            case GnrZusatzangabe.ÄquivVersGrundBezeichnung:
                                break;
                            case GnrZusatzangabe.LeistungsKompaNum:
                                break;
                            case GnrZusatzangabe.Arzneimittelkostenbez:
                                break;
                            case GnrZusatzangabe.GenName:
                                break;
                            case GnrZusatzangabe.ArtDerErkrankung:
                                break;
                        }
                    }

                    // The Sachkosten entry gets its description (chunked at 60) and, where they
                    // apply, the ASV team fields as children. Only then is it attached as a single
                    // sub-package of lastLeistung.
                    if (sachkosten != null)
                    {
                        if (sachkostenBezeichnung != null)
                        {
                            AddChunkedDataToPackage(sachkosten, FieldKey.SachkostenBezeichnung, sachkostenBezeichnung.Value, 60);
                        }

                        // additional fields for the ASV module
                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(asvTeamnummer) && !string.IsNullOrEmpty(asvLanr))
                        {
                            bool isDiagnostischeInterneGOP = false;

                            int valueOfLeistung = 0;
                            // The ASV team fields are left out when FK5001 parses to an integer
                            // from 88500 to 88699. For example, "88510" is skipped, while "01410"
                            // parses to 1410 and is kept. A non-numeric FK5001 does not count as
                            // being in the range.
                            if (!string.IsNullOrEmpty(leistung.FK5001) && int.TryParse(leistung.FK5001, out valueOfLeistung)
                                && valueOfLeistung >= 88500 && valueOfLeistung <= 88699)
                            {
                                isDiagnostischeInterneGOP = true;
                            }

                            if (!isDiagnostischeInterneGOP)
                            {
                                NewPackage(sachkosten, FieldKey.OrgIdTeamnummer, asvTeamnummer);
                                NewPackage(sachkosten, FieldKey.ASVTeamNr, asvLanr);
                            }
                        }

                        lastLeistung.SubPackages.AddLast(sachkosten);
                    }

                    // JahrLetzteUntersuchung is attached only under Wiederholungsuntersuchung;
                    // without that parent it is dropped.
                    if (wiederholungsuntersuchung != null)
                    {
                        if (jahrLetzteUntersuchung != null)
                        {
                            wiederholungsuntersuchung.SubPackages.AddLast(jahrLetzteUntersuchung);
                        }

                        lastLeistung.SubPackages.AddLast(wiederholungsuntersuchung);
                    }

                    // Masseinheit likewise appears only as a child of Mengenangabe and is
                    // discarded when no Mengenangabe exists.
                    if (mengenangabe != null)
                    {
                        if (masseinheit != null)
                        {
                            mengenangabe.SubPackages.AddLast(masseinheit);
                        }

                        lastLeistung.SubPackages.AddLast(mengenangabe);
                    }

                    // The OMIM codes carry their text partners as chunked children and are
                    // appended after the Mengenangabe entry.
                    if (omimGCode != null)
                    {
                        if (genName != null)
                        {
                            AddChunkedDataToPackage(omimGCode, FieldKey.GenName, genName.Value, 60);
                        }

                        lastLeistung.SubPackages.AddLast(omimGCode);
                    }

                    if (omimPCode != null)
                    {
                        if (artDerErkrankung != null)
                        {
                            AddChunkedDataToPackage(omimPCode, FieldKey.ArtDerErkrankung, artDerErkrankung.Value, 60);
                        }

                        lastLeistung.SubPackages.AddLast(omimPCode);
                    }

                    // Each DatumZuordnung takes the first TemporeduktionaerBelastung with the same
                    // GroupPosition, and RemoveAt makes sure that entry is used only once. For
                    // example, with DatumZuordnung at positions 1 and 2 and one
                    // TemporeduktionaerBelastung at position 2, only the second gets a child.
                    // Entries that never find a match are not written.
                    foreach (LeistungsZusatz lz in datumZuordnung)
                    {
                        SubPackageData dzStructure = NewPackage(lastLeistung, FieldKey.DatumZuordnung, lz.Zusatztext);
                        for (int counter = 0; counter < zeitVon.Count; counter++)
                        {
                            if (lz.GroupPosition == zeitVon[counter].GroupPosition)
                            {
                                NewPackage(dzStructure, FieldKey.TemporeduktionaerBelastung, zeitVon[counter].Zusatztext);
                                zeitVon.RemoveAt(counter);
                                break;
                            }
                        }
                    }

                    // NotstandsbezogeneOrgId is added to every Leistung, with the BSNR returned by
                    // GetBSNRForLeistung.
                    string strNotStandBr = this.GetBSNRForLeistung(leistung);
                    NewPackage(lastLeistung, FieldKey.NotstandsbezogeneOrgId, strNotStandBr);

                    // for these schein types the pseudo LANR of the hospital is sent if available
                    if ((container.Schein.ScheinType == ScheinType.OnkologieQuartalsSchein || container.Schein.ScheinType == ScheinType.AnOrderkologieVorsorgeSchein || container.Schein.ScheinType == ScheinType.ProjektvereinbarungZiviledienstleistende)
                        && !string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                    {
                        // The three listed schein types send the hospital pseudo LANR when it is
                        // not blank. Otherwise, including for those types with a blank pseudo
                        // LANR, the Leistung's own Lanr is sent.
                        NewPackage(lastLeistung, FieldKey.PseudoLanr, leistung.PseudoLANRHospital);
                    }
                    else
                    {
                        NewPackage(lastLeistung, FieldKey.LebenslangeArztnummer, leistung.Lanr);
                    }

                    // optional for KVDT 4.2.1.8
                    if (!string.IsNullOrEmpty(leistung.ASVNr))
                    {
                        // GnrKlassifikation is written only when ASVNr has text, and it comes last
                        // among the Leistung's fields.
                        NewPackage(lastLeistung, FieldKey.GnrKlassifikation, leistung.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Parse Section 4000.
        /// </summary>
        /// <param name="container">Container providing the data.</param>
        /// <param name="scheinData">SchienData is the subpackage to which the data is added.</param>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // lastReadSet records whether the card has a read date. It controls both the fallback
            // value for card validity and whether the KV name is written.
            bool lastReadSet = false;

            // FIELD 4101
            NewPackage(scheinData, FieldKey.GOAe, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

            // FIELD 4105
            NewPackage(scheinData, FieldKey.VersichertenIdent, container.KVK.VKNR);

            // FIELD 4106
            NewPackage(scheinData, FieldKey.Kostentraeger, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            // The reader approval number is trimmed before it is written, and a value made only of
            // whitespace is skipped.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.Zulassungsnr, container.KVK.ReaderApprovalNumber.Trim());
            }

            if (container.KVK.LastRead.HasValue)
            {
                lastReadSet = true;

                // FIELD 4108
                NewPackage(scheinData, FieldKey.Pruefdatum, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // ValidFrom is used when present. Without it, the fixed value below is sent only if
            // the card was read and a CDM version is known; in any other case the field is left
            // out.
            if (container.KVK.ValidFrom.HasValue)
            {
                // FIELD 4109
                NewPackage(scheinData, FieldKey.KarteGültig, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (lastReadSet && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                // we have to set a default value because the element is missing
                string validFrom = "20111001";

                // FIELD 4109
                NewPackage(scheinData, FieldKey.KarteGültig, validFrom);
            }

            // FIELD 4111
            if (container.KVK.ValidUntil.HasValue)
            {
                // GültigBis is written only when ValidUntil has a value.
                NewPackage(scheinData, FieldKey.GültigBis, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            string ik = container.KVK.IK;
            // A seven-character IK gets "10" put in front, so "1234567" becomes "101234567". An IK
            // of any other length, empty included, is written unchanged.
            if (!string.IsNullOrEmpty(ik) && ik.Length == 7)
            {
                ik = "10" + ik;
            }

            // FIELD 4112
            NewPackage(scheinData, FieldKey.IKKassenIdent, ik);

            // The KV name is sent only for read cards. It is trimmed and cut to 45 characters.
            if (lastReadSet)
            {
                string kvName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(kvName))
                {
                    if (kvName.Trim().Length > 45)
                    {
                        // FIELD 4119
                        NewPackage(scheinData, FieldKey.KVName, kvName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        // FIELD 4119
                        NewPackage(scheinData, FieldKey.KVName, kvName.Trim());
                    }
                }
            }

            // FIELD 4120 BEG
            string bpg = _EgkKV;
            // _EgkKV serves as the default "00" and as a numeric format string that gives at least
            // two digits. BesPersonengruppe with value 4 becomes "04", a value of 12 stays "12",
            // and Undefined sends "00".
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Undefined)
            {
                bpg = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }

            NewPackage(scheinData, FieldKey.BesPersonengruppe, bpg);

            // FIELD 4120 END

            // FIELD 4131 BEG
            string dmp = _EgkKV;
            // The DMP flag uses the same rule: Undefined sends "00", any other value is its number
            // with at least two digits.
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Undefined)
            {
                dmp = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }

            NewPackage(scheinData, FieldKey.DMPKennzeichen, dmp);

            // FIELD 4131

            // FIELD 4121
            NewPackage(scheinData, FieldKey.GebuehrenOrdnung, GebOrdToString(container.Schein.FK4121));

            // FIELD 4122
            NewPackage(scheinData, FieldKey.AbrechnungsGebiet, AbrechnungsGebietToString(container.Schein.FK4122));

            // FIELD 4123
            if (container.Schein.FK4123 != PersonenKreis.Undefined)
            {
                // PersonenKreis is left out when it is Undefined.
                NewPackage(scheinData, FieldKey.PersonenKreis, PersonenKreisToString(container.Schein.FK4123));
            }

            // Field 4124 VKT
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // in case of dialysis there can be a dash in the date we have to convert
                string vkt = container.Schein.FK4124.Replace("-", string.Empty);
                // Dashes are removed from FK4124 before it is sent, so "12-34" becomes "1234".
                NewPackage(scheinData, FieldKey.VKT, vkt);
            }

            // FIELD 4202
            if (container.Schein.FK4202)
            {
                // Notfall is written as "1" when FK4202 is set and omitted otherwise.
                NewPackage(scheinData, FieldKey.Notfall, "1");
            }

            // FIELD 4239
            NewPackage(scheinData, FieldKey.ScheinUntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Parse Section 3000.
        /// </summary>
        /// <param name="container">Container providing the data.</param>
        /// <param name="scheinData">SchienData is the subpackage to which the data is added.</param>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            // The two patterns below decide which membership field is sent and whether the schein
            // is rejected.
            KVK card = container.KVK;
            string scheinGuid = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // The eGK pattern accepts 6 to 12 digits and nothing else.
            string egkMembershipIDRegEx = "^\\d{6,12}$";

            // Field 76
            NewOptionalPackage(scheinData, FieldKey.PatientId, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));

            // Field 77
            NewOptionalPackage(scheinData, FieldKey.FremdsystemID, scheinGuid);
            // The KVK pattern accepts exactly one uppercase letter followed by nine digits.
            // "A123456789" matches, while "a123456789" and "A12345678" do not.
            string kvkMembershipIDRegEx = "^[A-Z]\\d{9}$";
            // sendWoP becomes true only when the CDM version field is written. Later it allows the
            // WOP default "D".
            bool sendWoP = false;

            // FIELD 84
            if (!string.IsNullOrEmpty(card.NameAffix) && card.NameAffix.Trim().Length > 0)
            {
                // Name affix, prefix word and title are cut to 20 characters. Longer values are
                // cut without trimming, and shorter ones are trimmed first except for the prefix
                // word.
                if (card.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Namenszusatz, card.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Namenszusatz, card.NameAffix.Trim());
                }
            }

            // FIELD 102
            if (!string.IsNullOrEmpty(card.Vorsatzwort) && card.Vorsatzwort.Trim().Length > 0)
            {
                if (card.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Vorsatzwort, card.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Vorsatzwort, card.Vorsatzwort);
                }
            }

            // FIELD 85
            if (card.Name.Length > 45)
            {
                // Surname and first name are cut to 45 characters and are otherwise passed
                // unchanged, without trimming.
                NewPackage(scheinData, FieldKey.Nachname, card.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Nachname, card.Name);
            }

            // FIELD 86
            if (card.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Vorname, card.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Vorname, card.FirstName);
            }

            // FIELD 87
            NewPackage(scheinData, FieldKey.Geburtsdatum, card.DateOfBirthForADT(true));

            // FIELD 88
            if (!string.IsNullOrEmpty(card.Title) && card.Title.Trim().Length > 0)
            {
                if (card.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.TitelBezeichnung, card.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.TitelBezeichnung, card.Title.Trim());
                }
            }

            // ErrorFormulation
            string patientName = string.Empty;
            // patientName becomes "Name, FirstName", or whichever part is present. It is used only
            // in the exception messages below.
            if (!string.IsNullOrEmpty(card.Name))
            {
                patientName = card.Name;
            }

            if (!string.IsNullOrEmpty(card.FirstName))
            {
                if (patientName.Length > 0)
                {
                    patientName += ", ";
                }

                patientName += card.FirstName;
            }

            // There are three paths. An empty MembershipID sends only a valid historical number. A
            // defined card type requires the KVK pattern. An undefined card type requires the eGK
            // pattern.
            if (string.IsNullOrEmpty(card.MembershipID))
            {
                // FIELD 89 BEG
                if (!string.IsNullOrEmpty(card.HistoricalKVKNumber) && Regex.IsMatch(card.HistoricalKVKNumber, egkMembershipIDRegEx))
                {
                    // With no MembershipID, the historical KVK number is sent only when it
                    // consists of 6 to 12 digits; otherwise no number field is written.
                    NewPackage(scheinData, FieldKey.KVKNummer, card.HistoricalKVKNumber); // KVKLFDNR
                }
            }
            else
            {
                if (card.CardType != KVKCardType.Undefined)
                {
                    // CheckMembershipIDFormat && GenerateEBMKassenIds
                    if (Regex.IsMatch(card.MembershipID, kvkMembershipIDRegEx))
                    {
                        // FIELD 101 KVKNNR
                        NewPackage(scheinData, FieldKey.KVKNR, card.MembershipID);
                        // id is the numeric value of CardType minus one. It is used below as the
                        // card status.
                        int id = (int)card.CardType;
                        id--;
                        if (card.LastRead.HasValue)
                        {
                            // The CDM version field is skipped for ImmunisationsImpfung, K70 and
                            // K71. It is also skipped when FixCDMVersion returns an empty string,
                            // and in that case sendWoP stays false.
                            if (container.Schein.FK4239 != ScheinUntergruppe.ImmunisationsImpfung && container.Schein.FK4239 != ScheinUntergruppe.EndDiagnsotikK70 && container.Schein.FK4239 != ScheinUntergruppe.ErweiterungEndDiagnostikK71)
                            {
                                string cdmVersion = FixCDMVersion(card.CDMVersion, false);
                                if (!string.IsNullOrEmpty(cdmVersion))
                                {
                                    // FIELD 79
                                    NewPackage(scheinData, FieldKey.Versichertenkartengeprueft, cdmVersion);
                                    sendWoP = true;
                                }
                            }

                            if (string.IsNullOrEmpty(card.ReaderApprovalNumber))
                            {
                                // Without a reader approval number, an id of 1 or above 3 becomes
                                // 3, while 0, 2 and 3 pass through. A CardType of value 2 gives id
                                // 1 and status "3"; value 3 gives "2". With an approval number, or
                                // with an unread card, the status is "0".
                                if (id == 1 || id > 3)
                                {
                                    id = 3;
                                }

                                NewPackage(scheinData, FieldKey.Versichertenkartenstatus, id.ToString());
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.Versichertenkartenstatus, "0");
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.Versichertenkartenstatus, "0");
                        }
                    }
                    else
                    {
                        // A MembershipID that fails the pattern throws an exception naming the id
                        // and the patient, which stops building this schein record.
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, card.MembershipID, patientName));
                    }

                    // On this path the historical number may be sent in addition to KVKNR, under
                    // the same digits-only rule.
                    if (!string.IsNullOrEmpty(card.HistoricalKVKNumber) && Regex.IsMatch(card.HistoricalKVKNumber, egkMembershipIDRegEx))
                    {
                        NewPackage(scheinData, FieldKey.KVKNummer, card.HistoricalKVKNumber);
                    }

                    // Ersatzverfahren
                    if (card.VSDMUpdateData != null && card.VSDMUpdateData.Count > 0)
                    {
                        // The substitute-procedure data comes from the best VSDM entry for the
                        // card's quarter. The timestamp is formatted yyyyMMddHHmmss. The error
                        // code is added only when it is above zero, and the checksum only when it
                        // is not blank.
                        eGKVSDMData vsdMData = VSDMDataUtil.GetBestVSDMDataContainerFromList(card.VSDMUpdateData, card.Quarter, true);
                        if (vsdMData != null)
                        {
                            SubPackageData ersatzverfahren = NewPackage(scheinData, FieldKey.Ersatzverfahren, vsdMData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                            NewPackage(ersatzverfahren, FieldKey.StatusdesErsatzverfahrens, vsdMData.StatusVSDUpdate.ToString());
                            if (vsdMData.ErrorCodeVSDUpdate > 0)
                            {
                                NewPackage(ersatzverfahren, FieldKey.Fehlercode, vsdMData.ErrorCodeVSDUpdate.ToString());
                            }

                            if (!string.IsNullOrWhiteSpace(vsdMData.CheckSumVSDUpdate))
                            {
                                NewPackage(ersatzverfahren, FieldKey.RueckabwicklungsCode, vsdMData.CheckSumVSDUpdate);
                            }
                        }
                    }
                }
                else
                {
                    // When the card type is undefined, the MembershipID itself must be 6 to 12
                    // digits, and it is sent as KVKNummer; any other value throws.
                    if (Regex.IsMatch(card.MembershipID, egkMembershipIDRegEx))
                    {
                        NewPackage(scheinData, FieldKey.KVKNummer, card.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, card.MembershipID, patientName));
                    }
                }
            }

            // FIELD 89 END
            // FIELD 91
            if (!string.IsNullOrEmpty(card.StreetOhneHN) && !string.IsNullOrEmpty(card.StreetOhneHN.Trim()))
            {
                // The street is cut at 46 characters, the house number at 9 and the address
                // addition at 40. Values over the limit are cut without trimming; shorter ones are
                // trimmed.
                if (card.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.PatientStrasse, card.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientStrasse, card.StreetOhneHN.Trim());
                }
            }

            // FIELD 93
            if (!string.IsNullOrEmpty(card.Hausnummer) && !string.IsNullOrEmpty(card.Hausnummer.Trim()))
            {
                if (card.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.PatientHausnummer, card.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientHausnummer, card.Hausnummer.Trim());
                }
            }

            // FIELD 99
            if (!string.IsNullOrEmpty(card.AnschriftZusatz) && !string.IsNullOrEmpty(card.AnschriftZusatz.Trim()))
            {
                if (card.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.AdresseZusatz, card.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AdresseZusatz, card.AnschriftZusatz.Trim());
                }
            }

            // FIELD 96 old Postleitzahl no corret substitution is possible
            string zipCodeSubstitution = card.ZipCodeSubstitute;
            // VerifyZipCodeAndSubstitution receives the substitute by ref and may change it before
            // the check below.
            AbstractParserMethod.VerifyZipCodeAndSubstitution(card, container.Schein, ref zipCodeSubstitution);

            // The substitute is sent only when it is non-blank and the schein's FK4106 is
            // Ktab.EGK. Otherwise the card's ZipCode is sent when present.
            if (!string.IsNullOrEmpty(zipCodeSubstitution) && !string.IsNullOrEmpty(zipCodeSubstitution.Trim()) && container.Schein.FK4106 == Ktab.EGK)
            {
                // VSA-5.0-Hinweis: Dieses Feld wird nur zur Übermittlung einer gesteckten aber nicht gelesenen eGK verwendet und wird aus dem KVK-Feld ermittelt beginnend mit dem 1. Zeichen der PLZ. Bei der eGK stehen in diesem Feld die ersten 4 Zeichen der PLZ oder die WOP, da die PLZ der eGK fünfstellig übermittelt wird. Diese werden von PVS-Seite in das Feld übernommen.
                NewPackage(scheinData, FieldKey.PLZ_alt, zipCodeSubstitution.Trim());
            }
            else if (!string.IsNullOrEmpty(card.ZipCode))
            {
                NewPackage(scheinData, FieldKey.PLZ_alt, card.ZipCode);
            }

            // FIELD 98
            if (!string.IsNullOrEmpty(card.WLC) && !string.IsNullOrEmpty(card.WLC.Trim()))
            {
                // The WOP comes from the trimmed WLC. Failing that, "D" is sent only when sendWoP
                // is true and the card has no post-box WLC.
                NewPackage(scheinData, FieldKey.WOP, card.WLC.Trim());
            }
            else if (sendWoP)
            {
                // we have to set a default value because the element is missing in eGK
                if (string.IsNullOrEmpty(card.PostfachWLC) || string.IsNullOrEmpty(card.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.WOP, "D");
                }
            }

            // FIELD 97
            if (!string.IsNullOrEmpty(card.City))
            {
                // The city is cut to 40 characters and is otherwise sent as stored.
                if (card.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PatientOrt, card.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientOrt, card.City);
                }
            }

            // FIELD 103
            if (!string.IsNullOrEmpty(card.PostfachZipCode) && !string.IsNullOrEmpty(card.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PLZ_Postfach, card.PostfachZipCode.Trim());
            }

            // FIELD 104
            if (!string.IsNullOrEmpty(card.PostfachCity) && !string.IsNullOrEmpty(card.PostfachCity.Trim()))
            {
                if (card.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.OrtPostfach, card.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.OrtPostfach, card.PostfachCity.Trim());
                }
            }

            // FIELD 105
            if (!string.IsNullOrEmpty(card.Postfach) && !string.IsNullOrEmpty(card.Postfach.Trim()))
            {
                // The post box passes through CleanPostfachString first and is then cut to 8
                // characters.
                string inBoundPostfach = AbstractParserMethod.CleanPostfachString(card.Postfach);

                if (inBoundPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Postfach, inBoundPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfach, inBoundPostfach.Trim());
                }
            }

            // FIELD 106
            if (!string.IsNullOrEmpty(card.PostfachWLC) && !string.IsNullOrEmpty(card.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.WOPPostfach, card.PostfachWLC.Trim());
            }

            // FIELD 100
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                // EGKVersichertenWop is sent when the trimmed WOP has at most two characters.
                // Otherwise "00" is sent when CompareCDMVersion ranks the card's CDM version at or
                // above "5.2.0", and nothing is sent in any other case.
                NewPackage(scheinData, FieldKey.EGKVersichertenWop, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion)
                     && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.EGKVersichertenWop, _EgkKV);
            }

            // enum InsurantTypes
            // MainInsurant = 1,
            // FamilyInsurant = 3,
            // Pensioner = 5
            switch (card.InsurantType)
            {
                // Only these three insurant types produce VersichertenArt; any other value leaves
                // the field out.
                case InsurantTypes.MainInsurant:
                    NewPackage(scheinData, FieldKey.VersichertenArt, "1");
                    break;
                case InsurantTypes.FamilyInsurant:
                    NewPackage(scheinData, FieldKey.VersichertenArt, "3");
                    break;
                case InsurantTypes.Pensioner:
                    NewPackage(scheinData, FieldKey.VersichertenArt, "5");
                    break;
            }

            // Gender is always sent: W, M or X for the three known values and U for everything
            // else.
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
                default:
                    NewPackage(scheinData, FieldKey.Geschlecht, "U");
                    break;
            }
        }
    }
}
