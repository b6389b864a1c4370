/*
 * Builds the record tree for a KVDT accounting export: each Parse method creates a PackageData of
 * one record type and fills it with fields via NewPackage, whose return value serves as parent for
 * nested fields. Container and header records (Con0, Con9, Adt0, Adt9), the site record (Besa),
 * the round-robin record (Rvsa) and the four Schein records 0101 to 0104 are built by separate
 * methods. The four Schein methods first call ParseCommonPackages, which adds insured-person,
 * Schein, service, diagnosis and permanent-diagnosis fields in that fixed order, and then add
 * type-specific fields. Cost-center data comes from CurrentCostCenter. ParseRvsa also reads
 * certificates from the database and round-robin settings from the property service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// KVDT record builder that overrides the abstract parser's per-record methods. Every method
    /// returns a fresh PackageData and keeps no state of its own between calls.
    /// </summary>
    internal class ParserMethod42011 : AbstractParserMethod
    {
        #region Public methods

        /// <summary>
        /// Hands the accounting configuration and cost center to the base class. No other setup is
        /// done here.
        /// </summary>
        public ParserMethod42011(AccountingConfig config, CostCenter costCenter) : base(config, costCenter) { }

        #endregion

        #region Internal methods

        /// <summary>
        /// The closing header record carries only its type and has no fields.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData { Type = PackageDataType.Adt9 };            
        }

        /// <summary>
        /// Builds the opening header record from adt0Info plus values computed at call time. Fields
        /// are added in call order, so moving a line changes the order of fields in the record.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var package = new PackageData { Type = PackageDataType.Adt0 };
            NewPackage(package, FieldKey.Vermittlungsabkommen, adt0Info.KbvNumber);
            // The recipient is not taken from adt0Info but computed from the site number by the
            // base-class helper.
            NewPackage(package, FieldKey.Empfaenger, GetEmpfaenger9102FromBSNR());
            NewPackage(package, FieldKey.Absender, adt0Info.FK9212);
            NewPackage(package, FieldKey.SatzbeschreibungName, adt0Info.Fk0102);
            NewPackage(package, FieldKey.SAversion, adt0Info.Fk0121);
            NewPackage(package, FieldKey.SRversionDatum, adt0Info.Fk0122);
            NewPackage(package, FieldKey.RRversion, adt0Info.Fk0123);
            NewPackage(package, FieldKey.RRversionDatum, adt0Info.Fk0124);
            // Fk0125 and Fk0111 are added only when non-empty. The neighbouring version fields are
            // added unconditionally, even when empty or null.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(package, FieldKey.SysSatz, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(package, FieldKey.Technischeversion, adt0Info.Fk0111);
            }
            NewPackage(package, FieldKey.PCsoftware, adt0Info.Fk0126);
            NewPackage(package, FieldKey.PhysSoftware, adt0Info.Fk0127);
            NewPackage(package, FieldKey.BetAdtVersionsnummer, adt0Info.Fk0128);
            NewPackage(package, FieldKey.BetAdtVersionsdatum, adt0Info.Fk0129);
            NewPackage(package, FieldKey.BetAVVersionsdatum, adt0Info.Fk0130);
            // Fk0131 and Fk0132 follow the same rule: they are added only when they have content.
            if (!string.IsNullOrEmpty(adt0Info.Fk0131)) 
                NewPackage(package, FieldKey.BetSpitzenORGDV, adt0Info.Fk0131);
            NewPackage(package, FieldKey.BetAVVersionsnummmer, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132)) 
                NewPackage(package, FieldKey.BetVersionsnummerDavs, adt0Info.Fk0132);
            // The creation date is today's server date, written as eight digits (day, month,
            // four-digit year) with the invariant culture, so the output does not depend on the
            // server locale.
            NewPackage(package, FieldKey.Datum, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The accounting quarter comes from the current configuration, not from adt0Info.
            NewPackage(package, FieldKey.Abrechnungsquartal, CurrentAccountingConfig.Quartal.ToString());
            NewOptionalPackage(package, FieldKey.FehlerhafteSatzkennung, adt0Info.FK9250);

            return package;
        }

        /// <summary>
        /// Container header. destEncodingSign and containedPackages are passed through unchanged,
        /// so the caller must have counted or listed the contained records before this call.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            var con0 = new PackageData { Type = PackageDataType.Con0 };
            NewPackage(con0, FieldKey.DatumErstellung, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(con0, FieldKey.ZieldateiZeichenkodierung, destEncodingSign);
            // containedPackages is written as given. Nothing here checks it against the records
            // that are actually produced.
            NewPackage(con0, FieldKey.EnthalteneSaetze, containedPackages);
            return con0;
        }

        /// <summary>
        /// Container trailer; it carries only its type.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.Con9 };
        }

        /// <summary>
        /// No practice record is produced in this format, so callers receive null here rather than
        /// an empty package.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// The site record gets its fields from the base-class ParseBSNRs0201. The third argument
        /// is passed as null.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var package = new PackageData { Type = PackageDataType.Besa };
            ParseBSNRs0201(package, scheine, null);
            return package;
        }

        /// <summary>
        /// Returns null unless at least one site number is found and at least one billed service
        /// code has an inspection certificate. Otherwise it adds one Bsnr entry per site, carrying
        /// a participation flag and, for participants, the unit-use flag, manual unit types and one
        /// RVnr entry per certificate.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Each Key of the returned entries is a site number and is later used to look up its
            // cost center.
            var bsnrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData package = null;

            // With no site numbers the database is never opened and the method returns null.
            if (bsnrs.Count > 0)
            {
                using (var dbContext = new Common.Data.DbContext())
                {
                    var rrData = new Dal.RoundRobin.RoundRobinData(dbContext);

                    // Get all list of materials with inspection
                    var unnecessary1 = new long[1];
                    // The first query passes cost center 0 and is used only to collect the
                    // distinct GOP codes that have any certificate.
                    var certificates = rrData.GetRVCertificates(0, "", unnecessary1, DateTime.MinValue);
                    var goPsWithInspection = new List<string>();
                    foreach (var Certificate in certificates)
                        if (!goPsWithInspection.Contains(Certificate.GOP))
                            goPsWithInspection.Add(Certificate.GOP);


                    // Check if such material exists
                    var materialWithInspection = false;
                    // The three nested loops stop at the first service whose GOP is in the
                    // certificate list. Each level needs its own break, because break only leaves
                    // the innermost loop.
                    foreach (KVKScheinContainer schein in scheine)
                    {
                        foreach (var list in schein.Leistung.Values)
                        {
                            foreach (var leistung in list)
                            {
                                if (goPsWithInspection.Contains(leistung.FK5001))
                                {
                                    materialWithInspection = true;
                                    break;
                                }
                            }

                            if (materialWithInspection)
                                break;
                        }

                        if (materialWithInspection)
                            break;
                    }

                    // If no billed service needs inspection, package stays null and no Rvsa record
                    // is written.
                    if (materialWithInspection)
                    {
                        package = new PackageData {Type = PackageDataType.Rvsa};
                        foreach (var bsnr in bsnrs)
                        {
                            // A site number with no reachable cost center aborts the whole export
                            // with the exception below, instead of skipping that site.
                            var costCenter = FindCostCenterByBSNR(bsnr.Key);

                            if (costCenter != null)
                            {
                                var bsnrPackage = NewPackage(package, FieldKey.Bsnr, bsnr.Key);

                                // Round-robin settings are read per cost center from the property
                                // container at the RoundRobin path. Missing keys fall back to
                                // false, 0 and an empty string.
                                var propertyContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                                var particpantRrevision = propertyContainer.GetBoolean("RV_Participation", false);
                                var unitUse = propertyContainer.GetInt64("RV_UnitUse", 0);
                                // RV_Materials is a pipe-separated list of flags in which entry
                                // i-1 belongs to MaterialID i. For example, "1|0|1" marks
                                // materials 1 and 3 as used. An empty setting gives an array with
                                // one empty entry, so no material counts as used.
                                var materialsUsed = propertyContainer.GetString("RV_Materials", String.Empty).Split('|');


                                // Only participating sites get the detailed subtree.
                                // Non-participants receive VFlag "0" and nothing else.
                                if (particpantRrevision)
                                {
                                    var vFlagPackage = NewPackage(bsnrPackage, FieldKey.VFlag, "1");

                                    // Get all list of materials with inspection
                                    var unnecessary = new long[1];
                                    // The second query is limited to this cost center's ID and
                                    // supplies the certificates written under VFlag.
                                    var costCenterCertificates = rrData.GetRVCertificates(costCenter.ID, "", unnecessary, DateTime.MinValue);

                                    // A participant without certificates keeps only VFlag "1",
                                    // with no PHSMflag and no RVnr entries.
                                    if (costCenterCertificates != null && costCenterCertificates.Count > 0)
                                    {
                                        // With unit use 0 the PHSM flag is written as "0" and no
                                        // unit types are listed.
                                        if (unitUse == 0)
                                        {
                                            NewPackage(vFlagPackage, FieldKey.PHSMflag, unitUse.ToString());
                                        }
                                        else
                                        {
                                            // The PHSMflag package becomes the parent for the
                                            // Unittyp entries, and each Unittyp carries its
                                            // manufacturer as a child.
                                            var parentId = NewPackage(vFlagPackage, FieldKey.PHSMflag, unitUse.ToString());

                                            // Only certificates of Typ 2 whose material flag is
                                            // "1" get a Unittyp entry. The MaterialID <= Length
                                            // check comes first so that the array index stays
                                            // within the flags that were read.
                                            for (int pos = 0; pos < costCenterCertificates.Count; pos++)
                                            {
                                                // Только ручные PHSM и материалы, которые используются
                                                if (costCenterCertificates[pos].Typ == 2 && costCenterCertificates[pos].MaterialID <= materialsUsed.Length && materialsUsed[costCenterCertificates[pos].MaterialID - 1] == "1")
                                                {
                                                    var unitTyp = NewPackage(parentId, FieldKey.Unittyp, costCenterCertificates[pos].Unittyp);

                                                    NewPackage(unitTyp, FieldKey.RVnrherst, costCenterCertificates[pos].Manufacturer);
                                                }
                                            }
                                        }


                                        // Every certificate of the cost center gets an RVnr entry,
                                        // whether or not its material is used. Only the RVart
                                        // value below depends on that.
                                        for (int pos = 0; pos < costCenterCertificates.Count; pos++)
                                        {
                                            long mTypeLocal = 0;

                                            // mTypeLocal stays 0 when the material is not flagged
                                            // as used. For example, MaterialID 2 with RV_Materials
                                            // "1|0" yields RVart "0".
                                            if (costCenterCertificates[pos].MaterialID <= materialsUsed.Length && materialsUsed[costCenterCertificates[pos].MaterialID - 1] == "1")
                                            {
                                                // A used Typ 2 certificate is reported as 0 when
                                                // unit use is 0 and as its own Typ otherwise. For
                                                // example, Typ 2 with RV_UnitUse 1 gives RVart "2",
                                                // and with RV_UnitUse 0 it gives "0".
                                                if (unitUse == 0 && costCenterCertificates[pos].Typ == 2)
                                                {
                                                    mTypeLocal = 0;
                                                }
                                                else
                                                {
                                                    mTypeLocal = costCenterCertificates[pos].Typ;
                                                }
                                            }

                                            // RVnr hangs directly under VFlag, beside PHSMflag,
                                            // and carries the analyte ID with its RVart as a
                                            // child.
                                            var analyt = NewPackage(vFlagPackage, FieldKey.RVnr, costCenterCertificates[pos].AnalytID);

                                            NewPackage(analyt, FieldKey.RVart, mTypeLocal.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    // A site that does not participate still appears in the record
                                    // with flag "0".
                                    NewPackage(bsnrPackage, FieldKey.VFlag, "0");
                                }
                            }
                            else
                            {
                                // Thrown when FindCostCenterByBSNR finds nothing for the site
                                // number. The message tells the user to switch user or change
                                // access rights.
                                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }

            // Null when there are no sites or no inspected material; otherwise the filled Rvsa
            // record.
            return package;
        }

        /// <summary>
        /// Adds doctor name parts under each doctor entry that ParseLANRs0212 creates. The returned
        /// dictionary maps every created doctor package to the data its title, first name and name
        /// affix are read from.
        /// </summary>
        protected void ParseLANRs(PackageData besaData, List<KVKScheinContainer> scheine)
        {
            // ParseLANRs0212 both adds the doctor entries to besaData and returns them, so this
            // call has to come before the name parts are appended.
            var lanrs = ParseLANRs0212(besaData, scheine);

            foreach (var lanrPackage in lanrs.Keys)
            {
                NewOptionalPackage(lanrPackage, FieldKey.Titel, lanrs[lanrPackage].Titel);
                NewOptionalPackage(lanrPackage, FieldKey.Vorname, lanrs[lanrPackage].Vorname);
                NewOptionalPackage(lanrPackage, FieldKey.Namenzusatz, lanrs[lanrPackage].Namenszusatz);
            }
        }

        /// <summary>
        /// Emergency Schein. The common fields come first; the treatment period, the
        /// preventive-care flag and the minimum flat rate are added only when the Schein is a
        /// NotfallSchein.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);

            package.Type = PackageDataType.Tsch0104;

            // The as-cast gives null for any other Schein type. In that case only the common
            // fields and the record type are produced.
            var note = container.Schein as NotfallSchein;
            if (note != null)
            {
                // The treatment period is written only when both ends are set: the two eight-digit
                // dates are joined into one 16-character value, start first.
                if (note.FK4125Von != null && note.FK4125Bis != null)
                {
                    NewPackage(package, FieldKey.Behandlungszeitraum, note.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + note.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }
            
            // FK4243 is added through NewPackage, not the optional variant, so it is written for
            // every emergency Schein.
            if (note != null)
            {
                NewOptionalPackage(package, FieldKey.Berechtigungzuausschliesslichnichtoeffentlichpraeventiven, note.FK4126);
                NewPackage(package, FieldKey.MindestpauschaleJakVersicherung, note.FK4243);
            }

            return package;
        }

        /// <summary>
        /// Inpatient attending-physician Schein. It adds the issue date and delivery day for any
        /// Schein type; the remaining fields are added only for BelegaerztlicheBehandlung.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);

            package.Type = PackageDataType.Tsch0103;

            // A null agb makes the method return right after the issue date and delivery day.
            var agb = container.Schein as BelegaerztlicheBehandlung;

            // The issue date is written for every Schein passed in, whatever its type.
            NewPackage(package, FieldKey.Ausstellungsdatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            if (agb != null)
                NewOptionalPackage(package, FieldKey.Berechtigungzuausschliesslichnichtoeffentlichpraeventiven, agb.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(package, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Everything below dereferences agb, so this early return must stay ahead of it.
            if (agb == null)
            {
                return package;
            }

            // For the co-treatment subgroup the three ICD cause texts are added with limit 60, and
            // the planning category with its reason is written even when FK4218 is empty.
            if (agb.FK4239 == ScheinUntergruppe.BelegaerztlicheMitbehandlung)
            {
                AddTo(package, FieldKey.ICD10UrsacheAuftragsleistung, agb.FK4205, 60);
                AddTo(package, FieldKey.ICD10RehabilitationUrsache, agb.FK4207, 60);
                AddTo(package, FieldKey.ICD10IntensivmedizinUrsache, agb.FK4208, 60);

                NewPackage(NewPackage(package, FieldKey.KategorieplanbarerLeistungen, agb.FK4218), FieldKey.PlanbareLeistungenBegruendung, agb.FK4242);
            }
            else 
            if (!string.IsNullOrEmpty(agb.FK4218))
            {
                // For any other subgroup the planning category and its nested reason appear only
                // when FK4218 has content.
                NewPackage(NewPackage(package, FieldKey.KategorieplanbarerLeistungen, agb.FK4218), FieldKey.PlanbareLeistungenBegruendung, agb.FK4242);
            }
            // One validity entry per permit, each made of the start and end dates as two
            // eight-digit parts joined into one value.
            foreach (var aaberlaubnis in agb.FK4233)
                NewPackage(package, FieldKey.GueltigkeitAbErlaubnistierarzt, aaberlaubnis.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + aaberlaubnis.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // FK4204 adds the group marker "1". The null test repeats one that has already passed
            // at this point.
            if (agb != null && agb.FK4204)//fpmch-18955: It belongs to the group 
                NewPackage(package, FieldKey.Gruppe, "1");
            return package;
        }

        /// <summary>
        /// Referral Schein. The common fields, issue date and delivery day are always added;
        /// referral-specific fields depend on the Schein being an Ueberweisung and on its subgroup
        /// FK4239.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);

            package.Type = PackageDataType.Tsch0102;

            NewPackage(package, FieldKey.Ausstellungsdatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // A null ueber means some other Schein type, which ends processing after the delivery
            // day.
            var ueber = container.Schein as Ueberweisung;

            if (ueber != null)
            {
                if (ueber.FK4125Von != null && ueber.FK4125Bis != null)
                {
                    NewPackage(package, FieldKey.Behandlungszeitraum, ueber.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ueber.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }

            if (ueber != null)
                NewOptionalPackage(package, FieldKey.Berechtigungzuausschliesslichnichtoeffentlichpraeventiven, ueber.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(package, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Later lines read ueber's members directly, so they rely on this early return.
            if (ueber == null)
            {
                return package;
            }

            // Order-service referrals get three ICD cause texts, laboratory order-service
            // referrals get the FK4209 cause, and other subgroups get neither.
            if (ueber.FK4239 == ScheinUntergruppe.Auftragsleistungen)
            {
                AddTo(package, FieldKey.ICD10UrsacheAuftragsleistung, ueber.FK4205, 60);
                AddTo(package, FieldKey.ICD10RehabilitationUrsache, ueber.FK4207, 60);
                AddTo(package, FieldKey.ICD10IntensivmedizinUrsache, ueber.FK4208, 60);
            }
            else if (ueber.FK4239 == ScheinUntergruppe.LaborAuftragsleistung)
            {
                // The FK4209 cause text is added with limit 60.
                AddTo(package, FieldKey.Ursache, ueber.FK4209, 60);
            }

            // Either the planning category with its nested reason or the
            // referral-from-other-doctors field FK4219 is written, never both.
            if (!string.IsNullOrEmpty(ueber.FK4218))
            {
                NewPackage(NewPackage(package, FieldKey.KategorieplanbarerLeistungen, ueber.FK4218), FieldKey.PlanbareLeistungenBegruendung, ueber.FK4242);            
            }
            else
            {
                NewPackage(package, FieldKey.UeberweisungVonAnderenAerzten, ueber.FK4219);
            }
            

            if (!string.IsNullOrEmpty(ueber.FK4220))
            {
                NewPackage(package, FieldKey.DoPNetPlus, ueber.FK4220);                
            }

            // Referral type, discharge report and care proxy are added only for the two laboratory
            // subgroups.
            if (ueber.FK4239 == ScheinUntergruppe.LaborAuftragsleistung || ueber.FK4239 == ScheinUntergruppe.LaborgemeinschaftAnforderung)
            {
                // Art4, Art1 and Art2 map to "4", "1" and "2". Any other FK4221 value writes no
                // referral type.
                switch (ueber.FK4221)
                {
                    case UeberweisungsArt.Art4: NewPackage(package, FieldKey.UeberweisungArt, "4"); break;
                    case UeberweisungsArt.Art1: NewPackage(package, FieldKey.UeberweisungArt, "1"); break;
                    case UeberweisungsArt.Art2: NewPackage(package, FieldKey.UeberweisungArt, "2"); break;
                }
                // The reason FK4241 is nested under the discharge-report entry and is written only
                // when FK4217 is non-empty.
                if (!string.IsNullOrEmpty(ueber.FK4217))
                {
                    NewPackage(NewPackage(package, FieldKey.Entlassungsberichtanerforderlich, ueber.FK4217), FieldKey.BegruendungzurnichtAnforderungEntlassungsbericht, ueber.FK4241);                    
                }

                if (!string.IsNullOrEmpty(ueber.FK4229))
                {
                    NewPackage(package, FieldKey.PflegerischeVorsorgevollmacht, ueber.FK4229);
                }
            }

            // FK4234 adds the psychotherapy subtree built from the approval dates in FK4235.
            if (ueber.FK4234)
            {
                ParsePsychoTherapy(ueber.FK4235, package);                
            }

            if (ueber != null && ueber.FK4204)//fpmch-18955: It belongs to the group
                NewPackage(package, FieldKey.Gruppe, "1");

            return package;
        }

        /// <summary>
        /// Outpatient Schein. It adds the common fields and the issue date, then the treatment
        /// period, the preventive-care flag, psychotherapy, the acute-pain marker and the group
        /// marker when the Schein is an AmbulanteBehandlung.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            var package = new PackageData();
            ParseCommonPackages(container, package);

            package.Type = PackageDataType.Tsch0101;

            NewPackage(package, FieldKey.Ausstellungsdatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // Each later amb block tests for null itself, so other Schein types still get the
            // common fields, issue date and delivery day.
            var amb = container.Schein as AmbulanteBehandlung;
            if (amb != null)
            {
                if (amb.FK4125Bis != null && amb.FK4125Von != null)
                {
                    NewPackage(package, FieldKey.Behandlungszeitraum, amb.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + amb.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }
            if (amb != null)
                NewOptionalPackage(package, FieldKey.Berechtigungzuausschliesslichnichtoeffentlichpraeventiven, amb.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(package, FieldKey.Entbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // FK4234 switches on the psychotherapy subtree for outpatient Scheine as well.
            if (amb != null && amb.FK4234)
            {
                ParsePsychoTherapy(amb.FK4235, package);                
            }
            
            // FK4236 writes the fixed value "1"; when it is false the field is left out.
            if (amb != null && amb.FK4236)
            {
                NewPackage(package, FieldKey.AkutschmerzBei11_3, "1");                
            }

            if (amb != null && amb.FK4204)//fpmch-18955: It belongs to the group 
                NewPackage(package, FieldKey.Gruppe, "1");

            return package;
        }

        /// <summary>
        /// Builds one psychotherapy marker "1" and, under it, one entry per approval date. Each
        /// date carries its optional application date and the approved services supplied by
        /// ParseBewilligteLeistung.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            var psychoPackage = NewPackage(scheinData, FieldKey.Psychotherapie, "1");
            // An empty list still leaves the psychotherapy marker with no dates under it.
            foreach (var bescheid in anerkennungsBescheidDatums)
            {
                var bescheidPackage = NewPackage(psychoPackage, FieldKey.Datumanerkennungsbescheid, bescheid.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                if (bescheid.FK4247 != null)
                    NewPackage(bescheidPackage, FieldKey.Antragsdatum, bescheid.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                // Approved services are attached to the decision-date package, so they stay
                // grouped with that date.
                ParseBewilligteLeistung(bescheid, bescheidPackage);
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Value written as the electronic-card flag.
        /// </summary>
        private const string _EgkFlag = "1";
        /// <summary>
        /// WOP value that triggers the electronic-card flag even on a legacy card type.
        /// </summary>
        private const string _EgkKV = "00";
        /// <summary>
        /// Common block for all four Schein records. The order of the calls fixes the order of the
        /// field groups in the record.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The AKR setting is read once so that diagnoses and permanent diagnoses are filtered
            // by the same value.
            bool isAKRAktiv = CurrentCostCenter.AKR_Aktiv;

            // Insured person and card data come first, then Schein data, services, diagnoses and
            // finally permanent diagnoses.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, isAKRAktiv);

            Parse3670(container, scheinData, isAKRAktiv);
        }

        /// <summary>
        /// Writes one permanent-diagnosis entry per diagnosis. Sureness, side, justification and
        /// free text are nested under its code.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var diagnose in container.PermanentDiagnoses)
            {
                // With AKR off every permanent diagnosis is written; with AKR on only those marked
                // relevant for accounting are written.
                if (!AKRAktiv || diagnose.IsAbrechnungsrelevant)
                {
                    // The returned package is the parent for the nested fields that follow.
                    var dauerDataPackage = NewPackage(scheinData, FieldKey.Dauerdiagnoseinsgesamt, diagnose.PermanentDiagnosis.FK3673);

                    NewPackage(dauerDataPackage, FieldKey.SicherungDiagnose, DiagnosticSurenessToString(diagnose.FK3674));

                    // Side is added only when specified. Sureness is always written, whatever its
                    // value.
                    if (diagnose.FK3675 != Beo.Diagnoses.SideLocalization.NotSpecified)
                        NewPackage(dauerDataPackage, FieldKey.Seitenlokalisation, SideLocalizationToString(diagnose.FK3675));
                
                    AddTo(dauerDataPackage, FieldKey.begruendeDiagnosisfreieBessionderheitdurch, diagnose.FK3676, 60);
                    AddTo(dauerDataPackage, FieldKey.Freitext, diagnose.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Writes one diagnosis entry per diagnosis of the Schein, under the same AKR filter as the
        /// permanent diagnoses.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var diagnose in container.Diagnoses)
            {
                if (!AKRAktiv || diagnose.IsAbrechnungsrelevant)
                {
                    var type6000 = NewPackage(scheinData, FieldKey.Diagnoseinsgesamtnew, diagnose.CustomDiagnosis.Diagnosis.FK6001);
                    // Sureness is written only when it is specified and also a defined enum value.
                    // Any other number stored in FK6003 is skipped instead of being converted.
                    if (diagnose.FK6003 != DiagnosticSureness.NotSpecified &&
                        Enum.IsDefined(typeof(DiagnosticSureness), diagnose.FK6003))
                        NewPackage(type6000, FieldKey.Diagnoseart, DiagnosticSurenessToString(diagnose.FK6003));

                    // The additional details FK6006 and free text FK6008 are added below with
                    // limit 60.
                    if (diagnose.FK6004 != SideLocalization.NotSpecified)
                        NewPackage(type6000, FieldKey.Seitenlokalisationnew, SideLocalizationToString(diagnose.FK6004));
                    AddTo(type6000, FieldKey.ErgaenzendeDiagnoseangabe, diagnose.FK6006, 60);
                    AddTo(type6000, FieldKey.Freitextangabe, diagnose.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Writes each visit date and, under it, each service with its quantity, additional
        /// details, site number and doctor ID. Some additional details are collected first and
        /// attached in a fixed order after the loop.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // besuche
            foreach (var visit in container.Leistung.Keys)
            {
                // The visit start is written as an eight-digit date, and all services of that
                // visit are nested under it.
                var type5000 = NewPackage(scheinData, FieldKey.Visitdatum, visit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                // leistungen
                foreach (var leistung in container.Leistung[visit])
                {
                    var type5009 = NewPackage(type5000, FieldKey.GOP, leistung.FK5001);
                    // Quantity is written only from 2 to 99, padded to two digits: 5 becomes "05"
                    // and 12 stays "12". A quantity of 1, or of 100 and more, writes no Anzahl.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        // Wenn die Anzahl kleiner als 10 ist, muss mit führender Null ausgegeben werden
                        NewPackage(type5009, FieldKey.Anzahl, leistung.Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These packages are created detached (null parent) inside the switch and
                    // attached after it, so their position under the service does not depend on
                    // the order of the details.
                    SubPackageData type5020 = null;
                    SubPackageData type5021 = null;
                    SubPackageData type5042 = null;
                    SubPackageData type5043 = null;
                    SubPackageData type5012 = null;
                    SubPackageData type5011 = null;

                    // The two lists of unplaced details are paired by GroupPosition after the
                    // switch.
                    List<LeistungsZusatz> type5035s = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> type5041s = new List<LeistungsZusatz>();

                    // Most details are attached at once in input order. A later detail of the same
                    // kind that is stored in one of the variables above replaces the earlier one.
                    foreach (var zusatzangabe in leistung.Zusatzangaben)
                    {
                        switch (zusatzangabe.Zusatzangabe)
                        {
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.TypOderInhaltsaendernderFaktor:
                                NewPackage(type5009, FieldKey.AFkL, zusatzangabe.Zusatztext);
                                break;

                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Seitenlokalisation:
                                NewPackage(type5009, FieldKey.SeitenlokalisationLeistung, zusatzangabe.Zusatztext);
                                break;

                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.xMalBSNRBez:
                                NewPackage(type5009, FieldKey.XmalBSNRBez, zusatzangabe.Zusatztext);
                                break;

                            // The consultation detail is left out for Scheine of type
                            // Einzelabrechnung.
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Konsil: 
                                if(container.Schein.ScheinType != ScheinType.Einzelabrechnung)
                                    NewPackage(type5009, FieldKey.Konsiliaransbefragt, zusatzangabe.Zusatztext);
                                break;

                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Lebensalter:
                                NewPackage(type5009, FieldKey.Lebensalter, zusatzangabe.Zusatztext);
                                break;

                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Alterseinheit:
                                NewPackage(type5009, FieldKey.Alterseinheit, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Bestellbereichnummer:
                                NewPackage(type5009, FieldKey.Bestellbereichnr, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.MassgebendeKennDerAlterseinheit:
                                NewPackage(type5009, FieldKey.KennderAlterseinheit, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.TypOderInhaltsaendernderFaktorAnzahl:
                                NewPackage(type5009, FieldKey.AnzdeskostenaenderndenFaktors, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Kommentar:
                                // The comment is kept detached because it is written only as a
                                // child of the repetition marker.
                                type5021 = NewPackage((SubPackageData)null, FieldKey.Kommentaranehaengendeaenderung, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Kennzeichenwiederholung:
                                type5020 = NewPackage((SubPackageData)null, FieldKey.Kennzeichenwiederholung, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.MinutenindenZeitbasierendenPosRehaLd:
                                NewPackage(type5009, FieldKey.ZeitbasierenderPosRehaLeistungsdiagnostik, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BezOderBeschreibungZuEnGOPZiffer:
                                NewPackage(type5009, FieldKey.Zusatzbezeichnung, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.XMalEbeneFlRegion:
                                NewPackage(type5009, FieldKey.XmalEbeneFlRegion, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.NummerDesKoerperregionsabschnittes:
                                NewPackage(type5009, FieldKey.NrKoerperregionOderAbschnitt, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BenennungDerLeitlinieODerMeilensteinmethode:
                                type5042 = NewPackage((SubPackageData)null, FieldKey.Leitlinie, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.TypOderInhaltsaendernderFaktorOderBenennungFuerTeilleistung:
                                NewPackage(type5009, FieldKey.KostenaenderFaktorBenfurTeilleist, zusatzangabe.Zusatztext);
                                break;

                            // Alternative-level details wait for pairing with a doctor-group
                            // detail of the same group position.
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.XFachlternativeEbene:
                                type5041s.Add(zusatzangabe);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.ArztgruppeAnzeigeAnRechner:
                                type5035s.Add(zusatzangabe);
                                break;

                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.XBeseiteEbene:
                                NewPackage(type5009, FieldKey.XBeseitE, zusatzangabe.Zusatztext);
                                break;

                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.FehlendeBeschreibungenGOP:
                                NewPackage(type5009, FieldKey.ReplikatZusatzbezeichnung, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.Abstammungsverhaeltnis:
                                NewPackage(type5009, FieldKey.Abstammungsverhältnis, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.AnzahlRelevantebeteiligtePersonen:
                                // The number of involved persons is padded to three digits, so "7"
                                // becomes "007".
                                NewPackage(type5009, FieldKey.AnzahlRelevantebeteiligtepersonen, zusatzangabe.Zusatztext.PadLeft(3, '0'));
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.FehlendeBeschreibungenGOPjaNein:
                                type5011 = NewPackage((SubPackageData)null, FieldKey.FehlendeBezGOP, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.DurchfuehrungUnterTlnWegSchreibtOderBild:
                                NewPackage(type5009, FieldKey.ZusatzangabenWegSchreib, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BehandlungNachweisDerLegitimation:
                                NewPackage(type5009, FieldKey.NichtAbrdennPositionGnrErsetzt, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.PruefnummerDesLabors:
                                type5012 = NewPackage((SubPackageData)null, FieldKey.PruefnummerDesLabors, zusatzangabe.Zusatztext);
                                break;
                            case Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.BegruendungEinzelZielFall:
                                type5043 = NewPackage((SubPackageData)null, FieldKey.BegruendungEinzelZielFall, zusatzangabe.Zusatztext);
                                break;
                        }
                    }

                    // The attach order is lab number, repetition marker, guideline; the nested
                    // fields follow under each of them.
                    if (type5012 != null)
                    {
                        type5009.SubPackages.AddLast(type5012);
                    }
                    // Missing-description entries are written only as chunks (limit 60) under the
                    // lab number. Without a lab number they are dropped.
                    if (type5011 != null && type5012 != null)
                    {
                        foreach (var chunk in SplitSubPackageDataInChunks(type5011, 60))
                            type5012.SubPackages.AddLast(chunk);
                    }
                    // The comment type5021 is written only under a repetition marker.
                    if (type5020 != null)
                    {
                        type5009.SubPackages.AddLast(type5020);
                    }
                    if (type5021 != null && type5020 != null)
                    {
                        type5020.SubPackages.AddLast(type5021);
                    }
                    if (type5042 != null)
                    {
                        type5009.SubPackages.AddLast(type5042);
                    }

                    // The justification type5043 is written only under a guideline entry.
                    if (type5043 != null && type5042 != null)
                    {
                        type5042.SubPackages.AddLast(type5043);
                    }
                    // Each doctor-group entry takes the first remaining alternative level with the
                    // same GroupPosition. Removing that level keeps it from being paired twice.
                    // Alternatives that are never matched are not written.
                    foreach (var zusatzangabe in type5035s)
                    {
                        var type5035Package = NewPackage(type5009, FieldKey.ArztgruppeAnzeigenAufRechner, zusatzangabe.Zusatztext);
                        for (int ss = 0; ss < type5041s.Count; ss++)
                        {
                            if (zusatzangabe.GroupPosition == type5041s[ss].GroupPosition)
                            {
                                NewPackage(type5035Package, FieldKey.XFachalternativeEbene, type5041s[ss].Zusatztext);
                                // removing
                                type5041s.RemoveAt(ss);
                                // After RemoveAt the loop index would skip an element, so the
                                // search stops at the first match.
                                break;
                            }
                        }
                    }

                    // Behandlungsstättnenummer und Arzt-Id
                    string bsnr;
                    // The service's own site number wins when it is set; otherwise the current
                    // cost center's site number is used.
                    if (leistung.AdditionalInfos != null)
                    {
                        if (!String.IsNullOrEmpty(leistung.AdditionalInfos.Bsnr))
                        {
                            bsnr = leistung.AdditionalInfos.Bsnr;
                        }
                        else
                        {
                            bsnr = CurrentCostCenter.BSNR;
                        }
                    }
                    else
                    {
                        bsnr = CurrentCostCenter.BSNR;
                    }
                    // Site number and doctor ID close every service entry, after all additional
                    // details.
                    NewPackage(type5009, FieldKey.BsnrBetriebsstaettenNummer, bsnr);
                    NewPackage(type5009, FieldKey.ArztId, leistung.Lanr);
                }
            }
        }

        /// <summary>
        /// Writes the Schein-level fields: fund type, insurance number, FK4106 code, card reading
        /// data, payer ID, insurance status, fee schedule, accounting area, person group, emergency
        /// and subgroup.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.Kassenart, container.Schein.FK4101.ToString(System.Globalization.CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Versichertennummer, container.KVK.VKNR);

            // FK4106 is converted by KtabToString and always written.
            NewPackage(scheinData, FieldKey.FK4106, KtabToString(container.Schein.FK4106));

            if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.Zulassungsnummerdeseinlesegeraetesvendor, container.KVK.ReaderApprovalNumber);
            }
            // The reading day is written only when the card has a LastRead date.
            if (container.KVK.LastRead != null)
            {
                NewPackage(scheinData, FieldKey.Tagdeseinlesens, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // Card validity uses the month and two-digit year, so the value is four digits.
            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.KVK_Gespeichert, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }
            // A payer ID longer than seven characters loses its first two: "123456789" becomes
            // "3456789". Shorter, empty or null IDs are written as they are.
            var shortIK = container.KVK.IK;
            if (!string.IsNullOrEmpty(shortIK) && shortIK.Length > 7)
            {
                shortIK = shortIK.Substring(2);
            }
            NewPackage(scheinData, FieldKey.Kostentraegeridentifikation, shortIK);

            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.Versichertenstatus, container.KVK.OldVersichertenstatus);
            }
	        if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.Versichertenstatusergaenzung, container.KVK.Statusergaenzung);
	        }
            // Fee schedule and accounting area are always written, converted by their helper
            // methods.
            NewPackage(scheinData, FieldKey.Gebuehrungsordnung, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));

            if (container.Schein.FK4123 != PersonenKreis.NotSpecified)
            {
                NewPackage(scheinData, FieldKey.Personenkreis, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.ArztNrKurationsklinik, container.Schein.FK4124);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.Notfall, "1");
            }

            // The subgroup is always written, converted by ScheinSubGroupToString.
            NewPackage(scheinData, FieldKey.UnfallArbeitsunfall, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Writes the insured-person block: patient and Schein numbers, card flag, name parts,
        /// birth date, card or insurance number, address, insured type, gender and insurance-holder
        /// data.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            var kvk = container.KVK;

            // The Schein ID is written under the Unfallnummer field key.
            var scheinId = container.Schein.ScheinId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The legacy card number must be 6 to 12 digits and nothing else.
            var kvkRegex = "^\\d{6,12}$";
            // The newer membership ID must be one letter followed by nine digits, e.g.
            // "A123456789".
            var kvkNewNumberRegex = "^[A-Za-z]{1}\\d{9}$";
            NewOptionalPackage(scheinData, FieldKey.Patientennummer, container.Patient.PatientNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.Unfallnummer, scheinId);

            // The card flag is written for every non-KVK card, and also for a KVK card whose WOP
            // equals _EgkKV.
            if (kvk.CardType != KVKCardType.Kvk || (container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV)))
                NewPackage(scheinData, FieldKey.EGK_Flag, _EgkFlag);

            // The name affix and title are trimmed, and whitespace-only values are skipped.
            if (!String.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.Versichertenname, kvk.NameAffix.Trim());
            }

            NewPackage(scheinData, FieldKey.Versichertenname_Nachname, kvk.Name);
            NewPackage(scheinData, FieldKey.Versichertenname_Vorname, kvk.FirstName);
            NewPackage(scheinData, FieldKey.GebDat_Versicherter, kvk.DateOfBirth.Replace(".", String.Empty));

            if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.Versichertentitel, kvk.Title.Trim());
            }
            // With no membership ID, the only number written is a historical card number that
            // matches the legacy pattern. If it is missing or does not match, no number is
            // written.
            if (String.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!String.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, kvkRegex))
                {
                    NewPackage(scheinData, FieldKey.KVK, kvk.HistoricalKVKNumber);
                }
            }
            else
            {
                // Non-KVK cards must carry the letter-plus-nine-digits ID; a KVK card must carry a
                // 6 to 12 digit number. A mismatch throws and stops this Schein's export.
                if (kvk.CardType != KVKCardType.Kvk)
                {
                    if (Regex.IsMatch(kvk.MembershipID, kvkNewNumberRegex))
                    {
                        NewPackage(scheinData, FieldKey.Versichertenidnew, kvk.MembershipID);
                    }
                    else
                    {
                        // SR.InvalidKvkMembershipFormat receives the rejected membership ID.
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormat, kvk.MembershipID));
                    }
                    if (!String.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, kvkRegex))
                    {
                        NewPackage(scheinData, FieldKey.KVK, kvk.HistoricalKVKNumber);
                    }
                }
                else
                {
                    // On a KVK card the membership ID itself is written under the legacy
                    // card-number field.
                    if (Regex.IsMatch(kvk.MembershipID, kvkRegex))
                    {
                        NewPackage(scheinData, FieldKey.KVK, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormat, kvk.MembershipID));
                    }
                }
            }

            if (!String.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.Wohnanschrift, kvk.Street);
            }
            // The substitute postal code is used only for a non-empty substitute with FK4106 equal
            // to Ktab0. Otherwise ZipCode is written, even if empty.
            if (!String.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.Ktab0)
            {
                NewPackage(scheinData, FieldKey.WohnortPostleitzahl, kvk.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(scheinData, FieldKey.WohnortPostleitzahl, kvk.ZipCode);
            }
            if (!String.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.Wohnlaendercode, kvk.WLC);
            }
            if (!String.IsNullOrEmpty(kvk.City))
            {
                NewPackage(scheinData, FieldKey.Wohnort, kvk.City);
            }
            // WOP is written only when it is exactly two characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.WOP_Schluessel, container.KVK.WOP);
            }

            // FamilyMember, Member and Pensionist map to "1", "3" and "5". Any other insured type
            // writes no field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.FamilyMember:
                    NewPackage(scheinData, FieldKey.VersichertenArtFamMitglied, "1");
                    break;
                case InsurantTypes.Member:
                    NewPackage(scheinData, FieldKey.VersichertenArtFamMitglied, "3");
                    break;
                case InsurantTypes.Pensionist:
                    NewPackage(scheinData, FieldKey.VersichertenArtFamMitglied, "5");
                    break;
            }

            // Female, male and diverse map to "2", "1" and "0". Any other value writes no gender
            // field.
            switch (container.Patient.Gender)
            {
                case Beo.PatientManagement.GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "2");
                    break;
                case Beo.PatientManagement.GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "1");
                    break;
                case Beo.PatientManagement.GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.Geschlecht, "0");
                    break;
            }

            // Each insurance-holder field is written only when it is non-empty. The birth date has
            // its dots removed, as with the insured person's birth date.
            if (container.Schein.InsuranceHolder != null)
            {
                var insHolder = container.Schein.InsuranceHolder;

                if (!string.IsNullOrEmpty(insHolder.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.NaehereBezeichnungdesKostentraegers, insHolder.NameAffix);
                }
                if (!string.IsNullOrEmpty(insHolder.Name))
                {
                    NewPackage(scheinData, FieldKey.BezeichnungdesKostentraegers, insHolder.Name);
                }
                if (!string.IsNullOrEmpty(insHolder.FirstName))
                {
                    NewPackage(scheinData, FieldKey.Name, insHolder.FirstName);
                }
                if (!string.IsNullOrEmpty(insHolder.BirthDate))
                {
                    NewPackage(scheinData, FieldKey.GebDat, insHolder.BirthDate.Replace(".", String.Empty));
                }
                if (!string.IsNullOrEmpty(insHolder.Title))
                {
                    NewPackage(scheinData, FieldKey.HauptversicherterTitel, insHolder.Title);
                }
                if (!string.IsNullOrEmpty(insHolder.Address))
                {
                    NewPackage(scheinData, FieldKey.Anschrift, insHolder.Address);
                }
                if (!string.IsNullOrEmpty(insHolder.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.Postleitzahl, insHolder.ZipCode);
                }
                if (!string.IsNullOrEmpty(insHolder.City))
                {
                    NewPackage(scheinData, FieldKey.Ort, insHolder.City);
                }
            }
        }

        #endregion
    }
}
