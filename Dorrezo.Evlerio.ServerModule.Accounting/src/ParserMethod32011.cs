/*
 * Turns the practice's accounting data into tree-shaped PackageData records for the KVDT export.
 * These cover the start and end records of the container and ADT blocks, a BSNR block, an optional
 * RV block and one record per Schein. Each Schein parser (Parse0101 to Parse0104) first calls
 * ParseCommonPackages, which adds the patient, insurance, service, diagnosis and
 * permanent-diagnosis fields in a fixed order. It then sets the record type and appends the fields
 * of its own Schein class. Values are nested by passing the SubPackageData that NewPackage returns
 * as the parent of the next call. The shared inputs are the accounting configuration and cost
 * center given to the constructor; ParseRvsa also reads the database and per-cost-center
 * properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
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
using Dorrezo.Common;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Supplies the AbstractParserMethod overrides that build one PackageData per record; apart
    /// from the two constants below, it declares no fields of its own.
    /// </summary>
    internal class ParserMethod32011 : AbstractParserMethod
    {
        /// <summary>
        /// Written as the value of the Vertragskennzeichen field in Parse3000 whenever that field
        /// is emitted.
        /// </summary>
        private const string _EgkFlag = "1";
        /// <summary>
        /// Compared with the card's WOP in Parse3000; a match emits the Vertragskennzeichen field
        /// even for a manually entered card.
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Only forwards both arguments to the base constructor; this class adds no initialisation
        /// of its own.
        /// </summary>
        public ParserMethod32011(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {            
        }

        #region Base Overrides

        /// <summary>
        /// Closes the ADT block with a package that has a type but no fields.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.ADTEnd;
            return result;
        }

        /// <summary>
        /// Builds the ADT start record from the header values in adt0Info plus values computed here
        /// (recipient, invoice date, quarter).
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.ADTStart;

            NewPackage(result, FieldKey.DateTransmission, adt0Info.KbvNumber);

            // The full recipient value comes from the base helper, which works from the BSNR
            // rather than from adt0Info.
            string empfaenger = GetEmpfaenger9102FromBSNR();

            NewPackage(result, FieldKey.EmpfaengerVollstaendig, empfaenger); 
            NewPackage(result, FieldKey.DateCreation, adt0Info.FK9212);
            NewPackage(result, FieldKey.RecipientKvNumber, adt0Info.Fk0102);
            NewPackage(result, FieldKey.RecipientSafeToTransierNumber, adt0Info.Fk0121);
            NewPackage(result, FieldKey.RecipientTransferNumber, adt0Info.Fk0122);
            NewPackage(result, FieldKey.RecipientMbe, adt0Info.Fk0123);
            NewPackage(result, FieldKey.RecipientTransfererMBE, adt0Info.Fk0124);
            // The name fields 0125, 0111, 0131 and 0132 are added only when they are non-empty;
            // every other header value is passed to NewPackage unconditionally, so an empty one
            // still becomes a field.
            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(result, FieldKey.RecipientTransfererName, adt0Info.Fk0125);
            }

            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(result, FieldKey.RecipientName, adt0Info.Fk0111);
            }

            NewPackage(result, FieldKey.SenderSafeToTransferNumber, adt0Info.Fk0126);
            NewPackage(result, FieldKey.SenderTransferNumber, adt0Info.Fk0127);
            NewPackage(result, FieldKey.SenderMbe, adt0Info.Fk0128);
            NewPackage(result, FieldKey.SednerTransfererMbe, adt0Info.Fk0129);
            NewPackage(result, FieldKey.SenderTransfererName, adt0Info.Fk0130);
            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(result, FieldKey.SednerName, adt0Info.Fk0131);
            }
            // The software version can take a second part (0132); like the optional names above,
            // that part is written only when it has a value.
            NewPackage(result, FieldKey.SoftwareDataDeliveryVersion, adt0Info.Fk0103);
            if (!String.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(result, FieldKey.SoftwareDataDeliveryVersionPart2, adt0Info.Fk0132);
            }

            // The invoice creation date is the server's local date at parse time, formatted
            // ddMMyyyy with the invariant culture, so parsing the same data on another day changes
            // this field.
            NewPackage(result, FieldKey.DateCreationInvoice, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter is written as the configuration's own ToString result, with no extra
            // formatting here.
            NewPackage(result, FieldKey.Quartal, CurrentAccountingConfig.Quartal.ToString());
            // FK9250 goes through NewOptionalPackage, so the caller's value decides whether the
            // field appears, instead of an explicit empty check as above.
            NewOptionalPackage(result, FieldKey.FK9250, adt0Info.FK9250);

            return result;
        }

        /// <summary>
        /// Opens the container. The caller supplies the target encoding sign and the list of
        /// contained data packages as ready-made strings; only the date is computed here.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.CONStart;

            // As in ParseAdt0, the container date is today's local date in ddMMyyyy form.
            NewPackage(result, FieldKey.ConDate, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(result, FieldKey.ZielKodierung, destEncodingSign);
            NewPackage(result, FieldKey.ContainedDataPackages, containedPackages);
            
            return result;
        }

        /// <summary>
        /// Closes the container with a typed package that carries no fields.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.CONEnd;
            return result;
        }

        /// <summary>
        /// This parser produces no practice record; returning null is the whole implementation.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Starts the accounting relation block. All BSNR fields are added by the base method
        /// ParseBSNRs0201, which receives null as its third argument here.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.AccountingRelationStart;

            ParseBSNRs0201(result, scheine, null);
            return result;
        }

        /// <summary>
        /// Builds the RV block, or returns null when no BSNR or LANR was found or when no service
        /// on any Schein uses a GOP that appears in the RV certificates. The block has one BSNR
        /// entry per BSNR found. Each entry carries a participation flag and, when the cost center
        /// participates, a unit-use header plus one material entry per certificate of that cost
        /// center.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Maps each BSNR to its LANRs for the given Scheine. Only the keys are used below, and
            // an empty map skips all database access.
            Dictionary<string, Dictionary<string, long>> bsnrLanrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

            PackageData rvsaData = null;

            if (bsnrLanrs.Count > 0)
            {
                // The DbContext lives for the whole method because GetRVCertificates is called
                // once here and again for each BSNR below.
                using (DbContext ctx = new DbContext())
                {
                    RoundRobinData data = new RoundRobinData(ctx);
                    long[] trashArray = { 0 };
                    // The arguments of this first call are passed as they stand; its result is
                    // only used to collect the GOPs that certificates refer to.
                    List<RVCertificate> rv = data.GetRVCertificates(0, "", trashArray, DateTime.MinValue);

                    #region Check if there are matching services with the catalogues

                    // Builds a distinct list of certificate GOPs; the Contains check keeps each
                    // GOP once, for example three certificates with GOPs A, B, A give [A, B].
                    List<string> materialIds = new List<string>();
                    foreach (RVCertificate cert in rv)
                    {
                        if (!materialIds.Contains(cert.GOP))
                        {
                            materialIds.Add(cert.GOP);
                        }
                    }

                    // Stops at the first service whose FK5001 is in the GOP list. Each of the
                    // three loops checks the flag and breaks, so no further Scheine are scanned
                    // after a hit.
                    bool hasRVServices = false;

                    foreach (KVKScheinContainer sc in scheine)
                    {
                        foreach (List<Leistung> la in sc.Leistung.Values)
                        {
                            foreach (Leistung trash in la)
                            {
                                if (materialIds.Contains(trash.FK5001))
                                {
                                    hasRVServices = true;
                                    break;
                                }
                            }

                            if (hasRVServices)
                            {
                                break;
                            }
                        }

                        if (hasRVServices)
                        {
                            break;
                        }
                    }
                    #endregion
                    
                    // Without a matching service, rvsaData stays null and the method returns null
                    // although BSNRs exist.
                    if (hasRVServices)
                    {
                        rvsaData = new PackageData();
                        rvsaData.Type = PackageDataType.RvsaRelationStart;

                        foreach (KeyValuePair<string, Dictionary<string, long>> bsnrLanrEntry in bsnrLanrs)
                        {
                            // Each BSNR must resolve to a cost center the current context can
                            // find; a single unresolved BSNR throws and aborts the whole RV block.
                            CostCenter cc = FindCostCenterByBSNR(bsnrLanrEntry.Key);

                            if (cc != null)
                            {
                                SubPackageData bsnrPackage = NewPackage(rvsaData, FieldKey.BSNRRV, bsnrLanrEntry.Key);
                                
                                // Per-cost-center settings are read from the property path
                                // "/RoundRobin/". Missing keys fall back to false, 0 and an empty
                                // string, which means no participation, unit use 0 and no selected
                                // materials.
                                IPropertyContainer container = PropertyServiceProvider.PropertyService.GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                                bool rvParticipation = container.GetBoolean("RV_Participation", false);
                                long unitUse = container.GetInt64("RV_UnitUse", 0);                                

                                // RV_Materials is a '|'-separated list indexed by MaterialID minus
                                // one, where "1" marks a selected material. For example, "1|0|1"
                                // gives ["1","0","1"], so MaterialID 3 is selected and MaterialID
                                // 2 is not.
                                string[] materials = container.GetString("RV_Materials", String.Empty).Split(new char[]{'|'});

                                // A participating cost center gets BswOrLr "1" with its
                                // certificate details nested below; otherwise it gets only BswOrLr
                                // "0" (see the else branch).
                                if (rvParticipation)
                                {
                                    SubPackageData bswPackage = NewPackage(bsnrPackage, FieldKey.BswOrLr, "1");

                                    long[] trash = { 0 };
                                    // This second call fetches the certificates for this cost
                                    // center. When it returns null or an empty list, the "1"
                                    // package stays without children.
                                    List<RVCertificate> rvc = data.GetRVCertificates(cc.ID, "", trash, DateTime.MinValue);

                                    if (rvc != null && rvc.Count > 0)
                                    {
                                        // With unit use 0, the header carries only the value "0".
                                        // With any other value, the header also lists a unit type
                                        // and manufacturer for each selected certificate of Typ 2.
                                        if (unitUse == 0)
                                        {                                           
                                            NewPackage(bswPackage, FieldKey.RvsaRelationStartObsolete, unitUse.ToString());                                            
                                        }
                                        else
                                        {                                           
                                            SubPackageData rvsaHeader = NewPackage(bswPackage, FieldKey.RvsaRelationStartObsolete, unitUse.ToString());
                                        
                                            for (int x = 0; x < rvc.Count; x++)
                                            {
                                                // Only Typ 2 certificates whose material is marked
                                                // "1" add a Unittyp entry with the manufacturer as
                                                // its child; a MaterialID past the end of the list
                                                // counts as unselected.
                                                if (rvc[x].Typ == 2 && rvc[x].MaterialID - 1 < materials.Length && materials[rvc[x].MaterialID - 1] == "1")
                                                {
                                                    SubPackageData unitType = NewPackage(rvsaHeader, FieldKey.Unittyp, rvc[x].Unittyp);
                                                    NewPackage(unitType, FieldKey.HerstellerRV, rvc[x].Manufacturer);
                                                }
                                            }
                                        }

                                        // Every certificate gets an RVMaterialID entry, selected
                                        // or not, so the count of entries equals rvc.Count; only
                                        // the type value beneath it varies.
                                        for (int x = 0; x < rvc.Count; x++)
                                        {
                                            // The material type defaults to 0 for unselected
                                            // materials.
                                            long mtyp = 0;                                            
                                            if (rvc[x].MaterialID - 1 < materials.Length && materials[rvc[x].MaterialID - 1] == "1")
                                            {
                                                // Typ 2 is reported as 0 when unit use is 0, which
                                                // matches the header above that lists no unit types
                                                // in that case. For example, with unitUse 0 a
                                                // selected Typ 2 certificate gets RVMatTyp "0",
                                                // while a selected Typ 1 certificate gets "1".
                                                if (unitUse == 0 && rvc[x].Typ == 2)
                                                {
                                                    mtyp = 0;                                            
                                                }
                                                else
                                                {
                                                    mtyp = rvc[x].Typ;                                            
                                                }
                                            }

                                            // The analyte ID is the material entry and the
                                            // computed type is nested beneath it as RVMatTyp.
                                            NewPackage(NewPackage(bswPackage, FieldKey.RVMaterialID, rvc[x].AnalytID), FieldKey.RVMatTyp, mtyp.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    NewPackage(bsnrPackage, FieldKey.BswOrLr, "0");
                                }
                            }
                            else
                            {
                                // Reached when FindCostCenterByBSNR returns null for a BSNR taken
                                // from the Scheine; the message tells the user to switch users or
                                // change that user's access rights.
                                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }

            return rvsaData;
        }

        /// <summary>
        /// Extends the LANR entries created by the base method ParseLANRs0212 with three optional
        /// person fields taken from the CareProvider mapped to each entry.
        /// </summary>
        protected void ParseLANRs(PackageData besaData, List<KVKScheinContainer> scheine)
        {
            Dictionary<SubPackageData, CareProvider> lanrPackages =
                ParseLANRs0212(besaData, scheine);

            // Each key is a LANR sub-package already placed in besaData, so the fields are added
            // beneath it. NewOptionalPackage lets empty title, first name or name affix values be
            // skipped according to its own rules.
            foreach (SubPackageData subPackage in lanrPackages.Keys)
            {
                NewOptionalPackage(subPackage, FieldKey.RenderingPerson, lanrPackages[subPackage].Titel);
                NewOptionalPackage(subPackage, FieldKey.FirstNameOfTreatingPerson, lanrPackages[subPackage].Vorname);
                NewOptionalPackage(subPackage, FieldKey.PersonNameAffixTreatingDoc, lanrPackages[subPackage].Namenszusatz);
            }
        }

        /// <summary>
        /// Builds the record for Schein class 0104. The common fields come first, then the
        /// treatment period and the two NotfallSchein fields, which are added only when the Schein
        /// really is a NotfallSchein.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.ScheinEnd;

            NotfallSchein notfallsch = container.Schein as NotfallSchein;

            if (notfallsch != null)
            {
                // The period is written only when both the start and end dates exist: two ddMMyyyy
                // values joined into one sixteen-character string. A half-open period produces no
                // field.
                if (notfallsch.FK4125Von != null)
                {
                    if (notfallsch.FK4125Bis != null)
                    {
                        NewPackage(scheinData, FieldKey.BdBf,
                            notfallsch.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                            notfallsch.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (notfallsch != null)
            {
                NewOptionalPackage(scheinData, FieldKey.DurationOfRehabilitation, notfallsch.FK4126);
                // FK4126 is optional, while FK4243 always goes through NewPackage whenever the
                // Schein is a NotfallSchein.
                NewPackage(scheinData, FieldKey.ContainsCoupon, notfallsch.FK4243);
            }

            return scheinData;
        }

        /// <summary>
        /// Builds the record for Schein class 0103. The creation date and the delivery day are
        /// written for any Schein type; everything from the sub-group check on needs a
        /// BelegaerztlicheBehandlung.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.ScheinBelegaerztlicheBehandlung;

            // The cast yields null for other Schein types; that case returns early after the
            // shared fields.
            BelegaerztlicheBehandlung belegaerztscheinData = container.Schein as BelegaerztlicheBehandlung;

            NewPackage(scheinData, FieldKey.CreationDate,
                container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            if (belegaerztscheinData != null)
                NewOptionalPackage(scheinData, FieldKey.DurationOfRehabilitation, belegaerztscheinData.FK4126);

            // The patient's day of delivery is written only when it is set.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.DayOfDelivery,
                    container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (belegaerztscheinData == null)
            {
                return scheinData;
            }

            // In sub-group m31, the three free texts are added and the previous Schein ID is
            // written with FK4242 beneath it, even when FK4218 is empty. In any other sub-group,
            // that pair appears only when FK4218 has a value.
            if (belegaerztscheinData.FK4239 == ScheinUntergruppe.m31)
            {
                // Each free text goes through AddTo with 60 as its limit argument, the same value
                // used for every free text in this class.
                AddTo(scheinData, FieldKey.JustificationRequestDescription, belegaerztscheinData.FK4205, 60);
                AddTo(scheinData, FieldKey.AssessmentDescription, belegaerztscheinData.FK4207, 60);
                AddTo(scheinData, FieldKey.TreatmentPlanDescription, belegaerztscheinData.FK4208, 60);

                NewPackage(NewPackage(scheinData, FieldKey.PreviousScheinId, belegaerztscheinData.FK4218),
                    FieldKey.FK4242, belegaerztscheinData.FK4242);
            }
            else
            {
                if (!String.IsNullOrEmpty(belegaerztscheinData.FK4218))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.PreviousScheinId, belegaerztscheinData.FK4218),
                        FieldKey.FK4242, belegaerztscheinData.FK4242);
                }
            }

            // Each FK4233 range becomes its own field, made of the start and end dates in ddMMyyyy
            // joined into sixteen characters; an empty list adds nothing.
            foreach (FK4233 fk4233 in belegaerztscheinData.FK4233)
            {
                NewPackage(scheinData, FieldKey.FK4233,
                    fk4233.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                        fk4233.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // FK4204 is written only as "1" when it is true; false adds no field.
            if (belegaerztscheinData != null && belegaerztscheinData.FK4204)
            {
                NewPackage(scheinData, FieldKey.FK4204, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Builds the record for Schein class 0102 (Ueberweisung). The fields specific to a
        /// referral depend on the sub-group FK4239, and the record returns early when the Schein is
        /// not an Ueberweisung.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.ScheinBelegaerztlicheUeberweisung;

            NewPackage(scheinData, FieldKey.CreationDate,
                container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            Ueberweisung ueberweisungsschein = container.Schein as Ueberweisung;

            if (ueberweisungsschein != null)
            {
                if (ueberweisungsschein.FK4125Von != null)
                {
                    if (ueberweisungsschein.FK4125Bis != null)
                    {
                        // As in Parse0104, the period is added only when both dates exist, joined
                        // as two ddMMyyyy values.
                        NewPackage(scheinData, FieldKey.BdBf,
                            ueberweisungsschein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                            ueberweisungsschein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (ueberweisungsschein != null)
                NewOptionalPackage(scheinData, FieldKey.DurationOfRehabilitation, ueberweisungsschein.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.DayOfDelivery,
                    container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (ueberweisungsschein == null)
            {
                return scheinData;
            }

            // Sub-group m21 carries the request, assessment and treatment-plan texts, while m27
            // carries only the referral expectation text (FK4209); other sub-groups add no free
            // text here.
            if (ueberweisungsschein.FK4239 == ScheinUntergruppe.m21)
            {
                AddTo(scheinData, FieldKey.JustificationRequestDescription, ueberweisungsschein.FK4205, 60);
                AddTo(scheinData, FieldKey.AssessmentDescription, ueberweisungsschein.FK4207, 60);
                AddTo(scheinData, FieldKey.TreatmentPlanDescription, ueberweisungsschein.FK4208, 60);
            }
            else if (ueberweisungsschein.FK4239 == ScheinUntergruppe.m27)
            {
                AddTo(scheinData, FieldKey.ReferralExpectationsDescription, ueberweisungsschein.FK4209, 60);
            }

            // Exactly one of the two is written: the previous Schein ID with FK4242 beneath it
            // when FK4218 is set, and otherwise the quick-referral value FK4219.
            if (!String.IsNullOrEmpty(ueberweisungsschein.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.PreviousScheinId, ueberweisungsschein.FK4218),
                    FieldKey.FK4242, ueberweisungsschein.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.QuickReferral, ueberweisungsschein.FK4219);
            }

            if (!String.IsNullOrEmpty(ueberweisungsschein.FK4220))
            {
                NewPackage(scheinData, FieldKey.ReferralTargetAssignment, ueberweisungsschein.FK4220);
            }

            // Referral type, previous Schein type and the assigning Schein type are added only for
            // sub-groups m27 and m28.
            if (ueberweisungsschein.FK4239 == ScheinUntergruppe.m27 || ueberweisungsschein.FK4239 == ScheinUntergruppe.m28)
            {
                // Only the three listed referral kinds produce a field, each written as its enum's
                // integer value; any other FK4221 value adds no ReferralType.
                switch (ueberweisungsschein.FK4221)
                {
                    case UeberweisungsArt.mitbehandelnderArzt:
                        NewPackage(scheinData, FieldKey.ReferralType, ((int)UeberweisungsArt.mitbehandelnderArzt).ToString());
                        break;
                    case UeberweisungsArt.vorbehandelnderArzt:
                        NewPackage(scheinData, FieldKey.ReferralType, ((int)UeberweisungsArt.vorbehandelnderArzt).ToString());
                        break;
                    case UeberweisungsArt.weiterbehandelnderArzt:
                        NewPackage(scheinData, FieldKey.ReferralType, ((int)UeberweisungsArt.weiterbehandelnderArzt).ToString());
                        break;
                }

                // The previous Schein type is added only when FK4217 is set, and FK4241 is nested
                // beneath it.
                if (!String.IsNullOrEmpty(ueberweisungsschein.FK4217))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.PreviousScheinType, ueberweisungsschein.FK4217),
                       FieldKey.FK4241, ueberweisungsschein.FK4241);
                }

                if (!String.IsNullOrEmpty(ueberweisungsschein.FK4229))
                {
                    NewPackage(scheinData, FieldKey.AddToAssigningScheinType, ueberweisungsschein.FK4229);
                }
            }

            // The psychotherapy block is added only when FK4234 is set; its approval dates come
            // from FK4235.
            if (ueberweisungsschein.FK4234)
            {
                ParsePsychoTherapy(ueberweisungsschein.FK4235,
                    scheinData);
            }

            if (ueberweisungsschein != null && ueberweisungsschein.FK4204)
            {
                NewPackage(scheinData, FieldKey.FK4204, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Builds the record for Schein class 0101 (AmbulanteBehandlung). After the common fields
        /// and the creation date, each field that belongs to this Schein type is guarded by the
        /// cast result.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();

            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.ScheinAmbulanteBehandlung;

            NewPackage(scheinData, FieldKey.CreationDate,
                container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            AmbulanteBehandlung ambuBehandlungsschein = container.Schein as AmbulanteBehandlung;

            if (ambuBehandlungsschein != null)
            {
                // The check order is reversed compared with the other Schein parsers, but the
                // result is the same: both dates are required.
                if (ambuBehandlungsschein.FK4125Bis != null)
                {
                    if (ambuBehandlungsschein.FK4125Von != null)
                    {
                        NewPackage(scheinData, FieldKey.BdBf,
                            ambuBehandlungsschein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                            ambuBehandlungsschein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (ambuBehandlungsschein != null)
                NewOptionalPackage(scheinData, FieldKey.DurationOfRehabilitation, ambuBehandlungsschein.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.DayOfDelivery,
                    container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (ambuBehandlungsschein != null && ambuBehandlungsschein.FK4234)
            {
                ParsePsychoTherapy(ambuBehandlungsschein.FK4235,
                    scheinData);
            }

            // FK4236 and FK4204 are each reported only as the fixed value "1" when true.
            if (ambuBehandlungsschein != null && ambuBehandlungsschein.FK4236)
            {
                NewPackage(scheinData, FieldKey.Epsdt_U_Kind, "1");
            }

            if (ambuBehandlungsschein != null && ambuBehandlungsschein.FK4204)
            {
                NewPackage(scheinData, FieldKey.FK4204, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Writes one psychotherapy marker "1" and nests one entry per approval date beneath it. An
        /// empty list leaves the marker with no children.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums,
            PackageData scheinData)
        {
            SubPackageData anerkennungsBescheidKennzeichen = NewPackage(scheinData, FieldKey.PsychotherapieKennzeichen, "1");

            foreach (FK4235 anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {
                // Each approval date is written as ddMMyyyy and becomes the parent of its optional
                // application date and of the approved services.
                SubPackageData anerkennungsBescheidDatum3 = NewPackage(anerkennungsBescheidKennzeichen, FieldKey.PsychotherapieAnerkennungsbescheid,
                    anerkennungsBescheidDatum.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                // The application date (FK4247) is nullable and is added only when it is set.
                if (anerkennungsBescheidDatum.FK4247 != null)
                {
                    NewPackage(anerkennungsBescheidDatum3, FieldKey.PsychotherapieAntragstellung, anerkennungsBescheidDatum.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }

                // The base method ParseBewilligteLeistung adds the approved services of this
                // approval date beneath its entry.
                ParseBewilligteLeistung(anerkennungsBescheidDatum, anerkennungsBescheidDatum3);
            }
        }

        /// <summary>
        /// Adds the fields shared by every Schein class in a fixed sequence: patient (3000), Schein
        /// and insurance (4000), services (5000), diagnoses (6000) and then permanent diagnoses
        /// (3670).
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {            
            // The cost center must be a CostCenterBase, or the cast throws InvalidCastException.
            // Its AKR_Aktiv flag decides whether diagnoses are filtered by billing relevance.
            bool AKRAktiv = ((CostCenterBase)CurrentCostCenter).AKR_Aktiv;

            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Adds one entry per permanent diagnosis with its FK3673 code. The certainty is always
        /// written beneath it; side and the two texts depend on their values.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis permDiag in container.PermanentDiagnoses)
            {
                // When AKR is off, every permanent diagnosis is written; when it is on, only those
                // marked IsAbrechnungsrelevant are written.
                if (!AKRAktiv || permDiag.IsAbrechnungsrelevant)
                {
                    SubPackageData permanentDiagnoseData = NewPackage(scheinData, FieldKey.PermanentDiagnoses, permDiag.PermanentDiagnosis.FK3673);

                    NewPackage(permanentDiagnoseData, FieldKey.FK3674, DiagnosticSurenessToString(permDiag.FK3674));
                    // Side v00 is left out; any other value is converted by
                    // SideLocalizationToString.
                    if (permDiag.FK3675 != SideLocalization.v00)
                    {
                        NewPackage(permanentDiagnoseData, FieldKey.FK3675, SideLocalizationToString(permDiag.FK3675));
                    }

                    AddTo(permanentDiagnoseData, FieldKey.FK3676, permDiag.FK3676, 60);
                    AddTo(permanentDiagnoseData, FieldKey.FK3677, permDiag.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Adds one entry per Schein diagnosis with its FK6001 code, using the same AKR filter as
        /// Parse3670.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis sd in container.Diagnoses)
            {
                if (!AKRAktiv || sd.IsAbrechnungsrelevant)
                {
                    SubPackageData diag6000 = NewPackage(scheinData, FieldKey.Irgendwas6000, sd.CustomDiagnosis.Diagnosis.FK6001);

                    // The certainty is written only when it is neither v00 nor outside the defined
                    // enum values. Enum.IsDefined rejects a number that no DiagnosticSureness
                    // member has, so such a value produces no field instead of an unconverted
                    // string.
                    if (sd.FK6003 != DiagnosticSureness.v00 && Enum.IsDefined(typeof(DiagnosticSureness), sd.FK6003))
                    {
                        NewPackage(diag6000, FieldKey.FK6003, DiagnosticSurenessToString(sd.FK6003));
                    }

                    if (sd.FK6004 != SideLocalization.v00)
                    {
                        NewPackage(diag6000, FieldKey.FK6004, SideLocalizationToString(sd.FK6004));
                    }

                    // Both diagnosis texts go through AddTo with the limit argument 60.
                    AddTo(diag6000, FieldKey.FK6006, sd.FK6006, 60);
                    AddTo(diag6000, FieldKey.FK6008, sd.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Adds one entry per patient visit, keyed by the visit's start date in ddMMyyyy, with each
        /// service of that visit nested beneath it. Beneath each service come its additional infos,
        /// its BSNR and its LANR.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit catalogsPatientVisit in container.Leistung.Keys)
            {
                SubPackageData Leistungstag = NewPackage(scheinData, FieldKey.OwenFK, catalogsPatientVisit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                foreach (Leistung actualLeistung in container.Leistung[catalogsPatientVisit])
                {
                    // Each service is written as its FK5001 number.
                    SubPackageData leistung = NewPackage(Leistungstag, FieldKey.EinzelLeistungKey, actualLeistung.FK5001);

                    // The quantity is written only from 2 to 99 and padded to two digits, so 5
                    // becomes "05"; a quantity of 1, or of 100 and more, adds no quantity field.
                    if (actualLeistung.Quantity > 1 && actualLeistung.Quantity < 100)
                    {
                        NewPackage(leistung, FieldKey.MenageLeistung, actualLeistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }
                    
                    // These headers are created without a parent while the additional infos are
                    // scanned and are linked after the loop. That lets a BSNR or supplement header
                    // be nested under its LANR or card header no matter which arrives first. If
                    // the same kind appears twice, only the last one is kept.
                    SubPackageData lanrHeader = null;
                    SubPackageData bsnrHeader = null;
                    SubPackageData bsnrHeaderK36 = null;
                    SubPackageData lanrHeaderK36 = null;
                    SubPackageData kartenLesung = null;
                    SubPackageData kartenLesungZusatz = null;

                    // QuantitativerWert entries and their reference GOP entries are collected
                    // separately so they can be paired by GroupPosition after the scan.
                    List<LeistungsZusatz> additionalInfosFor5034 = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> additionalInfosFor5041 = new List<LeistungsZusatz>();

                    foreach (LeistungsZusatz kABLeistungsZusatzKey in actualLeistung.Zusatzangaben)
                    {
                        // Most kinds of additional info map straight to one field beneath the
                        // service; additional infos of other kinds are ignored.
                        switch (kABLeistungsZusatzKey.Zusatzangabe)
                        {
                            case GnrZusatzangabe.BefundInterpretationStatisch:
                                NewPackage(leistung, FieldKey.AddGnrKey_V_Sta, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.ExplizitAnzahlung:
                                NewPackage(leistung, FieldKey.AddGnrKey_A_1, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.QuantitativeSichtbeurteilung:
                                NewPackage(leistung, FieldKey.AddGnrKey_Q_Sic, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.AbsaugungEntfernung:
                                // The suction or removal value is dropped for KVK Scheine and
                                // written for every other Schein type.
                                if (container.Schein.ScheinType != ScheinType.KVK)
                                {
                                    NewPackage(leistung, FieldKey.AddGnrKey_A_Ent, kABLeistungsZusatzKey.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.NotarztInGefahrensituationen:
                                NewPackage(leistung, FieldKey.AddGnrKey_N_Not, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.AufstellungArt:
                                NewPackage(leistung, FieldKey.AddGnrKey_A_Auf, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.BefundInterpretationDynamisch:
                                NewPackage(leistung, FieldKey.AddGnrKey_V_Dyn, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.VKNRArztBestellend:
                                NewPackage(leistung, FieldKey.AddGnrKey_V_Arz, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.WirtschaftlicherBetrieb:
                                NewPackage(leistung, FieldKey.AddGnrKey_W_Wir, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.LangesNotfallKontaktWegegeld:
                                lanrHeader = NewPackage(null, FieldKey.AddGnrKey_L_Com, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.VorsteuerabzugsberechtigterArt:
                                bsnrHeader = NewPackage(null, FieldKey.AddGnrKey_V_Abz, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.NotfallleistungEinmalig:
                                NewPackage(leistung, FieldKey.AddGnrKey_N_Ein, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.NachtArt:
                                NewPackage(leistung, FieldKey.AddGnrKey_A_Not, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.DekontaminationPersonen:
                                NewPackage(leistung, FieldKey.DekontaminationPersonen, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.HonorarArt:
                                lanrHeaderK36 = NewPackage(null, FieldKey.AddGnrKey_H_Art, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.VorsteuerabzugsberechtigterArtK36:
                                bsnrHeaderK36 = NewPackage(null, FieldKey.AddGnrKey_V_Ar2, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.TolerableUnsichereLage:
                                NewPackage(leistung, FieldKey.AddGnrKey_A_US, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.KartenLesung:
                                kartenLesung = NewPackage(null, FieldKey.KartenLesung, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.ElektiveFrischoperation:
                                NewPackage(leistung, FieldKey.AddGnrKey_N_Eli, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.QuantitativerWert:
                                additionalInfosFor5034.Add(kABLeistungsZusatzKey);
                                break;
                            case GnrZusatzangabe.StrahlenTherapieArt:
                                NewPackage(leistung, FieldKey.MitFE_Str, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.ZusatzinformationAlsText:
                                // Free text is left-padded with zeros to at least three
                                // characters, so "7" becomes "007"; longer values stay unchanged.
                                NewPackage(leistung, FieldKey.MitText, kABLeistungsZusatzKey.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.TransportLeistungenKm:
                                NewPackage(leistung, FieldKey.ZusE1e13, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.BezugsGnr5034:
                                additionalInfosFor5041.Add(kABLeistungsZusatzKey);
                                break;
                            case GnrZusatzangabe.LaborZusatzInformation:
                                NewPackage(leistung, FieldKey.AddGnrLaborKey, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.ProfundeAnaesVonPersonen:
                                NewPackage(leistung, FieldKey.ProfundeAnaesVonPersonen, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.AllergologischeDiagnostikArt:
                                kartenLesungZusatz = NewPackage(null, FieldKey.AllergologischeDiagnostikArt, kABLeistungsZusatzKey.Zusatztext);
                                break;
                            case GnrZusatzangabe.BesonderheitenMedikamentenabgabe:
                                NewPackage(leistung, FieldKey.BesonderheitenMedikamentenabgabe, kABLeistungsZusatzKey.Zusatztext);
                                break;
                        }
                    }


                    // The K36 fee header is added to the service, and the K36 BSNR header is split
                    // by the base helper into chunks with the limit 60 and nested beneath it.
                    // Without the fee header, the BSNR header is dropped.
                    if (lanrHeaderK36 != null)
                    {
                        leistung.SubPackages.AddLast(lanrHeaderK36);
                    }

                    if (bsnrHeaderK36 != null && lanrHeaderK36 != null)
                    {
                        foreach (SubPackageData unit in SplitSubPackageDataInChunks(bsnrHeaderK36, 60))
                        {
                            lanrHeaderK36.SubPackages.AddLast(unit);
                        }
                    }

                    // The same pattern is used without chunking: a BSNR header is kept only when a
                    // LANR header exists for it.
                    if (lanrHeader != null)
                    {
                        leistung.SubPackages.AddLast(lanrHeader);
                    }

                    if (bsnrHeader != null && lanrHeader != null)
                    {
                        lanrHeader.SubPackages.AddLast(bsnrHeader);
                    }

                    // The allergy-diagnostics value is nested under the card-reading entry and is
                    // lost when there is no card-reading entry.
                    if (kartenLesung != null)
                    {
                        leistung.SubPackages.AddLast(kartenLesung);
                    }

                    if (kartenLesungZusatz != null && kartenLesung != null)
                    {
                        kartenLesung.SubPackages.AddLast(kartenLesungZusatz);
                    }

                    // Each quantitative value becomes its own entry, and the first reference entry
                    // with the same GroupPosition is nested beneath it. For example, values at
                    // positions 1 and 2 with one reference at position 2 give only the second
                    // value a child.
                    foreach (LeistungsZusatz zusatzInfo in additionalInfosFor5034)
                    {
                        SubPackageData quantPackage = NewPackage(leistung, FieldKey.QuantWert, zusatzInfo.Zusatztext);
                        
                        foreach (LeistungsZusatz zusInfo in additionalInfosFor5041)
                        {
                            if (zusatzInfo.GroupPosition == zusInfo.GroupPosition)
                            {
                                NewPackage(quantPackage, FieldKey.AddGnrKey_V_5034,
                                    zusInfo.Zusatztext);
                                // The matched reference is removed so that it cannot be paired
                                // with a second value at the same position. The break right after
                                // the removal ends the inner foreach before the changed list is
                                // enumerated again.
                                additionalInfosFor5041.Remove(zusInfo);
                                break;
                            }
                        }
                    }

                    // The service's own BSNR is used when it is set in its additional infos;
                    // otherwise, or when there are no additional infos, the current cost center's
                    // BSNR is used.
                    string bsnr;
                    if (actualLeistung.AdditionalInfos != null)
                    {
                        if (String.IsNullOrEmpty(actualLeistung.AdditionalInfos.Bsnr))
                        {
                            bsnr = CurrentCostCenter.BSNR;
                        }
                        else
                        {
                            bsnr = actualLeistung.AdditionalInfos.Bsnr;
                        }
                    }
                    else
                    {
                        bsnr = CurrentCostCenter.BSNR;
                    }

                    // The BSNR and LANR are always written last beneath each service, after all
                    // additional infos.
                    NewPackage(leistung, FieldKey.EntfernungsLeistungBSNR, bsnr);
                    NewPackage(leistung, FieldKey.EntfernungsLeistungLANR, actualLeistung.Lanr);
                }
            }
        }

        /// <summary>
        /// Adds the Schein and insurance-card fields. Required values are always written, while
        /// card-reader, dates, status and invoice fields appear only when they are present.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // FK4101 is formatted with the invariant culture.
            NewPackage(scheinData, FieldKey.Freigabe,
                       container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

            NewPackage(scheinData, FieldKey.Gueltigkeit_Versichertenkarte, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.Kostentraeger, KtabToString(container.Schein.FK4106));


            if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.LesegeraeteKennungLeseeinheit, container.KVK.ReaderApprovalNumber);
            }

            if (container.KVK.LastRead != null)
            {
                NewPackage(scheinData, FieldKey.DateKartenlesung,
                           container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // The card's validity is written as month and two-digit year, four characters (MMyy),
            // unlike the ddMMyyyy dates elsewhere.
            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.Versichertenkartenkennung,
                           container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }


            // An IK longer than seven characters loses its first two characters, so "123456789"
            // becomes "3456789". Shorter or empty values are written unchanged.
            string insurantIK = container.KVK.IK;

            if (!String.IsNullOrEmpty(insurantIK) && insurantIK.Length > 7)
            {
                insurantIK = insurantIK.Substring(2);
            }
            
            NewPackage(scheinData, FieldKey.IKNrKostenTr, insurantIK);            
            
            if (!String.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.AltVersichertenstatus, container.KVK.OldVersichertenstatus);
            }

            if (!String.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.StatusErgaenzung, container.KVK.Statusergaenzung);
            }


            NewPackage(scheinData, FieldKey.GebuehrenOrdnung, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.FachgruppenSchluessel, AbrechnungsGebietToString(container.Schein.FK4122));

            // The person group is left out when it is nkv and converted to a string for every
            // other value.
            if (container.Schein.FK4123 != PersonenKreis.nkv)
            {
                NewPackage(scheinData, FieldKey.KreisKennzeichen, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!String.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.RechnungsNr, container.Schein.FK4124);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.FK4202, "1");
            }


            // The Schein sub-group is always written, converted by ScheinSubGroupToString.
            NewPackage(scheinData, FieldKey.ScheinSubGroup, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Adds the patient, card and insurance-holder fields. It throws when a card's membership
        /// number does not match the pattern for its card type, which stops the whole Schein
        /// record.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {            
            
            KVK kvk = container.KVK;

            // The patient number and Schein ID are formatted with the invariant culture and added
            // through NewOptionalPackage.
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // The manual-card pattern accepts 6 to 12 digits only. The electronic-card pattern
            // accepts exactly one letter followed by nine digits, for example "A123456789".
            string kvkExp = @"^\d{6,12}$";
            string eKVKExp = @"^([A-Za-z]{1}\d{9})$";

            NewOptionalPackage(scheinData, FieldKey.PatientId,
                       container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.ScheinId, scheinId);
            
            // Because && binds tighter than ||, the flag is written for any card that was not
            // entered manually, and for a manual card only when its WOP equals _EgkKV.
            if (kvk.CardType != KVKCardType.MANUAL || container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV))
            {
                NewPackage(scheinData, FieldKey.Vertragskennzeichen, _EgkFlag);
            }

            // The name affix and the title are trimmed, and they are skipped when they consist
            // only of whitespace.
            if (!String.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix.Trim());
            }

            NewPackage(scheinData, FieldKey.Nachname, kvk.Name);
            NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName);
            // The dots are removed from the birth date, so a value in dd.MM.yyyy form becomes
            // eight digits.
            NewPackage(scheinData, FieldKey.GeburtsdatumUnveraenderlicherBestandteil, kvk.DateOfBirth.Replace(".", String.Empty));

            if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.Titel, kvk.Title.Trim());
            }

            // An empty membership number is neither checked nor written. A non-empty one must
            // match the pattern chosen by card type, or an Exception is thrown with the affected
            // field key formatted into the message.
            if (!String.IsNullOrEmpty(kvk.MembershipID))
            {
                if (kvk.CardType != KVKCardType.MANUAL)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, eKVKExp))
                    {
                        NewPackage(scheinData, FieldKey.VersichertenNummerEKVK, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormat, FieldKey.VersichertenNummerEKVK));
                    }
                }
                else
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, kvkExp))
                    {
                        NewPackage(scheinData, FieldKey.VersichertenNummerKvkOderEvivalent, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormat, FieldKey.VersichertenNummerKvkOderEvivalent));
                    }
                }
            }

            if (!String.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.Strasse, kvk.Street);
            }

            // The substitute postal code replaces the normal one only when it is set and the cost
            // carrier is nichtEgkVerfahrenK0008; otherwise ZipCode is written, even if it is
            // empty.
            if (!String.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.nichtEgkVerfahrenK0008)
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);
            }

            // The WLC value is written under the Wop field key.
            if (!String.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.Wop, kvk.WLC);
            }
            
            if( !String.IsNullOrEmpty( kvk.City ) )
            {
                NewPackage( scheinData, FieldKey.Ort, kvk.City );
            }

            // The WOP is written as the residence country code only when it is exactly two
            // characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.LandeskennzeichenWohnort, container.KVK.WOP);
            }

            // Only the three listed insurant types produce a field, each written as its enum's
            // integer value.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Residence:
                    NewPackage(scheinData, FieldKey.VersichertenArt, ((int)InsurantTypes.Residence).ToString());
                    break;
                case InsurantTypes.Student:
                    NewPackage(scheinData, FieldKey.VersichertenArt, ((int)InsurantTypes.Student).ToString());
                    break;
                case InsurantTypes.Fremdrechnung:
                    NewPackage(scheinData, FieldKey.VersichertenArt, ((int)InsurantTypes.Fremdrechnung).ToString());
                    break;
            }


            // Female and Male are written as their enum integer values, while Indeterminate is
            // written as the fixed "0"; other genders add no field.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, ((int)GenderDef.Female).ToString());
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, ((int)GenderDef.Male).ToString());
                    break;
                case GenderDef.Indeterminate:
                    NewPackage(scheinData, FieldKey.Geschlecht, "0");
                    break;
            }


            // Each insurance-holder field is optional and is written unchanged when it is
            // non-empty, except the birth date, which has its dots removed.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder insuranceHolder = container.Schein.InsuranceHolder;

                if (!String.IsNullOrEmpty(insuranceHolder.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.NamenszusatzVersicherten, insuranceHolder.NameAffix);
                }

                if (!String.IsNullOrEmpty(insuranceHolder.Name))
                {
                    NewPackage(scheinData, FieldKey.NamensteilVersicherter, insuranceHolder.Name);
                }

                if (!String.IsNullOrEmpty(insuranceHolder.FirstName))
                {
                    NewPackage(scheinData, FieldKey.VornameVersicherte, insuranceHolder.FirstName);
                }

                if (!String.IsNullOrEmpty(insuranceHolder.BirthDate))
                {
                    NewPackage(scheinData, FieldKey.GeburtsdatumVersichert,
                        insuranceHolder.BirthDate.Replace(".", String.Empty));
                }

                if (!String.IsNullOrEmpty(insuranceHolder.Title))
                {
                    NewPackage(scheinData, FieldKey.TitelVersicherten, insuranceHolder.Title);
                }

                if (!String.IsNullOrEmpty(insuranceHolder.Address))
                {
                    NewPackage(scheinData, FieldKey.StrasseVersicherten, insuranceHolder.Address);
                }

                if (!String.IsNullOrEmpty(insuranceHolder.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.PostleitzahlVersicherten, insuranceHolder.ZipCode);
                }

                if (!String.IsNullOrEmpty(insuranceHolder.City))
                {
                    NewPackage(scheinData, FieldKey.OrtVersicherten, insuranceHolder.City);
                }
            }
        }

        #endregion
    }
}
