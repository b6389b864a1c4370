/*
 * Builds the KVDT billing packages for one set of treatment records (Scheine): header and
 * container packages, the round-robin package, and one package per Schein type, each a tree of
 * field key and value nodes. Every ParseXxxx method creates a PackageData, sets its Type and fills
 * it with NewPackage calls; a returned SubPackageData becomes the parent for nested fields. The
 * Schein parsers first call ParseCommonPackages, which adds patient, card, service and diagnosis
 * fields, and then add the fields specific to their Schein type. Dates are written as ddMMyyyy
 * with the invariant culture, so the output does not depend on the server's locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parser for one KVDT format variant; the base class supplies the field writers (NewPackage,
    /// NewOptionalPackage, AddTo, AddChunkedDataToPackage) and holds the accounting config and the
    /// current cost center passed to the constructor.
    /// </summary>
    internal class ParserMethod12013 : AbstractParserMethod
    {
        /// <summary>
        /// Written as the field value for the yes/no flags FK4202 and FK4204 when they are set;
        /// when a flag is false the field is left out rather than written as another value.
        /// </summary>
        private const string _EgkFlag = "1";
        private const string _EgkKV = "00";

        public ParserMethod12013(AccountingConfig config, CostCenter costCenter) : base(config, costCenter) { }
        #region packages
        /// <summary>
        /// Returns a package that has its type and no fields.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData adt9Data = new PackageData();

            adt9Data.Type = PackageDataType.Adt9;

            return adt9Data;
        }
        /// <summary>
        /// Writes the ADT0 fields from adt0Info in a fixed order, so the order of these calls is
        /// the order in which the fields are added. Most fields are written even when empty;
        /// FK0125, FK0111, FK0131 and FK0132 are written only when they have text.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData adt0Data = new PackageData();

            adt0Data.Type = PackageDataType.Adt0;

            NewPackage(adt0Data, FieldKey.KBVNumber, adt0Info.KbvNumber);
            // The recipient value comes from the base helper GetEmpfaenger9102FromBSNR, not from
            // adt0Info.
            NewPackage(adt0Data, FieldKey.Empfaenger9102, GetEmpfaenger9102FromBSNR());
            NewPackage(adt0Data, FieldKey.SenderFk9212, adt0Info.FK9212);
            NewPackage(adt0Data, FieldKey.FK0102, adt0Info.Fk0102);
            NewPackage(adt0Data, FieldKey.FK0121, adt0Info.Fk0121);
            NewPackage(adt0Data, FieldKey.FK0122, adt0Info.Fk0122);
            NewPackage(adt0Data, FieldKey.FK0123, adt0Info.Fk0123);
            NewPackage(adt0Data, FieldKey.FK0124, adt0Info.Fk0124);
            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
                NewPackage(adt0Data, FieldKey.FK0125, adt0Info.Fk0125);
            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
                NewPackage(adt0Data, FieldKey.FK0111, adt0Info.Fk0111);

            NewPackage(adt0Data, FieldKey.FK0126, adt0Info.Fk0126);
            NewPackage(adt0Data, FieldKey.FK0127, adt0Info.Fk0127);
            NewPackage(adt0Data, FieldKey.FK0128, adt0Info.Fk0128);
            NewPackage(adt0Data, FieldKey.FK0129, adt0Info.Fk0129);
            NewPackage(adt0Data, FieldKey.FK0130, adt0Info.Fk0130);
            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
                NewPackage(adt0Data, FieldKey.FK0131, adt0Info.Fk0131);
            NewPackage(adt0Data, FieldKey.FK0103, adt0Info.Fk0103);
            if (!String.IsNullOrEmpty(adt0Info.Fk0132))
                NewPackage(adt0Data, FieldKey.FK0132, adt0Info.Fk0132);

            // The creation date is today's server date, so the same data parsed on two different
            // days gives two different packages.
            NewPackage(adt0Data, FieldKey.FK9213, System.DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter comes from the accounting configuration, not from adt0Info.
            NewPackage(adt0Data, FieldKey.FK9219, CurrentAccountingConfig.Quartal.ToString());

            NewOptionalPackage(adt0Data, FieldKey.FK9250, adt0Info.FK9250);

            return adt0Data;
        }
        /// <summary>
        /// destEncodingSign and containedPackages are written as given; the send date is today's
        /// date in ddMMyyyy form.
        /// </summary>
        internal override PackageData ParseCon0(String destEncodingSign, String containedPackages)
        {
            PackageData con0Data = new PackageData();

            con0Data.Type = PackageDataType.Con0;
            NewPackage(con0Data, FieldKey.SendDate, System.DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(con0Data, FieldKey.TargetEncodingCharacter, destEncodingSign);
            NewPackage(con0Data, FieldKey.ContainedPackets, containedPackages);

            return con0Data;
        }
        /// <summary>
        /// Like ParseAdt9, gives a package that carries only its type.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            PackageData con9Data = new PackageData();

            con9Data.Type = PackageDataType.Con9;

            return con9Data;
        }
        /// <summary>
        /// Produces no package; callers get null and must handle it.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }
        #endregion
        #region RoundRobin
        /// <summary>
        /// Adds the practice (BSNR) data for the given Scheine; the null third argument is passed
        /// on to the base method ParseBSNRs0201.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData besaData = new PackageData();
            besaData.Type = PackageDataType.Besa;

            ParseBSNRs0201(besaData, scheine, null);

            return besaData;
        }
        /// <summary>
        /// Returns null unless the Scheine have at least one BSNR and at least one service whose
        /// GNR (FK5001) matches the GOP of a stored round-robin certificate. When both hold, writes
        /// one ParBsnr node per BSNR with that cost center's round-robin settings beneath it.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Each entry's Key is used below as a BSNR; an empty result skips all database work
            // and gives null.
            var bsnrLaNr = CommonParserMethods.GetBSNRLaNr(this.CurrentCostCenter, scheine);

            PackageData rvsaData = null;
            if (bsnrLaNr.Count > 0)
            {
                using (DbContext cntx = new DbContext())
                {
                    long[] records = new long[1];
                    // Loads certificates with cost center id 0, only to gather the set of GOPs;
                    // the certificates for each cost center are loaded again later with its own
                    // id.
                    List<RVCertificate> rvCertificates = new RoundRobinData(cntx).GetRVCertificates(0, "", records, DateTime.MinValue);

                    List<string> rvGOPs = new System.Collections.Generic.List<string>();
                    // Keeps each GOP once, so that the lookups below only test distinct values.
                    foreach (var certificate in rvCertificates)
                    {
                        if (!rvGOPs.Contains(certificate.GOP))
                            rvGOPs.Add(certificate.GOP);
                    }

                    // Searches every service of every Schein for a GOP from the set; the three
                    // breaks leave all three loops at the first match, so later services are not
                    // read.
                    bool shouldSubmit = false;
                    foreach (var item in scheine)
                    {
                        foreach (var ja in item.Leistung.Values)
                        {
                            foreach (Leistung leistung in ja)
                            {
                                if (rvGOPs.Contains(leistung.FK5001))
                                {
                                    shouldSubmit = true;
                                    break;
                                }
                            }
                            if (shouldSubmit) break;
                        }
                        if (shouldSubmit) break;
                    }

                    if (shouldSubmit)
                    {
                        rvsaData = new PackageData();
                        rvsaData.Type = PackageDataType.Rvsa;

                        foreach (var bsnr in bsnrLaNr)
                        {
                            // A BSNR that does not resolve to a cost center makes the whole
                            // package fail with InsufficientPrivilegesException instead of being
                            // skipped.
                            CostCenter cc = FindCostCenterByBSNR(bsnr.Key);
                            if (cc != null)
                            {
                                SubPackageData par = NewPackage(rvsaData, FieldKey.ParBsnr, bsnr.Key);

                                // Reads the round-robin settings of this cost center; a missing
                                // setting gives false, 0 or an empty string, so a center with no
                                // settings is reported as not taking part.
                                var propertyContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                                bool rvBeteiligung = propertyContainer.GetBoolean("RV_Participation", false);
                                long rvRat = propertyContainer.GetInt64("RV_UnitUse", 0);
                                string rvMaterialien = propertyContainer.GetString("RV_Materials", string.Empty);

                                // The materials setting is a pipe-separated list in which entry
                                // MaterialID-1 is "1" when that material is enabled. For example
                                // "1|0|1" gives ["1","0","1"], so MaterialID 3 reads index 2 and
                                // is enabled. An empty setting gives one empty entry, which never
                                // equals "1".
                                string[] rvMaterialienList = rvMaterialien.Split('|');

                                // A participating center gets GrupKvdtRvDaten "1" with usage and
                                // material data under it; any other center gets "0" and no
                                // children.
                                if (rvBeteiligung)
                                {
                                    SubPackageData grup = NewPackage(par, FieldKey.GrupKvdtRvDaten, "1");
                                    long[] ccRecords = new long[1];
                                    List<RVCertificate> ccCertificates = new RoundRobinData(cntx).GetRVCertificates(cc.ID, "", ccRecords, DateTime.MinValue);
                                    /* Set geräte-id in, wenn jemand ein Zertifikat angegeben hast, und das nutzungsrate ist nicht 0 */
                                    if (ccCertificates != null && ccCertificates.Count > 0)
                                    {
                                        // With a usage rate of 0 the rate is written as "0" with
                                        // no device data beneath it; with a non-zero rate each
                                        // certificate of Typ 2 whose material is enabled adds an
                                        // RvMpgVerfahren node with the manufacturer nested under
                                        // it.
                                        if (rvRat == 0)
                                        {
                                            NewPackage(grup, FieldKey.RvBetriebsrat, rvRat.ToString());
                                        }
                                        else
                                        {
                                            SubPackageData rvBetiebsrat = NewPackage(grup, FieldKey.RvBetriebsrat, rvRat.ToString());
                                            for (int i = 0; i < ccCertificates.Count; i++)
                                            {
                                                if (ccCertificates[i].Typ == 2 && ccCertificates[i].MaterialID <= rvMaterialienList.Length && rvMaterialienList[ccCertificates[i].MaterialID - 1] == "1")
                                                {
                                                    NewPackage(NewPackage(rvBetiebsrat, FieldKey.RvMpgVerfahren, ccCertificates[i].Unittyp), FieldKey.RvMpgHerstellerName, ccCertificates[i].Manufacturer);
                                                }
                                            }
                                        }

                                        // Every certificate of the center gets one material node,
                                        // whether or not its material is enabled.
                                        for (int i = 0; i < ccCertificates.Count; i++)
                                        {
                                            // The value is 0 for a material that is disabled or
                                            // outside the list, otherwise the certificate's Typ,
                                            // except that Typ 2 becomes 0 when the usage rate is
                                            // 0. For example, Typ 2 with a rate of 5 gives "2",
                                            // and Typ 2 with a rate of 0 gives "0".
                                            long materialFiled = 0;
                                            if (ccCertificates[i].MaterialID <= rvMaterialienList.Length && rvMaterialienList[ccCertificates[i].MaterialID - 1] == "1")
                                            {
                                                if (rvRat == 0 && ccCertificates[i].Typ == 2)
                                                {
                                                    materialFiled = 0;
                                                }
                                                else
                                                {
                                                    materialFiled = ccCertificates[i].Typ;
                                                }
                                            }
                                            NewPackage(NewPackage(grup, FieldKey.RvMaterialFieldId, ccCertificates[i].AnalytID), FieldKey.RvMaterialFieldValue, materialFiled.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    NewPackage(par, FieldKey.GrupKvdtRvDaten, "0");
                                }

                            }
                            else
                            {
                                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }
            return rvsaData;
        }
        #endregion RoundRobin
        /// <summary>
        /// Emergency Schein. The common fields come first; the emergency fields are added only when
        /// the Schein is a NotfallSchein.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Schein0104;

            NotfallSchein notfall = container.Schein as NotfallSchein;
            if (notfall != null)
                {
                    // FK4125 is written only when both dates are set, as the start date followed
                    // directly by the end date, e.g. 01.04.2013 to 30.06.2013 gives
                    // "0104201330062013".
                    if (notfall.FK4125Von.HasValue)
                    {
                        if (notfall.FK4125Bis.HasValue)
                            NewPackage(scheinData, FieldKey.FK4125, notfall.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + notfall.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }

            if (notfall != null)
            {
                NewOptionalPackage(scheinData, FieldKey.FK4126, notfall.FK4126);

                // FK4243 is written through NewPackage, not NewOptionalPackage like FK4126 above.
                NewPackage(scheinData, FieldKey.FK4243, notfall.FK4243);
            }

            return scheinData;
        }
        /// <summary>
        /// Schein for treatment by an attending physician in hospital (belegärztliche Behandlung).
        /// The creation date and delivery day are written for any Schein; the other fields need a
        /// BelegaerztlicheBehandlung.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Schein0103;

            BelegaerztlicheBehandlung bb = container.Schein as BelegaerztlicheBehandlung;
            NewPackage(scheinData, FieldKey.FK4227, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            if (bb != null)
                NewOptionalPackage(scheinData, FieldKey.FK4126, bb.FK4126);

            // The delivery day comes from the patient record, not from the Schein.
            if (container.Patient.DayOfDelivery.HasValue)
                NewPackage(scheinData, FieldKey.FK4206, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // A Schein of another class returns here with only the common fields, FK4227 and, if
            // set, FK4206.
            if (bb == null)
            {
                return scheinData;
            }

            // For the ward-order subgroup, FK4205, FK4207 and FK4208 are each passed to AddTo with
            // 60, and FK4218 with FK4242 nested under it is always written. Other subgroups write
            // FK4218 only when it has text.
            if (bb.FK4239 == ScheinUntergruppe.ZielauftragAmbulanteAerztlicheBehandlungStationsAuftrag)
            {
                AddTo(scheinData, FieldKey.FK4205, bb.FK4205, 60);
                AddTo(scheinData, FieldKey.FK4207, bb.FK4207, 60);
                AddTo(scheinData, FieldKey.FK4208, bb.FK4208, 60);
                NewPackage(NewPackage(scheinData, FieldKey.FK4218, bb.FK4218), FieldKey.FK4242, bb.FK4242);
            }
            else if (!String.IsNullOrEmpty(bb.FK4218))
                NewPackage(NewPackage(scheinData, FieldKey.FK4218, bb.FK4218), FieldKey.FK4242, bb.FK4242);

            // One FK4233 field per entry, each holding the start date followed by the end date in
            // a single 16-character value.
            foreach (FK4233 fk4233 in bb.FK4233)
                NewPackage(scheinData, FieldKey.FK4233, fk4233.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                    fk4233.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            if (bb != null && bb.FK4204)
                NewPackage(scheinData, FieldKey.FK4204, _EgkFlag);

            return scheinData;
        }
        /// <summary>
        /// Referral Schein (Ueberweisung). After the common fields, which order fields are written
        /// depends on the subgroup (FK4239) and on how the Schein's quarter compares with a fixed
        /// quarter value.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Schein0102;

            NewPackage(scheinData, FieldKey.FK4227, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            Ueberweisung u = container.Schein as Ueberweisung;
            if (u != null)
                {
                    if (u.FK4125Von.HasValue)
                    {
                        if (u.FK4125Bis.HasValue)
                            NewPackage(scheinData, FieldKey.FK4125, u.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + u.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }

            if (u != null)
                NewOptionalPackage(scheinData, FieldKey.FK4126, u.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
                NewPackage(scheinData, FieldKey.FK4206, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // A Schein of another class returns here with only the common fields, FK4227 and, if
            // set, FK4206.
            if (u == null)
            {
                return scheinData;
            }

            // For each of the three referral subgroups, a Schein whose quarter compares at or
            // after the constant (by QuarterComparer) gets FK4205, FK4207 and FK4208; an earlier
            // Schein gets only FK4209. The constants differ per subgroup.
            if (u.FK4239 == ScheinUntergruppe.PrimaerarztBehandlungUeberweisung)
            {

                QuarterComparer comparer = new QuarterComparer();
                if (comparer.Compare(u.FK4101, 22011) >= 0)
                {
                    AddTo(scheinData, FieldKey.FK4205, u.FK4205, 60);
                    AddTo(scheinData, FieldKey.FK4207, u.FK4207, 60);
                    AddTo(scheinData, FieldKey.FK4208, u.FK4208, 60);

                }
                else
                {
                    AddTo(scheinData, FieldKey.FK4209, u.FK4209, 60);
                }
            }
            else if (u.FK4239 == ScheinUntergruppe.UeberweisungAnAerztlLabor)
            {

                QuarterComparer comparer = new QuarterComparer();
                if (comparer.Compare(u.FK4101, 12012) >= 0)
                {
                    AddTo(scheinData, FieldKey.FK4205, u.FK4205, 60);
                    AddTo(scheinData, FieldKey.FK4207, u.FK4207, 60);
                    AddTo(scheinData, FieldKey.FK4208, u.FK4208, 60);

                }
                else
                {
                    AddTo(scheinData, FieldKey.FK4209, u.FK4209, 60);
                }
            }

            else if (u.FK4239 == ScheinUntergruppe.UeberweisungZurKonsiliarischenMitbehandlung)
            {
                QuarterComparer comparer = new QuarterComparer();
                // Only this subgroup checks each order field for null before writing it, so a
                // missing field is left out instead of being handed to AddTo.
                if (comparer.Compare(u.FK4101, 22012) >= 0)
                {
                    if (u.FK4205 != null)
                        AddTo(scheinData, FieldKey.FK4205, u.FK4205, 60);
                    if (u.FK4207 != null)
                        AddTo(scheinData, FieldKey.FK4207, u.FK4207, 60);

                    if (u.FK4208 != null)
                        AddTo(scheinData, FieldKey.FK4208, u.FK4208, 60);

                }
                else
                {
                    AddTo(scheinData, FieldKey.FK4209, u.FK4209, 60);
                }
            }

            // FK4218 (with FK4242 nested) and FK4219 exclude each other: FK4219 is written only
            // when FK4218 is empty.
            if (!String.IsNullOrEmpty(u.FK4218))
                NewPackage(NewPackage(scheinData, FieldKey.FK4218, u.FK4218), FieldKey.FK4242, u.FK4242);
            else
                NewPackage(scheinData, FieldKey.FK4219, u.FK4219);

            if (!String.IsNullOrEmpty(u.FK4220))
                NewPackage(scheinData, FieldKey.FK4220, u.FK4220);

            // The referral type is sent only for the laboratory and consultation subgroups. The
            // enum is mapped to the codes 1 to 4; any other enum value writes no FK4221.
            if (u.FK4239 == ScheinUntergruppe.UeberweisungAnAerztlLabor || u.FK4239 == ScheinUntergruppe.UeberweisungZurKonsiliarischenMitbehandlung)
            {
                switch (u.FK4221)
                {
                    case UeberweisungsArt.FachgleicheMitbehandlung_Konsiliaruntersuchung:
                        NewPackage(scheinData, FieldKey.FK4221, "4"); break;
                    case UeberweisungsArt.ZurWeiterbehandlung:
                        NewPackage(scheinData, FieldKey.FK4221, "1"); break;
                    case UeberweisungsArt.ZurSicherungDerDiagnose:
                        NewPackage(scheinData, FieldKey.FK4221, "2"); break;
                    case UeberweisungsArt.ZurDurchfuerungBestimmerLeistungen:
                        NewPackage(scheinData, FieldKey.FK4221, "3"); break;
                }

                // FK4217 carries FK4241 as a child; the value of FK4229 is written under the key
                // FK4217_1.
                if (!String.IsNullOrEmpty(u.FK4217))
                    NewPackage(NewPackage(scheinData, FieldKey.FK4217, u.FK4217), FieldKey.FK4241, u.FK4241);

                if (!String.IsNullOrEmpty(u.FK4229))
                    NewPackage(scheinData, FieldKey.FK4217_1, u.FK4229);
            }

            // u is known to be non-null here because of the early return above.
            if (u.FK4234)
                ParsePsychoTherapy(u.FK4235, scheinData);

            if (u != null && u.FK4204)
                NewPackage(scheinData, FieldKey.FK4204, _EgkFlag);

            return scheinData;
        }
        /// <summary>
        /// Schein for outpatient treatment (ambulante Behandlung). Apart from the common fields and
        /// the creation date, every field needs the Schein to be an AmbulanteBehandlung.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Schein0101;

            NewPackage(scheinData, FieldKey.FK4227, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            AmbulanteBehandlung ab = container.Schein as AmbulanteBehandlung;
            if (ab != null)
                {
                    // The dates are tested in the opposite order from the other Schein parsers,
                    // but the result is the same: FK4125 needs both dates.
                    if (ab.FK4125Bis.HasValue)
                    {
                        if (ab.FK4125Von.HasValue)
                            NewPackage(scheinData, FieldKey.FK4125, ab.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ab.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }

            if (ab != null)
                NewOptionalPackage(scheinData, FieldKey.FK4126, ab.FK4126);

            // Unlike Parse0102 and Parse0103, there is no early return, so each later field tests
            // ab for null on its own.
            if (container.Patient.DayOfDelivery.HasValue)
                NewPackage(scheinData, FieldKey.FK4206, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            if (ab != null && ab.FK4234)
                ParsePsychoTherapy(ab.FK4235, scheinData);

            if (ab != null && ab.FK4236)
                NewPackage(scheinData, FieldKey.FK4236, "1");

            if (ab != null && ab.FK4204)
                NewPackage(scheinData, FieldKey.FK4204, _EgkFlag);

            return scheinData;
        }

        /// <summary>
        /// Writes one AntragPsychotherapie node with value "1" and, beneath it, one node per
        /// approval notice date. Each of those may hold a FK4247 date and always gets the approved
        /// services added by the base method ParseBewilligteLeistung. The parent node is written
        /// even when the list is empty.
        /// </summary>
        protected override void ParsePsychoTherapy(System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData antrag = NewPackage(scheinData, FieldKey.AntragPsychotherapie, "1");
            foreach (var abd in anerkennungsBescheidDatums)
            {
                SubPackageData anerkennung = NewPackage(antrag, FieldKey.AntragAnerkennungBescheidDatum,
                    abd.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                if (abd.FK4247 != null)
                {
                    NewPackage(anerkennung, FieldKey.RuebewegungProzessvereinbarteSitzungen, abd.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }

                ParseBewilligteLeistung(abd, anerkennung);
            }
        }

        /// <summary>
        /// Adds the fields shared by all Schein types in this sequence: patient and card data
        /// (3000), Schein and insurance data (4000), services (5000), diagnoses (6000) and
        /// permanent diagnoses (3670). The AKR setting is read once and applies to both diagnosis
        /// lists.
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
        /// Permanent diagnoses. When AKR is active only those marked as relevant for billing are
        /// sent; otherwise all are. Each one gets its code as the parent, its sureness always, its
        /// side only when it is not 0, and FK3676 and FK3677 through AddTo with 60.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis perDiag in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || perDiag.IsAbrechnungsrelevant)
                {
                    SubPackageData dauerDiagData = NewPackage(scheinData, FieldKey.DauerDiagnoseIdentifikation,
                        perDiag.PermanentDiagnosis.FK3673);

                    NewPackage(dauerDiagData, FieldKey.FK3674, DiagnosticSurenessToString(perDiag.FK3674));

                    if (perDiag.FK3675 != 0)
                    {
                        NewPackage(dauerDiagData, FieldKey.FK3675, SideLocalizationToString(perDiag.FK3675));
                    }

                    AddTo(dauerDiagData, FieldKey.FK3676, perDiag.FK3676, 60);

                    AddTo(dauerDiagData, FieldKey.FK3677, perDiag.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Diagnoses of the Schein, filtered by the AKR setting as in Parse3670. The sureness is
        /// written only when it is not 0 and is a defined enum value, so a value cast from an
        /// unknown number is left out instead of being converted.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    SubPackageData diagData = NewPackage(scheinData, FieldKey.DiagnoseIdentifikation,
                            diag.CustomDiagnosis.Diagnosis.FK6001);

                    if (diag.FK6003 != (DiagnosticSureness)0 && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                    {
                        NewPackage(diagData, FieldKey.DiagnoseSicherheit, DiagnosticSurenessToString(diag.FK6003));
                    }

                    if (diag.FK6004 != 0)
                        NewPackage(diagData, FieldKey.Seitenlokalisation, SideLocalizationToString(diag.FK6004));

                    AddTo(diagData, FieldKey.DiagnoseErlaeuterung, diag.FK6006, 60);

                    AddTo(diagData, FieldKey.KlartextLokalisation, diag.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// One treatment-date node per visit, each with one GNR node per service. Under each GNR
        /// come the quantity, the additional texts, the additional entries sorted by type, the
        /// literature and reason groups, and finally the BSNR and the LANR.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData treatData = NewPackage(scheinData, FieldKey.BehandlungsausweisDatum, visit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                foreach (Leistung l in container.Leistung[visit])
                {
                    SubPackageData gnrData = NewPackage(treatData, FieldKey.GebuehrennummerFachlicheKorrekt, l.FK5001);

                    // The quantity is sent only from 2 to 99, padded to two digits: 3 becomes
                    // "03". A quantity of 1 or of 100 and more writes no FK0296.
                    if (l.Quantity > 1 && l.Quantity < 100)
                        NewPackage(gnrData, FieldKey.FK0296, l.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));

                    // These nodes are created without a parent while the additional entries are
                    // read and are attached to gnrData only after the loop, once it is known which
                    // related entries exist. If an entry type occurs more than once, the last one
                    // replaces the earlier ones.
                    SubPackageData emfpehlung = null;
                    SubPackageData massnPausZusatz = null;
                    SubPackageData NotwendigGruppe = null;
                    SubPackageData masseinheit = null;
                    SubPackageData diagnostischeMaßnahme = null;
                    SubPackageData kennzeichenmaßnahmenpauschale = null;

                    List<LeistungsZusatz> notwendigList = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> notwendigList2 = new List<LeistungsZusatz>();

                    string zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.AuftragsLeistungsnummer, l.Zusatzangaben);
                    // Texts that are empty or only whitespace are skipped; the other texts are
                    // passed to AddChunkedDataToPackage with 60. The order-number text is kept as
                    // a detached node and used only if a diagnostic measure is present.
                    if (!String.IsNullOrEmpty(zusatztext) && !String.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        kennzeichenmaßnahmenpauschale = NewPackage((SubPackageData)null, FieldKey.KennzeichenMassnPaus, zusatztext);
                    }
                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.MindestwartezeitInMinuten, l.Zusatzangaben);
                    if (!String.IsNullOrEmpty(zusatztext) && !String.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(gnrData, FieldKey.MindestwartezeitInMinuten, zusatztext, 60);
                    }
                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.MindestzeitinMinuten, l.Zusatzangaben);
                    if (!String.IsNullOrEmpty(zusatztext) && !String.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(gnrData, FieldKey.MindestzeitInMinuten, zusatztext, 60);
                    }
                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.Begruendung_des_Arztes, l.Zusatzangaben);
                    if (!String.IsNullOrEmpty(zusatztext) && !String.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(gnrData, FieldKey.Begruendung, zusatztext, 60);
                    }
                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.Anhang__des_Arztes, l.Zusatzangaben);
                    if (!String.IsNullOrEmpty(zusatztext) && !String.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(gnrData, FieldKey.Anhang, zusatztext, 60);
                    }

                    foreach (LeistungsZusatz lz in l.Zusatzangaben)
                    {
                        switch (lz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Enthaelt_Zuschlaege_fuer_besondere_Untersuchungstechniken:
                                NewPackage(gnrData, FieldKey.EnthaeltZuschlaege, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Enthaelt_Infektions_Zuschlag:
                                NewPackage(gnrData, FieldKey.Infektionszuschlag, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GNR_Zusatzziffer_3_entspricht_Fremdlaborkennzeichen:
                                {
                                    // The external laboratory marker is not sent on a Schein of
                                    // type Stiko.
                                    if (container.Schein.ScheinType != ScheinType.Stiko)
                                    {
                                        NewPackage(gnrData, FieldKey.Fremdlaborkennzeichen, lz.Zusatztext);
                                    }
                                    break;
                                }
                            case GnrZusatzangabe.Alternative_GNR:
                                NewPackage(gnrData, FieldKey.AlternativGNR, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GNR_Zusatzziffer_3_entspricht_Vertretungskennzeichen:
                                NewPackage(gnrData, FieldKey.Vertretungskennzeichen, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Entlassungsdatum:
                                NewPackage(gnrData, FieldKey.Entlassungsdatum, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Leistungsort:
                                NewPackage(gnrData, FieldKey.Leistungsort, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Kennzeichen_fuer_Massnahmenpauschale:
                                massnPausZusatz = NewPackage((SubPackageData)null, FieldKey.KennzeichenMassnPausZusatz, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Masseinheit:
                                masseinheit = NewPackage((SubPackageData)null, FieldKey.Masseinheit, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Kennzeichen_fuer_kosteneffiziente_Massnahmen:
                                NewPackage(gnrData, FieldKey.KennzeichenKosteneffMassn, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Diagnostische_Massnahmen:
                                diagnostischeMaßnahme = NewPackage((SubPackageData)null, FieldKey.DiagnostischeMassn, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GoaeMussSonstigeLeistungen:
                                NewPackage(gnrData, FieldKey.MussSonstigeLeistungen, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Liquidationsgruende:
                                NotwendigGruppe = NewPackage((SubPackageData)null, FieldKey.NotwendigGruppe, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Faktor_des_Einfachstzuschlages_der_Gebuehrenordnung:
                                NewPackage(gnrData, FieldKey.Einfachsteusatz, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GNR_Zusatzkennzeichen:
                                NewPackage(gnrData, FieldKey.GnrZusatzkennzeichen, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Faktor:
                                // Padded to at least three characters: "5" becomes "005", and a
                                // value that already has three or more characters stays as it is.
                                NewPackage(gnrData, FieldKey.Faktor, lz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.GNR:
                                NewPackage(gnrData, FieldKey.GNR, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Kommentar:
                                NewPackage(gnrData, FieldKey.Kommentar, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Konsiliaruntersuchung:
                                emfpehlung = NewPackage((SubPackageData)null, FieldKey.EmpfehlungZuzahlFremdambulant, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Literaturangaben_evtl_mit_Wiedergabe:
                                notwendigList.Add(lz);
                                break;
                            case GnrZusatzangabe.Maximalsteigerungssatz_nach_GOAe:
                                NewPackage(gnrData, FieldKey.Max_Steigerung, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Medizinische_Begruendung:
                                notwendigList2.Add(lz);
                                break;
                            case GnrZusatzangabe.Multiplikator:
                                NewPackage(gnrData, FieldKey.Multiplikator, lz.Zusatztext);
                                break;
                        }
                    }

                    // The text saved in kennzeichenmaßnahmenpauschale is copied into the
                    // diagnostic measure node as chunked data; without a diagnostic measure that
                    // text is not sent.
                    if (diagnostischeMaßnahme != null)
                    {
                        if (kennzeichenmaßnahmenpauschale != null)
                            AddChunkedDataToPackage(diagnostischeMaßnahme, FieldKey.KennzeichenMassnPaus, kennzeichenmaßnahmenpauschale.Value, 60);

                        gnrData.SubPackages.AddLast(diagnostischeMaßnahme);
                    }
                    if (emfpehlung != null)
                        gnrData.SubPackages.AddLast(emfpehlung);
                    // The measure-flag node is attached only under an existing recommendation
                    // node, and the unit node only under an existing Liquidationsgruende group;
                    // otherwise each is not sent.
                    if (massnPausZusatz != null && emfpehlung != null)
                        emfpehlung.SubPackages.AddLast(massnPausZusatz);
                    if (NotwendigGruppe != null)
                        gnrData.SubPackages.AddLast(NotwendigGruppe);
                    if (masseinheit != null && NotwendigGruppe != null)
                        NotwendigGruppe.SubPackages.AddLast(masseinheit);

                    // Each literature entry becomes a GrupGebErstellDurchArzt node and is paired
                    // with the first remaining medical reason that has the same GroupPosition,
                    // which is then removed so it is not paired twice. For example, literature at
                    // positions 1 and 2 with one reason at position 2 gives a WiedergabeModalitaet
                    // only under the second group.
                    foreach (LeistungsZusatz item in notwendigList)
                    {
                        var GruppeLanr = NewPackage(gnrData, FieldKey.GrupGebErstellDurchArzt, item.Zusatztext);
                        for (int i = 0; i < notwendigList2.Count; i++)
                        {
                            if (item.GroupPosition == notwendigList2[i].GroupPosition)
                            {
                                NewPackage(GruppeLanr, FieldKey.WiedergabeModalitaet, notwendigList2[i].Zusatztext);
                                notwendigList2.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // A service carries its own BSNR when AdditionalInfos has one; otherwise the
                    // BSNR of the current cost center is used.
                    String bsnrOfLeistung;

                    if (l.AdditionalInfos != null)
                    {
                        if (String.IsNullOrEmpty(l.AdditionalInfos.Bsnr))
                            bsnrOfLeistung = CurrentCostCenter.BSNR;
                        else
                            bsnrOfLeistung = l.AdditionalInfos.Bsnr;
                    }
                    else
                        bsnrOfLeistung = CurrentCostCenter.BSNR;

                    NewPackage(gnrData, FieldKey.MehrfachBSNRBetriebsstaettennummer, bsnrOfLeistung);
                    NewPackage(gnrData, FieldKey.FachlLebenslangeArztnummer, l.Lanr);

                }
            }
        }

        /// <summary>
        /// Schein and insurance fields. The card's reader approval number, read date and validity
        /// are written only when present; the validity is written as MMyy, so March 2015 becomes
        /// "0315".
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.FK4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

            NewPackage(scheinData, FieldKey.VKNR, container.KVK.VKNR);

            NewPackage(scheinData, FieldKey.FK4106, KtabToString(container.Schein.FK4106));

            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
                NewPackage(scheinData, FieldKey.FK4159, container.KVK.ReaderApprovalNumber);
            if (container.KVK.LastRead.HasValue)
                NewPackage(scheinData, FieldKey.FK4160, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            if (container.KVK.ValidUntil.HasValue)
                NewPackage(scheinData, FieldKey.FK4164, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));

            // An IK longer than 7 characters loses its first two characters, e.g. "108018007"
            // becomes "8018007". Shorter, empty or null values are written unchanged.
            string nur6Stellen = container.KVK.IK;
            if (!string.IsNullOrEmpty(nur6Stellen) && nur6Stellen.Length > 7)
                nur6Stellen = nur6Stellen.Substring(2);
            NewPackage(scheinData, FieldKey.IK_Krankenkasse, nur6Stellen);

            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
                NewPackage(scheinData, FieldKey.Versichertenstatus, container.KVK.OldVersichertenstatus);

            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
                NewPackage(scheinData, FieldKey.Statusergaenzung, container.KVK.Statusergaenzung);

            // Gebührenordnung
            NewPackage(scheinData, FieldKey.Gebuehrenordnung, GebOrdToString(container.Schein.FK4121));

            // Abrechnungsgebiet
            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));

            // Personenkreis
            if (container.Schein.FK4123 != PersonenKreis.Unbekannt)
                NewPackage(scheinData, FieldKey.Personenkreis, PersonenKreisToString(container.Schein.FK4123));

            if (!String.IsNullOrEmpty(container.Schein.FK4124))
                NewPackage(scheinData, FieldKey.FK4124, container.Schein.FK4124);
            if (container.Schein.FK4202)
                NewPackage(scheinData, FieldKey.FK4202, _EgkFlag);
            NewPackage(scheinData, FieldKey.FK4239, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Patient and card fields. The membership ID decides which identifier is sent. Without an
        /// ID, only a historical card number of 6 to 12 digits is sent. With an ID and a card type
        /// that is not 0, the ID must be one letter followed by nine digits. With a card type of 0,
        /// the ID must be 6 to 12 digits. An ID that fails its pattern throws an exception whose
        /// message names the patient.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            String scheinID = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            String kvkPattern = @"^\d{6,12}$";
            String egkPattern = @"^[A-Za-z]{1}\d{9}$";

            NewOptionalPackage(scheinData, FieldKey.PatientNumber, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.ScheinId, scheinID);

            if (!String.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
                NewPackage(scheinData, FieldKey.Akademischer_Titel_Patient, kvk.NameAffix.Trim());

            NewPackage(scheinData, FieldKey.Nachname, kvk.Name);
            NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName);
            // The dots are removed from the birth date, e.g. "01.02.1970" becomes "01021970".
            NewPackage(scheinData, FieldKey.Geburtsdatum, kvk.DateOfBirth.Replace(".", String.Empty));
            if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
                NewPackage(scheinData, FieldKey.Namenszusatz_Patient, kvk.Title.Trim());

            // Builds "Name, FirstName" (or just the part that is present) for the error messages
            // below.
            string pName = String.Empty;
            if (kvk.Name != null && kvk.Name.Length > 0) pName += kvk.Name;
            if (kvk.FirstName != null && kvk.FirstName.Length > 0)
            {
                if (pName.Length > 0) pName += ", ";
                pName += kvk.FirstName;
            }

            if (String.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && System.Text.RegularExpressions.Regex.IsMatch(kvk.HistoricalKVKNumber, kvkPattern))
                    NewPackage(scheinData, FieldKey.KvkIdentnr_KV, kvk.HistoricalKVKNumber);
            }
            else if (kvk.CardType != 0)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, egkPattern))
                {
                    NewPackage(scheinData, FieldKey.EGKIdentnr, kvk.MembershipID);
                    // The card type is lowered by one. The value is sent only when the card has a
                    // read date and no reader approval number; otherwise "0" is sent. For the
                    // three referral subgroups the lowered value is sent as it is; for all others
                    // it is limited to 1 to 2, so card type 1 (0) gives "1" and card type 4 (3)
                    // gives "2".
                    int cardType = (int)kvk.CardType;
                    cardType--;
                    if (kvk.LastRead.HasValue)
                    {
                        if (String.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                        {
                            if (container.Schein.FK4239 != ScheinUntergruppe.PrimaerarztBehandlungUeberweisung && container.Schein.FK4239 != ScheinUntergruppe.UeberweisungAnAerztlLabor && container.Schein.FK4239 != ScheinUntergruppe.UeberweisungZurKonsiliarischenMitbehandlung)
                            {
                                if (cardType <= 0) cardType = 1;
                                if (cardType > 2) cardType = 2;
                                NewPackage(scheinData, FieldKey.VersichertenartKVK, cardType.ToString());
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.VersichertenartKVK, cardType.ToString());
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.VersichertenartKVK, "0");
                        }
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.VersichertenartKVK, "0");
                    }
                }
                else
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, pName));

                // An eGK patient may also have a historical card number, which is written in
                // addition when it is 6 to 12 digits.
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && System.Text.RegularExpressions.Regex.IsMatch(kvk.HistoricalKVKNumber, kvkPattern))
                    NewPackage(scheinData, FieldKey.KvkIdentnr_KV, kvk.HistoricalKVKNumber);
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, kvkPattern))
                NewPackage(scheinData, FieldKey.KvkIdentnr_KV, kvk.MembershipID);
            else
                throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, pName));

            if (!String.IsNullOrEmpty(kvk.Street))
                NewPackage(scheinData, FieldKey.Strasse, kvk.Street);

            // VerifyZipCodeAndSubstitution may change zipCode through ref. The replacement is used
            // only when it is not blank and the cost unit type (FK4106) is AU; in every other case
            // the card's own postal code is written.
            String zipCode = kvk.ZipCodeSubstitute;
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCode);

            if (!String.IsNullOrWhiteSpace(zipCode) && container.Schein.FK4106 == Ktab.AU)
                NewPackage(scheinData, FieldKey.Postleitzahl, zipCode);
            else
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);

            if (!String.IsNullOrEmpty(kvk.WLC))
                NewPackage(scheinData, FieldKey.Wohnsitzlaendercode, kvk.WLC);
            if (!String.IsNullOrEmpty(kvk.City))
                NewPackage(scheinData, FieldKey.Wohnort, kvk.City);

            // The residence addition is written only when it is exactly two characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
                NewPackage(scheinData, FieldKey.Wohnortzusatz, container.KVK.WOP);

            // The insurant types are mapped to the codes 1, 3 and 5; any other type writes no
            // Versichertenart.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Member: NewPackage(scheinData, FieldKey.Versichertenart, "1"); break;
                case InsurantTypes.CoInsured: NewPackage(scheinData, FieldKey.Versichertenart, "3"); break;
                case InsurantTypes.Pensioner: NewPackage(scheinData, FieldKey.Versichertenart, "5"); break;
            }

            // The gender is mapped to the codes 2, 1 and 0; any other value writes no gender
            // field.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female: NewPackage(scheinData, FieldKey.GeschlachtDesVersicherten, "2"); break;
                case GenderDef.Male: NewPackage(scheinData, FieldKey.GeschlachtDesVersicherten, "1"); break;
                case GenderDef.NotKnown: NewPackage(scheinData, FieldKey.GeschlachtDesVersicherten, "0"); break;
            }
        }
    }
}
