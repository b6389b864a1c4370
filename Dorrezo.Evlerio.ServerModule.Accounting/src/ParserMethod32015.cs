/*
 * Turns accounting data for one cost center into PackageData trees of field-keyed entries,
 * covering the header and container records (Adt0, Adt9, Con0, Con9, Besa, Rvsa) and one record
 * per billing Schein (F0101 to F0104). Each builder creates a new PackageData, sets its Type and
 * appends entries through the base helpers NewPackage, NewOptionalPackage and AddTo. Passing a
 * returned SubPackageData as the parent nests a field under another. The four Schein builders
 * first run ParseCommonPackages, which appends patient and card data, Schein data, services,
 * diagnoses and permanent diagnoses in that fixed order, and then add their form-specific fields.
 * Rvsa alone reads the database and per-cost-center properties, and it returns null when nothing
 * qualifies. Dates are written throughout as invariant yyyyMMdd strings.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using System.Globalization;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Common.Data;
using System.ComponentModel;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parser bound to one AccountingConfig and CostCenter. Apart from two string constants it
    /// keeps no state of its own, and it reads configuration and cost center through the base
    /// members CurrentAccountingConfig and CurrentCostCenter.
    /// </summary>
    class ParserMethod32015 : AbstractParserMethod
    {
        private const string _EgkFlag = "1";
        /// <summary>
        /// Parse3000 writes this as FK3216 when the card carries no usable WOP value but its CDM
        /// version compares at or above 5.2.0.
        /// </summary>
        private const string _EgkKV = "00";


        /// <summary>
        /// Passes both arguments straight to the base constructor and does nothing else.
        /// </summary>
        public ParserMethod32015(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        #region Base Methods

        /// <summary>
        /// Closing record of the Adt block: a PackageData typed Adt9 that carries no fields.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData data = new PackageData();
            data.Type = PackageDataType.Adt9;
            return data;
        }

        /// <summary>
        /// Builds the Adt0 header from adt0Info in a fixed field order. The creation date is
        /// today's date and the quarter comes from the current accounting configuration, so the
        /// same input can produce different output on another day or under another configuration.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData data = new PackageData();
            data.Type = PackageDataType.Adt0;
            NewPackage(data, FieldKey.FK0101_SatzartID, adt0Info.KbvNumber);
            // The receiver value comes from a base helper that works from the BSNR, called here
            // with true.
            NewPackage(data, FieldKey.FK9102_Empfaenger, GetEmpfaenger9102FromBSNR(true));
            NewPackage(data, FieldKey.FK9212_EncodingFormat, adt0Info.FK9212);
            NewPackage(data, FieldKey.FK0102_Version, adt0Info.Fk0102);
            NewPackage(data, FieldKey.FK0121_Name, adt0Info.Fk0121);
            NewPackage(data, FieldKey.FK0122_Inhaltstext, adt0Info.Fk0122);
            NewPackage(data, FieldKey.FK0123_Vorname, adt0Info.Fk0123);
            NewPackage(data, FieldKey.FK0124_Strasse, adt0Info.Fk0124);
            // The postcode, address field type, technique and check number fields are skipped when
            // null or empty. Every other header field is passed to NewPackage whatever its
            // content, and FK9250 goes through NewOptionalPackage.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(data, FieldKey.FK0125_Postleitzahl, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(data, FieldKey.FK0111_Anschriftfeldart, adt0Info.Fk0111);
            }
            NewPackage(data, FieldKey.FK0126_Ort, adt0Info.Fk0126);
            NewPackage(data, FieldKey.FK0127_Telefonnummer, adt0Info.Fk0127);
            NewPackage(data, FieldKey.FK0128_Faxnummer, adt0Info.Fk0128);
            NewPackage(data, FieldKey.FK0129_Datenuebermittler, adt0Info.Fk0129);
            NewPackage(data, FieldKey.FK0130_Kundennummer, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(data, FieldKey.FK0131_Technik, adt0Info.Fk0131);
            }
            NewPackage(data, FieldKey.FK0103_EDV_zertifizierung, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(data, FieldKey.FK0132_Pruefnummer, adt0Info.Fk0132);
            }
            // DateTime.Today with the invariant culture gives the server's local date as eight
            // digits, independent of the thread culture.
            NewPackage(data, FieldKey.FK9105_TimestampDatenWirdErstellt, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The quarter is taken from the current accounting configuration and converted with
            // its own ToString.
            NewPackage(data, FieldKey.FK9155_IKPraxisQuartal, CurrentAccountingConfig.Quartal.ToString());
            NewOptionalPackage(data, FieldKey.FK9250_SchnittstellenFormatVersion, adt0Info.FK9250);
            return data;
        }

        /// <summary>
        /// Builds the Con0 container header: today's date, then the target encoding sign and the
        /// reference to the contained packages, both passed through unchanged.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData data = new PackageData();
            data.Type = PackageDataType.Con0;

            NewPackage(data, FieldKey.FK9201_Timestamp, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            NewPackage(data, FieldKey.FK9203_DestinationContentEncoding, destEncodingSign);
            NewPackage(data, FieldKey.FK9208_ContentReference, containedPackages);
            return data;
        }

        /// <summary>
        /// Container trailer: only the type Con9, with no fields.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            PackageData data = new PackageData();
            data.Type = PackageDataType.Con9;
            return data;
        }

        /// <summary>
        /// Returns null rather than a package, so callers receive no Prax record from this parser.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Builds the Besa record by handing the whole Schein list to the base helper
        /// ParseBSNRs0201, which fills in the practice fields. Null is passed as its third
        /// argument.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {

            PackageData data = new PackageData();
            data.Type = PackageDataType.Besa;
            ParseBSNRs0201(data, scheine, null);
            return data;

        }

        /// <summary>
        /// Builds the Rvsa record for round-robin certificates and returns null in two cases: the
        /// Schein list yields no BSNR map, or no service on any Schein has an FK5001 code listed in
        /// the certificates. Otherwise each BSNR gets an FK6136 entry with its participation data.
        /// A BSNR without a matching cost center aborts the whole record with
        /// InsufficientPrivilegesException.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Maps each BSNR to its LANR entries for the Scheine of the current cost center. Only
            // the keys are used below.
            Dictionary<string, Dictionary<string, long>> bsnrLanrsDict = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData data = null;

            if (bsnrLanrsDict.Count > 0)
            {
                // One DbContext serves both certificate queries, including the per-cost-center
                // ones inside the loop. It is disposed only after the last BSNR has been written.
                using (DbContext dbcon = new DbContext())
                {
                    RoundRobinData rrData = new RoundRobinData(dbcon);

                    long[] totalCount = new long[1];
                    // Queried with cost center ID 0, an empty string and DateTime.MinValue. The
                    // GOPs of the returned certificates form the lookup list.
                    List<RVCertificate> rvs = rrData.GetRVCertificates(0, "", totalCount, DateTime.MinValue);
                    List<string> gopList = new List<string>();
                    // Collects distinct GOP codes, so a repeated GOP is added only once.
                    foreach (RVCertificate rv in rvs)
                    {
                        if (!gopList.Contains(rv.GOP))
                            gopList.Add(rv.GOP);
                    }

                    bool gopFound = false;
                    // Stops at the first service whose FK5001 is in the GOP list. Each loop level
                    // breaks out as soon as gopFound is set, so a single match is enough to emit
                    // the record.
                    foreach (KVKScheinContainer cont in scheine)
                    {
                        foreach (List<Leistung> leistungen in cont.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungen)
                            {
                                if (gopList.Contains(leistung.FK5001))
                                {
                                    gopFound = true;
                                    break;
                                }
                            }
                            if (gopFound)
                                break;
                        }
                        if (gopFound)
                            break;
                    }

                    if (gopFound)
                    {
                        data = new PackageData();
                        data.Type = PackageDataType.Rvsa;

                        foreach (KeyValuePair<string, Dictionary<string, long>> p in bsnrLanrsDict)
                        {
                            // Resolves the BSNR to a cost center. A null result throws below,
                            // which stops the whole record instead of skipping that BSNR.
                            CostCenter costCenter = FindCostCenterByBSNR(p.Key);
                            if (costCenter != null)
                            {
                                // FK6136 carries the BSNR and is the parent of the FK6219 entry
                                // for that practice.
                                SubPackageData phPack = NewPackage(data, FieldKey.FK6136_BSNR, p.Key);
                                // Per-cost-center settings are read from a property container
                                // under the RoundRobin path. Missing keys fall back to false, 0
                                // and an empty string.
                                IPropertyContainer pc = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath(@"/RoundRobin/"), true);
                                bool partTakes = pc.GetBoolean("RV_Participation", false);
                                long unitUse = pc.GetInt64("RV_UnitUse", 0);
                                // RV_Materials is a pipe-separated list of flags indexed by
                                // MaterialID minus one. For example, "1|0|1" enables materials 1
                                // and 3 and leaves material 2 disabled. An empty setting splits
                                // into a single empty element.
                                string[] materials = pc.GetString("RV_Materials", string.Empty).Split('|');
                                // A practice that does not participate gets FK6219 "0" and nothing
                                // else. Participation writes FK6219 "1" as the parent of all
                                // certificate entries.
                                if (partTakes)
                                {
                                    SubPackageData rrRegistered = NewPackage(phPack, FieldKey.FK6219_RRRegistered, "1");

                                    long[] costCenterTotalCount = new long[1];
                                    List<RVCertificate> rvCerts = rrData.GetRVCertificates(costCenter.ID, "", costCenterTotalCount, DateTime.MinValue);
                                    // When this cost center has no certificates, only FK6219 "1"
                                    // is written.
                                    if (rvCerts != null && rvCerts.Count > 0)
                                    {
                                        // With unitUse 0, FK6220 is written as "0" with no
                                        // children. Otherwise FK6220 carries the unitUse value,
                                        // with one FK6210 child (and its manufacturer as FK6221)
                                        // for each Typ 2 certificate whose material flag is "1".
                                        if (unitUse == 0)
                                            NewPackage(rrRegistered, FieldKey.FK6220_SMEPurchasedAsUnit, unitUse.ToString());
                                        else
                                        {
                                            SubPackageData unitPurchase = NewPackage(rrRegistered, FieldKey.FK6220_SMEPurchasedAsUnit, unitUse.ToString());
                                            for (int i = 0; i < rvCerts.Count; i++)
                                            {
                                                if (rvCerts[i].Typ == 2 && rvCerts[i].MaterialID <= materials.Length && materials[(int)(rvCerts[i].MaterialID - 1)] == "1")
                                                {
                                                    SubPackageData rrTyp = NewPackage(unitPurchase, FieldKey.FK6210_RRTyp, rvCerts[i].Unittyp);
                                                    NewPackage(rrTyp, FieldKey.FK6221_SMEHersteller, rvCerts[i].Manufacturer);
                                                }
                                            }
                                        }
                                        // Every certificate gets an FK6211 entry with its AnalytID
                                        // and an FK6212 child holding the usage value worked out
                                        // below.
                                        for (int i = 0; i < rvCerts.Count; i++)
                                        {
                                            // Usage is 0 when the material flag is not "1" or
                                            // MaterialID is larger than the number of flags. An
                                            // enabled material gives the certificate Typ, except
                                            // that a Typ 2 certificate stays 0 when unitUse is 0.
                                            // Example: an enabled Typ 1 gives "1", and an enabled
                                            // Typ 2 with unitUse 3 gives "2".
                                            long usePossible = 0;
                                            if (rvCerts[i].MaterialID <= materials.Length && materials[(int)(rvCerts[i].MaterialID - 1)] == "1")
                                            {
                                                if (unitUse == 0 && rvCerts[i].Typ == 2)
                                                    usePossible = 0;
                                                else
                                                    usePossible = rvCerts[i].Typ;
                                            }

                                            NewPackage(NewPackage(rrRegistered, FieldKey.FK6211_RRStufe, rvCerts[i].AnalytID), FieldKey.FK6212_RRNutzung, usePossible.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    NewPackage(phPack, FieldKey.FK6219_RRRegistered, "0");
                                }
                            }
                            else
                            {
                                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }//foreach
                    }//if contains gop
                }//using
            } //if bsnr
            // Null when no BSNR or no matching GOP was found, so callers must handle a missing
            // Rvsa record.
            return data;
        }

        /// <summary>
        /// Builds an F0104 record: the common packages first, then, only for a NotfallSchein, the
        /// treatment range, the optional FK4118 date and FK4243. Unlike the other three Schein
        /// builders, it writes no FK4111 creation date.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData data = new PackageData();
            ParseCommonPackages(container, data);

            data.Type = PackageDataType.F0104;

            NotfallSchein notfall = container.Schein as NotfallSchein;
            if (notfall != null)
            {
                // FK4117 is written only when both ends exist: the start and end dates as yyyyMMdd
                // strings joined with no separator, sixteen digits in all. If either end is
                // missing, the field is dropped.
                if (notfall.FK4125Von.HasValue && notfall.FK4125Bis.HasValue)
                {
                    NewPackage(data, FieldKey.FK4117_ZeitraumBehandlung, notfall.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notfall.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

            }

            if (notfall != null)
            {
                NewOptionalPackage(data, FieldKey.FK4118_Wiederherstellungsdatum, notfall.FK4126);
                // FK4243 goes through NewPackage, unlike FK4118 just above, which uses the
                // optional variant.
                NewPackage(data, FieldKey.FK4243_MehrleistungDurchArztIkBehandlungKollektivbehandlung, notfall.FK4243);
            }
            return data;
        }

        /// <summary>
        /// Builds an F0103 record. The creation date and the delivery day apply to any Schein type.
        /// Every field after them needs a BelegaerztlicheBehandlung and is otherwise skipped by the
        /// early return.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData data = new PackageData();
            ParseCommonPackages(container, data);

            data.Type = PackageDataType.F0103;
            BelegaerztlicheBehandlung scheinBA = container.Schein as BelegaerztlicheBehandlung;
            NewPackage(data, FieldKey.FK4111_ErstellungsdatumAbrechnungsschein, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (scheinBA != null)
                NewOptionalPackage(data, FieldKey.FK4118_Wiederherstellungsdatum, scheinBA.FK4126);
            // The delivery day comes from the patient, not the Schein, and is written only when
            // set.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(data, FieldKey.FK4133_TagDerEntbindung, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (scheinBA == null)
            {
                return data;
            }
            // For the Vorsorgekoloskopie subgroup, the three result texts and the TNM entry with
            // its ICD-O child are always written. For any other subgroup only the TNM entry is
            // written, and only when FK4218 is non-empty.
            if (scheinBA.FK4239 == ScheinUntergruppe.BelegaerztlicheBehandlung_Vorsorgekoloskopie_Koloskopie)
            {
                // AddTo receives the same length argument of 60 for every free-text field in this
                // class.
                AddTo(data, FieldKey.FK4131_FarbstoffMarkierung, scheinBA.FK4205, 60);
                AddTo(data, FieldKey.FK4135_BesonderheitenErgebnisKoloskopie, scheinBA.FK4207, 60);
                AddTo(data, FieldKey.FK4136_BesonderheitenErgebnisHistologie, scheinBA.FK4208, 60);
                NewPackage(NewPackage(data, FieldKey.FK4144_TNMKlassifikation, scheinBA.FK4218), FieldKey.FK4232_ICDO3, scheinBA.FK4242);
            }
            else if (!string.IsNullOrEmpty(scheinBA.FK4218))
                NewPackage(NewPackage(data, FieldKey.FK4144_TNMKlassifikation, scheinBA.FK4218), FieldKey.FK4232_ICDO3, scheinBA.FK4242);

            // Each treatment period in FK4233 becomes its own FK4233 entry with start and end
            // dates joined. An empty list writes none.
            foreach (FK4233 dt in scheinBA.FK4233)
            {
                NewPackage(data, FieldKey.FK4233_Zeitraum_Schmerztherapie, dt.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + dt.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // FK4130 is written as "1" when FK4204 is set and is absent otherwise.
            if (scheinBA != null && scheinBA.FK4204)
            {
                NewPackage(data, FieldKey.FK4130_KooperativerBehandlungsansatz, "1");
            }

            return data;
        }

        /// <summary>
        /// Builds an F0102 record for referrals. After the common packages it writes the creation
        /// date, the optional period, FK4118 and the delivery day; everything later needs an
        /// Ueberweisung and is skipped by an early return. The rest depends on the subgroup in
        /// FK4239: colonoscopy groups get result texts, and the two special-practice groups get a
        /// referral kind, tumour dignity and FK4137. Psychotherapy and FK4130 follow for every
        /// referral.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData data = new PackageData();
            ParseCommonPackages(container, data);

            data.Type = PackageDataType.F0102;
            NewPackage(data, FieldKey.FK4111_ErstellungsdatumAbrechnungsschein, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            Ueberweisung scheinUW = container.Schein as Ueberweisung;
            if (scheinUW != null)
            {
                if (scheinUW.FK4125Von.HasValue && scheinUW.FK4125Bis.HasValue)
                {
                    NewPackage(data, FieldKey.FK4117_ZeitraumBehandlung, scheinUW.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + scheinUW.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

            }

            if (scheinUW != null)
                NewOptionalPackage(data, FieldKey.FK4118_Wiederherstellungsdatum, scheinUW.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(data, FieldKey.FK4133_TagDerEntbindung, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (scheinUW == null)
            {
                return data;
            }

            // In the two colonoscopy branches FK4131 is written without a null check, while FK4135
            // and FK4136 are written only when set. In the remaining branch all three are
            // null-checked.
            if (scheinUW.FK4239 == ScheinUntergruppe.Zuweisung_Vorsorgekoloskopie_Koloskopie)
            {
                AddTo(data, FieldKey.FK4131_FarbstoffMarkierung, scheinUW.FK4205, 60);
                if (scheinUW.FK4207 != null)
                {
                    AddTo(data, FieldKey.FK4135_BesonderheitenErgebnisKoloskopie, scheinUW.FK4207, 60);
                }
                if (scheinUW.FK4208 != null)
                {
                    AddTo(data, FieldKey.FK4136_BesonderheitenErgebnisHistologie, scheinUW.FK4208, 60);
                }
            }
            else if (scheinUW.FK4239 == ScheinUntergruppe.Spezialpraxis_Koloskopie)
            {
                AddTo(data, FieldKey.FK4131_FarbstoffMarkierung, scheinUW.FK4205, 60);
                if (scheinUW.FK4207 != null)
                {
                    AddTo(data, FieldKey.FK4135_BesonderheitenErgebnisKoloskopie, scheinUW.FK4207, 60);
                }
                if (scheinUW.FK4208 != null)
                {
                    AddTo(data, FieldKey.FK4136_BesonderheitenErgebnisHistologie, scheinUW.FK4208, 60);
                }
            }
            else
            {
                if (scheinUW.FK4205 != null)
                {
                    AddTo(data, FieldKey.FK4131_FarbstoffMarkierung, scheinUW.FK4205, 60);
                }
                if (scheinUW.FK4207 != null)
                {
                    AddTo(data, FieldKey.FK4135_BesonderheitenErgebnisKoloskopie, scheinUW.FK4207, 60);
                }
                if (scheinUW.FK4208 != null)
                {
                    AddTo(data, FieldKey.FK4136_BesonderheitenErgebnisHistologie, scheinUW.FK4208, 60);
                }
                
            }

            // Exactly one of these is written: the TNM entry with its ICD-O child when FK4218 is
            // non-empty, or else FK4145 from FK4219.
            if (!string.IsNullOrEmpty(scheinUW.FK4218))
            {
                NewPackage(NewPackage(data, FieldKey.FK4144_TNMKlassifikation, scheinUW.FK4218), FieldKey.FK4232_ICDO3, scheinUW.FK4242);
            }
            else
            {
                NewPackage(data, FieldKey.FK4145_WeiterbehandlungDurchUeberweisungsempfaenger, scheinUW.FK4219);
            }
            // Hospital treatment is added only for a non-empty FK4220.
            if (!string.IsNullOrEmpty(scheinUW.FK4220))
            {
                NewPackage(data, FieldKey.FK4146_Krankenhausbehandlung, scheinUW.FK4220);
            }
            // Only the two special-practice subgroups get FK4147, tumour dignity and FK4137.
            if (scheinUW.FK4239 == ScheinUntergruppe.Spezialpraxis_Koloskopie || scheinUW.FK4239 == ScheinUntergruppe.Spezialpraxis_MammaKarzinom)
            {
                // Maps the referral kind to codes: Erstuntersuchung_oder_WEs to "4", Elektive_WE
                // to "1", Dringliche_WE to "2", and Weitere_DiagnostscheMass to "1" for
                // MammaKarzinom but "3" for Koloskopie. Any other value writes no FK4147.
                switch (scheinUW.FK4221)
                {
                    case UeberweisungsArt.Erstuntersuchung_oder_WEs:
                        NewPackage(data, FieldKey.FK4147_Ueberweisungsart, "4");
                        break;
                    case UeberweisungsArt.Elektive_WE:
                        NewPackage(data, FieldKey.FK4147_Ueberweisungsart, "1");
                        break;
                    case UeberweisungsArt.Dringliche_WE:
                        NewPackage(data, FieldKey.FK4147_Ueberweisungsart, "2");
                        break;
                    case UeberweisungsArt.Weitere_DiagnostscheMass:
                        if (scheinUW.FK4239 == ScheinUntergruppe.Spezialpraxis_MammaKarzinom)
                            NewPackage(data, FieldKey.FK4147_Ueberweisungsart, "1");
                        else
                            NewPackage(data, FieldKey.FK4147_Ueberweisungsart, "3");
                        break;
                }
                if (!string.IsNullOrEmpty(scheinUW.FK4217))
                {
                    // Dignity is written, with its ICD-O code as a child, only when FK4217 is
                    // non-empty. FK4241 itself is not checked.
                    NewPackage(NewPackage(data, FieldKey.FK4143_TumorDignitaet, scheinUW.FK4217), FieldKey.FK4231_ICDO3, scheinUW.FK4241);
                }
                if (!string.IsNullOrEmpty(scheinUW.FK4229))
                {
                    NewPackage(data, FieldKey.FK4137_TippEstimatedGenetic, scheinUW.FK4229);
                }
            }
            // Psychotherapy approvals are added when FK4234 is set; ParsePsychoTherapy decides
            // their nesting.
            if (scheinUW.FK4234)
            {
                ParsePsychoTherapy(scheinUW.FK4235, data);
            }

            if (scheinUW != null && scheinUW.FK4204)
            {
                NewPackage(data, FieldKey.FK4130_KooperativerBehandlungsansatz, "1");
            }

            return data;
        }

        /// <summary>
        /// Builds an F0101 record for ambulant treatment. It shares the creation date, period,
        /// FK4118 and delivery day steps with the other builders, then adds psychotherapy
        /// approvals, FK4154 and FK4130, each guarded by a flag on the AmbulanteBehandlung. A
        /// Schein of another type gets only the common packages, the creation date and the delivery
        /// day.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData data = new PackageData();
            ParseCommonPackages(container, data);

            data.Type = PackageDataType.F0101; //6
            NewPackage(data, FieldKey.FK4111_ErstellungsdatumAbrechnungsschein, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            AmbulanteBehandlung scheinAB = container.Schein as AmbulanteBehandlung;
            if (scheinAB != null)
            {
                // Both dates must be present. The range is written as start then end, sixteen
                // digits together.
                if (scheinAB.FK4125Bis.HasValue && scheinAB.FK4125Von.HasValue)
                {
                    NewPackage(data, FieldKey.FK4117_ZeitraumBehandlung, scheinAB.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + scheinAB.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

            }

            if (scheinAB != null)
                NewOptionalPackage(data, FieldKey.FK4118_Wiederherstellungsdatum, scheinAB.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(data, FieldKey.FK4133_TagDerEntbindung, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (scheinAB != null && scheinAB.FK4234)
            {
                ParsePsychoTherapy(scheinAB.FK4235, data);
            }
            if (scheinAB != null && scheinAB.FK4236)
            {
                // Written as "1" only when FK4236 is set.
                NewPackage(data, FieldKey.FK4154_Psychotherapeutisch_Aerztliche_Untersuchung, "1");
            }
            if (scheinAB != null && scheinAB.FK4204)
            {
                NewPackage(data, FieldKey.FK4130_KooperativerBehandlungsansatz, "1");
            }

            return data;
        }

        /// <summary>
        /// Writes one FK4146 parent with value "1" and, under it, one FK4147 entry per approval
        /// date. Each date entry may carry an FK4162 date, and then the base method
        /// ParseBewilligteLeistung adds the approved services beneath that date entry. An empty
        /// list still writes the FK4146 parent on its own.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData behFP = NewPackage(scheinData, FieldKey.FK4146_Antrag_Psychotherapie, "1");
            foreach (FK4235 anerDatum in anerkennungsBescheidDatums)
            {
                SubPackageData anerPack = NewPackage(behFP, FieldKey.FK4147_AnerkennungsbescheidDatum, anerDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if (anerDatum.FK4247.HasValue)
                    NewPackage(anerPack, FieldKey.FK4162_AnerkennungsbescheidRevierDatum, anerDatum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                ParseBewilligteLeistung(anerDatum, anerPack);
            }
        }

        #endregion Base Methods


        #region Helper Methods
        /// <summary>
        /// Appends the parts shared by all Schein records in a fixed order: 3000 patient and card
        /// data, 4000 Schein data, 5000 services, 6000 diagnoses, 3670 permanent diagnoses.
        /// Reordering the calls changes the order of entries in the output. The AKR flag is read
        /// once from the current cost center and passed to both diagnosis parsers.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            //check if risk and quality is turned on
            bool riskAndQualityAKRSetting = CurrentCostCenter.AKR_Aktiv;

            ///New Schein packages => 3000
            Parse3000(container, scheinData);

            ///Schein Packages => 4000
            Parse4000(container, scheinData);
            ///Diagnoses Packages => 5000
            Parse5000(container, scheinData);
            ///6000 Packages
            Parse6000(container, scheinData, riskAndQualityAKRSetting);
            ///Parse 3670 packages
            Parse3670(container, scheinData, riskAndQualityAKRSetting);
        }

        /// <summary>
        /// Writes each permanent diagnosis as FK3673 with children for certainty, side and the two
        /// texts. When AKR is active, diagnoses not marked billing-relevant are skipped; when it is
        /// off, all of them are written.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Dauerdiagnosen
            foreach (PermanentScheinDiagnosis permDiag in container.PermanentDiagnoses)
            {
                if (AKRAktiv && !permDiag.IsAbrechnungsrelevant)
                {
                    continue;
                }

                SubPackageData subPack = NewPackage(scheinData, FieldKey.FK3673_Diagnoseschluessel, permDiag.PermanentDiagnosis.FK3673);
                // Certainty is always written here, whereas Parse6000 skips Keine and undefined
                // values.
                NewPackage(subPack, FieldKey.FK3674_Diagnosesicherheit, DiagnosticSurenessToString(permDiag.FK3674));
                // A side localisation of Keine writes no FK3675.
                if (permDiag.FK3675 != SideLocalization.Keine)
                {
                    NewPackage(subPack, FieldKey.FK3675_Seitenlokalisation, SideLocalizationToString(permDiag.FK3675));
                }
                AddTo(subPack, FieldKey.FK3676_Verdachtsdiagnose, permDiag.FK3676, 60);
                AddTo(subPack, FieldKey.FK3677_Diagnosebefund, permDiag.FK3677, 60);
            }
        }

        /// <summary>
        /// Writes each Schein diagnosis as FK6001 with optional children for certainty, side and
        /// two texts, using the same AKR filter as Parse3670.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                if (AKRAktiv && !diag.IsAbrechnungsrelevant)
                {
                    continue;
                }

                SubPackageData subPack = NewPackage(scheinData, FieldKey.FK6001_Diagnoseschluessel, diag.CustomDiagnosis.Diagnosis.FK6001);
                // Skips Keine and any value that is not a named member of DiagnosticSureness, such
                // as an arbitrary integer cast into the enum, so the converter only ever sees
                // defined values.
                if (diag.FK6003 != DiagnosticSureness.Keine && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                {
                    NewPackage(subPack, FieldKey.FK6002_Diagnosesicherheit, DiagnosticSurenessToString(diag.FK6003));
                }
                if (diag.FK6004 != SideLocalization.Keine)
                {
                    NewPackage(subPack, FieldKey.FK6004_Seitenlokalisation, SideLocalizationToString(diag.FK6004));
                }
                AddTo(subPack, FieldKey.FK6005_Verdachtsdiagnose, diag.FK6006, 60);
                AddTo(subPack, FieldKey.FK6007_Diagnosebefund, diag.FK6008, 60);
            }
        }

        /// <summary>
        /// Writes services grouped by visit: one FK5090 entry per visit holding its start date,
        /// with an FK5000 entry per service beneath it. Each service's Zusatzangaben are handled in
        /// three ways: some go straight under the service, some are held in locals and attached
        /// after the loop so they can carry children, and reference numbers are paired with order
        /// numbers by GroupPosition. BSNR, LANR and the optional ASV number come last.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Visits are taken in the key order of the container's Leistung dictionary.
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData subPackBEH = NewPackage(scheinData, FieldKey.FK5090_GenerierungstagFuerLaborleistung, visit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Leistung l in container.Leistung[visit])
                {
                    SubPackageData spLeistung = NewPackage(subPackBEH, FieldKey.FK5000_Gebuehrenziffer, l.FK5001);
                    // Quantity is written only when it is between 2 and 99, padded to two digits.
                    // For example, 5 becomes "05", while 1, 0 and anything from 100 up write
                    // nothing.
                    if (l.Quantity > 1 && l.Quantity < 100)
                    {
                        NewPackage(spLeistung, FieldKey.FK5004_Menge, l.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These hold entries built with a null parent. They are attached to the
                    // service, or to another held entry, only in the block after the switch, and
                    // only when their intended parent exists.
                    SubPackageData spTNM = null;
                    SubPackageData spSachkosten = null;
                    SubPackageData spSchmerzensdruck = null;
                    SubPackageData spZyklusTag = null;
                    SubPackageData spPOSTyp = null;
                    SubPackageData spPOSBez = null;
                    List<LeistungsZusatz> refereezeilenNummern = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> auftragsnummern = new List<LeistungsZusatz>();
                    SubPackageData spHilfsmitt = null;
                    SubPackageData spHilfsmittAmount = null;
                    SubPackageData spHilfsmittBez = null;
                    SubPackageData spHilfsmittBezAmount = null;
                    string allValues = null;
                    // For these item types all texts are merged by GetAllZusatztexteForZusatz, and
                    // a null, empty or whitespace-only result writes nothing. The same item types
                    // sit in the empty case group of the switch below, so they are not written
                    // twice.
                    allValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.Zahl_der_Embryonen_Galaktosern_od_Glukosaemien, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(allValues) && !string.IsNullOrEmpty(allValues.Trim()))
                    {
                        // Held rather than attached: this text reaches the output only as a child
                        // of Sachkosten.
                        spTNM = NewPackage(null, FieldKey.FK5011_DokumentierteQualitative, allValues);
                    }
                    allValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.Basillenausscheider_Mutter_od_Kind, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(allValues) && !string.IsNullOrEmpty(allValues.Trim()))
                    {
                        // AddChunkedDataToPackage is called with a length argument of 60 here and
                        // in every other call in this method.
                        AddChunkedDataToPackage(spLeistung, FieldKey.FK5015_WirtschaftlichkeitsReservesumme, allValues, 60);
                    }
                    allValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.Zahl_der_Oozyten, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(allValues) && !string.IsNullOrEmpty(allValues.Trim()))
                    {
                        AddChunkedDataToPackage(spLeistung, FieldKey.FK5016_ReservesummeBudgetAnnahme, allValues, 60);
                    }
                    allValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.nicht_vollng, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(allValues) && !string.IsNullOrEmpty(allValues.Trim()))
                    {
                        AddChunkedDataToPackage(spLeistung, FieldKey.FK5009_ZusatznotizKardiotokographie, allValues, 60);
                    }
                    allValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.E_KollektivvertragLeistung, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(allValues) && !string.IsNullOrEmpty(allValues.Trim()))
                    {
                        AddChunkedDataToPackage(spLeistung, FieldKey.FK5023_ZusatzGI, allValues, 60);
                    }
                    allValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.cm, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(allValues) && !string.IsNullOrEmpty(allValues.Trim()))
                    {
                        spHilfsmittAmount = NewPackage(null, FieldKey.FK5072_AmountHilfsmittel, allValues);
                    }
                    allValues = GetAllZusatztexteForZusatz(GnrZusatzangabe.HilfsmittelbezText, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(allValues) && !string.IsNullOrEmpty(allValues.Trim()))
                    {
                        spHilfsmittBezAmount = NewPackage(null, FieldKey.FK5073_AmountHilfsmittelBez, allValues);
                    }

                    // Items of the same kind that are held in a local overwrite each other, so
                    // only the last Sachkosten, POS, cycle-day or Hilfsmittel item of a service
                    // survives. Items written directly inside the switch are each written once.
                    foreach (LeistungsZusatz zusatz in l.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.EDV_Blutfette:
                                // ReverseDate is applied to this text before writing; FK5018 and
                                // FK5035 below go through it as well.
                                NewPackage(spLeistung, FieldKey.FK5025_TerminFolgeleistungMusterblatt, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Feldversuch:
                                NewPackage(spLeistung, FieldKey.FK5036_BetaHCGKonzentration, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Erfolgsbezogene_Vergutung_Nuklearmedizin:
                                // Skipped for BelegaerztlicheBehandlung Scheine and written for
                                // every other Schein type.
                                if (container.Schein.ScheinType != ScheinType.BelegaerztlicheBehandlung)
                                {
                                    NewPackage(spLeistung, FieldKey.FK5010_PaCO2, zusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Beitragsgueltigkeit:
                                NewPackage(spLeistung, FieldKey.FK5011_PaO2, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SLAS_Vergutung:
                                NewPackage(spLeistung, FieldKey.FK5008_UmfanganzahlFotoist, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.EDV_Promille:
                                NewPackage(spLeistung, FieldKey.FK5018_TerminDatum, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Zuschlag_Sonstiger_Leistungserbringer:
                                NewPackage(spLeistung, FieldKey.FK5012_Fetometrieparameter, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Midazolamgabe:
                                NewPackage(spLeistung, FieldKey.FK5019_LfdNrOGTTLeistung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GOP_Zusatzkennzeichen:
                                NewPackage(spLeistung, FieldKey.FK5023_GOPZusatzkennzeichen, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.POS_Bezeichnung:
                                spPOSBez = NewPackage(null, FieldKey.FK5021_POSBezeichnung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Sachkosten:
                                spSachkosten = NewPackage(null, FieldKey.FK5012_Sachkosten, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Probenmenge_mg:
                                NewPackage(spLeistung, FieldKey.FK5035_BenotenungSkala, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Zellenzahlparameter:
                                // Collected so it can be paired with the order-number items after
                                // the loop.
                                refereezeilenNummern.Add(zusatz);
                                break;
                            case GnrZusatzangabe.GTRG_Aktennummer_Osteopathie:
                                NewPackage(spLeistung, FieldKey.FK5024_BSNRUeberweisser, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Behandlungstaege_vor_dem_Eingriff:
                                // Left-padded to three characters, so "7" becomes "007"; longer
                                // text is left unchanged.
                                NewPackage(spLeistung, FieldKey.FK5013_Geschlecht, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.PSA_Wert_des_Patienten:
                                NewPackage(spLeistung, FieldKey.FK5006_PsychodiagnostischeTests, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Datum_der_Entbindung:
                                NewPackage(spLeistung, FieldKey.FK5002_Ausnahmebegruendung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Reduzierter_Balken:
                                spPOSTyp = NewPackage(null, FieldKey.FK5020_POSTyp, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Besondere_POS_vorhanden:
                                auftragsnummern.Add(zusatz);
                                break;
                            case GnrZusatzangabe.Nutzungstage_E_Auge:
                                NewPackage(spLeistung, FieldKey.FK5040_VeranlassungBVG, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Breitzahnfaktor:
                                spZyklusTag = NewPackage(null, FieldKey.FK5042_ZyklusTag, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Geburtsgewicht:
                                spSchmerzensdruck = NewPackage(null, FieldKey.FK5043_ReferenzbereichSchmerzensdruck, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.HilfsmittelID:
                                // An empty text is replaced by the literal "999999", both here and
                                // for Hilfsmittelbez below.
                                spHilfsmitt = NewPackage(null, FieldKey.FK5070_IDHilfsmittelpreis, (string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Hilfsmittelbez:
                                spHilfsmittBez = NewPackage(null, FieldKey.FK5071_HilfsmittelBez, (string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext));
                                break;
                            // These item types write nothing in this loop; the last five listed
                            // were already handled through the merged texts above.
                            case GnrZusatzangabe.MindestwartzPSA:
                            case GnrZusatzangabe.MitOpioidbehandlung:
                            case GnrZusatzangabe.MitTumortherapie:
                            case GnrZusatzangabe.Poolzahl:
                            case GnrZusatzangabe.E_Verlaengerungskommentar:
                            case GnrZusatzangabe.MitPalliativmedizinischerVersorgung:
                            case GnrZusatzangabe.M_VertTelefonischVereinbart:
                            case GnrZusatzangabe.M_Niereninsuffizienzstadium:
                            case GnrZusatzangabe.EGFR:
                            case GnrZusatzangabe.Leberinsuffizienzstadium:
                            case GnrZusatzangabe.DatumRechtsauspragung:
                            case GnrZusatzangabe.DatumLinksauspragung:
                            case GnrZusatzangabe.Anzahl_intraoperativerProben:
                            case GnrZusatzangabe.nicht_vollng:
                            case GnrZusatzangabe.Zahl_der_Embryonen_Galaktosern_od_Glukosaemien:
                            case GnrZusatzangabe.Basillenausscheider_Mutter_od_Kind:
                            case GnrZusatzangabe.Zahl_der_Oozyten:
                            case GnrZusatzangabe.E_KollektivvertragLeistung:
                                break;
                        }
                    }

                    // Attach order is fixed: Sachkosten, POS type, cycle day, Hilfsmittel,
                    // Hilfsmittel name, then reference numbers and the BSNR, LANR and ASV entries.
                    // Entries written directly inside the switch come before all of these.
                    if (spSachkosten != null)
                    {
                        // The merged FK5011 text is copied under Sachkosten with the length
                        // argument of 60. Without a Sachkosten item it does not appear at all.
                        if (spTNM != null)
                        {
                            AddChunkedDataToPackage(spSachkosten, FieldKey.FK5011_DokumentierteQualitative, spTNM.Value, 60);
                        }

                        spLeistung.SubPackages.AddLast(spSachkosten);
                    }
                    if (spPOSTyp != null)
                    {
                        // The POS name is written only under a POS type. Likewise Schmerzensdruck
                        // appears only under a cycle day, and each amount only under its own
                        // Hilfsmittel entry.
                        if (spPOSBez != null)
                        {
                            spPOSTyp.SubPackages.AddLast(spPOSBez);
                        }
                        spLeistung.SubPackages.AddLast(spPOSTyp);
                    }
                    if (spZyklusTag != null)
                    {
                        if (spSchmerzensdruck != null)
                        {
                            spZyklusTag.SubPackages.AddLast(spSchmerzensdruck);
                        }
                        spLeistung.SubPackages.AddLast(spZyklusTag);
                    }
                    if (spHilfsmitt != null)
                    {
                        if (spHilfsmittAmount != null)
                        {
                            AddChunkedDataToPackage(spHilfsmitt, FieldKey.FK5072_AmountHilfsmittel, spHilfsmittAmount.Value, 60);
                        }
                        spLeistung.SubPackages.AddLast(spHilfsmitt);
                    }
                    if (spHilfsmittBez != null)
                    {
                        if (spHilfsmittBezAmount != null)
                        {
                            AddChunkedDataToPackage(spHilfsmittBez, FieldKey.FK5073_AmountHilfsmittelBez, spHilfsmittBezAmount.Value, 60);
                        }
                        spLeistung.SubPackages.AddLast(spHilfsmittBez);
                    }

                    // Each reference number takes the first remaining order number with the same
                    // GroupPosition and removes it from the list, so no order number is used
                    // twice. Example: references at positions 1 and 2 with one order number at
                    // position 2 give the second reference a child and the first none.
                    foreach (LeistungsZusatz zusatz in refereezeilenNummern)
                    {
                        SubPackageData spRefnNum = NewPackage(spLeistung, FieldKey.FK5021_Referenznummer, zusatz.Zusatztext);
                        for (int i = 0; i < auftragsnummern.Count; i++)
                        {
                            if (zusatz.GroupPosition == auftragsnummern[i].GroupPosition)
                            {
                                NewPackage(spRefnNum, FieldKey.FK5038_POSBenennung, auftragsnummern[i].Zusatztext);
                                auftragsnummern.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // Every service carries the BSNR from GetBSNRForLeistung as FK5014 and its
                    // LANR as FK5015, both written unconditionally.
                    string bsnrForLeistung = GetBSNRForLeistung(l);

                    NewPackage(spLeistung, FieldKey.FK5014_ZusatzNachRueckfrageKum, bsnrForLeistung);
                    NewPackage(spLeistung, FieldKey.FK5015_ZusatzStatistik, l.Lanr);

                    // The ASV number is added only when non-empty.
                    if (!string.IsNullOrEmpty(l.ASVNr))
                    {
                        NewPackage(spLeistung, FieldKey.FK5016_ZusatzDMPSSVR, l.ASVNr);
                    }

                }
            }
        }


        /// <summary>
        /// Writes the Schein and insurance-card fields. Whether the card has been read (LastRead
        /// set) controls several of them: the read date, a fallback validity start and the insurer
        /// name.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            bool versichVaild = false;
            NewPackage(scheinData, FieldKey.FK4101_SchlussDAT, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.FK4103_VKNR, container.KVK.VKNR);
            // KtabToString combines the Schein's FK4106 with the card's person group, DMP flag and
            // last-read date.
            NewPackage(scheinData, FieldKey.FK4105_KTabWOP, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.DmpKennzeichen, container.KVK.LastRead));
            // The reader approval number is trimmed and written only if something remains after
            // trimming.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK4108_GeraeteBestNr, container.KVK.ReaderApprovalNumber.Trim());
            }
            if (container.KVK.LastRead.HasValue)
            {
                versichVaild = true;
                NewPackage(scheinData, FieldKey.FK4109_OnlineVSDatum, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (container.KVK.ValidFrom.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK4116_EGKGueltigkeitsBeginn, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (versichVaild && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                // When the card has no validity start but was read and carries a CDM version, this
                // fixed yyyyMMdd value is written instead. Without a CDM version, FK4116 is left
                // out.
                string vaildFromStr = "20111001";
                NewPackage(scheinData, FieldKey.FK4116_EGKGueltigkeitsBeginn, vaildFromStr);
            }
            if (container.KVK.ValidUntil.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK4106_EGKGueltigkeitsEnde, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A seven-character IK is prefixed with "10", giving nine characters, so "1234567"
            // becomes "101234567". Any other length, including empty, is passed on unchanged.
            string payerIK = container.KVK.IK;
            if ((!string.IsNullOrEmpty(payerIK)) && (payerIK.Length == 7))
            {
                payerIK = "10" + payerIK;
            }

            NewPackage(scheinData, FieldKey.FK4107_IKTraeger, payerIK);
            // The insurer name is written only for a read card, trimmed and cut to 45 characters.
            if (versichVaild)
            {
                string insName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(insName))
                {
                    if (insName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.FK4113_Versicherter, (insName.Trim().Substring(0, 45)));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.FK4113_Versicherter, (insName.Trim()));
                    }
                }
            }
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Keine)
            {
                // Person group and DMP flag are written as the integer value of their enum, and
                // are left out for Keine and Keines.
                NewPackage(scheinData, FieldKey.FK4114_BesPersonengruppe, ((int)container.KVK.BesPersonengruppe).ToString());
            }
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Keines)
            {
                NewPackage(scheinData, FieldKey.FK4115_DMPKennzeichen, ((int)container.KVK.DmpKennzeichen).ToString());
            }

            NewPackage(scheinData, FieldKey.FK4204_GebuehrenordModulUndLE, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.FK4206_AbrechnungsGebiet, AbrechnungsGebietToString(container.Schein.FK4122));
            // FK4205 is omitted for Behandlung_Krankengeldberechtigter and written for every other
            // PersonenKreis.
            if (container.Schein.FK4123 != PersonenKreis.Behandlung_Krankengeldberechtigter)
            {
                NewPackage(scheinData, FieldKey.FK4205_GruSD, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are removed, so "12-34" becomes "1234".
                string zweitKennzeichen = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.FK4207_Zweitkennzeichen, zweitKennzeichen);
            }

            //Notfallbehandlung
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.FK4201_NotfallAmbulanzPraxis, "1");
            }
            // The subgroup is always written, as the last field of this block.
            NewPackage(scheinData, FieldKey.FK4239_ScheingruppeUnterScheingruppe, ScheinSubGroupToString(container.Schein.FK4239));
        }
        /// <summary>
        /// Writes patient identity, insurance number, address, WOP, insured type and gender. The
        /// insurance-number part checks formats and throws with the patient's name when a
        /// membership ID fails them; it also decides whether the CDM version is sent, which later
        /// controls a default WLC. Text fields are cut to fixed lengths: 20 for name affix, prefix
        /// word and title, 45 for names, 46 for street, 9 for house number, 40 for address addition
        /// and cities, 8 for the PO box.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {           
            KVK kvk = container.KVK;
            string scheinIDStr = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Six to twelve digits. Used for the older number and for the membership ID on a card
            // whose CardType is None.
            string eGKversionAbValid = "^\\d{6,12}$";
            // One uppercase ASCII letter followed by nine digits. Required for the membership ID
            // on a card whose CardType is not None.
            string eGKversion2Valid = "^[A-Z]\\d{9}$";

            // Set only when FK3109 is written, and read again later when deciding on the default
            // FK3215.
            bool historicalKVKSent = false;

            // Patient number and Schein ID go through NewOptionalPackage.
            NewOptionalPackage(scheinData, FieldKey.FK3001_PatKrankenkassenID, (container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture)));
            NewOptionalPackage(scheinData, FieldKey.FK3101_Scheinnummer, (scheinIDStr));

            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                // Longer values are cut to 20 characters without trimming, and shorter ones are
                // trimmed; the title below follows the same pattern.
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.FK3108_VersNatPAdTitel, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3108_VersNatPAdTitel, kvk.NameAffix.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.FK3121_VorsatzwortAusFamilienname, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    // Unlike the affix, the prefix word is written untrimmed in both branches.
                    NewPackage(scheinData, FieldKey.FK3121_VorsatzwortAusFamilienname, kvk.Vorsatzwort);
                }
            }
            // Name and FirstName are read without a null check, so the card must have both set.
            // Values longer than 45 characters are cut.
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.FK3102_VersNatPNameHN, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK3102_VersNatPNameHN, kvk.Name);
            }
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.FK3103_VersNatPVornameHN, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK3103_VersNatPVornameHN, kvk.FirstName);
            }
            NewPackage(scheinData, FieldKey.FK3104_VersNatPGebDat, kvk.DateOfBirthForADT(true));
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.FK3105_AkadTitel, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3105_AkadTitel, kvk.Title.Trim());
                }
            }

            //Name für Fehlerausgabe zusammensetzen
            string patientFullName = string.Empty;
            // Builds "Name, FirstName" for error messages only. The comma is added only when both
            // parts are present.
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                patientFullName = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (patientFullName.Length > 0)
                {
                    patientFullName += ", ";
                }
                patientFullName += kvk.FirstName;
            }
            // Without a membership ID, the older number is written as FK3106 if it has 6 to 12
            // digits. Otherwise no insurance number is written and nothing throws.
            if (string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, eGKversionAbValid))
                {
                    NewPackage(scheinData, FieldKey.FK3106_Krankenversichertennummer, kvk.HistoricalKVKNumber);
                }
            }
            else //eGK found
            {
                // A card with a type needs the letter-plus-nine-digits format or an exception is
                // thrown. A card of type None needs 6 to 12 digits instead.
                if (kvk.CardType != KVKCardType.None)
                {
                    if (Regex.IsMatch(kvk.MembershipID, eGKversion2Valid))
                    {
                        NewPackage(scheinData, FieldKey.FK3107_eGKVersichertennummer, kvk.MembershipID);
                        // The status value starts as the card type enum's integer value minus one.
                        int eGKCardType = (int)kvk.CardType;
                        eGKCardType--;
                        if (kvk.LastRead.HasValue)
                        {

                            // FK3109 is skipped for the two colonoscopy subgroups and
                            // MammaKarzinom. For any other subgroup it is written only when
                            // FixCDMVersion returns a non-empty version.
                            if (container.Schein.FK4239 != ScheinUntergruppe.Zuweisung_Vorsorgekoloskopie_Koloskopie && container.Schein.FK4239 != ScheinUntergruppe.Spezialpraxis_Koloskopie && container.Schein.FK4239 != ScheinUntergruppe.Spezialpraxis_MammaKarzinom)
                            {
                                string versichVaildVersion = FixCDMVersion(kvk.CDMVersion, false);
                                if (!string.IsNullOrEmpty(versichVaildVersion))
                                {
                                    // If a valid CDMVersion was found, add it to the xdt
                                    NewPackage(scheinData, FieldKey.FK3109_VSDFachanwendung, versichVaildVersion);
                                    historicalKVKSent = true;
                                }
                            }

                            // A read card without a reader approval number gets the adjusted card
                            // type. With an approval number, or without a read date, FK3110 is
                            // "0".
                            if (string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                            {
                                if (container.Schein.FK4239 != ScheinUntergruppe.Zuweisung_Vorsorgekoloskopie_Koloskopie && container.Schein.FK4239 != ScheinUntergruppe.Spezialpraxis_Koloskopie && container.Schein.FK4239 != ScheinUntergruppe.Spezialpraxis_MammaKarzinom)
                                {
                                    // Outside the three subgroups the value is held between 1 and
                                    // 2: an enum value of 1 gives 0, which is raised to 1, and a
                                    // value of 4 gives 3, which is lowered to 2. Inside them, the
                                    // unadjusted value minus one is written.
                                    if (eGKCardType <= 0)
                                        eGKCardType = 1;
                                    if (eGKCardType > 2)
                                        eGKCardType = 2;

                                    NewPackage(scheinData, FieldKey.FK3110_VSDStatus, eGKCardType.ToString());
                                }
                                else
                                {
                                    NewPackage(scheinData, FieldKey.FK3110_VSDStatus, eGKCardType.ToString());
                                }

                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.FK3110_VSDStatus, "0");
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.FK3110_VSDStatus, "0");
                        }

                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientFullName));
                    }

                    //add the alt versichertennummer if it is in the correct format
                    if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && (Regex.IsMatch(kvk.HistoricalKVKNumber, eGKversionAbValid)))
                    {
                        NewPackage(scheinData, FieldKey.FK3106_Krankenversichertennummer, kvk.HistoricalKVKNumber);
                    }
                }
                else if (Regex.IsMatch(kvk.MembershipID, eGKversionAbValid))
                {
                    NewPackage(scheinData, FieldKey.FK3106_Krankenversichertennummer, kvk.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientFullName));
                }
            }
            //Patient address
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                // The street is cut to 46 characters untrimmed, or trimmed when shorter. The house
                // number follows the same pattern at 9 characters and the address addition at 40.
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.FK3112_StressOhneHNr, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3112_StressOhneHNr, kvk.StreetOhneHN.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.FK3113_Hausnummer, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3113_Hausnummer, kvk.Hausnummer.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FK3315_AnschriftenZusatz, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3315_AnschriftenZusatz, kvk.AnschriftZusatz.Trim());
                }
            }

            //ZipCode/WLC Behandlung
            string zipcode = kvk.ZipCodeSubstitute;
            // The substitute ZIP code is passed by reference, so VerifyZipCodeAndSubstitution may
            // replace it before it is checked.
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipcode);
            // The substitute is used only when FK4106 is Ktab.Wohnort and the result is not blank.
            // Otherwise the card's ZIP code is written if present.
            if ((!string.IsNullOrEmpty(zipcode)) && !string.IsNullOrEmpty(zipcode.Trim()) && container.Schein.FK4106 == Ktab.Wohnort)
            {
                NewPackage(scheinData, FieldKey.FK3214_PostleitzahlPatColNormal, (zipcode.Trim()));
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.FK3214_PostleitzahlPatColNormal, kvk.ZipCode);
            }
            // A blank WLC is replaced by "D" only if the CDM version was sent and the PO box has
            // no WLC of its own.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3215_WLCPatCol, (kvk.WLC.Trim()));
            }
            else if (historicalKVKSent)
            {
                if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.FK3215_WLCPatCol, "D");
                }
            }

            // The city is not trimmed and is cut to 40 characters, so a whitespace-only city is
            // still written.
            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FK3113_Ort, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3113_Ort, kvk.City);
                }
            }

            //PO Address and Postfach
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                // The PO box postcode is trimmed but has no length cap.
                NewPackage(scheinData, FieldKey.FK3221_PostfachPLZ, kvk.PostfachZipCode.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FK3222_PostfachOrt, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3222_PostfachOrt, (kvk.PostfachCity.Trim()));
                }
            }
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // CleanPostfachString transforms the text first. The result is then either cut to
                // eight characters or trimmed.
                string transformedPostfachString = CleanPostfachString(kvk.Postfach);
                if (transformedPostfachString.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.FK3217_PostfachNr, transformedPostfachString.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3217_PostfachNr, transformedPostfachString.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3218_WLCPatColPostf, kvk.PostfachWLC.Trim());
            }

            // Wohnortprinzip
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                // A WOP of one or two characters after trimming is written as is. A longer or
                // blank value falls through to the CDM version test.
                NewPackage(scheinData, FieldKey.FK3216_WOP, (container.KVK.WOP.Trim()));
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                // When the CDM version compares at least 5.2.0, the constant _EgkKV stands in for
                // a missing or unusable WOP. Older or missing versions write no FK3216.
                NewPackage(scheinData, FieldKey.FK3216_WOP, _EgkKV);
            }

            //Versichertenart eGK 2.5.0
            switch (kvk.InsurantType)
            {
                // Insured type maps Mitglied to "1", Angehoeriger to "3" and Rentner to "5". Any
                // other value writes no FK3114.
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.FK3114_VersichertenArt, "1");
                    break;
                case InsurantTypes.Angehoeriger:
                    NewPackage(scheinData, FieldKey.FK3114_VersichertenArt, "3");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.FK3114_VersichertenArt, "5");
                    break;
            }

            // Gender maps Female to "W", Male to "M" and Diverse to "U". Any other value writes no
            // gender field.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.FK3110_Geschlecht, "W");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.FK3110_Geschlecht, "M");
                    break;
                case GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.FK3110_Geschlecht, "U");
                    break;
                default:
                    break;
            }
        }

        #endregion Helper Methods
    }
}
