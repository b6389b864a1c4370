/*
 * Builds the field-keyed package trees for the billing export. It produces the container header
 * and closing packages, the file header and closing packages, a business-site package, an optional
 * round-robin package, and one package per Schein. Most Parse methods create a PackageData, fill
 * it through the inherited NewPackage, NewOptionalPackage and AddTo helpers, and return it.
 * Calling NewPackage on a returned SubPackageData nests child fields under that parent field. Each
 * of the four Schein parsers first runs ParseCommonPackages, which writes the header, card,
 * service, diagnosis and permanent-diagnosis fields in that fixed order, and then adds fields for
 * its own Schein subtype. Shared inputs come from the inherited CurrentAccountingConfig and
 * CurrentCostCenter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using System.Text.RegularExpressions;


namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Class ParserMethod12012
    /// </summary>
    internal class ParserMethod12012 : AbstractParserMethod
    {
        /// <summary>
        /// Value written into FK3107 by Parse3000 when the card type is specified, or when the
        /// card's WOP equals _EgkKV.
        /// </summary>
        private const string _EgkFlag = "1"; // egk flag = true
        /// <summary>
        /// Compared with the card's WOP in Parse3000. A match sets FK3107 even when CardType is
        /// NotSpecified. Parse3000 also writes any two-character WOP on its own into FK3137.
        /// </summary>
        private const string _EgkKV = "00"; // egk letters here           

        /// <summary>
        /// Initializes a new instance of the <see cref="ParserMethod12012" /> class.
        /// </summary>
        /// <param name="config">The config.</param>
        /// <param name="costCenter">The cost center.</param>
        public ParserMethod12012(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        { }

        #region overriden AbstractParserMethod Methods

        /// <summary>
        /// Overrides AbstractParserMethod.ParseAdt9 
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseAdt9()
        {
            // The closing file package carries only its Type and no fields.
            return new PackageData { Type = PackageDataType.Adt9 };
        }

        /// <summary>
        /// Overrides AbstractParserMethod.ParseAdt0
        /// </summary>
        /// <param name="adt0Info">The adt0 info.</param>
        /// <returns></returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // The file header fields are added in this exact sequence. Ordering among the calls is
            // therefore fixed by this method and not by the input object.
            PackageData adtData = new PackageData();
            adtData.Type = PackageDataType.Adt;

            NewPackage(adtData, FieldKey.FK0101, adt0Info.KbvNumber);
            // The receiver value comes from the inherited GetEmpfaenger9102FromBSNR and not from
            // adt0Info, so it follows the current cost center's data.
            NewPackage(adtData, FieldKey.FK9102, GetEmpfaenger9102FromBSNR());
            NewPackage(adtData, FieldKey.FK9212, adt0Info.FK9212);
            NewPackage(adtData, FieldKey.FK0102, adt0Info.Fk0102);
            NewPackage(adtData, FieldKey.FK0121, adt0Info.Fk0121);
            NewPackage(adtData, FieldKey.FK0122, adt0Info.Fk0122);
            NewPackage(adtData, FieldKey.FK0123, adt0Info.Fk0123);
            NewPackage(adtData, FieldKey.FK0124, adt0Info.Fk0124);
            // FK0125, FK0111, FK0131 and FK0132 are only added when non-empty. The surrounding
            // mandatory fields are passed to NewPackage whatever their content.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(adtData, FieldKey.FK0125, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(adtData, FieldKey.FK0111, adt0Info.Fk0111);
            }
            NewPackage(adtData, FieldKey.FK0126, adt0Info.Fk0126);
            NewPackage(adtData, FieldKey.FK0127, adt0Info.Fk0127);
            NewPackage(adtData, FieldKey.FK0128, adt0Info.Fk0128);
            NewPackage(adtData, FieldKey.FK0129, adt0Info.Fk0129);
            NewPackage(adtData, FieldKey.FK0130, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(adtData, FieldKey.FK0131, adt0Info.Fk0131);

            }
            NewPackage(adtData, FieldKey.FK0103, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(adtData, FieldKey.FK0132, adt0Info.Fk0132);
            }
            // The creation date is today's date at the moment of the call, written as day, month
            // and four-digit year with no separators, using the invariant culture.
            NewPackage(adtData, FieldKey.FK0104, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter comes from the accounting configuration and is converted with the
            // parameterless ToString, so no explicit culture is applied here, unlike the date
            // fields.
            NewPackage(adtData, FieldKey.FK0108, CurrentAccountingConfig.Quartal.ToString());
            // FK9250 is the only header field passed through NewOptionalPackage, so its
            // empty-value handling is whatever that helper does rather than the explicit empty
            // checks used above.
            NewOptionalPackage(adtData, FieldKey.FK9250, adt0Info.FK9250);
            return adtData;
        }

        /// <summary>
        /// Overrides AbstractParserMethod.ParseCon0
        /// </summary>
        /// <param name="destEncodingSign">The dest encoding sign.</param>
        /// <param name="containedPackages">The contained packages.</param>
        /// <returns></returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // The container header has exactly three fields: today's date, the destination
            // encoding sign and the description of contained packages, all passed through
            // unchanged.
            PackageData conData = new PackageData { Type = PackageDataType.Con };

            NewPackage(conData, FieldKey.FK9106, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(conData, FieldKey.FK9108, destEncodingSign);
            NewPackage(conData, FieldKey.FK9113, containedPackages);
            return conData;
        }

        /// <summary>
        /// Overrides AbstractParserMethod.ParseCon9
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseCon9()
        {
            // The container closing package carries only its Type, mirroring ParseAdt9.
            return new PackageData { Type = PackageDataType.Con9 };
        }

        /// <summary>
        /// Overrides AbstractParserMethod.ParsePrax
        /// </summary>
        /// <returns></returns>
        /// <remarks><see cref="ParseAdt0"/></remarks>
        internal override PackageData ParsePrax()
        {
            // No practice package is produced here; the method returns null, and the remarks point
            // to ParseAdt0, which writes the practice-level fields into the file header instead.
            return null;
        }

        /// <summary>
        /// Overrides AbstractParserMethod.ParseBesa
        /// </summary>
        /// <param name="scheine">The scheine.</param>
        /// <returns></returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // The business-site package is filled entirely by the inherited ParseBSNRs0201; the
            // null third argument is passed as is.
            PackageData besaData = new PackageData { Type = PackageDataType.Besa };
            ParseBSNRs0201(besaData, scheine, null);
            return besaData;
        }

        /// <summary>
        /// Overrides AbstractParserMethod.ParseRvsa
        /// </summary>
        /// <param name="scheine">The scheine.</param>
        /// <returns></returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Groups the LANRs of all Scheine by BSNR for the current cost center. If no BSNR is
            // found the method skips all database work and returns null.
            Dictionary<string, Dictionary<string, long>> bsnrLaNrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            // Remains null, and so signals that no round-robin package is needed, unless at least
            // one billed service matches a round-robin GOP.
            PackageData rvsaData = null;
            if (bsnrLaNrs.Count > 0)
            {
                // One DbContext serves both certificate queries and is disposed when the using
                // block ends, so the property reads and package building all happen inside it.
                using (var dbContext = new DbContext())
                {
                    // The first query uses cost center 0, an empty string, the filter {0} and
                    // DateTime.MinValue. Its results only supply the set of GOPs that the services
                    // are checked against below.
                    long analytIDFilter = 0;
                    RoundRobinData rrdb = new RoundRobinData(dbContext);
                    List<RVCertificate> rvLAs = rrdb.GetRVCertificates(0, "", new long[] { analytIDFilter }, DateTime.MinValue);
                    // Collects each GOP once; duplicates across certificates are dropped by the
                    // Contains check before Add.
                    List<string> rvAnalyts = new List<string>();
                    foreach (var rvLA in rvLAs)
                    {
                        if (!rvAnalyts.Contains(rvLA.GOP))
                        {
                            rvAnalyts.Add(rvLA.GOP);
                        }
                    }
                    // Despite its name, this flag turning true means a service matched and the
                    // package must be built. The three nested loops each break as soon as it is
                    // set, so scanning stops at the first service whose FK5001 is a round-robin
                    // GOP.
                    bool doNotContinue = false;
                    foreach (var schein in scheine)
                    {
                        foreach (var leistungen in schein.Leistung.Values)
                        {
                            foreach (var leistung in leistungen)
                            {
                                if (rvAnalyts.Contains(leistung.FK5001))
                                {
                                    doNotContinue = true;
                                    break;
                                }
                            }
                            if (doNotContinue)
                            {
                                break;
                            }
                        }
                        if (doNotContinue)
                        {
                            break;
                        }
                    }
                    // Only reached with a match. From here every BSNR from the grouping gets an
                    // FK8413 entry, not only the BSNRs whose services matched.
                    if (doNotContinue)
                    {
                        rvsaData = new PackageData();
                        rvsaData.Type = PackageDataType.Rvsa;
                        foreach (KeyValuePair<string, Dictionary<string, long>> kvp in bsnrLaNrs)
                        {
                            // A BSNR without a cost center found for it throws instead of being
                            // skipped, so the whole Rvsa package is abandoned and the exception
                            // leaves the using block.
                            CostCenter copA = FindCostCenterByBSNR(kvp.Key);
                            if (copA != null)
                            {
                                // FK8413 carries the BSNR and is the parent of the participation
                                // field written below.
                                SubPackageData bsnrPaket = NewPackage(rvsaData, FieldKey.FK8413, kvp.Key);
                                //KBV: Feld nur bei Nicht-Belegung mit „0“ zu belegen („0“ = nein).
                                IPropertyContainer properties = PropertyServiceProvider.PropertyService.GetPropertyContainer(copA.ID, UncPathHelper.BuildDbsUncPath(@"/RoundRobin/"), true);
                                bool participateInRoundRobin = properties.GetBoolean("RV_Participation", false);
                                long unitUse = properties.GetInt64("RV_UnitUse", 0);
                                // Splitting on '|' gives one flag per material, indexed by
                                // MaterialID minus one. "1" marks a material as used. For "1|0|1",
                                // materials 1 and 3 are used and material 2 is not. An empty
                                // setting yields a single empty flag, which never equals "1".
                                string[] materials = properties.GetString("RV_Materials", string.Empty).Split('|');

                                // Participation writes FK8440 "1" with its certificate children.
                                // Otherwise FK8440 "0" is written with no children.
                                if (participateInRoundRobin)
                                {
                                    SubPackageData rvPacket = NewPackage(bsnrPaket, FieldKey.FK8440, "1");

                                    long[] analytIDFilter2 = new long[] { 0 };
                                    // The second query is limited to this cost center's ID; the
                                    // empty string, the {0} filter and the minimum date match the
                                    // first query.
                                    List<RVCertificate> rvLAs2 = rrdb.GetRVCertificates(copA.ID, "", analytIDFilter2, DateTime.MinValue);

                                    // With no certificates for this cost center, FK8440 "1" stays
                                    // without any FK8441, FK8445 or FK8446 children.
                                    if (rvLAs2 != null && rvLAs2.Count > 0)
                                    {
                                        if (unitUse == 0) //no unituse -> only consumables
                                        {
                                            NewPackage(rvPacket, FieldKey.FK8441, unitUse.ToString());
                                        }
                                        else
                                        {
                                            // With nonzero unit use, FK8441 carries the unit-use
                                            // value and becomes the parent of one FK8442 unit-type
                                            // field, each with a nested FK8443 manufacturer, for
                                            // every type-2 certificate whose material flag is "1".
                                            SubPackageData devicePacket = NewPackage(rvPacket, FieldKey.FK8441, unitUse.ToString());
                                            for (int j = 0; j < rvLAs2.Count; j++)
                                            {
                                                // Typ is tested first. The Length comparison
                                                // requires MaterialID not to exceed the number of
                                                // flags before the flag is read.
                                                if (rvLAs2[j].Typ == 2 && rvLAs2[j].MaterialID <= materials.Length && materials[(int) rvLAs2[j].MaterialID - 1] == "1")
                                                {
                                                    NewPackage(NewPackage(devicePacket, FieldKey.FK8442, rvLAs2[j].Unittyp), FieldKey.FK8443, rvLAs2[j].Manufacturer);
                                                }
                                            }
                                        }

                                        // Every certificate gets an FK8445 analyte entry with a
                                        // nested FK8446 type code, whether or not its material is
                                        // flagged.
                                        for (int j = 0; j < rvLAs2.Count; j++)
                                        {                                            
                                            // ziffernTyp stays 0 unless the material flag is "1".
                                            // A flagged type-2 certificate with unit use 0 also
                                            // gets 0, and other flagged certificates get their
                                            // Typ. For example: unit use 0, Typ 2, flag "1" gives
                                            // 0; unit use 3, Typ 2, flag "1" gives 2; flag "0"
                                            // gives 0 for any Typ.
                                            long ziffernTyp = 0;
                                            if (rvLAs2[j].MaterialID <= materials.Length && materials[rvLAs2[j].MaterialID-1] == "1")
                                            {
                                                if (unitUse == 0 && rvLAs2[j].Typ == 2)
                                                {
                                                    ziffernTyp = 0;
                                                }
                                                else
                                                {
                                                    ziffernTyp = rvLAs2[j].Typ;
                                                }
                                            }
                                            NewPackage(NewPackage(rvPacket, FieldKey.FK8445, rvLAs2[j].AnalytID), FieldKey.FK8446, ziffernTyp.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    NewPackage(bsnrPaket, FieldKey.FK8440, "0");
                                }
                            }
                            else
                            {
                                // The message tells the user they lack access to the required
                                // clients and asks them to switch user or change access rights.
                                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");

                            }
                        }
                    }
                }
            }
            return rvsaData;
        }

        /// <summary>
        /// Overrides AbstractParserMethod.Parse0104
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // Common header, card, service and diagnosis fields are written first, so the
            // emergency-specific fields below follow them.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.NotfallSchein;
            // If the Schein is not a NotfallSchein, the cast gives null and only the common fields
            // are returned.
            NotfallSchein notfallSchein = container.Schein as NotfallSchein;
            if (notfallSchein != null)
            {
                // FK4425 is written only when both ends of the period are set. Its value joins the
                // two eight-character dates into one sixteen-character string, start first.
                if (notfallSchein.FK4125Von.HasValue)
                {
                    if (notfallSchein.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.FK4425, notfallSchein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + notfallSchein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (notfallSchein != null)
            {
                // FK4326 goes through the optional helper, while FK4634 from FK4243 is always
                // passed to NewPackage for an emergency Schein.
                NewOptionalPackage(scheinData, FieldKey.FK4326, notfallSchein.FK4126);
                NewPackage(scheinData, FieldKey.FK4634, notfallSchein.FK4243);
            }
            return scheinData;
        }

        /// <summary>
        /// Overrides AbstractParserMethod.Parse0103
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.BelegArztSchein;
            BelegaerztlicheBehandlung baBehandlung = container.Schein as BelegaerztlicheBehandlung;
            // FK4539 is the Schein creation date and is written before the cast result is checked,
            // so it appears even when the Schein is not a BelegaerztlicheBehandlung.
            NewPackage(scheinData, FieldKey.FK4539, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            if (baBehandlung != null)
                NewOptionalPackage(scheinData, FieldKey.FK4326, baBehandlung.FK4126);
            // The delivery date comes from the patient, not the Schein, and is written for any
            // Schein type handled here.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK0320, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // Without a BelegaerztlicheBehandlung the remaining subtype fields cannot be read, so
            // the common fields plus FK4539 and FK0320 are returned.
            if (baBehandlung == null)
            {
                return scheinData;
            }
            // For the DMP subgroup, three text fields are split to the 60-character sub-field
            // length by AddTo. The FK4359 field with its nested FK4378 is written even when FK4218
            // is empty. Other subgroups write that pair only when FK4218 has a value.
            if (baBehandlung.FK4239 == ScheinUntergruppe.Dmp)
            {
                AddTo(scheinData, FieldKey.FK4348, baBehandlung.FK4205, Formular.SubFeldLength60);
                AddTo(scheinData, FieldKey.FK4350, baBehandlung.FK4207, Formular.SubFeldLength60);
                AddTo(scheinData, FieldKey.FK4351, baBehandlung.FK4208, Formular.SubFeldLength60);

                NewPackage(
                    NewPackage(scheinData, FieldKey.FK4359, baBehandlung.FK4218), FieldKey.FK4378, baBehandlung.FK4242);
            }
            else
            {
                if (!string.IsNullOrEmpty(baBehandlung.FK4218))
                {
                    NewPackage(
                        NewPackage(scheinData, FieldKey.FK4359, baBehandlung.FK4218), FieldKey.FK4378, baBehandlung.FK4242);
                }
            }
            // One FK4370 field per FK4233 period, again start and end dates joined into sixteen
            // characters. An empty list writes none.
            foreach (FK4233 fk4233 in baBehandlung.FK4233)
            {
                NewPackage(scheinData, FieldKey.FK4370, fk4233.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // FK4347 is written as "1" only when FK4204 is set; otherwise the field is left out
            // entirely rather than written as "0".
            if (baBehandlung != null && baBehandlung.FK4204)
            {
                NewPackage(scheinData, FieldKey.FK4347, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Overrides AbstractParserMethod.Parse0102
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.UeberweisungsSchein;
            // FK4539 is written before the cast result is checked, so it appears even when the
            // Schein is not an Ueberweisung.
            NewPackage(scheinData, FieldKey.FK4539, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            Ueberweisung ueberweisung = container.Schein as Ueberweisung;
            if (ueberweisung != null)
            {
                // Same rule as for emergency Scheine: FK4425 needs both period dates and joins
                // them into sixteen characters.
                if (ueberweisung.FK4125Von.HasValue)
                {
                    if (ueberweisung.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.FK4425, ueberweisung.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ueberweisung.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (ueberweisung != null)
                NewOptionalPackage(scheinData, FieldKey.FK4326, ueberweisung.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK0320, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // The referral-specific fields below all read Ueberweisung properties, so a Schein of
            // another type returns here.
            if (ueberweisung == null)
            {
                return scheinData;
            }
            // For this subgroup, QuarterComparer decides the layout. Quarters that compare below
            // 22011 get the single FK4367 text from FK4209. Others get the three texts FK4348,
            // FK4350 and FK4351, each split to 60 characters.
            if (ueberweisung.FK4239 == ScheinUntergruppe.PsychischeAuffaelligkeit)
            {
                QuarterComparer comparer = new QuarterComparer();
                if (comparer.Compare(ueberweisung.FK4101, 22011) < 0)
                {
                    AddTo(scheinData, FieldKey.FK4367, ueberweisung.FK4209, Formular.SubFeldLength60);
                }
                else
                {
                    AddTo(scheinData, FieldKey.FK4348, ueberweisung.FK4205, Formular.SubFeldLength60);
                    AddTo(scheinData, FieldKey.FK4350, ueberweisung.FK4207, Formular.SubFeldLength60);
                    AddTo(scheinData, FieldKey.FK4351, ueberweisung.FK4208, Formular.SubFeldLength60);
                }
            }
            else if (ueberweisung.FK4239 == ScheinUntergruppe.SchmerzPsychotherapie)
            {
                // Same split as above for pain psychotherapy, but with 12012 as the boundary
                // quarter.
                QuarterComparer comparer = new QuarterComparer();
                if (comparer.Compare(ueberweisung.FK4101, 12012) < 0)
                {
                    AddTo(scheinData, FieldKey.FK4367, ueberweisung.FK4209, Formular.SubFeldLength60);
                }
                else
                {
                    AddTo(scheinData, FieldKey.FK4348, ueberweisung.FK4205, Formular.SubFeldLength60);
                    AddTo(scheinData, FieldKey.FK4350, ueberweisung.FK4207, Formular.SubFeldLength60);
                    AddTo(scheinData, FieldKey.FK4351, ueberweisung.FK4208, Formular.SubFeldLength60);
                }
            }

            // A non-empty FK4218 writes FK4359 with a nested FK4378. Otherwise FK4362 from FK4219
            // is written, and it is passed to NewPackage even if FK4219 is itself empty.
            if (!string.IsNullOrEmpty(ueberweisung.FK4218))
            {
                NewPackage(
                    NewPackage(scheinData, FieldKey.FK4359, ueberweisung.FK4218), FieldKey.FK4378, ueberweisung.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK4362, ueberweisung.FK4219);
            }

            if (!string.IsNullOrEmpty(ueberweisung.FK4220))
            {
                NewPackage(scheinData, FieldKey.FK4363, ueberweisung.FK4220);
            }

            // Referral-kind and FK4358/FK4368 fields are only produced for these two subgroups.
            if (ueberweisung.FK4239 == ScheinUntergruppe.SchmerzPsychotherapie || ueberweisung.FK4239 == ScheinUntergruppe.KonsiliarischeMitbeurteilung)
            {
                // Each referral kind maps to a fixed code from 1 to 4. A value not listed in the
                // switch writes no FK4364 field.
                switch (ueberweisung.FK4221)
                {
                    case UeberweisungsArt.AundE:
                        // Überweisung an Arzt oder Einrichtung im Rahmen der Konsiliarischen Mitbeurteilung
                        NewPackage(scheinData, FieldKey.FK4364, "4");
                        break;
                    case UeberweisungsArt.EA:
                        // Überweisung von Einrichtung an Arzt im Rahmen der Konsiliarischen Mitbeurteilung
                        NewPackage(scheinData, FieldKey.FK4364, "1");
                        break;
                    case UeberweisungsArt.AA:
                        // Überweisung von Arzt an Arzt im Rahmen der Konsiliarischen Mitbeurteilung
                        NewPackage(scheinData, FieldKey.FK4364, "2");
                        break;
                    case UeberweisungsArt.EE:
                        // Überweisung von Einrichtung an Einrichtung im Rahmen der Konsiliarischen Mitbeurteilung
                        NewPackage(scheinData, FieldKey.FK4364, "3");
                        break;
                }
                // FK4358 with nested FK4377 is written only when FK4217 has a value, mirroring the
                // FK4359/FK4378 pair above.
                if (!string.IsNullOrEmpty(ueberweisung.FK4217))
                {
                    NewPackage(
                        NewPackage(scheinData, FieldKey.FK4358, ueberweisung.FK4217), FieldKey.FK4377, ueberweisung.FK4241);
                }

                if (!string.IsNullOrEmpty(ueberweisung.FK4229))
                {
                    NewPackage(scheinData, FieldKey.FK4368, ueberweisung.FK4229);
                }
            }
            // Psychotherapy approvals are written through ParsePsychoTherapy, which nests them
            // under a single FK4369 field.
            if (ueberweisung.FK4234)
            {
                ParsePsychoTherapy(ueberweisung.FK4235, scheinData);
            }
            if (ueberweisung != null && ueberweisung.FK4204)
            {
                NewPackage(scheinData, FieldKey.FK4347, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Overrides AbstractParserMethod.Parse0101
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.AmbulantBehandeltSchein;
            // Creation date is always written, as for the other Schein types, before the cast
            // result is known.
            NewPackage(scheinData, FieldKey.FK4539, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            AmbulanteBehandlung ambulanteBehandlung = container.Schein as AmbulanteBehandlung;
            if (ambulanteBehandlung != null)
            {
                // Bis is checked before Von here, but the effect is the same: FK4425 needs both
                // dates, start date first in the value.
                if (ambulanteBehandlung.FK4125Bis.HasValue)
                {
                    if (ambulanteBehandlung.FK4125Von.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.FK4425, ambulanteBehandlung.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ambulanteBehandlung.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (ambulanteBehandlung != null)
                NewOptionalPackage(scheinData, FieldKey.FK4326, ambulanteBehandlung.FK4126);
            // Delivery date again comes from the patient and does not depend on the cast
            // succeeding.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK0320, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // Each of the following three subtype flags is checked independently, so any
            // combination of the psychotherapy block, FK4372 and FK4347 can appear.
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4234)
            {
                ParsePsychoTherapy(ambulanteBehandlung.FK4235, scheinData);
            }
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4236)
            {
                NewPackage(scheinData, FieldKey.FK4372, "1");
            }
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4204)
            {
                NewPackage(scheinData, FieldKey.FK4347, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Overrides AbstractParserMethod.ParsePsychoTherapy
        /// </summary>
        /// <param name="anerkennungsBescheidDatums">The anerkennungs bescheid datums.</param>
        /// <param name="scheinData">The schein data.</param>
        protected override void ParsePsychoTherapy(System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // The variable named fk4370 holds the FK4369 field with the value "1". Every approval
            // entry below is nested under it, so an empty list still writes FK4369 with no
            // children.
            SubPackageData fk4370 = NewPackage(scheinData, FieldKey.FK4369, "1"); //psycho therapy             
            foreach (FK4235 fk4235 in anerkennungsBescheidDatums)
            {
                // Each approval date becomes an FK4371 child. Its optional FK4373 date from FK4247
                // and the approved services added by the inherited ParseBewilligteLeistung are
                // nested beneath that date.
                SubPackageData packanerkennungsBescheidDatum = NewPackage(fk4370, FieldKey.FK4371, fk4235.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                if (fk4235.FK4247.HasValue)
                {
                    NewPackage(packanerkennungsBescheidDatum, FieldKey.FK4373, fk4235.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
                ParseBewilligteLeistung(fk4235, packanerkennungsBescheidDatum);
            }
        }
        #endregion

        #region ParseCommonPackages

        /// <summary>
        /// Parses the common packages.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // get AKR status
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;

            // Schein Header (3000)
            Parse3000(container, scheinData);

            // Schein Informationen (4000)
            Parse4000(container, scheinData);

            // Leistung (5000)
            Parse5000(container, scheinData); // Dateidefinition GKV Abrechnungsdaten

            // Diagnosen (6000)
            Parse6000(container, scheinData, AKRAktiv); // Dateidefinition GKV Abrechnungsdaten
            
            // Dauerdiagnosen (3670)
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Parses the 3670 -  Dauerdiagnosen
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        /// <param name="AKRAktiv"></param>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // When AKR is inactive every permanent diagnosis is written. When it is active, only
            // those marked IsAbrechnungsrelevant are written.
            foreach (PermanentScheinDiagnosis diagnosis in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || diagnosis.IsAbrechnungsrelevant)
                {                    
                    // FK3673 is the parent for the certainty, side and text sub-fields of the same
                    // permanent diagnosis.
                    SubPackageData micaPackage = NewPackage(scheinData, FieldKey.FK3673, diagnosis.PermanentDiagnosis.FK3673);
                    
                    // Certainty is always written here, unlike in Parse6000, which skips
                    // NichtAngegeben and undefined values.
                    NewPackage(micaPackage, FieldKey.FK3674, DiagnosticSurenessToString(diagnosis.FK3674));

                    if (diagnosis.FK3675 != SideLocalization.NichtAngegeben)
                    {
                        NewPackage(micaPackage, FieldKey.FK3675, SideLocalizationToString(diagnosis.FK3675));
                    }

                    // Both text fields go through AddTo with the 60-character sub-field length, so
                    // longer texts are split by that helper.
                    AddTo(micaPackage, FieldKey.FK3676, diagnosis.FK3676, Formular.SubFeldLength60);
                    AddTo(micaPackage, FieldKey.FK3677, diagnosis.FK3677, Formular.SubFeldLength60);
                }
            }
        }

        /// <summary>
        /// Parses the 6000.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        /// <param name="AKRAktiv"></param>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Same AKR filter as for permanent diagnoses: all diagnoses when AKR is inactive, only
            // billing-relevant ones when it is active.
            foreach (ScheinDiagnosis d in container.Diagnoses)
            {
                if (!AKRAktiv || d.IsAbrechnungsrelevant)
                {
                    SubPackageData packD = NewPackage(scheinData, FieldKey.FK6001, d.CustomDiagnosis.Diagnosis.FK6001);
                    // Enum.IsDefined excludes numeric values that have no named DiagnosticSureness
                    // member, so only named certainty values other than NichtAngegeben reach the
                    // conversion.
                    if (d.FK6003 != DiagnosticSureness.NichtAngegeben && Enum.IsDefined(typeof(DiagnosticSureness), d.FK6003))
                    {
                        NewPackage(packD, FieldKey.FK6002, DiagnosticSurenessToString(d.FK6003));
                    }
                    // Side localization is omitted when it is NichtAngegeben, and written for
                    // every other value.
                    if (d.FK6004 != SideLocalization.NichtAngegeben)
                    {
                        NewPackage(packD, FieldKey.FK6004, SideLocalizationToString(d.FK6004));

                    }
                    // The FK6005 field is filled from the FK6006 property, and FK6008 from FK6008,
                    // both split to 60 characters.
                    AddTo(packD, FieldKey.FK6005, d.FK6006, Formular.SubFeldLength60);
                    AddTo(packD, FieldKey.FK6008, d.FK6008, Formular.SubFeldLength60);
                }
            }
        }

        /// <summary>
        /// Parses the 5000.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {

            // One FK5000 field per key in the service dictionary, holding that key's visit start
            // date. All services stored under the key are nested beneath it.
            foreach (var item in container.Leistung.Keys)
            {
                SubPackageData packL = NewPackage(scheinData, FieldKey.FK5000, item.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                foreach (Leistung leistung in container.Leistung[item])
                {
                    SubPackageData packLeistung = NewPackage(packL, FieldKey.FK5001, leistung.FK5001);
                    // Quantity is written only for values from 2 to 99, padded to two digits: 5
                    // becomes "05" and 42 stays "42". A quantity of 1 or of 100 and above writes
                    // no FK5005.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(packLeistung, FieldKey.FK5005, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These six fields are created with a null parent inside the switch and
                    // attached after it. Their nesting and order are therefore fixed regardless of
                    // the order the Zusatzangaben arrive in. If one kind appears twice, the
                    // variable is overwritten and only the last entry is attached.
                    SubPackageData packZusatzangabenA = null;
                    SubPackageData packZusatzangabenB = null;
                    SubPackageData packDiagInfo = null;
                    SubPackageData packDiagKontext = null;
                    SubPackageData packRecipe = null;
                    SubPackageData packZusatzRecipe = null;

                    // list collects lab values written as FK5035. listSubZusatz collects OPS
                    // supplements that are paired with lab values by GroupPosition after the
                    // switch.
                    List<LeistungsZusatz> list = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> listSubZusatz = new List<LeistungsZusatz>();

                    foreach (LeistungsZusatz leistungsZusatz in leistung.Zusatzangaben)
                    {
                        switch (leistungsZusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.ScheinkonstruktionMedikamentenname:
                                // The medication name is written for every Schein type except
                                // referrals.
                                if (container.Schein.ScheinType != ScheinType.Ueberweisung)
                                {
                                    NewPackage(packLeistung, FieldKey.FK5017, leistungsZusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionArztalseinzelerbringer:
                                NewPackage(packLeistung, FieldKey.FK5009, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionStfGrund:
                                packZusatzangabenA = NewPackage((SubPackageData)null, FieldKey.FK5021, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionKvvStornoText:
                                packZusatzRecipe = NewPackage((SubPackageData)null, FieldKey.FK5043, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionNichtVK:
                                NewPackage(packLeistung, FieldKey.FK5036, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionSchnittNahtZeit:
                                NewPackage(packLeistung, FieldKey.FK5037, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionStationsersetzendeKomplikationen:
                                NewPackage(packLeistung, FieldKey.FK5019, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionBestellnummermedikament:
                                NewPackage(packLeistung, FieldKey.FK5018, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionBegruendung:
                                NewPackage(packLeistung, FieldKey.FK5008, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionGorename:
                                NewPackage(packLeistung, FieldKey.FK5038, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionVertreter:
                                NewPackage(packLeistung, FieldKey.FK5026, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionStfEigenanteil:
                                NewPackage(packLeistung, FieldKey.FK5024, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionSubGroupId:
                                packZusatzangabenB = NewPackage((SubPackageData)null, FieldKey.FK5012, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionMaterial:
                                NewPackage(packLeistung, FieldKey.FK5015, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionStfFgKennzSchwere:
                                NewPackage(packLeistung, FieldKey.FK5023, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionAutomatischeDosis:
                                packRecipe = NewPackage((SubPackageData)null, FieldKey.FK5042, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionCodierungDurchjdsnPersonal:
                                NewPackage(packLeistung, FieldKey.FK5034, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionZusatzLaborwerte:
                                list.Add(leistungsZusatz);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionPraeventionsLeistungsInhalt:
                                NewPackage(packLeistung, FieldKey.FK5016, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionStfFgKennation:
                                // The value is left-padded with zeros to three characters, so "7"
                                // becomes "007"; longer texts are unchanged.
                                NewPackage(packLeistung, FieldKey.FK5013, leistungsZusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionDiagnosekontext:
                                packDiagKontext = NewPackage((SubPackageData)null, FieldKey.FK5011, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionVkVerzicht:
                                NewPackage(packLeistung, FieldKey.FK5006, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionZahnbereich:
                                NewPackage(packLeistung, FieldKey.FK5002, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionDiagnoseinfo:
                                packDiagInfo = NewPackage((SubPackageData)null, FieldKey.FK5020, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionMedikationsFundstelle:
                                NewPackage(packLeistung, FieldKey.FK5025, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionZusatzOPS:
                                listSubZusatz.Add(leistungsZusatz);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionWirbelsaeule:
                                NewPackage(packLeistung, FieldKey.FK5040, leistungsZusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinkonstruktionVorausberechnung:
                                NewPackage(packLeistung, FieldKey.FK5044, leistungsZusatz.Zusatztext);
                                break;
                        }
                    }
                    // FK5012 is attached to the service first. The diagnosis context is split into
                    // 60-character chunks and nested under FK5012 only when FK5012 exists; without
                    // it, the context is not written.
                    if (packZusatzangabenB != null)
                    {
                        packLeistung.SubPackages.AddLast(packZusatzangabenB);
                    }
                    if (packDiagKontext != null && packZusatzangabenB != null)
                    {
                        foreach (var package in SplitSubPackageDataInChunks(packDiagKontext, Formular.SubFeldLength60))
                        {
                            packZusatzangabenB.SubPackages.AddLast(package);
                        }
                    }
                    // FK5020 is attached to the service. FK5021 is nested under it only when
                    // FK5020 exists, otherwise FK5021 is dropped.
                    if (packDiagInfo != null)
                    {
                        packLeistung.SubPackages.AddLast(packDiagInfo);
                    }
                    if (packZusatzangabenA != null && packDiagInfo != null)
                    {
                        packDiagInfo.SubPackages.AddLast(packZusatzangabenA);
                    }
                    // FK5042 is attached to the service, and FK5043 is nested under it only when
                    // FK5042 exists.
                    if (packRecipe != null)
                    {
                        packLeistung.SubPackages.AddLast(packRecipe);
                    }
                    if (packZusatzRecipe != null && packRecipe != null)
                    {
                        packRecipe.SubPackages.AddLast(packZusatzRecipe);
                    }
                    // Each lab value becomes an FK5035 field. It takes the first remaining OPS
                    // supplement with the same GroupPosition as an FK5041 child, and that
                    // supplement is removed so it cannot pair twice. With lab positions 1, 1 and
                    // one OPS at 1, only the first lab value gets a child. OPS entries left
                    // unmatched are never written.
                    foreach (LeistungsZusatz labor in list)
                    {
                        SubPackageData zusatzLab = NewPackage(packLeistung, FieldKey.FK5035, labor.Zusatztext);
                        for (int i = 0; i < listSubZusatz.Count; i++)
                        {
                            if (labor.GroupPosition == listSubZusatz[i].GroupPosition)
                            {
                                NewPackage(zusatzLab, FieldKey.FK5041, listSubZusatz[i].Zusatztext);
                                listSubZusatz.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    // #34911 10.07.2013 Im Addon-Leistungsschein ist der Name der Betriebsstätte anzugeben (falls vorhanden)
                    string bsnr;
                    // The service's own BSNR is used when AdditionalInfos exists and has a
                    // non-empty Bsnr; in every other case the current cost center's BSNR is
                    // written.
                    if (leistung.AdditionalInfos != null)
                    {
                        if (string.IsNullOrEmpty(leistung.AdditionalInfos.Bsnr))
                        {
                            bsnr = CurrentCostCenter.BSNR;
                        }
                        else
                        {
                            bsnr = leistung.AdditionalInfos.Bsnr;
                        }
                    }
                    else
                    {
                        bsnr = CurrentCostCenter.BSNR;
                    }
                    NewPackage(packLeistung, FieldKey.FK5050, bsnr);
                    // FK5051 carries the service's LANR and, like FK5050, is written for every
                    // service.
                    NewPackage(packLeistung, FieldKey.FK5051, leistung.Lanr);
                }
            }
        }

        /// <summary>
        /// Parses this instance.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Quarter, insurer number and cost-carrier table are written for every Schein, the
            // quarter with the invariant culture.
            NewPackage(scheinData, FieldKey.FK4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.FK4108, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.FK4110, KtabToString(container.Schein.FK4106));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.FK4112, container.KVK.ReaderApprovalNumber);
            }

            // Last-read and validity dates are only written when present. The validity date keeps
            // only month and two-digit year.
            if (container.KVK.LastRead.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK4113, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (container.KVK.ValidUntil.HasValue)
            {
                NewPackage(scheinData, FieldKey.FK4114, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }

            // An IK longer than seven characters loses its first two characters, so a
            // nine-character IK becomes seven. Shorter, null or empty values are passed on
            // unchanged.
            string ik = container.KVK.IK;
            if (!string.IsNullOrEmpty(ik) && ik.Length > 7)
            {
                ik = ik.Substring(2);
            }
            NewPackage(scheinData, FieldKey.FK4115, ik);

            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.FK4116, container.KVK.OldVersichertenstatus);
            }
            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.FK4117, container.KVK.Statusergaenzung);
            }

            // FK4120 is filled from the FK4121 property and FK4119 from FK4122, each through its
            // string converter.
            NewPackage(scheinData, FieldKey.FK4120, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.FK4119, AbrechnungsGebietToString(container.Schein.FK4122));
            // FK4128 is filled from FK4123 unless the person group is NichtAngegeben.
            if (container.Schein.FK4123 != PersonenKreis.NichtAngegeben)
            {
                NewPackage(scheinData, FieldKey.FK4128, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.FK4124, container.Schein.FK4124);
            }
            // FK4340 is written as "1" only when FK4202 is set; a false value writes nothing.
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.FK4340, "1");
            }
            // The Schein subgroup is always written, through ScheinSubGroupToString.
            NewPackage(scheinData, FieldKey.FK4239, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Parses the 3000 - Schein Header
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;

            // The Schein ID is formatted with the invariant culture and passed to the optional
            // helper together with the patient number.
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // The card number pattern accepts 6 to 12 digits only. The membership pattern requires
            // one letter followed by exactly nine digits, as in "A123456789".
            string kvkNumberRegex = @"^\d{6,12}$";
            string membershipIdRegex = @"^[A-Za-z]{1}\d{9}$";

            NewOptionalPackage(scheinData, FieldKey.FK3105, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.FK3106, scheinId);

            // FK3107 is written when a card type is specified or when the WOP equals _EgkKV; in
            // all other cases the field is omitted.
            if (kvk.CardType != KVKCardType.NotSpecified 
                || (container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV)))
            {
                // egk flag = true otherwise false
                NewPackage(scheinData, FieldKey.FK3107, _EgkFlag);
            }
            // Name affix and title are trimmed, and values made only of whitespace are skipped.
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.FK3113, kvk.NameAffix.Trim());
            }

            NewPackage(scheinData, FieldKey.FK3114, kvk.Name);
            NewPackage(scheinData, FieldKey.FK3115, kvk.FirstName);
            // Dots are removed from the birth date, so a dotted date becomes a string of digits
            // only.
            NewPackage(scheinData, FieldKey.FK3116, kvk.DateOfBirth.Replace(".", string.Empty));

            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.FK3117, kvk.Title.Trim());                
            }

            // Without a membership ID, only a historical card number that matches the digit
            // pattern is written to FK3118; otherwise no number field is written.
            if (string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, kvkNumberRegex))
                {
                    NewPackage(scheinData, FieldKey.FK3118, kvk.HistoricalKVKNumber);
                }
            }
            else
            {
                // With a specified card type, the membership ID must match the
                // letter-plus-nine-digits pattern and is written to FK3130. Otherwise an exception
                // carrying the ID aborts the Schein. A valid historical number is added to FK3118
                // as well.
                if (kvk.CardType != KVKCardType.NotSpecified)
                {
                    if (Regex.IsMatch(kvk.MembershipID, membershipIdRegex))
                    {
                        NewPackage(scheinData, FieldKey.FK3130, kvk.MembershipID);                        
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, kvk.MembershipID));
                    }
                    if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, kvkNumberRegex))
                    {
                        NewPackage(scheinData, FieldKey.FK3118, kvk.HistoricalKVKNumber);
                    }
                }
                else
                {
                    // Without a card type, the membership ID must be 6 to 12 digits and goes to
                    // FK3118. "A123456789" would therefore throw here although it passes the other
                    // pattern.
                    if (Regex.IsMatch(kvk.MembershipID, kvkNumberRegex))
                    {
                        NewPackage(scheinData, FieldKey.FK3118, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, kvk.MembershipID));
                    }
                }
            }
            if (!string.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.FK3119, kvk.Street);
            }

            // For the EKH cost-carrier table a non-empty zip-code substitute replaces the zip
            // code. In every other case the zip code is passed to NewPackage, even when empty.
            if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.EKH)
            {
                NewPackage(scheinData, FieldKey.FK3124, kvk.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK3124, kvk.ZipCode);
            }
            if (!string.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.FK3125, kvk.WLC);
            }
            if (!string.IsNullOrEmpty(kvk.City))
            {
                NewPackage(scheinData, FieldKey.FK3126, kvk.City);
            }
            // The WOP is written only when it is exactly two characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.FK3137, container.KVK.WOP);
            }
            // Insurant types map to codes 1, 3 and 5. Any other value writes no FK3120.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.PrimaryInsurant:
                    NewPackage(scheinData, FieldKey.FK3120, "1");
                    break;
                case InsurantTypes.AssociatedInsurant:
                    NewPackage(scheinData, FieldKey.FK3120, "3");
                    break;
                case InsurantTypes.FamilyInsurant:
                    NewPackage(scheinData, FieldKey.FK3120, "5");
                    break;
            }
            // Gender maps to 2, 1 and 0. Any GenderDef value not listed writes no FK3127.
            switch (container.Patient.Gender)
            {
                case GenderDef.Weiblich:
                    NewPackage(scheinData, FieldKey.FK3127, "2"); // = "2" weiblich
                    break;
                case GenderDef.Maennlich:
                    NewPackage(scheinData, FieldKey.FK3127, "1"); // = "1" männlich
                    break;
                case GenderDef.Unbekannt:
                    NewPackage(scheinData, FieldKey.FK3127, "0"); // = "0" unbekannt
                    break;
            }

            // Insurance-holder fields are written only when a holder exists, and each one only
            // when non-empty. The birth date again has its dots removed.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder insuranceHolder = container.Schein.InsuranceHolder;
                if (!string.IsNullOrEmpty(insuranceHolder.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.FK3140, insuranceHolder.NameAffix);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.Name))
                {
                    NewPackage(scheinData, FieldKey.FK3141, insuranceHolder.Name);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.FirstName))
                {
                    NewPackage(scheinData, FieldKey.FK3142, insuranceHolder.FirstName);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.BirthDate))
                {
                    NewPackage(scheinData, FieldKey.FK3143, insuranceHolder.BirthDate.Replace(".", string.Empty));
                }
                if (!string.IsNullOrEmpty(insuranceHolder.Title))
                {
                    NewPackage(scheinData, FieldKey.FK3146, insuranceHolder.Title);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.Address))
                {
                    NewPackage(scheinData, FieldKey.FK3145, insuranceHolder.Address);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.FK3147, insuranceHolder.ZipCode);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.City))
                {
                    NewPackage(scheinData, FieldKey.FK3149, insuranceHolder.City);
                }
            }
        }
        #endregion

    }
}
