/*
 * Builds the KVDT billing packages as trees of PackageData and SubPackageData. These are the
 * header, container header and trailer packages, the BSNR collection package, a traceability
 * package built from round-robin certificates and per-cost-center properties, and one package for
 * each Schein type. Each Parse0101 to Parse0104 method first calls ParseCommonPackages, which runs
 * Parse3000, Parse4000, Parse5000, Parse6000 and Parse3670 on the same package; the type-specific
 * fields follow. Fields are attached with NewPackage, and its returned SubPackageData becomes the
 * parent for nested fields. Sub-packages created with a null parent are kept aside and attached
 * later. The current cost center supplies the AKR flag and the BSNR list, and the accounting
 * config supplies the quarter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Services.PropertyService.Common;

using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;

using SR = Dorrezo.Evlerio.ServerModule.Accounting.Properties.Resources;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// ADT-Parser für KVDT 2.2025
    /// </summary>
    internal class ParserMethod22025 : AbstractParserMethod
    {
        /// <summary>
        /// Quarter text handed to the Quarter constructor in ParseBesa, so the BSNR collection
        /// fields use this fixed quarter rather than the quarter from CurrentAccountingConfig that
        /// ParseAdt0 writes.
        /// </summary>
        private const string _quarterString = "22025";
        /// <summary>
        /// Marker compared against each entry of the '|'-separated RV_Materials property in
        /// ParseRvsa; a material counts as used only when its entry equals this value exactly.
        /// </summary>
        private const string _EgkFlag = "1";
        /// <summary>
        /// Used as the default two-digit value for the special person group, the DMP marker and the
        /// residence principle, and also as the numeric format string in Parse4000, where
        /// ToString("00") pads an enum's number to two digits.
        /// </summary>
        private const string _EgkKV = "00";
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="config"></param>
        /// <param name="costCenter"></param>
        public ParserMethod22025(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        #region ParseAdtxxxx
        /// <summary>
        /// 9602
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            // Returns a package carrying only its type; no fields are added, so callers get the
            // record marker with an empty field list.
            PackageData data = new PackageData();

            data.Type = PackageDataType.AbrechnungsDatensatz;

            return data;
        }

        /// <summary>
        /// 9101
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Header fields are copied from adt0Info in the order written here; FK0125, FK0111,
            // FK0131 and FK0132 are added only when non-empty, while the other values are passed
            // on as they are.
            PackageData data = new PackageData();
            data.Type = PackageDataType.Adt0Paket;

            NewPackage(data, FieldKey.KBVVersion, adt0Info.KbvNumber);
            NewPackage(data, FieldKey.Empfaenger, GetEmpfaenger9102FromBSNR(true));                                                                     // ist m—glichst einer aus dem Kassenabrechungswerk
            NewPackage(data, FieldKey.Schluesseltabellenversion_9212, adt0Info.FK9212);
            NewPackage(data, FieldKey.Software_Hersteller_Name, adt0Info.Fk0102);
            NewPackage(data, FieldKey.Zusatzmodul_Hersteller, adt0Info.Fk0121);
            NewPackage(data, FieldKey.Zusatzmodul_Bezeichnung, adt0Info.Fk0122);
            NewPackage(data, FieldKey.Zusatzmodul_Versionsnummer, adt0Info.Fk0123);
            NewPackage(data, FieldKey.Zusatzmodul_Releasestand, adt0Info.Fk0124);
            if (string.IsNullOrEmpty(adt0Info.Fk0125) == false)
            {
                NewPackage(data, FieldKey.Zusatzmodul_Version, adt0Info.Fk0125);
            }
            if (string.IsNullOrEmpty(adt0Info.Fk0111) == false)
            {
                NewPackage(data, FieldKey.Software_Hersteller, adt0Info.Fk0111);
            }
            NewPackage(data, FieldKey.Software_Version, adt0Info.Fk0126);
            NewPackage(data, FieldKey.Software_Releasestand, adt0Info.Fk0127);
            NewPackage(data, FieldKey.Software_Installierungsdatum, adt0Info.Fk0128);
            NewPackage(data, FieldKey.Software_Kuerzel, adt0Info.Fk0129);
            NewPackage(data, FieldKey.Software_Typ, adt0Info.Fk0130);
            if (string.IsNullOrEmpty(adt0Info.Fk0131) == false)
            {
                NewPackage(data, FieldKey.Software_Version_Apl, adt0Info.Fk0131);
            }
            NewPackage(data, FieldKey.Software_Hersteller_Nummer, adt0Info.Fk0103);
            if (string.IsNullOrEmpty(adt0Info.Fk0132) == false)
            {
                NewPackage(data, FieldKey.FK0132SoftwareClusterID, adt0Info.Fk0132);
            }
            // The creation date is today's server date in the eight-digit yyyyMMdd form with
            // invariant culture, so the output does not depend on the thread's regional settings.
            NewPackage(data, FieldKey.DatenerstellungsDatum, DateTime.Today.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            // The accounting period comes from the accounting config's quarter via ToString,
            // unlike ParseBesa, which builds its quarter from the class constant.
            NewPackage(data, FieldKey.Abrechnungszeitraum, CurrentAccountingConfig.Quartal.ToString());
            NewOptionalPackage(data, FieldKey.Entgeltverrechnungsverfahren_9250, adt0Info.FK9250);
            NewOptionalPackage(data, FieldKey.Umsatzsteuerkennzeichen_9251, adt0Info.FK9251);

            return data;
        }

        /// <summary>
        /// 9102
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // Container header: the start date is today's date as yyyyMMdd, followed by the target
            // character set sign and the list of contained packages exactly as the caller passes
            // them.
            PackageData data = new PackageData();
            data.Type = PackageDataType.Vorsatzsatz;

            NewPackage(data, FieldKey.Startdatum, DateTime.Today.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            NewPackage(data, FieldKey.ZeichensatzkennungZiel, destEncodingSign);
            NewPackage(data, FieldKey.AdtDateien, containedPackages);

            return data;
        }

        /// <summary>
        /// 9104
        /// </summary>
        internal override PackageData ParseCon9()
        {
            // The trailer package carries only its type, like the package from ParseAdt9.
            PackageData data = new PackageData();
            data.Type = PackageDataType.Nachsatzsatz;

            return data;
        }

        /// <summary>
        /// 9105
        /// </summary>
        internal override PackageData ParsePrax()
        {
            // tritt derzeit nicht auf. Kann bei Bedarf später implementiert werden.
            return null;
        }

        /// <summary>
        /// 9109
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData data = new PackageData();
            data.Type = PackageDataType.BelegSammelsatz;

            // Both BSNR helpers receive the same package and the same list of Scheine; the 0201
            // fields are produced first, with the quarter built from the constant, then the 0213
            // fields.
            ParseBSNRs0201(data, scheine, new Quarter(_quarterString));
            ParseBSNRs0213(data, scheine);

            return data;
        }

        /// <summary>
        /// 9115
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Maps each BSNR to an inner dictionary collected from the current cost center and the
            // given Scheine. When it is empty, no database work happens and the method returns
            // null instead of a package.
            Dictionary<string, Dictionary<string, long>> list = CommonParserMethods.GetBSNRLaNr(this.CurrentCostCenter, scheine);

            PackageData data = null;

            if (list.Count > 0)
            {
                using (DbContext context = new DbContext())
                {
                    RoundRobinData rrd = new RoundRobinData(context);

                    long[] LANR = { 0 };
                    // Loads certificates with the zero arguments shown and collects their GOP
                    // codes without duplicates; this list decides whether any billed service
                    // allows participation to be reported.
                    List<RVCertificate> rvlist = rrd.GetRVCertificates(0, "", LANR, DateTime.MinValue);

                    List<string> gopList = new List<string>();
                    foreach (RVCertificate rvcert in rvlist)
                    {
                        if (!gopList.Contains(rvcert.GOP))
                        {
                            gopList.Add(rvcert.GOP);
                        }
                    }

                    // facharztOK becomes true as soon as one service number FK5001 from any visit
                    // of any Schein is found in gopList. The three breaks leave all loops at the
                    // first hit, so the remaining services are not scanned.
                    bool facharztOK = false;

                    foreach (KVKScheinContainer container in scheine)
                    {
                        foreach (List<Leistung> leistungsList in container.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungsList)
                            {
                                if (gopList.Contains(leistung.FK5001) == true)
                                {
                                    facharztOK = true;
                                    break;
                                }
                            }
                            if (facharztOK == true)
                            {
                                break;
                            }
                        }
                        if (facharztOK == true)
                        {
                            break;
                        }
                    }

                    data = new PackageData();
                    data.Type = PackageDataType.RueckverfolgungsSammelsatz;

                    // Each BSNR needs a cost center visible to the current user. When
                    // FindCostCenterByBSNR returns null, InsufficientPrivilegesException aborts
                    // the whole package, so a single inaccessible BSNR stops the run even after
                    // other BSNRs were written.
                    foreach (KeyValuePair<string, Dictionary<string, long>> rvEntry in list)
                    {
                        CostCenter cc = this.FindCostCenterByBSNR(rvEntry.Key);

                        if (cc != null)
                        {
                            SubPackageData bsnrPkg = NewPackage(data, FieldKey.FK0201BSNR, rvEntry.Key);

                            // Round-robin settings are read per cost center from the /RoundRobin/
                            // property path: participation (default false), unit usage (default 0)
                            // and the material string (default empty). Splitting an empty string
                            // yields one empty entry, so in that case no material equals the flag.
                            IPropertyContainer con = PropertyServiceProvider.PropertyService.GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath(@"/RoundRobin/"), true);
                            bool participation = con.GetBoolean("RV_Participation", false);
                            long unitUsage = con.GetInt64("RV_UnitUse", 0);
                            string materialString = con.GetString("RV_Materials", String.Empty);
                            String[] materialUse = materialString.Split('|');

                            // Participation is written as 1 only when the property is set and
                            // facharztOK is true; if either is missing, 0 is written with no
                            // nested data. Example: participation true but no qualifying GOP
                            // billed gives Teilnahmevermerk 0.
                            if ((participation == true) && (facharztOK == true))
                            {
                                SubPackageData teilnahmePkg = NewPackage(bsnrPkg, FieldKey.Teilnahmevermerk, "1");

                                LANR = new long[] { 0 };
                                // Certificates are fetched again, this time for the cost center's
                                // ID. If none exist, the participation marker 1 stays without any
                                // nested unit or material entries.
                                List<RVCertificate> roundRobinList = rrd.GetRVCertificates(cc.ID, "", LANR, DateTime.MinValue);

                                if ((roundRobinList != null) && (roundRobinList.Count > 0))
                                {
                                    // Unit usage 0 writes a treatment-site entry of "0" with no
                                    // children; any other value is written as its number and gets
                                    // the matching unit types listed under it.
                                    if (unitUsage == 0)
                                    {
                                        NewPackage(teilnahmePkg, FieldKey.Behandlungsstelle, unitUsage.ToString());
                                    }
                                    else
                                    {
                                        SubPackageData behandlungsstelle = NewPackage(teilnahmePkg, FieldKey.Behandlungsstelle, unitUsage.ToString());

                                        for (int i = 0; i < roundRobinList.Count; i++)
                                        {
                                            // MaterialID is a one-based position in the split
                                            // materials string. Example: RV_Materials "1|0|1"
                                            // splits into three entries; a type-2 certificate with
                                            // MaterialID 3 checks index 2, which is "1", so its
                                            // unit type and manufacturer are added. MaterialID 2
                                            // would check "0" and be skipped.
                                            if ((roundRobinList[i].Typ == 2) && (materialUse.Length >= roundRobinList[i].MaterialID) && (materialUse[roundRobinList[i].MaterialID - 1] == _EgkFlag))
                                            {
                                                SubPackageData unittypPackage = NewPackage(behandlungsstelle, FieldKey.Unittyp, roundRobinList[i].Unittyp);
                                                NewPackage(unittypPackage, FieldKey.Herstellerkennung, roundRobinList[i].Manufacturer);
                                            }
                                        }
                                    }

                                    // Every certificate of the cost center gets a material entry,
                                    // used or not. The relation value is 0 when its material flag
                                    // is not "1", also 0 for type-2 certificates when unit usage
                                    // is 0, and otherwise the certificate's Typ. Example: Typ 2,
                                    // flag "1", unit usage 3 gives "2"; the same with unit usage 0
                                    // gives "0".
                                    for (int j = 0; j < roundRobinList.Count; j++)
                                    {
                                        long curMaterialUse = 0;
                                        long mu = roundRobinList[j].MaterialID - 1;

                                        // This bounds test equals the one in the loop above, since
                                        // Length - 1 >= MaterialID - 1 holds exactly when Length
                                        // >= MaterialID.
                                        if ((materialUse.Length - 1 >= mu) && (materialUse[mu] == _EgkFlag))
                                        {
                                            if ((unitUsage == 0) && (roundRobinList[j].Typ == 2))
                                            {
                                                curMaterialUse = 0;
                                            }
                                            else
                                            {
                                                curMaterialUse = roundRobinList[j].Typ;
                                            }
                                        }
                                        // The inner NewPackage returns the analyte entry, so the
                                        // relation value is nested under that analyte rather than
                                        // directly under the participation marker.
                                        NewPackage(NewPackage(teilnahmePkg, FieldKey.MaterialIdU, roundRobinList[j].AnalytID), FieldKey.MaterialbeziehungMaterialT, curMaterialUse.ToString());
                                    }
                                }
                            }
                            else
                            {
                                NewPackage(bsnrPkg, FieldKey.Teilnahmevermerk, "0");
                            }
                        }
                        else
                        {
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// 9204
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // Common patient, insurance, service and diagnosis fields are added first. The package
            // type is set afterwards, and the emergency-specific fields follow them.
            PackageData data = new PackageData();
            this.ParseCommonPackages(container, data);

            data.Type = PackageDataType.Schein0104;

            NotfallSchein notfall = container.Schein as NotfallSchein;
            if (notfall != null &&
                notfall.FK4125Von != null &&
                notfall.FK4125Bis != null)
            {
                // The treatment period is written as one value: two yyyyMMdd dates joined without
                // a separator, sixteen digits in all. It is written only when both the start and
                // the end date are set.
                NewPackage(data, FieldKey.Behandlungszeitraum,
                    notfall.FK4125Von.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) +
                    notfall.FK4125Bis.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            // FK4126 and FK4243 are written only when the Schein is a NotfallSchein. FK4243 goes
            // through NewPackage whatever its content, while FK4126 uses the optional variant.
            if (notfall != null)
            {
                NewOptionalPackage(data, FieldKey.UnberechtigteInanspruchname, notfall.FK4126);
                NewPackage(data, FieldKey.PraxisBesonderheitSchein, notfall.FK4243);
            }

            return data;
        }


        /// <summary>
        /// 9203
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData data = new PackageData();
            this.ParseCommonPackages(container, data);

            data.Type = PackageDataType.Schein0103;

            BelegaerztlicheBehandlung belegarzt = container.Schein as BelegaerztlicheBehandlung;

            // The Schein's creation date is written for every Schein passed in, before the type
            // check, so this field is present even when the cast to BelegaerztlicheBehandlung
            // fails.
            NewPackage(data, FieldKey.BehandlungsdatumUeberweisung, container.Schein.CreationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            if (belegarzt != null)
                NewOptionalPackage(data, FieldKey.UnberechtigteInanspruchname, belegarzt.FK4126);

            // The delivery day comes from the patient rather than the Schein and is written only
            // when it is set.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(data, FieldKey.EntbindungsTag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            // When the cast fails, the method stops here, so none of the hospital, interruption or
            // leave fields below are written for such a Schein.
            if (belegarzt == null)
            {
                return data;
            }

            // For subgroup Belegkrankenhaus, the three text fields are passed to AddTo with 60,
            // and the hospital entry with its nested FK4242 is written even when FK4218 is empty.
            // For any other subgroup, the hospital entry appears only when FK4218 has text.
            if (belegarzt.FK4239 == ScheinUntergruppe.Belegkrankenhaus)
            {
                AddTo(data, FieldKey.VorauessichtlicheDaten, belegarzt.FK4205, 60);
                AddTo(data, FieldKey.VorlaeufigeDiagnose, belegarzt.FK4207, 60);
                AddTo(data, FieldKey.AusfuehrungsrelevanteBefunde, belegarzt.FK4208, 60);
                NewPackage(NewPackage(data, FieldKey.Krankenhaus, belegarzt.FK4218), FieldKey.PraxisBesonderheitUeberweisung, belegarzt.FK4242);
            }
            else if (string.IsNullOrEmpty(belegarzt.FK4218) == false)
            {
                NewPackage(NewPackage(data, FieldKey.Krankenhaus, belegarzt.FK4218), FieldKey.PraxisBesonderheitUeberweisung, belegarzt.FK4242);
            }

            // Each interruption period becomes its own sixteen-digit entry, start date then end
            // date as yyyyMMdd; an empty list writes none.
            foreach (FK4233 tempType in belegarzt.FK4233)
            {
                NewPackage(data, FieldKey.BehandlungsUnterbrechung, tempType.FK4233Von.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + tempType.FK4233Bis.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            if (belegarzt != null &&
                belegarzt.FK4204 == true)
            {
                // Hospital leave is written as the fixed value "1" only when FK4204 is true; false
                // writes nothing at all.
                NewPackage(data, FieldKey.KrankenhausUrlaub, "1");
            }

            return data;
        }

        /// <summary>
        /// 9201
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // Referral Schein: the common fields come first, then the creation date is written for
            // any Schein before the cast to Ueberweisung is checked, as in Parse0103.
            PackageData data = new PackageData();
            this.ParseCommonPackages(container, data);

            data.Type = PackageDataType.Schein0102;

            NewPackage(data, FieldKey.BehandlungsdatumUeberweisung, container.Schein.CreationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

            Ueberweisung ueberweisung = container.Schein as Ueberweisung;
            if (ueberweisung != null)
            {
                // The period is written only when both dates are set, as two joined yyyyMMdd dates
                // forming one sixteen-digit value.
                if (ueberweisung.FK4125Von != null &&
                    ueberweisung.FK4125Bis != null)
                {
                    NewPackage(data, FieldKey.Behandlungszeitraum,
                        ueberweisung.FK4125Von.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) +
                        ueberweisung.FK4125Bis.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            if (ueberweisung != null)
                NewOptionalPackage(data, FieldKey.UnberechtigteInanspruchname, ueberweisung.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(data, FieldKey.EntbindungsTag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            // Without an Ueberweisung the result holds only the common fields, the creation date
            // and the delivery day; all referral-specific fields below need the cast.
            if (ueberweisung == null)
            {
                return data;
            }

            // For the RadiologieMammographieKombi and Physiotherapie subgroups, FK4205 is handed
            // to AddTo without a null check, while FK4207 and FK4208 are checked. Every other
            // subgroup checks all three. The two named branches write the same fields in the same
            // way.
            if (ueberweisung.FK4239 == ScheinUntergruppe.RadiologieMammographieKombi)
            {
                AddTo(data, FieldKey.VorauessichtlicheDaten, ueberweisung.FK4205, 60);

                if (ueberweisung.FK4207 != null)
                {
                    AddTo(data, FieldKey.VorlaeufigeDiagnose, ueberweisung.FK4207, 60);
                }

                if (ueberweisung.FK4208 != null)
                {
                    AddTo(data, FieldKey.AusfuehrungsrelevanteBefunde, ueberweisung.FK4208, 60);
                }
            }
            else if (ueberweisung.FK4239 == ScheinUntergruppe.Physiotherapie)
            {
                AddTo(data, FieldKey.VorauessichtlicheDaten, ueberweisung.FK4205, 60);

                if (ueberweisung.FK4207 != null)
                {
                    AddTo(data, FieldKey.VorlaeufigeDiagnose, ueberweisung.FK4207, 60);
                }

                if (ueberweisung.FK4208 != null)
                {
                    AddTo(data, FieldKey.AusfuehrungsrelevanteBefunde, ueberweisung.FK4208, 60);
                }
            }
            else
            {
                if (ueberweisung.FK4205 != null)
                {
                    AddTo(data, FieldKey.VorauessichtlicheDaten, ueberweisung.FK4205, 60);
                }

                if (ueberweisung.FK4207 != null)
                {
                    AddTo(data, FieldKey.VorlaeufigeDiagnose, ueberweisung.FK4207, 60);
                }

                if (ueberweisung.FK4208 != null)
                {
                    AddTo(data, FieldKey.AusfuehrungsrelevanteBefunde, ueberweisung.FK4208, 60);
                }
            }

            // Exactly one of three blocks is written. The therapeutic outpatient block is used
            // when FK4226 has text and FK4242 or FK4249 does, with FK4242 nested in preference to
            // FK4249. Otherwise the hospital entry is written when FK4218 is non-empty. Failing
            // both, the laboratory field is written from FK4219, whatever it holds. Example:
            // FK4226 set, FK4242 blank and FK4249 set give the outpatient entry with the FK4249
            // child.
            if (!string.IsNullOrWhiteSpace(ueberweisung.FK4226) &&
                (!string.IsNullOrWhiteSpace(ueberweisung.FK4242) ||
                 !string.IsNullOrWhiteSpace(ueberweisung.FK4249)))
            {
                SubPackageData pteam = NewPackage(data, FieldKey.PraxisBesonderheitTherapeutischeAmbulanz, ueberweisung.FK4226);
                if (!string.IsNullOrWhiteSpace(ueberweisung.FK4242))
                {
                    NewPackage(pteam, FieldKey.PraxisBesonderheitUeberweisung, ueberweisung.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(ueberweisung.FK4249))
                {
                    NewPackage(pteam, FieldKey.HaustierbesonderheitUeberweisung, ueberweisung.FK4249);
                }
            }
            else if (!string.IsNullOrEmpty(ueberweisung.FK4218))
            {
                NewPackage(NewPackage(data, FieldKey.Krankenhaus, ueberweisung.FK4218), FieldKey.PraxisBesonderheitUeberweisung, ueberweisung.FK4242);
            }
            else
            {
                NewPackage(data, FieldKey.Labor, ueberweisung.FK4219);
            }

            // The radiology group assignment is independent of the branch above and is written
            // whenever FK4220 is non-empty.
            if (!string.IsNullOrEmpty(ueberweisung.FK4220))
            {
                NewPackage(data, FieldKey.RadiologischeGruppenzuordnung, ueberweisung.FK4220);
            }

            if (ueberweisung.FK4239 == ScheinUntergruppe.Massagepraxis ||
                ueberweisung.FK4239 == ScheinUntergruppe.Physiotherapie)
            {
                // Referral type codes: physical therapy 4, occupational therapy 1 and podology 2.
                // Speech therapy gives 1 for a massage practice and 3 for physiotherapy. Any other
                // UeberweisungsArt writes no referral type.
                switch (ueberweisung.FK4221)
                {
                    case UeberweisungsArt.PhysikalischeTherapie:
                        NewPackage(data, FieldKey.Ueberweisungsart, "4");
                        break;

                    case UeberweisungsArt.Ergotherapie:
                        NewPackage(data, FieldKey.Ueberweisungsart, "1");
                        break;

                    case UeberweisungsArt.Podologische_Therapie:
                        NewPackage(data, FieldKey.Ueberweisungsart, "2");
                        break;

                    case UeberweisungsArt.Logopaedie:
                        if (ueberweisung.FK4239 == ScheinUntergruppe.Massagepraxis)
                        {
                            NewPackage(data, FieldKey.Ueberweisungsart, "1");
                        }
                        else
                        {
                            NewPackage(data, FieldKey.Ueberweisungsart, "3");
                        }
                        break;
                }

                // Only physiotherapy gets the non-physician provider fields, following the same
                // rule as the block above. The outpatient entry comes from FK4225, with FK4241
                // preferred over FK4248; otherwise the hospital entry comes from FK4217 with
                // FK4241 nested. There is no third fallback here, so nothing is written when
                // neither applies.
                if (ueberweisung.FK4239 == ScheinUntergruppe.Physiotherapie)
                {
                    if (!string.IsNullOrWhiteSpace(ueberweisung.FK4225) &&
                        (!string.IsNullOrWhiteSpace(ueberweisung.FK4241) ||
                         !string.IsNullOrWhiteSpace(ueberweisung.FK4248)))
                    {
                        SubPackageData pteam = NewPackage(data, FieldKey.PraxisBesonderheitTherapeutischeAmbulanzNichtaerztlicherLeistungserbringer, ueberweisung.FK4225);
                        if (!string.IsNullOrWhiteSpace(ueberweisung.FK4241))
                        {
                            NewPackage(pteam, FieldKey.PraxisBesonderheitUeberweisungNichtaerztlicherLeistungserbringer, ueberweisung.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(ueberweisung.FK4248))
                        {
                            NewPackage(pteam, FieldKey.HaustierbesonderheitUeberweisungNichtaerztlicherLeistungserbringer, ueberweisung.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(ueberweisung.FK4217))
                    {
                        NewPackage(NewPackage(data, FieldKey.KrankenhausNichtaerztlicherLeistungserbringer, ueberweisung.FK4217), FieldKey.PraxisBesonderheitUeberweisungNichtaerztlicherLeistungserbringer, ueberweisung.FK4241);
                    }
                }

                // The number of copies is written only inside the massage and physiotherapy block,
                // so FK4229 is ignored for all other subgroups.
                if (!string.IsNullOrEmpty(ueberweisung.FK4229))
                {
                    NewPackage(data, FieldKey.AnzahlKopien, ueberweisung.FK4229);
                }
            }

            // When FK4234 is true, the recognition notices in FK4235 are expanded by
            // ParsePsychoTherapy into the same Schein package.
            if (ueberweisung.FK4234 == true)
            {
                this.ParsePsychoTherapy(ueberweisung.FK4235, data);
            }
            if (ueberweisung != null &&
                ueberweisung.FK4204 == true)
            {
                NewPackage(data, FieldKey.KrankenhausUrlaub, "1");
            }
            return data;
        }

        /// <summary>
        /// 9202
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Outpatient Schein: the common fields come first, then the creation date for any
            // Schein. The later fields need the cast to AmbulanteBehandlung, but there is no early
            // return; each block checks the cast itself.
            PackageData data = new PackageData();
            this.ParseCommonPackages(container, data);

            data.Type = PackageDataType.Schein0101;

            NewPackage(data, FieldKey.BehandlungsdatumUeberweisung, container.Schein.CreationDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

            AmbulanteBehandlung ambulanteBehandlung = container.Schein as AmbulanteBehandlung;
            if (ambulanteBehandlung != null)
            {
                if (ambulanteBehandlung.FK4125Von != null &&
                    ambulanteBehandlung.FK4125Bis != null)
                {
                    NewPackage(data, FieldKey.Behandlungszeitraum,
                        ambulanteBehandlung.FK4125Von.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) +
                        ambulanteBehandlung.FK4125Bis.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            if (ambulanteBehandlung != null)
                NewOptionalPackage(data, FieldKey.UnberechtigteInanspruchname, ambulanteBehandlung.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(data, FieldKey.EntbindungsTag, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            if (ambulanteBehandlung != null &&
                ambulanteBehandlung.FK4234 == true)
            {
                this.ParsePsychoTherapy(ambulanteBehandlung.FK4235, data);
            }

            // The individual service flag FK4236 is written as "1" only when it is true.
            if(ambulanteBehandlung != null &&
                ambulanteBehandlung.FK4236)
            {
                NewPackage(data, FieldKey.FK4236Individualleistung, "1");
            }

            if (ambulanteBehandlung != null &&
                ambulanteBehandlung.FK4204 == true)
            {
                NewPackage(data, FieldKey.KrankenhausUrlaub, "1");
            }

            return data;
        }

        /// <summary>
        /// Generates all PsychoTherapy specific packages.
        /// </summary>
        /// <param name="anerkennungsBescheidDatums">A list of Psychotherapy - stuff.</param>
        /// <param name="scheinData">The scheinpackage. Inserts all packages in this scheinpackage.</param>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // A Psychotherapie entry with value "1" is always written, even for an empty list.
            // Each FK4235 entry then adds a recognition-notice date under it, with the additional
            // information and the limitation end date nested only when present. Whatever
            // ParseNewPTFields adds goes under the same nested entry.
            SubPackageData psychoData = NewPackage(scheinData, FieldKey.Psychotherapie, "1");
            foreach (FK4235 fk4235 in anerkennungsBescheidDatums)
            {
                SubPackageData pbHelper = NewPackage(psychoData, FieldKey.AnerkennungsbescheidPsychotherapeutischeVerfahren, fk4235.FK4235Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));

                if (!string.IsNullOrWhiteSpace(fk4235.FK4299))
                {
                    NewPackage(pbHelper, FieldKey.ZusatzinformationPsychotherapeutischeVerfahren, fk4235.FK4299);
                }

                if (fk4235.FK4247 != null)
                {
                    NewPackage(pbHelper, FieldKey.EndeBefristungPsychotherapeutischeVerfahren, fk4235.FK4247.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                }

                ParseNewPTFields(fk4235, pbHelper);
            }
        }

        /// <summary>
        /// Reads packages from the container into the scheinData item.
        /// </summary>
        /// <param name="container">The container containing the data.</param>
        /// <param name="scheinData">The Scheinpackage where all packages are inserted.</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The AKR flag is read once and passed to both diagnosis parsers; when it is on, only
            // diagnoses marked billing-relevant are written.
            bool AKRAktiv = this.CurrentCostCenter.AKR_Aktiv;

            // The parsers run in this order on the same package: patient and card data, insurance
            // and Schein data, visits with services, diagnoses, then permanent diagnoses. Each one
            // adds its fields to scheinData in turn.
            Parse3000(container, scheinData);

            this.Parse4000(container, scheinData);

            this.Parse5000(container, scheinData);

            Parse6000(container, scheinData, AKRAktiv);

            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Writes permanent diagnoses. Without AKR every entry is written; with AKR, only entries
        /// with IsAbrechnungsrelevant. Each entry has its code FK3673 as parent, with sureness
        /// always nested and side localisation only when its value is not 0. The two text fields
        /// are passed to AddTo with 60.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis diag in container.PermanentDiagnoses)
            {
                if (AKRAktiv == false || diag.IsAbrechnungsrelevant == true)
                {
                    SubPackageData dData = NewPackage(scheinData, FieldKey.FK3673Danmekennung, diag.PermanentDiagnosis.FK3673);
                    NewPackage(dData, FieldKey.FK3674Gesichert, AbstractParserMethod.DiagnosticSurenessToString(diag.FK3674));
                    if (diag.FK3675 != (SideLocalization)0)
                    {
                        NewPackage(dData, FieldKey.FK3675Seitenlokalisation, AbstractParserMethod.SideLocalizationToString(diag.FK3675));
                    }

                    AddTo(dData, FieldKey.FK3676SicherheitBefund, diag.FK3676, 60);
                    AddTo(dData, FieldKey.FK3677Aktualisierung, diag.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Same structure for Schein diagnoses, with one difference: sureness FK6003 is written
        /// only when it is not Undefined and Enum.IsDefined confirms a named member. A value cast
        /// from an unknown number is therefore dropped rather than converted.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                if (AKRAktiv == false || diag.IsAbrechnungsrelevant == true)
                {
                    SubPackageData dData = NewPackage(scheinData, FieldKey.FK6001Danmekennung, diag.CustomDiagnosis.Diagnosis.FK6001);
                    if (diag.FK6003 != DiagnosticSureness.Undefined && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                    {
                        NewPackage(dData, FieldKey.FK6003Gesichert, AbstractParserMethod.DiagnosticSurenessToString(diag.FK6003));
                    }

                    if (diag.FK6004 != (SideLocalization)0)
                    {
                        NewPackage(dData, FieldKey.FK6004Seitenlokalisation, AbstractParserMethod.SideLocalizationToString(diag.FK6004));
                    }

                    AddTo(dData, FieldKey.FK6006SicherheitBefund, diag.FK6006, 60);
                    AddTo(dData, FieldKey.FK6008Aktualisierung, diag.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Builds the service tree: one treatment-date entry per visit key, holding one GOP entry
        /// per service of that visit, with the service's additional codes nested under the GOP.
        /// Codes that must sit under another code are first built as detached sub-packages with a
        /// null parent, and are attached to the GOP after all codes of the service have been read.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData leiHelper = null;
                SubPackageData gopHelper = null;
                leiHelper = NewPackage(scheinData, FieldKey.Behandlungsdatum, visit.VisitStarts.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[visit])
                {
                    gopHelper = NewPackage(leiHelper, FieldKey.FK5001GOP, leistung.FK5001);

                    // Quantity is written only for values 2 to 999, zero-padded to three digits
                    // with invariant culture. Example: 5 gives "005" and 42 gives "042"; 1 is not
                    // written, and 1000 or more is dropped.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        NewPackage(gopHelper, FieldKey.FK5012Menge, leistung.Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    SubPackageData tarmedHelper = null;
                    SubPackageData femaleHelper = null;

                    SubPackageData dayCareXHelper = null;
                    SubPackageData labXHelper = null;

                    List<LeistungsZusatz> lkzList = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> hoList = new List<LeistungsZusatz>();

                    SubPackageData paketHelper = null;
                    SubPackageData pseudoBSNRHelper = null;

                    SubPackageData geschlechtIndikator = null;
                    SubPackageData komplikationskennung = null;

                    SubPackageData vbHelper = null;
                    SubPackageData dmpHelper = null;

                    SubPackageData asvTypHelper = null;

                    // Codes 5011, 5015, 5016, 5009, 5038, 5072 and 5073 are read here, before the
                    // loop, through GetAllZusatztexteForZusatz. A text that is empty or only
                    // whitespace is skipped. That is why the switch below lists these codes among
                    // those that write nothing. The same variable is reused for each text.
                    string asvPaketNr = GetAllZusatztexteForZusatz(Gnr5011, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(asvPaketNr) && !string.IsNullOrEmpty(asvPaketNr.Trim()))
                    {
                        // The package number is only held as a detached entry. It is written
                        // later, chunked under the costs entry of code 5012, and is lost when the
                        // service has no such code.
                        paketHelper = NewPackage((SubPackageData)null, FieldKey.PaketNr, asvPaketNr);
                    }

                    asvPaketNr = GetAllZusatztexteForZusatz(Gnr5015, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(asvPaketNr) && !string.IsNullOrEmpty(asvPaketNr.Trim()))
                    {
                        // The trigger diagnosis, further details, text transmission and contact
                        // person texts go straight under the GOP through AddChunkedDataToPackage
                        // with 60, the same call used for every long text in this method.
                        AddChunkedDataToPackage(gopHelper, FieldKey.Ausloeserdiagnose, asvPaketNr, 60);
                    }

                    asvPaketNr = GetAllZusatztexteForZusatz(Gnr5016, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(asvPaketNr) && !string.IsNullOrEmpty(asvPaketNr.Trim()))
                    {
                        AddChunkedDataToPackage(gopHelper, FieldKey.WeitereAngabenLeistung, asvPaketNr, 60);
                    }

                    asvPaketNr = GetAllZusatztexteForZusatz(Gnr5009, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(asvPaketNr) && !string.IsNullOrEmpty(asvPaketNr.Trim()))
                    {
                        AddChunkedDataToPackage(gopHelper, FieldKey.Textuebertragung, asvPaketNr, 60);
                    }

                    asvPaketNr = GetAllZusatztexteForZusatz(Gnr5038, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(asvPaketNr) && !string.IsNullOrEmpty(asvPaketNr.Trim()))
                    {
                        AddChunkedDataToPackage(gopHelper, FieldKey.AnsprechpartnerZusatz, asvPaketNr, 60);
                    }

                    asvPaketNr = GetAllZusatztexteForZusatz(Gnr5072, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(asvPaketNr) && !string.IsNullOrEmpty(asvPaketNr.Trim()))
                    {
                        // The short and long justification texts are held as detached entries, and
                        // only their Value is used later: under the code-5070 and code-5071
                        // entries respectively. Without those codes, these texts are not written.
                        vbHelper = NewPackage((SubPackageData)null, FieldKey.FachlicheBegruendungVB, asvPaketNr);
                    }

                    asvPaketNr = GetAllZusatztexteForZusatz(Gnr5073, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(asvPaketNr) && !string.IsNullOrEmpty(asvPaketNr.Trim()))
                    {
                        dmpHelper = NewPackage((SubPackageData)null, FieldKey.FachlicheBegruendungDMP, asvPaketNr);
                    }

                    // The ASV type, team number and index, and the two radiation justification
                    // texts, are kept as plain strings during the loop. They are only written as
                    // children of entries that may appear later in the list.
                    string asvTyp = "";
                    string asvId = "";
                    string asvExt = "";
                    string fbRW = "";
                    string fbP = "";

                    // Gewisse Gnr müssen innerhalb eine gemeinsamen Bereich bleiben
                    // Weshalb sie ggf. aus dem GopHelper entfernt, aufgrund ihrer Behandlung davor einem Helper zugewiesen und ggf. danach wieder dem GopHelper zugewiesen werden müssen

                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        // Each additional code either writes straight under the GOP, fills a
                        // detached helper, or is stored for later. When a code occurs twice,
                        // direct entries are written twice, but a detached helper or stored string
                        // keeps only the last occurrence. Codes not named in any case are skipped
                        // silently.
                        switch (zusatz.Zusatzangabe)
                        {
                            case Gnr5025:
                                // Date codes 5025, 5026 and 5034 are passed through ReverseDate
                                // before writing; the other direct codes write their text
                                // unchanged.
                                NewPackage(gopHelper, FieldKey.Datumsuebergabe, ReverseDate(zusatz.Zusatztext));
                                break;

                            case Gnr5036:
                                NewPackage(gopHelper, FieldKey.ZeitwertMinuten, zusatz.Zusatztext);
                                break;

                            case Gnr5017:
                                // The increase factor from code 5017 is left out for Anlage2EGK
                                // Scheine and written for every other Schein type.
                                if (container.Schein.ScheinType != ScheinType.Anlage2EGK)
                                {
                                    NewPackage(gopHelper, FieldKey.Steigerungsfaktor, zusatz.Zusatztext);
                                }
                                break;

                            case Gnr5018:
                                NewPackage(gopHelper, FieldKey.Geschenkter, zusatz.Zusatztext);
                                break;

                            case Gnr5008:
                                NewPackage(gopHelper, FieldKey.Beteiligungslanr, zusatz.Zusatztext);
                                break;

                            case Gnr5026:
                                NewPackage(gopHelper, FieldKey.Qualifikationsdatum, ReverseDate(zusatz.Zusatztext));
                                break;

                            case Gnr5019:
                                NewPackage(gopHelper, FieldKey.Anforderungskuerzel, zusatz.Zusatztext);
                                break;

                            case Gnr5037: // Telefonnummer
                                NewPackage(gopHelper, FieldKey.TelefonnummernangabeLeistungsbegruendung, zusatz.Zusatztext);
                                break;

                            case Gnr5023: // Zeitbasis
                                NewPackage(gopHelper, FieldKey.Zeitbasis, zusatz.Zusatztext);
                                break;

                            case Gnr5021:
                                tarmedHelper = NewPackage((SubPackageData)null, FieldKey.MedikamentenObergruppe, zusatz.Zusatztext);
                                break;

                            case Gnr5043:
                                pseudoBSNRHelper = NewPackage((SubPackageData)null, FieldKey.DMPPseudoBSNR, zusatz.Zusatztext);
                                break;

                            case Gnr5012:
                                asvTypHelper = NewPackage((SubPackageData)null, FieldKey.Sachkosten, zusatz.Zusatztext);
                                break;

                            case Gnr5034:
                                NewPackage(gopHelper, FieldKey.AssistenzArztDatumTl, ReverseDate(zusatz.Zusatztext));
                                break;

                            case Gnr5035:
                                lkzList.Add(zusatz);
                                break;

                            case Gnr5024:
                                NewPackage(gopHelper, FieldKey.Kollegenarzt, zusatz.Zusatztext);
                                break;

                            case Gnr5013:
                                // Endoprosthesis material is left-padded with zeros to at least
                                // three characters, e.g. "7" gives "007"; longer texts stay as
                                // they are.
                                NewPackage(gopHelper, FieldKey.EndoprothesenMaterial, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;

                            case Gnr5006:
                                NewPackage(gopHelper, FieldKey.Versichertenkennung, zusatz.Zusatztext);
                                break;

                            case Gnr5002:
                                NewPackage(gopHelper, FieldKey.Verweisziffer, zusatz.Zusatztext);
                                break;

                            case Gnr5003:
                                NewPackage(gopHelper, FieldKey.Verweiscode, zusatz.Zusatztext);
                                break;

                            case Gnr5020:
                                geschlechtIndikator = NewPackage((SubPackageData)null, FieldKey.GeschlechtsindikatorVeranlasser, zusatz.Zusatztext);
                                break;

                            case Gnr5041:
                                hoList.Add(zusatz);
                                break;

                            case Gnr5040:
                                NewPackage(gopHelper, FieldKey.Laboranforderung, zusatz.Zusatztext);
                                break;

                            case Gnr5050:
                                labXHelper = NewPackage((SubPackageData)null, FieldKey.StrahlenexpositionsParameterL, zusatz.Zusatztext);
                                break;

                            case Gnr5051:
                                fbRW = zusatz.Zusatztext;
                                break;

                            case Gnr5052:
                                fbP = zusatz.Zusatztext;
                                break;

                            case Gnr5042: // Ueberweisung
                                femaleHelper = NewPackage((SubPackageData)null, FieldKey.UeberweisenderArzt, zusatz.Zusatztext);
                                break;

                            case Gnr5070:
                                // Empty text for codes 5070 and 5071 is replaced by the value
                                // 999999, so the detached entry always carries a value.
                                dayCareXHelper = NewPackage((SubPackageData)null, FieldKey.StrahlenexpositionsParameterTgb, (String.IsNullOrEmpty(zusatz.Zusatztext)) ? "999999" : zusatz.Zusatztext);
                                break;

                            case Gnr5071:
                                komplikationskennung = NewPackage((SubPackageData)null, FieldKey.Komplikationskennung, (String.IsNullOrEmpty(zusatz.Zusatztext)) ? "999999" : zusatz.Zusatztext);
                                break;

                            case Gnr5074:
                                asvTyp = zusatz.Zusatztext;
                                break;

                            case Gnr5075:
                                asvId = zusatz.Zusatztext;
                                break;

                            case Gnr5076:
                                asvExt = zusatz.Zusatztext;
                                break;

                            case Gnr5010:
                                NewPackage(gopHelper, FieldKey.Typisierungskennzeichen, zusatz.Zusatztext);
                                break;

                            case Gnr4214:
                                // Code 4214 is not written as a service field. For Anlage9FM
                                // Scheine it writes a Schein-level FK4214 date into scheinData,
                                // only once per Schein, because an existing FK4214 entry blocks
                                // the same code on later services. The text must also be
                                // non-empty. Other Schein types ignore the code.
                                if (container.Schein.ScheinType == ScheinType.Anlage9FM)
                                {
                                    if (!scheinData.SubPackages.Any(spd => spd.Field == Dorrezo.Evlerio.DataExchange.Xdt.Enums.FieldKey.FK4214Datum))
                                    {
                                        if (!string.IsNullOrEmpty(zusatz.Zusatztext))
                                        {
                                            string dateString = DateUtils.ReverseDate(zusatz.Zusatztext, false);
                                            NewPackage(scheinData, FieldKey.FK4214Datum, dateString);
                                        }
                                    }
                                }
                                break;

                            // Matching these codes ends the case without writing anything; the
                            // ones already read before the loop are therefore not written a second
                            // time.
                            case Gnr5004: // IndividuelleVereinbarung
                            case Gnr5005: // Nullleistung
                            case Gnr5007: // Laenderkennung
                            case Gnr5009: // Textuebertragung
                            case Gnr5011: // Paketnummer
                            case Gnr5014: // Sachkostenhinweis
                            case Gnr5015: // Auslöserdiagnose
                            case Gnr5016: // WeitereAngaben
                            case Gnr5022: // NotfallMemo
                            case Gnr5027: // Seitenzahl
                            case Gnr5028: // KodierterBericht
                            case Gnr5029: // KodierterBefund
                            case Gnr5030: // WirtschaftlichkeitsbonusA
                            case Gnr5031: // WirtschaftlichkeitsbonusB
                            case Gnr5032: // SteigerungPflegeBonus
                            case Gnr5033: // Wegegeld
                            case Gnr5038: // Ansprechpartner
                            case Gnr5039: // Grundlohnbasis
                            case Gnr5044: // Fachärztlicher Kopf 2
                            case Gnr5045: // Fachärztlicher Kopf 3
                            case Gnr5046: // Fachärztlicher Kopf 4
                            case Gnr5047: // Apparative Leistungszählung
                            case Gnr5048: // Medikamentenform
                            case Gnr5049: // Nuklearmedzin
                            case Gnr5072: // Fachliche Begründung kurz
                            case Gnr5073: // Fachliche Begründung lang
                                break;
                        }
                    }

                    // Am Ende noch die Gnr untergebracht, die eigenständige Helper heraus diktieren
                    if (asvTypHelper != null)
                    {
                        // Attaching follows a fixed order: costs (5012), sex indicator (5020),
                        // referring doctor (5042), radiation L (5050), radiation day-care (5070),
                        // then complication marker (5071). Each is added with AddLast at the end
                        // of the GOP's list as it stands at that moment. The ASV type, team number
                        // and optional index are nested under the costs entry only when the
                        // service has an ASV number and both type and team number were given.
                        if (paketHelper != null)
                        {
                            AddChunkedDataToPackage(asvTypHelper, FieldKey.PaketNr, paketHelper.Value, 60);
                        }
                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !String.IsNullOrEmpty(asvTyp) && !String.IsNullOrEmpty(asvId))
                        {
                            NewPackage(asvTypHelper, FieldKey.ASVTyp, asvTyp);
                            NewPackage(asvTypHelper, FieldKey.ASVTeamnummer, asvId);
                            if (!String.IsNullOrWhiteSpace(asvExt))
                            {
                                NewPackage(asvTypHelper, FieldKey.ASVTeamnummerIndex, asvExt);
                            }
                        }
                        gopHelper.SubPackages.AddLast(asvTypHelper);
                    }

                    if (geschlechtIndikator != null)
                    {
                        // The medication group from code 5021 is nested under the sex indicator;
                        // without a 5020 code it is not written.
                        if (tarmedHelper != null)
                        {
                            geschlechtIndikator.SubPackages.AddLast(tarmedHelper);
                        }
                        gopHelper.SubPackages.AddLast(geschlechtIndikator);
                    }

                    if (femaleHelper != null)
                    {
                        // The DMP pseudo BSNR from code 5043 is nested under the referring doctor
                        // from 5042 and is dropped when 5042 is absent.
                        if (pseudoBSNRHelper != null)
                        {
                            femaleHelper.SubPackages.AddLast(pseudoBSNRHelper);
                        }
                        gopHelper.SubPackages.AddLast(femaleHelper);
                    }

                    if (labXHelper != null)
                    {
                        // Both radiation justification texts are written only as children of the
                        // 5050 entry, each only when not blank.
                        if (!string.IsNullOrWhiteSpace(fbRW))
                        {
                            NewPackage(labXHelper, FieldKey.FBStrahlenexpositionsParameterL, fbRW);
                        }
                        if (!string.IsNullOrWhiteSpace(fbP))
                        {
                            NewPackage(labXHelper, FieldKey.FBStrahlenexpositionsParameterP, fbP);
                        }
                        gopHelper.SubPackages.AddLast(labXHelper);
                    }

                    if (dayCareXHelper != null)
                    {
                        if (vbHelper != null)
                        {
                            AddChunkedDataToPackage(dayCareXHelper, FieldKey.FachlicheBegruendungVB, vbHelper.Value, 60);
                        }
                        gopHelper.SubPackages.AddLast(dayCareXHelper);
                    }

                    if (komplikationskennung != null)
                    {
                        if (dmpHelper != null)
                        {
                            AddChunkedDataToPackage(komplikationskennung, FieldKey.FachlicheBegruendungDMP, dmpHelper.Value, 60);
                        }
                        gopHelper.SubPackages.AddLast(komplikationskennung);
                    }

                    // Each 5035 code becomes a service marker entry. The first 5041 code with the
                    // same GroupPosition is nested under it as its supplement and removed from
                    // hoList, so it cannot pair twice. Example: markers at positions 1 and 2 and
                    // one supplement at position 2 give a supplement only under the second marker.
                    // 5041 codes without a matching marker are not written.
                    foreach (LeistungsZusatz lkz in lkzList)
                    {
                        SubPackageData hoHelper = NewPackage(gopHelper, FieldKey.Leistungskennziffer, lkz.Zusatztext);
                        for (int i = 0; i < hoList.Count; i++)
                        {
                            if (lkz.GroupPosition == hoList[i].GroupPosition)
                            {
                                NewPackage(hoHelper, FieldKey.Ergaenzung, hoList[i].Zusatztext);
                                hoList.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // The BSNR for the service comes from GetBSNRForLeistung. For Anlage2UE,
                    // Anlage9FM and NormalschreinOhneEGK Scheine, a non-blank hospital IK replaces
                    // the BSNR and a non-blank hospital pseudo LANR replaces the LANR, each
                    // independently. All other types always write BSNR and LANR.
                    string strFbVOP = GetBSNRForLeistung(leistung);

                    if (container.Schein.ScheinType == ScheinType.Anlage2UE ||
                        container.Schein.ScheinType == ScheinType.Anlage9FM ||
                        container.Schein.ScheinType == ScheinType.NormalschreinOhneEGK)
                    {
                        if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
                        {
                            NewPackage(gopHelper, FieldKey.IKNrASVHospital, leistung.IKNrASVHospital);
                        }
                        else
                        {
                            NewPackage(gopHelper, FieldKey.FK0201BSNR, strFbVOP);
                        }

                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                        {
                            NewPackage(gopHelper, FieldKey.PseudoLANRHospital, leistung.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(gopHelper, FieldKey.FK0202LANR, leistung.Lanr);
                        }

                    }
                    else
                    {
                        NewPackage(gopHelper, FieldKey.FK0201BSNR, strFbVOP);
                        NewPackage(gopHelper, FieldKey.FK0202LANR, leistung.Lanr);
                    }

                    // The ASV number is written last under the GOP, and only when it is non-empty.
                    if (!string.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(gopHelper, FieldKey.ASVNr, leistung.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Writes insurance and Schein fields. readOK means the card has a last-read timestamp, and
        /// hasEB means the card's HaseEB flag is true. Both are computed once and decide which
        /// card-reading and replacement fields follow.
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            bool readOK = (container != null && container.KVK != null && container.KVK.LastRead != null);
            bool hasEB = (container != null && container.KVK != null && container.KVK.HaseEB == true);

            NewPackage(scheinData, FieldKey.EinzugsDatum, container.Schein.FK4101.ToString(System.Globalization.CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VKNR, container.KVK.VKNR);

            // The payer field is derived by KtabToString from the Schein's FK4106 together with
            // the card's special person group and last-read date.
            NewPackage(scheinData, FieldKey.FK4106Kostentraeger, AbstractParserMethod.KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            // Wenn gelesenwurde, kann man auch wirklich was in die Pakete schreiben
            if (readOK == true)
            {
                // When the card was read, the reader approval number is written trimmed if it has
                // non-blank text, and the read date is always written as yyyyMMdd. When it was not
                // read but HaseEB is true, the replacement procedure marker 1 is written instead.
                // Neither applies otherwise.
                if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) &&
                    !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
                { 
                    NewPackage(scheinData, FieldKey.ZulassungsnummerLesegeraetesynchronAuslesung, container.KVK.ReaderApprovalNumber.Trim());
                }

                NewPackage(scheinData, FieldKey.DatumderOnlineSynchronAuslesung, container.KVK.LastRead.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }
            else if (hasEB == true)
            {
                NewPackage(scheinData, FieldKey.FK4104KostentraegerErsatzverfahren, "1");
            }

            // The start of validity comes from ValidFrom when it is set. Otherwise, if the card
            // was read and a CDM version is known, the fixed constant date is written; in every
            // other case nothing is written.
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.FK4113ErweiterungsereignisDatumVON, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }
            else if (readOK == true && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                string date = "20111001";
                NewPackage(scheinData, FieldKey.FK4113ErweiterungsereignisDatumVON, date);
            }

            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.GueltigkeitsdatumEndeVersichertenDatenFK4110, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }

            // A seven-character IK gets the prefix "10", making nine characters; for example
            // "1234567" becomes "101234567". Other lengths, and empty or null values, pass through
            // unchanged.
            string AbrechnenderKTraeger = container.KVK.IK;
            
            if (!string.IsNullOrEmpty(AbrechnenderKTraeger) && AbrechnenderKTraeger.Length == 7)
            {
                AbrechnenderKTraeger = "10" + AbrechnenderKTraeger;
            }
            NewPackage(scheinData, FieldKey.AbrechnenderKostentraegerFK4113, AbrechnenderKTraeger);

            // The insurer name from the card is written only for read cards, trimmed and cut to 45
            // characters when longer.
            if (readOK == true)
            {
                string strTmpName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(strTmpName))
                {
                    if (strTmpName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.FK4131NameVersichertenkarte, strTmpName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.FK4131NameVersichertenkarte, strTmpName.Trim());
                    }
                }
            }

            // The special person group and the DMP marker default to "00". A defined enum value is
            // written as its number padded to two digits by the "00" format; for example 4 gives
            // "04".
            string strTmpGKVBesGrp = _EgkKV;
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Undefined)
            {
                strTmpGKVBesGrp = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.GkvbesGrp, strTmpGKVBesGrp);

            string strTmpDmpKz = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Undefined)
            {
                strTmpDmpKz = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.DmpKennzeichen, strTmpDmpKz);

            // The fee schedule, billing area and subgroup are always written through their
            // converters; the person group FK4123 is written only when it is not Undefined.
            NewPackage(scheinData, FieldKey.GebuehrenordnungKennung, AbstractParserMethod.GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.FK4122Abrechnungsgebiet, AbstractParserMethod.AbrechnungsGebietToString(container.Schein.FK4122));
            if (container.Schein.FK4123 != PersonenKreis.Undefined)
            {
                NewPackage(scheinData, FieldKey.FK4123Personenkreis, AbstractParserMethod.PersonenKreisToString(container.Schein.FK4123));
            }

            // Hyphens are removed from FK4124 before writing; for example "12-34" gives "1234".
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                string strLeistungspeziffer = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.LeistungsSpeziefierung, strLeistungspeziffer);
            }

            if (container.Schein.FK4202 == true)
            {
                NewPackage(scheinData, FieldKey.eAbrechnung, "1");
            }

            NewPackage(scheinData, FieldKey.FK4239SchreinUntergruppe, AbstractParserMethod.ScheinSubGroupToString(container.Schein.FK4239));

            // The placement type is written as its numeric enum value only when it is set and is
            // neither Undefined nor KeineVermittlungOderNichtZutreffend. All nested placement
            // fields below need that entry as their parent.
            if (container.Schein.VermittlungsArt4103 != null && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.Undefined)
            {
                if (container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.KeineVermittlungOderNichtZutreffend)
                {
                    SubPackageData vermGrp = NewPackage(scheinData, FieldKey.FK4103Vermittlungsart, ((int)container.Schein.VermittlungsArt4103).ToString());

                    // Placement code and ZALVINIA contact date belong only to these four placement
                    // types. The info text below applies to every written placement type.
                    if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.VermittlungspauschaleAufgrundErgaenzendenBehandlungsbedarfs ||
                        container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.KontaktaufnahmeAufgrundErgaenzendenBehandlungsbedarfs ||
                        container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.ZusatzVermittlungspauschaleAufgrundErgaenzendenBehandlungsbedarfs ||
                        container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.VermittlungspauschaleAufgrundWachbehandlungsbedarfs)
                    {
                        if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114))
                        {
                            // The code is passed through GetVermittlungsCodeWithoutHyphens and
                            // then GetVermittlungsCodeWithHyphens, so the written form is produced
                            // by these helpers whatever hyphens the stored value had.
                            string strVermCode = GetVermittlungsCodeWithHyphens(GetVermittlungsCodeWithoutHyphens(container.Schein.VermittlungsCode4114));
                            NewPackage(vermGrp, FieldKey.FK4114Vermittlungscode, strVermCode);
                        }

                        if (container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                        {
                            NewPackage(vermGrp, FieldKey.DatumKontaktaufnahmeZALVINIA_ZFD_PSKD_4115, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                    {
                        // The information text is chunked with 60 under the placement entry, for
                        // every placement type that reaches this block.
                        AddChunkedDataToPackage(vermGrp, FieldKey.InformationenzurVermittlungsart_T4105, container.Schein.InfoVermittlungsArt4105, 60);
                    }
                }
            }
        }

        /// <summary>
        /// Writes patient and card identity fields. Text fields are cut to a maximum length before
        /// writing: name and first name 45; name affix, name prefix word and title 20; street 46;
        /// house number 9; address addition, city and postbox city 40; postbox 8. Some values are
        /// trimmed only on the short path, so a long value with leading spaces is cut including
        /// them.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            string strSachId = container.Schein.ScheinId.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // Card number patterns: the older card number must be six to twelve digits only, and
            // the eGK number must be one uppercase letter followed by nine digits, e.g.
            // "A123456789".
            string strCardPattern = @"^\d{6,12}$";
            string strEGKCardPattern = @"^[A-Z]\d{9}$";

            // Set only when a CDM version was written; it later decides whether the country code
            // "D" is filled in for a missing residence country.
            bool bCDMVersionVerified = false;

            // The practice's patient number and the Schein ID are converted with invariant culture
            // and written through NewOptionalPackage.
            NewOptionalPackage(scheinData, FieldKey.PatientennummerInDerPraxis, container.Patient.PatientNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.DokumentationsBelegPraxisNummer, strSachId);

            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length != 0)
            {
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.PatientenNamensvorsatz, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientenNamensvorsatz, kvk.NameAffix.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length != 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.GattungszusatzName, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.GattungszusatzName, kvk.Vorsatzwort);
                }
            }



            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.PatientenNachname, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.PatientenNachname, kvk.Name);
            }

            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.PatientenVorname, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.PatientenVorname, kvk.FirstName);
            }

            NewPackage(scheinData, FieldKey.GeburtsDatum, kvk.DateOfBirthForADT(true));

            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length != 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.PatientenTitel, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientenTitel, kvk.Title.Trim());
                }
            }

            // The display name is built only for the error messages below. Name and first name are
            // joined by ", ", so name "A" and first name "B" give "A, B"; with one part missing
            // there is no comma.
            string strPatientName = String.Empty;
            if (!String.IsNullOrEmpty(kvk.Name))
            {
                strPatientName = kvk.Name;
            }
            if (!String.IsNullOrEmpty(kvk.FirstName))
            {
                if (strPatientName.Length > 0)
                {
                    strPatientName += ", ";
                }
                strPatientName += kvk.FirstName;
            }

            // An empty membership ID writes no card number. With a card type other than NoCard, an
            // ID matching the eGK pattern and not equal to the excluded number is written as the
            // insurance number. Every other ID, with or without a card, must match the
            // six-to-twelve-digit pattern to be written as the old card number; otherwise an
            // exception stops the whole export. The excluded number starts with a letter, so it
            // fails the digit pattern and also throws.
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (kvk.CardType != KVKCardType.NoCard)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, strEGKCardPattern) &&
                        string.Compare(kvk.MembershipID, "T555558879", true) != 0) // Prototypnummer dürfen nicht übertragen werden, wie es am 16.02.2010 festgelegt wurde
                    {
                        NewPackage(scheinData, FieldKey.KrankenversichertenNummer, kvk.MembershipID);

                        // Only for a card that was read: the CDM version after FixCDMVersion is
                        // written, and from the VSDM update list the entry chosen by
                        // GetBestVSDMDataContainerFromList for the card's quarter.
                        if (kvk.LastRead != null)
                        {
                            string cdmVersion = FixCDMVersion(kvk.CDMVersion, false);
                            if (!string.IsNullOrEmpty(cdmVersion))
                            {
                                NewPackage(scheinData, FieldKey.CDMVersion, cdmVersion);
                                bCDMVersionVerified = true;
                            }

                            if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                            {
                                eGKVSDMData updateData = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);

                                if (updateData != null)
                                {
                                    // The update timestamp is written as yyyyMMddHHmmss without a
                                    // culture argument. The status is always nested, the error
                                    // code only when it is above 0, and the checksum only when it
                                    // is not blank.
                                    SubPackageData aktualisierungsServices = NewPackage(scheinData, FieldKey.FK2995_KombiAktualisierung, updateData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                    NewPackage(aktualisierungsServices, FieldKey.FK2996_StatusKombiAktualisierung, updateData.StatusVSDUpdate.ToString());
                                    if (updateData.ErrorCodeVSDUpdate > 0)
                                    {
                                        NewPackage(aktualisierungsServices, FieldKey.FK2997_FehlerKombiAktualisierung, updateData.ErrorCodeVSDUpdate.ToString());
                                    }
                                    if (!string.IsNullOrWhiteSpace(updateData.CheckSumVSDUpdate))
                                    {
                                        NewPackage(aktualisierungsServices, FieldKey.FK2998_PruefsummeKombiAktualisierung, updateData.CheckSumVSDUpdate);
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, strCardPattern))
                        {
                            NewPackage(scheinData, FieldKey.LochKarte, kvk.MembershipID);
                        }
                        else
                        {
                            throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, strPatientName));
                        }
                    }
                }
                else
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, strCardPattern))
                    {
                        NewPackage(scheinData, FieldKey.LochKarte, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, strPatientName));
                    }
                }
            }

            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.StrasseOhneHausnummer, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.StrasseOhneHausnummer, kvk.StreetOhneHN.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.PatientenHausnummer, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientenHausnummer, kvk.Hausnummer.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.WeitereAnschrift, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.WeitereAnschrift, kvk.AnschriftZusatz.Trim());
                }
            }

            // The substitute zip starts from the card's ZipCodeSubstitute and is passed by ref, so
            // VerifyZipCodeAndSubstitution can replace it. It is written only for GKV Scheine and
            // only when not blank; otherwise the card's ZipCode is written if it is non-empty.
            string strZip = kvk.ZipCodeSubstitute;
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref strZip);

            if (!string.IsNullOrEmpty(strZip) && !string.IsNullOrEmpty(strZip.Trim()) && container.Schein.FK4106 == Ktab.GKV)
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, strZip.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);
            }

            // The residence country code is the trimmed card value. When that is blank, "D" is
            // written only if a CDM version was written above and there is no postbox country
            // code.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.Wohnsitzlaendercode, kvk.WLC.Trim());
            }
            else
            {
                // Angabe für WLC musst Deutschland sein
                if (bCDMVersionVerified)
                {
                    if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                    {
                        NewPackage(scheinData, FieldKey.Wohnsitzlaendercode, "D");
                    }
                }
            }

            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Wohnort, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Wohnort, kvk.City);
                }
            }

            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostfachPLZ, kvk.PostfachZipCode.Trim());
            }


            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PostfachOrt, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PostfachOrt, kvk.PostfachCity.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // The postbox is cleaned by CleanPostfachString before the eight-character limit
                // is applied, so the limit counts the cleaned text.
                string strTmpKVKPostfach = AbstractParserMethod.CleanPostfachString(kvk.Postfach);

                if (strTmpKVKPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Postfach, strTmpKVKPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfach, strTmpKVKPostfach.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.WohnsitzlaendercodePostfach, kvk.PostfachWLC.Trim());
            }

            // Nur Felder ergänzen, wenn CDM-Version >= 5.2.0 vorhanden
            if (!String.IsNullOrEmpty(container.KVK.WOP) && !String.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.FK3100Wohnsitzprinzip, container.KVK.WOP.Trim());
            }
            else if (!String.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.FK3100Wohnsitzprinzip, _EgkKV);
            }

            // Member, relative with income up to 455 EUR and family insurant map to 1, 3 and 5;
            // any other insurant type writes no status field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Member:
                    NewPackage(scheinData, FieldKey.VersichertenStatus, "1");
                    break;

                case InsurantTypes.RelativeWithIncomeUpTo455EUR:
                    NewPackage(scheinData, FieldKey.VersichertenStatus, "3");
                    break;

                case InsurantTypes.FamilyInsurant:
                    NewPackage(scheinData, FieldKey.VersichertenStatus, "5");
                    break;
            }

            // Gender maps to W, M, X and D; any other value writes U, so a gender field is always
            // present.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "W");
                    break;

                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "M");
                    break;

                case GenderDef.Unknown:
                    NewPackage(scheinData, FieldKey.Geschlecht, "X");
                    break;

                case GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.Geschlecht, "D");
                    break;

                default:
                    NewPackage(scheinData, FieldKey.Geschlecht, "U");
                    break;
            }
        }
        #endregion ParseAdt
    }
}
