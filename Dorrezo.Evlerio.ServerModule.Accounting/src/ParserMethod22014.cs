/*
 * Builds the KVDT 2014 export as trees of PackageData and sub-packages, each entry keyed by a
 * FieldKey. The header and footer packages (Adt0/Adt9, Con0/Con9) frame the export, and BESA and
 * RVSA carry practice-level data. One Schein package is built per treatment case in Parse0101 to
 * Parse0104. Each Schein parser first calls ParseCommonPackages, which adds patient (3000), case
 * (4000), service (5000), diagnosis (6000) and permanent-diagnosis (3670) fields in that order,
 * then sets the package Type and adds the fields for its Schein kind. Parse3000 throws when a
 * membership number has the wrong format, which stops that Schein. ParseRvsa reads certificates
 * from the database and per-cost-center RoundRobin properties from the property service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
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
    /// Transfer module for creating & transferring kvdt data in the 2014 format. 
    /// </summary>
    internal class ParserMethod22014 : AbstractParserMethod
    {
        #region Constructor

        /// <summary>
        /// Constructor for Standard
        /// </summary>
        /// <param name="config">AccountingConfig <see cref="AccountingConfig"/> of the actual quarter</param>
        /// <param name="costCenter">Current <see cref="CostCenter"/> (work/cost center) the accounting should be done for</param>
        public ParserMethod22014(
            AccountingConfig config, 
            CostCenter costCenter)
            : base(config, costCenter) { }

        #endregion

        #region Adt0, Adt9, Con0, Con9

        /// <summary>
        /// Returns an Adt9 package with no fields; it only marks the end of the data block.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            var packages = new PackageData
            {
                Type = PackageDataType.Adt9,
            };
            return packages;
        }

        /// <summary>
        /// Builds the Adt0 header from adt0Info. Most fields are added even when their value is
        /// null or empty. Fk0125, Fk0111, Fk0131 and Fk0132 are added only when non-empty, and
        /// FK9250 goes through NewOptionalPackage.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var packages = new PackageData
            {
                Type = PackageDataType.Adt0,
            };

            NewPackage(packages, FieldKey.OrderIdentification, adt0Info.KbvNumber);
            // The receiver number is not taken from adt0Info; GetEmpfaenger9102FromBSNR derives it
            // from the BSNR.
            NewPackage(packages, FieldKey.ReceivingAGNumber, GetEmpfaenger9102FromBSNR());
            NewPackage(packages, FieldKey.DataSenderArea, adt0Info.FK9212);
            NewPackage(packages, FieldKey.DataReceiverName, adt0Info.Fk0102); // KBV
            NewPackage(packages, FieldKey.SenderFunctionalDept, adt0Info.Fk0121);
            NewPackage(packages, FieldKey.SenderInstitutionalDept, adt0Info.Fk0122);
            NewPackage(packages, FieldKey.SenderSecondInstitution, adt0Info.Fk0123);
            NewPackage(packages, FieldKey.ReceiverFunctionalDept, adt0Info.Fk0124);
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(packages, FieldKey.ReceiverInstitutionalDept, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(packages, FieldKey.SenderBSNR, adt0Info.Fk0111);
            }

            NewPackage(packages, FieldKey.Copyright, adt0Info.Fk0126);
            NewPackage(packages, FieldKey.ApprovalIdentifier, adt0Info.Fk0127);
            NewPackage(packages, FieldKey.ApprovalDate, adt0Info.Fk0128);

            NewPackage(packages, FieldKey.TestFlag, adt0Info.Fk0129);
            NewPackage(packages, FieldKey.PublisherControlID, adt0Info.Fk0130);

            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(packages, FieldKey.Telefon, adt0Info.Fk0131);
            }

            NewPackage(packages, FieldKey.SuchbegriffSDID, adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(packages, FieldKey.Email, adt0Info.Fk0132);
            }

            // The export date is the server's current date in invariant ddMMyyyy form, so 3 March
            // 2014 gives "03032014". The value changes if an export runs across midnight.
            NewPackage(packages, FieldKey.ExportDate, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter is the ToString form of the current accounting configuration's Quartal,
            // so its format depends on that type.
            NewPackage(packages, FieldKey.Quarter, CurrentAccountingConfig.Quartal.ToString());
            
            NewOptionalPackage(packages, FieldKey.FK9250, adt0Info.FK9250);

            return packages;
        }

        /// <summary>
        /// Builds the Con0 container header. The caller supplies the destination encoding sign and
        /// the contained-packages string and must format them as the format requires; they are
        /// passed through unchanged.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            var packages = new PackageData
            {
                Type = PackageDataType.Con0,
            };
            // The TransmissionAgency field receives today's date in ddMMyyyy form, the same format
            // as the Adt0 export date.
            NewPackage(packages, FieldKey.TransmissionAgency, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(packages, FieldKey.DataDestinationEncoding, destEncodingSign);
            NewPackage(packages, FieldKey.ContainedPackages, containedPackages);
            return packages;
        }

        /// <summary>
        /// Returns a Con9 package with no fields, closing the container opened by ParseCon0.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            var packages = new PackageData
            {
                Type = PackageDataType.Con9,
            };
            return packages;
        }
        #endregion

        #region Praxis

        /// <summary>
        /// Callers receive null instead of an empty package here, so any code that walks the
        /// returned packages must check for null.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            // PRAX is not longer available in 22014
            return null;
        }

        #endregion

        #region BESA, RVSA

        /// <summary>
        /// Builds the BESA package by handing all Scheine to ParseBSNRs0201, which fills the
        /// practice-site entries; the third argument is passed as null.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var packages = new PackageData
            {
                Type = PackageDataType.Besa,
            };
            ParseBSNRs0201(packages, scheine, null);
            return packages;
        }

        /// <summary>
        /// Returns null when no BSNR/LANR pairs are found or when no billed service matches a
        /// round-robin certificate GOP. Otherwise it returns an Rvsa package with one RVA_BSNR
        /// entry per BSNR key, each holding participation, transport-unit and analyte details.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // bsnrLas is keyed by BSNR; only its keys are used below, and each key yields one
            // RVA_BSNR entry.
            var bsnrLas = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData packages = null;
            if (bsnrLas.Count > 0)
            {
                using (var dbContext = new DbContext())
                {
                    // The one-element array keeps its default value of zero; it is passed with
                    // cost center 0, an empty string and DateTime.MinValue to fetch the
                    // certificate list used for the GOP check.
                    var laNrList = new long[1];
                    var certificates = new RoundRobinData(dbContext).GetRVCertificates(0, string.Empty, laNrList, DateTime.MinValue);
                    // The loop collects distinct certificate GOPs, so a GOP held by several
                    // certificates appears once in certGOPs.
                    var certGOPs = new List<string>();
                    foreach (var certificate in certificates)
                    {
                        if (!certGOPs.Contains(certificate.GOP))
                        {
                            certGOPs.Add(certificate.GOP);
                        }
                    }
                    // The three nested loops set containsCertificates at the first service whose
                    // FK5001 matches a certificate GOP, and the break checks leave all levels at
                    // once. A single match in any Schein is enough to build the package.
                    bool containsCertificates = false;
                    foreach (var schein in scheine)
                    {
                        foreach (var list in schein.Leistung.Values)
                        {
                            foreach (var leistung in list)
                            {
                                if (certGOPs.Contains(leistung.FK5001))
                                {
                                    containsCertificates = true;
                                    break;
                                }
                            }
                            if (containsCertificates)
                            {
                                break;
                            }
                        }
                        if (containsCertificates)
                        {
                            break;
                        }
                    }
                    if (containsCertificates)
                    {
                        // Round Robin Certificates found
                        packages = new PackageData
                        {
                            Type = PackageDataType.Rvsa,
                        };
                        // Every BSNR key must resolve to a cost center. If one does not, the
                        // exception below ends the whole RVSA build and no partial package is
                        // returned.
                        foreach (var kvp in bsnrLas)
                        {
                            var costCenter = FindCostCenterByBSNR(kvp.Key);
                            if (costCenter != null)
                            {
                                var pkg = NewPackage(packages, FieldKey.RVA_BSNR, kvp.Key);
                                // The RoundRobin properties are read per cost center, so two BSNRs
                                // can report different participation, transport-unit and material
                                // settings.
                                var roundrobinProperties = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                                var provides = roundrobinProperties.GetBoolean("RV_Participation", false);
                                var treatmentOption = roundrobinProperties.GetInt64("RV_UnitUse", 0);
                                // RV_Materials is a '|'-separated list of flags, where position
                                // n-1 belongs to MaterialID n. For "1|0|1", MaterialIDs 1 and 3
                                // are flagged and MaterialID 2 is not. An empty setting yields one
                                // empty element, which matches no MaterialID.
                                var materialDonation = (roundrobinProperties.GetString("RV_Materials", String.Empty)).Split('|');
                                // A cost center that does not participate gets only
                                // RVA_AngebotTeilnahme "0" (in the else branch) and no certificate
                                // details.
                                if (provides)
                                {
                                    var subPackage = NewPackage(pkg, FieldKey.RVA_AngebotTeilnahme, "1");
                                    var laNrList1 = new long[1];
                                    // The certificates for this cost center are fetched again
                                    // using its ID, separately from the global list used for the
                                    // GOP check.
                                    var costCenterCertificates = new RoundRobinData(dbContext).GetRVCertificates(costCenter.ID, string.Empty, laNrList1, DateTime.MinValue);
                                    // If the cost center has no certificates, the participation
                                    // package stays at "1" with no transport-unit or analyte
                                    // children.
                                    if (costCenterCertificates != null && costCenterCertificates.Count > 0)
                                    {
                                        // RV_UnitUse 0 produces one Transporteinheiten "0" entry
                                        // with no children. Any other value is written as-is and
                                        // may get one child per flagged type-2 certificate.
                                        if (treatmentOption == 0)
                                        {
                                            // No regular transporting units
                                            NewPackage(subPackage, FieldKey.RVA_Transporteinheiten, treatmentOption.ToString());
                                        }
                                        else
                                        {
                                            // Regular transporting units
                                            var transporterPkg = NewPackage(subPackage, FieldKey.RVA_Transporteinheiten, treatmentOption.ToString());
                                            // Only certificates with Typ 2 whose material flag is
                                            // "1" add an RVA_Infustionslaufart entry (Unittyp)
                                            // with an RVA_Zupnummer child (Manufacturer).
                                            for (int i = 0; i < costCenterCertificates.Count; i++)
                                            {
                                                if (costCenterCertificates[i].Typ == 2 /* Material ID*/)
                                                {
                                                    // The range check keeps MaterialID inside the flag
                                                    // array. MaterialID 0, a negative value, or a value
                                                    // above the number of flags is treated as not
                                                    // flagged instead of indexing out of bounds.
                                                    if (costCenterCertificates[i].MaterialID > 0 && costCenterCertificates[i].MaterialID <= materialDonation.Length && materialDonation[costCenterCertificates[i].MaterialID - 1] == "1" /* Material Donation ? 1 : 0*/)
                                                    {
                                                        NewPackage(NewPackage(transporterPkg, FieldKey.RVA_Infustionslaufart, costCenterCertificates[i].Unittyp), FieldKey.RVA_Zupnummer, costCenterCertificates[i].Manufacturer);
                                                    }
                                                }
                                            }
                                        }
                                        // Contained analyzer
                                        for (int i = 0; i < costCenterCertificates.Count; i++)
                                        {
                                            // The identifier defaults to 0 and takes the
                                            // certificate Typ only when its material is flagged,
                                            // except that Typ 2 with RV_UnitUse 0 stays 0. For
                                            // example, flagged Typ 2 with RV_UnitUse 3 gives "2",
                                            // flagged Typ 2 with RV_UnitUse 0 gives "0", and an
                                            // unflagged certificate gives "0".
                                            long RVA_Knz = 0;
                                            if (costCenterCertificates[i].MaterialID > 0 && costCenterCertificates[i].MaterialID <= materialDonation.Length && materialDonation[costCenterCertificates[i].MaterialID-1] == "1")
                                            {
                                                if (treatmentOption == 0 && costCenterCertificates[i].Typ == 2 /* Material ID*/)
                                                {
                                                    RVA_Knz = 0;
                                                }
                                                else
                                                {
                                                    RVA_Knz = costCenterCertificates[i].Typ;
                                                }
                                            }
                                            // Every certificate of the cost center adds an
                                            // RVA_Analysennummern entry (AnalytID) with an
                                            // RVA_Analysenkennung child, whether or not its
                                            // material is flagged.
                                            NewPackage(NewPackage(subPackage, FieldKey.RVA_Analysennummern, costCenterCertificates[i].AnalytID), FieldKey.RVA_Analysenkennung, RVA_Knz.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    NewPackage(pkg, FieldKey.RVA_AngebotTeilnahme, "0");
                                }
                            }
                            else
                            {
                                throw new InsufficientPrivilegesException(
                                    "Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }
            return packages;
        }

        #endregion

        #region KVDT

        /// <summary>
        /// Builds a 0104 Schein: the common fields first, then the Type. Treatment duration,
        /// treatment-type key and FK4243 are added only when the Schein is a NotfallSchein; other
        /// Schein kinds get only the common fields.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0104;

            var schein = container.Schein as NotfallSchein;
            if (schein != null)
            {
                if ((schein.FK4125Von.HasValue) && (schein.FK4125Bis.HasValue))
                {
                    // The duration field is the start date and end date concatenated as 16 digits.
                    // 1 April 2014 to 15 April 2014 gives "0104201415042014". Nothing is written
                    // unless both dates are set.
                    NewPackage(scheinData, FieldKey.DurationOfTreatment, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }

            if (schein != null)
            {
                NewOptionalPackage(scheinData, FieldKey.BehandlungsartSchluessel, schein.FK4126);
                // FK4243 is added with NewPackage even when empty, unlike FK4126, which uses
                // NewOptionalPackage.
                NewPackage(scheinData, FieldKey.BehandlungsartTextdatei, schein.FK4243);
            }
            
            return scheinData;
        }

        /// <summary>
        /// Builds a 0103 Schein. The treatment date and delivery date work for any Schein type. The
        /// sub-group fields, school days and FK4334 need a BelegaerztlicheBehandlung and are
        /// skipped by the early return otherwise.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0103;

            var schein = container.Schein as BelegaerztlicheBehandlung;
            // The date comes from container.Schein, not from the cast result, so it is written
            // even when the cast fails.
            NewPackage(scheinData, FieldKey.DateOfBelegarztlicheBehandlung, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            if (schein != null)
                NewOptionalPackage(scheinData, FieldKey.BehandlungsartSchluessel, schein.FK4126);
 
            //additional 103 specific mandatory parameter
            if (container.Patient.DayOfDelivery.HasValue)
            {
                // FK4338 is filled from the patient's DayOfDelivery and is added only when that
                // date is set.
                NewPackage(scheinData, FieldKey.FK4338, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (schein == null)
            {
                // A Schein of another type ends here with only the common fields, the treatment
                // date and, if present, the delivery date.
                return scheinData;
            }

            //HBA and DMP specific mandatory parameter
            switch (schein.FK4239)
            {
                // For this sub-group, FK4305, FK4307 and FK4308 are always added through AddTo
                // with a length argument of 60, and FK4318 with its FK4342 child is always added.
                // In the default branch, FK4318/FK4342 appear only when FK4218 is non-empty.
                case ScheinUntergruppe.HonorarbaerztlicheBelegbehandlung:
                    AddTo(scheinData, FieldKey.FK4305, schein.FK4205, 60);
                    AddTo(scheinData, FieldKey.FK4307, schein.FK4207, 60);
                    AddTo(scheinData, FieldKey.FK4308, schein.FK4208, 60);
                    NewPackage(NewPackage(scheinData, FieldKey.FK4318, schein.FK4218), FieldKey.FK4342, schein.FK4242);
                    break;
                default:
                    if (!string.IsNullOrEmpty(schein.FK4218))
                    {
                        NewPackage(NewPackage(scheinData, FieldKey.FK4318, schein.FK4218), FieldKey.FK4342, schein.FK4242);
                    }
                    break;
            }

            // Each FK4233 entry adds one FK4333 field made of its start and end dates in ddMMyyyy,
            // concatenated to 16 digits. An empty list adds nothing.
            foreach (var schultag in schein.FK4233)
            {
                NewPackage(scheinData, FieldKey.FK4333, schultag.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schultag.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            //additional 103 specific Enum parameter
            if ((schein != null) && (schein.FK4204))
            {
                // FK4334 is written as "1" only when FK4204 is true; when it is false the field is
                // omitted, not sent as "0".
                NewPackage(scheinData, FieldKey.FK4334, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Builds a 0102 referral Schein. The common fields, the treatment date and the delivery
        /// date are added for any Schein type. All referral-specific fields need an Ueberweisung
        /// and are skipped by the early return otherwise.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0102;

            NewPackage(scheinData, FieldKey.DateOfBelegarztlicheBehandlung, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            var schein = container.Schein as Ueberweisung;
            if (schein != null)
            {
                if ((schein.FK4125Von.HasValue) && (schein.FK4125Bis.HasValue))
                {
                    // Same 16-digit start-plus-end format as in Parse0104, written only when both
                    // dates are present.
                    NewPackage(scheinData, FieldKey.DurationOfTreatment, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }
            if (schein != null)
                NewOptionalPackage(scheinData, FieldKey.BehandlungsartSchluessel, schein.FK4126);

            //additional 102 specific mandatory parameter
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK4338, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (schein == null)
            {
                return scheinData;
            }

            //HBA and DMP specific mandatory parameter
            switch (schein.FK4239)
            {
                // For sub-groups 333 and 31, FK4305 is added even when FK4205 is null, so these
                // cases always carry the field. In the default branch, each of the three fields is
                // added only when its source is not null.
                case ScheinUntergruppe.HonorarbaerztlicheBehandlung333:
                case ScheinUntergruppe.BehandlungsfallmitDMPKennzeichnung31:
                    AddTo(scheinData, FieldKey.FK4305, schein.FK4205, 60);
                    if (schein.FK4207 != null)
                    {
                        AddTo(scheinData, FieldKey.FK4307, schein.FK4207, 60);
                    }
                    if (schein.FK4208 != null)
                    {
                        AddTo(scheinData, FieldKey.FK4308, schein.FK4208, 60);
                    }
                    break;

                default:
                    if (schein.FK4205 != null)
                    {
                        AddTo(scheinData, FieldKey.FK4305, schein.FK4205, 60);
                    }
                    if (schein.FK4207 != null)
                    {
                        AddTo(scheinData, FieldKey.FK4307, schein.FK4207, 60);
                    }
                    if (schein.FK4208 != null)
                    {
                        AddTo(scheinData, FieldKey.FK4308, schein.FK4208, 60);
                    }
                    break;
            }

            //HBA and DMP specific optional parameter
            if (!string.IsNullOrEmpty(schein.FK4218))
            {
                // A non-empty FK4218 adds FK4318 with an FK4342 child. Otherwise FK4319 is added
                // from FK4219 even if that is empty, so exactly one of the two forms is always
                // present.
                NewPackage(NewPackage(scheinData, FieldKey.FK4318, schein.FK4218), FieldKey.FK4342, schein.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK4319, schein.FK4219);
            }

            //additional 102 specific optional parameter
            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                // FK4320 is added only when FK4220 is non-empty.
                NewPackage(scheinData, FieldKey.FK4320, schein.FK4220);
            }
            
            //additional 102 specific and DMPspecific subPackage with mandatory/optional parameter
            switch (schein.FK4239)
            {
                // For sub-groups 31 and 32, the referral type sets FK4321 as follows:
                // Ueberweisung4 gives "4", MitBehandlungsauftrag1 gives "1",
                // ZurKonsiliaruntersuchung2 gives "2", and ZurMitBehandlung3 gives "3", or "1"
                // under sub-group 32. Any other FK4221 value adds no FK4321.
                case ScheinUntergruppe.BehandlungsfallmitDMPKennzeichnung31:
                case ScheinUntergruppe.ChronischkrankeKinder32:
                    switch (schein.FK4221)
                    {
                        case UeberweisungsArt.Ueberweisung4:
                            NewPackage(scheinData, FieldKey.FK4321, "4");
                            break;
                        case UeberweisungsArt.MitBehandlungsauftrag1:
                            NewPackage(scheinData, FieldKey.FK4321, "1");
                            break;
                        case UeberweisungsArt.ZurKonsiliaruntersuchung2:
                            NewPackage(scheinData, FieldKey.FK4321, "2");
                            break;
                        case UeberweisungsArt.ZurMitBehandlung3:
                            if (schein.FK4239 == ScheinUntergruppe.ChronischkrankeKinder32)
                            {
                                NewPackage(scheinData, FieldKey.FK4321, "1");
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.FK4321, "3");
                            }
                            break;
                    }
                    // FK4317 with its FK4341 child, and FK4329, are added only for these two
                    // sub-groups and only when their source text is non-empty.
                    if (!string.IsNullOrEmpty(schein.FK4217))
                    {
                        NewPackage(NewPackage(scheinData, FieldKey.FK4317, schein.FK4217), FieldKey.FK4341, schein.FK4241);
                    }
                    if (!string.IsNullOrEmpty(schein.FK4229))
                    {
                        NewPackage(scheinData, FieldKey.FK4329, schein.FK4229);
                    }
                    break;
                default:
                    break;
            }
            
            //additional 102 specific package
            if (schein.FK4234)
            {
                // The psychotherapy block is added only when FK4234 is set; the dates and approved
                // services come from FK4235.
                ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            ////additional 102, 103 and 101 specific Enum
            if ((schein != null) && (schein.FK4204))
            {
                // The null check always passes at this point because of the early return above;
                // FK4334 is added only when FK4204 is true.
                NewPackage(scheinData, FieldKey.FK4334, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Builds a 0101 Schein. There is no early return, so every AmbulanteBehandlung-specific
        /// step carries its own null check and a Schein of another type simply skips them.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0101;

            NewPackage(scheinData, FieldKey.DateOfBelegarztlicheBehandlung, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            var schein = container.Schein as AmbulanteBehandlung;
            if (schein != null)
            {
                if ((schein.FK4125Von.HasValue) && (schein.FK4125Bis.HasValue))
                {
                    NewPackage(scheinData, FieldKey.DurationOfTreatment, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }
            if (schein != null)
                NewOptionalPackage(scheinData,FieldKey.BehandlungsartSchluessel, schein.FK4126);

            //additional 101 specific mandatory parameter
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK4338, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            //additional 101 specific subPackages
            if ((schein != null) && (schein.FK4234))
            {
                ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            if ((schein != null) && (schein.FK4236))
            {
                // FK4336 is written as "1" only when FK4236 is true and is omitted otherwise.
                NewPackage(scheinData, FieldKey.FK4336, "1");
            }

            ////additional 102, 103 and 101 specific Enum
            if ((schein != null) && (schein.FK4204))
            {
                NewPackage(scheinData, FieldKey.FK4334, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Always adds one AnerkennungvonPsychotherapie "1" package, even for an empty list. Each
        /// approval entry becomes an FK4335 date child holding an optional FK4347 end date and the
        /// approved services that ParseBewilligteLeistung adds under it.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            var psychoPkg = NewPackage(scheinData, FieldKey.AnerkennungvonPsychotherapie, "1");
            foreach (FK4235 item in anerkennungsBescheidDatums)
            {
                var item_pkg = NewPackage(psychoPkg, FieldKey.FK4335, item.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                // Enddatum
                if (item.FK4247.HasValue)
                {
                    NewPackage(item_pkg, FieldKey.FK4347, item.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
                ParseBewilligteLeistung(item, item_pkg);
            }
        }

        /// <summary>
        /// Adds the fields shared by all Schein kinds in a fixed order: patient 3000, case 4000,
        /// services 5000, diagnoses 6000, then permanent diagnoses 3670. The AKR flag is read once
        /// from the current cost center and passed to both diagnosis parsers.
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
        /// Adds one entry per permanent diagnosis. When AKR is active, diagnoses that are not
        /// billing-relevant are skipped; when AKR is off, all are sent.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var item in container.PermanentDiagnoses)
            {
                if (AKRAktiv && !item.IsAbrechnungsrelevant)
                    continue;

                var diag = NewPackage(scheinData, FieldKey.ZusatzangabeDiagnosenObjektKuerzel, item.PermanentDiagnosis.FK3673);
                // The sureness code from FK3674 is always added here, unlike Parse6000, which
                // checks for Undefined first.
                NewPackage(diag, FieldKey.ZusatzangabeDiagnosenObjektKurztext, DiagnosticSurenessToString(item.FK3674)); 
                
                // An undefined side localization adds no side field.
                if (item.FK3675 != SideLocalization.Undefiniert)
                {
                    NewPackage(diag, FieldKey.ZusatzangabeDiagnosenObjektSTZ, SideLocalizationToString(item.FK3675));
                }
                // Both free texts go through AddTo with a length argument of 60, the same as the
                // other long texts in this file.
                AddTo(diag, FieldKey.ZusatzangabeDiagnosenObjektDurch, item.FK3676, 60); 
                AddTo(diag, FieldKey.ZusatzangabeDiagnosenObjektDis, item.FK3677, 60);
            }
        }

        /// <summary>
        /// Adds one FK6001 entry per diagnosis, with the same AKR filter as Parse3670.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var item in container.Diagnoses)
            {
                if (AKRAktiv && !item.IsAbrechnungsrelevant)
                    continue;

                var diag = NewPackage(scheinData, FieldKey.FK6001, item.CustomDiagnosis.Diagnosis.FK6001);
                // Sureness is written only when it is neither Undefined nor outside the enum's
                // defined values. A value cast from an unknown integer is therefore dropped
                // instead of being converted.
                if (item.FK6003 != DiagnosticSureness.Undefined && Enum.IsDefined(typeof(DiagnosticSureness), item.FK6003))
                {
                    NewPackage(diag, FieldKey.FK6002, DiagnosticSurenessToString(item.FK6003));
                }
                if (item.FK6004 != SideLocalization.Undefiniert)
                {
                    NewPackage(diag, FieldKey.FK6004, SideLocalizationToString(item.FK6004));
                }
                AddTo(diag, FieldKey.FK6005, item.FK6006, 60);
                AddTo(diag, FieldKey.FK6007, item.FK6008, 60); 
            }
        }

        /// <summary>
        /// For each visit, one service-date package in ddMMyyyy form holds that visit's services.
        /// Each service gets its fee number, an optional multiplier, additional-data fields,
        /// grouped sub-packages, OPS/ICD pairs, BSNR, LANR and an optional ASV team number.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (var visit in container.Leistung.Keys)
            {
                var visit_pkg = NewPackage(scheinData, FieldKey.LeistungsdatumDatum, visit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                foreach (var leistung in container.Leistung[visit])
                {
                    var leistung_pkg = NewPackage(visit_pkg, FieldKey.LeistungsdatumObjektGebuehrenNummer, leistung.FK5001);
                    // The multiplier is sent only for quantities 2 to 99 and padded to two digits,
                    // so 5 gives "05". A quantity of 1 or of 100 and more sends no multiplier.
                    if ((leistung.Quantity > 1) && (leistung.Quantity < 100))
                    {
                        NewPackage(leistung_pkg, FieldKey.LeistungsdatumObjektMultiplikator, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }
                    // The packages below are created with a null parent and attached to the
                    // service only after the switch. This gives them a fixed order and nesting
                    // whatever order the additional data arrive in.
                    SubPackageData zusatzAngabe_pkg = null;
                    SubPackageData klartext_pkg = null;
                    SubPackageData func_pkg = null; // FK5006
                    SubPackageData treffer_pkg = null;
                    SubPackageData zusatzAngabenPlainOP1_pkg = null;
                    SubPackageData refList_pkg = null;
                    SubPackageData anaesthesieZeitenBe_pkg = null;
                    SubPackageData anaesthesieZeitenBeGN_pkg = null;
                    var OPSListe = new List<LeistungsZusatz>(); // FK5035
                    var ICDListe = new List<LeistungsZusatz>(); // FK5041
                    SubPackageData anaesthesieZeitenGRB_pkg = null; // FK5070
                    SubPackageData anaesthesieZeitenGN_pkg = null; // FK5071

                    // GetAllZusatztexteForZusatz merges all texts of one additional-data kind into
                    // one string. Text that is empty or whitespace-only is ignored.
                    string zusatztextList = GetAllZusatztexteForZusatz(GnrZusatzangabe.Gnr5011_Bezeichnung_Gebuehrenordnungsposition, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztextList) && !string.IsNullOrEmpty(zusatztextList.Trim()))
                    {
                        // The 5011 text is held back and used only as an FK5005 child of FK5006.
                        // If the service has no 5012 entry, the text is not sent.
                        treffer_pkg = NewPackage((SubPackageData)null, FieldKey.FK5005, zusatztextList);
                    }

                    zusatztextList = GetAllZusatztexteForZusatz(GnrZusatzangabe.Gnr5015_Bereich_der_Messstrecke, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztextList) && !string.IsNullOrEmpty(zusatztextList.Trim()))
                    {
                        // The 5015, 5016, 5009 and 5038 texts are added right away through
                        // AddChunkedDataToPackage with a length argument of 60. For this reason,
                        // these kinds are ignored inside the switch below.
                        AddChunkedDataToPackage(leistung_pkg, FieldKey.FK5008, zusatztextList, 60);
                    }

                    zusatztextList = GetAllZusatztexteForZusatz(GnrZusatzangabe.Gnr5016_Anzahl_der_Messpunkte, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztextList) && !string.IsNullOrEmpty(zusatztextList.Trim()))
                    {
                        AddChunkedDataToPackage(leistung_pkg, FieldKey.FK5009, zusatztextList, 60);
                    }

                    zusatztextList = GetAllZusatztexteForZusatz(GnrZusatzangabe.Gnr5009_Spezifikation_zur_Diagnostik, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztextList) && !string.IsNullOrEmpty(zusatztextList.Trim()))
                    {
                        AddChunkedDataToPackage(leistung_pkg, FieldKey.FK5003, zusatztextList, 60);
                    }

                    zusatztextList = GetAllZusatztexteForZusatz(GnrZusatzangabe.Gnr5038_Besondere_Anforderungen, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztextList) && !string.IsNullOrEmpty(zusatztextList.Trim()))
                    {
                        AddChunkedDataToPackage(leistung_pkg, FieldKey.FK5023, zusatztextList, 60);
                    }

                    zusatztextList = GetAllZusatztexteForZusatz(GnrZusatzangabe.Gnr5072_Anzahl_Anaesthesieminuten_GRB, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztextList) && !string.IsNullOrEmpty(zusatztextList.Trim()))
                    {
                        // The merged 5072 and 5073 texts are held back and sent only as children
                        // of FK5038 and FK5039, the packages filled from the 5070 and 5071 entries
                        // in the switch below.
                        anaesthesieZeitenGRB_pkg = NewPackage((SubPackageData)null, FieldKey.FK5070, zusatztextList);
                    }

                    zusatztextList = GetAllZusatztexteForZusatz(GnrZusatzangabe.Gnr5073_Anzahl_Anaesthesieminuten_GNR, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztextList) && !string.IsNullOrEmpty(zusatztextList.Trim()))
                    {
                        anaesthesieZeitenGN_pkg = NewPackage((SubPackageData)null, FieldKey.FK5071, zusatztextList);
                    }

                    // Fields mapped directly to the service are added once per entry, so
                    // duplicates repeat. For the held-back kinds (5021, 5043, 5012, 5020, 5042,
                    // 5070, 5071), a later entry replaces the earlier package, so only the last
                    // one is sent.
                    foreach (LeistungsZusatz leistungszusatz in leistung.Zusatzangaben)
                    {
                        switch (leistungszusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Gnr5025_FarbcodierungMessergebnisse:
                                NewPackage(leistung_pkg, FieldKey.FK5017, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5036_Nummer_im_Trainingszentrenkatalog:
                                NewPackage(leistung_pkg, FieldKey.FK5021, leistungszusatz.Zusatztext);
                                break;

                            // For Schein type Ueberweisungsschein, the 5017 entry is not sent.
                            case GnrZusatzangabe.Gnr5017_Bedarfskennzeichen:
                                //Skip this info for overview requests
                                if (container.Schein.ScheinType != ScheinType.Ueberweisungsschein)
                                {
                                    NewPackage(leistung_pkg, FieldKey.FK5010, leistungszusatz.Zusatztext);
                                }
                                break;

                            case GnrZusatzangabe.Gnr5018_Kategorisierung_Frequenz:
                                NewPackage(leistung_pkg, FieldKey.FK5011, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5008_DIN66078_Laboratoriumskategorie:
                                NewPackage(leistung_pkg, FieldKey.FK5002, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5026_Loesungsgrad_Toleranz:
                                NewPackage(leistung_pkg, FieldKey.FK5018, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5019_Kategorisierung_Dringlichkeit:
                                NewPackage(leistung_pkg, FieldKey.FK5012, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5037_Nummer_im_bestaetigenden_Neurofeedback_Protokoll:
                                NewPackage(leistung_pkg, FieldKey.FK5022, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5023_Verfahrensspezifikationen:
                                NewPackage(leistung_pkg, FieldKey.FK5015, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5021_Klartext_Leistungsbezeichnung:
                                klartext_pkg = NewPackage((SubPackageData)null, FieldKey.FK5014, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5043_Funktionscodedatenfeld:
                                zusatzAngabenPlainOP1_pkg = NewPackage((SubPackageData)null, FieldKey.FK5028, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5012_Untersuchungsmaterial_Entnahmeort:
                                func_pkg = NewPackage((SubPackageData)null, FieldKey.FK5006, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5034_Klartext_Teleradiologische_Verbindung:
                                NewPackage(leistung_pkg, FieldKey.FK5019, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5035_OPS_GOP:
                                OPSListe.Add(leistungszusatz);
                                break;

                            case GnrZusatzangabe.Gnr5024_Funktionsdiagnostik_Einheit:
                                NewPackage(leistung_pkg, FieldKey.FK5016, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5013_Zeitdauer_bis_Analyse_Befund:
                                // The text is left-padded with zeros to three characters, so "7"
                                // gives "007". Longer texts are sent unchanged.
                                NewPackage(leistung_pkg, FieldKey.FK5007, leistungszusatz.Zusatztext.PadLeft(3, '0'));
                                break;

                            case GnrZusatzangabe.Gnr5006_EBM_Basisnummer:
                                NewPackage(leistung_pkg, FieldKey.FK5004, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5002_Ausschlussreferenzliste:
                                NewPackage(leistung_pkg, FieldKey.FK5000, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5020_QuartalEvaluation:
                                zusatzAngabe_pkg = NewPackage((SubPackageData)null, FieldKey.FK5013, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5041_ICD:
                                ICDListe.Add(leistungszusatz);
                                break;

                            case GnrZusatzangabe.Gnr5040_Hinweis_Tumor_Diagnosegruppe:
                                NewPackage(leistung_pkg, FieldKey.FK5025, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5042_Menge_Implantatkosten:
                                refList_pkg = NewPackage((SubPackageData)null, FieldKey.FK5027, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5044_Wert_Medizinisch_Technische_Leistung_MTLS:
                                NewPackage(leistung_pkg, FieldKey.FK5029, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5070_Anzahl_Anaesthesieminuten_GRB:
                                // An empty minutes text is replaced by "999999" instead of leaving
                                // the field empty; the same holds for 5071 below.
                                anaesthesieZeitenBe_pkg = NewPackage((SubPackageData)null, FieldKey.FK5038, string.IsNullOrEmpty(leistungszusatz.Zusatztext) ? "999999" : leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gnr5071_Anzahl_Anaesthesieminuten_GNR:
                                anaesthesieZeitenBeGN_pkg = NewPackage((SubPackageData)null, FieldKey.FK5039, string.IsNullOrEmpty(leistungszusatz.Zusatztext) ? "999999" : leistungszusatz.Zusatztext);
                                break;

                            // These kinds produce no field inside the loop. Any kind missing from
                            // the switch also falls through without effect.
                            case GnrZusatzangabe.Gnr5003_Ausschlussreferenztext:
                            case GnrZusatzangabe.Gnr5004_InhaltlicherAusschluss:
                            case GnrZusatzangabe.Gnr5005_Alternativleistung:
                            case GnrZusatzangabe.Gnr5007_EBM_Materialkosten:
                            case GnrZusatzangabe.Gnr5009_Spezifikation_zur_Diagnostik:
                            case GnrZusatzangabe.Gnr5010_Verweis:
                            case GnrZusatzangabe.Gnr5011_Bezeichnung_Gebuehrenordnungsposition:
                            case GnrZusatzangabe.Gnr5014_LaborkostenzusaetzlicheMaterialien:
                            case GnrZusatzangabe.Gnr5015_Bereich_der_Messstrecke:
                            case GnrZusatzangabe.Gnr5016_Anzahl_der_Messpunkte:
                            case GnrZusatzangabe.Gnr5022_Verfahrensspezifische_Kodes:
                            case GnrZusatzangabe.Gnr5027_Nummer_der_Prozedur:
                            case GnrZusatzangabe.Gnr5028_Erlaeuterung_zur_Prozedur:
                            case GnrZusatzangabe.Gnr5029_Ergebnisee_gemaess_Prozedur_MVP:
                            case GnrZusatzangabe.Gnr5030_Strukturierung_durch_Klassifikation_oder_Score:
                            case GnrZusatzangabe.Gnr5031_Stadium_grad:
                            case GnrZusatzangabe.Gnr5032_Version_des_Score_Systems:
                            case GnrZusatzangabe.Gnr5033_Score_Ergebnisse:
                            case GnrZusatzangabe.Gnr5038_Besondere_Anforderungen:
                            case GnrZusatzangabe.Gnr5039_Punktzahl:
                                break;
                        }
                    }

                    // Grouped packages are attached in this order: FK5006 with an FK5005 child,
                    // FK5013 with FK5014, FK5027 with FK5028, FK5038 with FK5070, and FK5039 with
                    // FK5071. A child whose parent kind is missing is dropped.
                    if (func_pkg != null)
                    {
                        if (treffer_pkg != null)
                        {
                            AddChunkedDataToPackage(func_pkg, FieldKey.FK5005, treffer_pkg.Value, 60);
                        }
                        leistung_pkg.SubPackages.AddLast(func_pkg);
                    }

                    if (zusatzAngabe_pkg != null)
                    {
                        if (klartext_pkg != null)
                        {
                            zusatzAngabe_pkg.SubPackages.AddLast(klartext_pkg);
                        }
                        leistung_pkg.SubPackages.AddLast(zusatzAngabe_pkg);
                    }

                    if (refList_pkg != null)
                    {
                        if (zusatzAngabenPlainOP1_pkg != null)
                        {
                            refList_pkg.SubPackages.AddLast(zusatzAngabenPlainOP1_pkg);
                        }
                        leistung_pkg.SubPackages.AddLast(refList_pkg);
                    }

                    if (anaesthesieZeitenBe_pkg != null)
                    {
                        if (anaesthesieZeitenGRB_pkg != null)
                        {
                            AddChunkedDataToPackage(anaesthesieZeitenBe_pkg, FieldKey.FK5070, anaesthesieZeitenGRB_pkg.Value, 60);
                        }
                        leistung_pkg.SubPackages.AddLast(anaesthesieZeitenBe_pkg);
                    }

                    if (anaesthesieZeitenBeGN_pkg != null)
                    {
                        if (anaesthesieZeitenGN_pkg != null)
                        {
                            AddChunkedDataToPackage(anaesthesieZeitenBeGN_pkg, FieldKey.FK5071, anaesthesieZeitenGN_pkg.Value, 60);
                        }
                        leistung_pkg.SubPackages.AddLast(anaesthesieZeitenBeGN_pkg);
                    }

                    // OPS GOP Text-List processing
                    foreach (LeistungsZusatz ops in OPSListe)
                    {
                        // Each OPS entry becomes an FK5036 package and takes the first remaining
                        // ICD entry with the same GroupPosition as its FK5042 child. That ICD is
                        // then removed, so it cannot pair twice. For OPS groups 1 and 1 with ICD
                        // groups 1 and 1, each OPS gets one ICD. ICD entries with no matching OPS
                        // are not sent.
                        var OPS_pkg = NewPackage(leistung_pkg, FieldKey.FK5036, ops.Zusatztext);
                        for (int i = 0; i < ICDListe.Count; i++)
                        {
                            if (ops.GroupPosition == ICDListe[i].GroupPosition)
                            {
                                NewPackage(OPS_pkg, FieldKey.FK5042, ICDListe[i].Zusatztext);
                                ICDListe.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    
                    // MIBI: BSNR des abrechnenden Kostentraegers uebergeben
                    string Bsnr;
                    // The service's own BSNR from AdditionalInfos takes precedence; without one,
                    // the current cost center's BSNR is sent.
                    if (leistung.AdditionalInfos != null && !string.IsNullOrEmpty(leistung.AdditionalInfos.Bsnr))
                        Bsnr = leistung.AdditionalInfos.Bsnr;
                    else
                        Bsnr = CurrentCostCenter.BSNR;
                    NewPackage(leistung_pkg, FieldKey.FK5050, Bsnr);
                    // MIBI: LANr des behandelnden Arztes wird uebergeben
                    NewPackage(leistung_pkg, FieldKey.FK5051, leistung.Lanr);
                    // MIBI: ASV-Teamnummer uebergeben
                    if (!string.IsNullOrEmpty(leistung.ASVNr))
                    {
                        // The ASV team number is added only when the service has a non-empty
                        // ASVNr.
                        NewPackage(leistung_pkg, FieldKey.ASVTeamNummer, leistung.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the case fields: card presence, VKNR, fee-schedule key, reader and card data, IK,
        /// insurance status, billing keys, case number and sub-group. The optional fields are
        /// skipped when empty or absent.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.VersichertenkarteVorhanden, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.FK4101, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.GebuehrenordnungSchluessel, KtabToString(container.Schein.FK4106));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.Lesegeraetezulassungsnummer, container.KVK.ReaderApprovalNumber);
            }
            if (container.KVK.LastRead.HasValue)
            {
                NewPackage(scheinData, FieldKey.Kartendatum, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (container.KVK.ValidUntil.HasValue)
            {
                // The validity is sent as month and two-digit year, so December 2015 gives "1215".
                NewPackage(scheinData, FieldKey.Gueltigkeitsjahr, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }

            // An IK longer than seven characters loses its first two characters, so "109876543" is
            // sent as "9876543". Shorter values are sent unchanged.
            var ik = container.KVK.IK;
            if (!string.IsNullOrEmpty(ik) && ik.Length > 7)
            {
                ik = ik.Substring(2);
            }
            NewPackage(scheinData, FieldKey.KostentraegerkennungIK, ik);
            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.Versichertenart_anachronistisch, container.KVK.OldVersichertenstatus);
            }
            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.FK4170, container.KVK.Statusergaenzung);
            }
            NewPackage(scheinData, FieldKey.GebuehrenordnungsbereichSchluessel, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.AbrechnungsgebietSchluessel, AbrechnungsGebietToString(container.Schein.FK4122));
            // An Undefined PersonenKreis adds no FK4123 field.
            if (container.Schein.FK4123 != PersonenKreis.Undefined)
            {
                NewPackage(scheinData, FieldKey.PersonenkreisSchluessel, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are removed from the case number, so "12-34" is sent as "1234".
                string sFallnummer = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.FK4124, sFallnummer);
            }
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.FK4302, "1");
            }
            NewPackage(scheinData, FieldKey.ScheinSubGroupSchluessel, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Adds the patient identity and address. The membership-number branch picks FK3026 with
        /// card data, or FK3014, and throws an exception naming the patient when a number does not
        /// match the required format.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            string scheinNrStr = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // kvkNrRegex accepts 6 to 12 digits only. membershipRegex accepts one letter followed
            // by exactly nine digits, such as "A123456789".
            string kvkNrRegex = @"^\d{6,12}$";
            string membershipRegex = @"^[A-Za-z]{1}\d{9}$";
            NewOptionalPackage(scheinData, FieldKey.FK3000, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.FK3001, scheinNrStr);

            if (!string.IsNullOrEmpty(kvk.NameAffix) && (kvk.NameAffix.Trim().Length > 0))
                NewPackage(scheinData, FieldKey.FK3007, kvk.NameAffix.Trim());
            NewPackage(scheinData, FieldKey.FK3010, kvk.Name);
            NewPackage(scheinData, FieldKey.FK3011, kvk.FirstName);
            // Dots are removed from the birth date, so "01.02.1980" is sent as "01021980".
            NewPackage(scheinData, FieldKey.FK3012, kvk.DateOfBirth.Replace(".", string.Empty));
            if (!string.IsNullOrEmpty(kvk.Title) && (kvk.Title.Trim().Length > 0))
                NewPackage(scheinData, FieldKey.FK3013, kvk.Title.Trim());

            // patientName is used only in the exception messages, formatted as "Name, FirstName"
            // or just one part when the other is missing.
            string patientName = string.Empty;
            if (kvk.Name != null && kvk.Name.Length > 0)
                patientName += kvk.Name;
            if (kvk.FirstName != null && kvk.FirstName.Length > 0)
            {
                if (patientName.Length > 0)
                    patientName += ", ";
                patientName += kvk.FirstName;
            }

            // With no membership ID, FK3014 is sent only from a well-formed historical number. A
            // membership ID with a card type must match membershipRegex. A membership ID without a
            // card type must match kvkNrRegex and is sent as FK3014.
            if (string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, kvkNrRegex))
                    NewPackage(scheinData, FieldKey.FK3014, kvk.HistoricalKVKNumber);
            }
            else if (kvk.CardType != KVKCardType.None)
            {
                if (Regex.IsMatch(kvk.MembershipID, membershipRegex))
                {
                    NewPackage(scheinData, FieldKey.FK3026, kvk.MembershipID);
                    // fk3003 is the integer value of the CardType enum minus one; it is sent as
                    // FK3003 only under the conditions below.
                    int fk3003 = (int)kvk.CardType;
                    fk3003--;

                    // Without a last-read date, FK3003 is "0", and FK3006 is omitted.
                    if (kvk.LastRead.HasValue)
                    {
                        /*
                         * FK3006 should not be transmitted within DMP vouchers
                         * according to KVDT specification
                         */
                        if ((container.Schein.FK4239 != ScheinUntergruppe.HonorarbaerztlicheBehandlung333)
                            && (container.Schein.FK4239 != ScheinUntergruppe.BehandlungsfallmitDMPKennzeichnung31)
                            && (container.Schein.FK4239 != ScheinUntergruppe.ChronischkrankeKinder32))
                        {
                            // FixCDMVersion normalises the CDM version; an empty result omits
                            // FK3006.
                            string cdmVersion = FixCDMVersion(kvk.CDMVersion, false);
                            if (!string.IsNullOrEmpty(cdmVersion))
                                NewPackage(scheinData, FieldKey.FK3006, cdmVersion);
                        }

                        // When a reader approval number is present, FK3003 is "0". Otherwise the
                        // card-type value is used.
                        if (string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                        {
                            if ((container.Schein.FK4239 != ScheinUntergruppe.HonorarbaerztlicheBehandlung333)
                                && (container.Schein.FK4239 != ScheinUntergruppe.BehandlungsfallmitDMPKennzeichnung31)
                                && (container.Schein.FK4239 != ScheinUntergruppe.ChronischkrankeKinder32))
                            {
                                // Outside the three DMP-related sub-groups, the value is clamped
                                // to 1..2. A CardType value of 4 gives 3, which is sent as 2, and
                                // a value of 1 gives 0, which is sent as 1. Inside those
                                // sub-groups the unclamped value is sent.
                                if (fk3003 <= 0)
                                    fk3003 = 1;
                                if (fk3003 > 2)
                                    fk3003 = 2;
                                NewPackage(scheinData, FieldKey.FK3003, fk3003.ToString());
                            }
                            else
                                NewPackage(scheinData, FieldKey.FK3003, fk3003.ToString());
                            
                        }
                        else
                            NewPackage(scheinData, FieldKey.FK3003, "0");
                    }
                    else
                        NewPackage(scheinData, FieldKey.FK3003, "0");
                }
                else
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));

                // A well-formed historical KVK number is also sent as FK3014 next to the FK3026
                // membership number.
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, kvkNrRegex))
                    NewPackage(scheinData, FieldKey.FK3014, kvk.HistoricalKVKNumber);
            }
            else if (Regex.IsMatch(kvk.MembershipID, kvkNrRegex))
            {
                NewPackage(scheinData, FieldKey.FK3014, kvk.MembershipID);
            }
            else
                throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));

            if (!string.IsNullOrEmpty(kvk.Street))
                NewPackage(scheinData, FieldKey.FK3025, kvk.Street);

            // if zip code should be replaced, replacement is send
            string substitute = kvk.ZipCodeSubstitute;

            // VerifyZipCodeAndSubstitution receives the substitute by ref and can change it. The
            // substitute is sent instead of the zip code only when it is not blank and the fee
            // schedule is Uebliches_Verfahren.
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref substitute);

            // if zip code should be replaced, replacement is send
            if (!string.IsNullOrWhiteSpace(substitute) && container.Schein.FK4106 == Ktab.Uebliches_Verfahren)
                NewPackage(scheinData, FieldKey.FK3029, substitute);
            else // normaly zip code is send
                NewPackage(scheinData, FieldKey.FK3029, kvk.ZipCode);

            // FK3059 is sent only when WLC is non-empty.
            if (!string.IsNullOrEmpty(kvk.WLC))
                NewPackage(scheinData, FieldKey.FK3059, kvk.WLC);
            
            if (!string.IsNullOrEmpty(kvk.City))
            {
                // the 2014 format allows at most 23 characters for the city
                if (kvk.City.Length > 23)
                    NewPackage(scheinData, FieldKey.FK3030, kvk.City.Substring(0, 23));
                else
                    NewPackage(scheinData, FieldKey.FK3030, kvk.City);
            }
            // WOP is sent only when it has exactly two characters; any other length omits FK3062.
            if ((container.KVK.WOP != null) && (container.KVK.WOP.Length == 2))
                NewPackage(scheinData, FieldKey.FK3062, container.KVK.WOP);
            
            // Only these three insurant types produce FK3022. Any other value omits the field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.MitgliedGKV:
                    NewPackage(scheinData, FieldKey.FK3022, "1");
                    break;
                case InsurantTypes.PrivatVersicherter:
                    NewPackage(scheinData, FieldKey.FK3022, "3");
                    break;
                case InsurantTypes.SonstigeLeistungsberechtigte:
                    NewPackage(scheinData, FieldKey.FK3022, "5");
                    break;
            }

            // Female maps to "2", male to "1" and diverse to "0". Any other gender value omits
            // FK3024.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.FK3024, "2");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.FK3024, "1");
                    break;
                case GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.FK3024, "0");
                    break;
            }
        }
        #endregion
    }
}
