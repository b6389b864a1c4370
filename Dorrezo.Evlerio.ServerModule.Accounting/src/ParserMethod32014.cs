/*
 * Builds the package tree of an XDT accounting export. ParseCon0/ParseCon9 and ParseAdt0/ParseAdt9
 * produce the header and footer packages. ParseBesa and ParseRvsa produce per-practice packages,
 * and Parse0101 to Parse0104 produce one package per treatment case (Schein) from a
 * KVKScheinContainer. Each Parse01xx method first calls ParseCommonPackages, which fills the
 * patient and card fields (Parse3000), the case fields (Parse4000), the billed services
 * (Parse5000), the diagnoses (Parse6000) and the permanent diagnoses (Parse3670). Only then does
 * it set the package Type and add its own fields. Fields are written through the inherited
 * NewPackage and NewOptionalPackage helpers, and dates use ddMMyyyy with the invariant culture.
 * The methods read CurrentCostCenter and CurrentAccountingConfig, which are inherited members and
 * are not set in this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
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
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.ServerModule.Accounting.Properties;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    ///   Abrechnungs-Methode im XDT-Format gültig ab 01.02.2014 (4-Quartal-Meldung) (XDT3.2.2014)
    /// </summary>
    internal class ParserMethod32014 : AbstractParserMethod
    {
        #region Konstanten

        /// <summary>
        /// EGK-CDM-Version 5.1 oder höher
        /// </summary>
        private const string _EgkFlag = "1";

        /// <summary>
        /// EGK-Kostenträgerkennzeichen
        /// </summary>
        private const string _EgkKV = "00";

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Hands both arguments to the base class. Nothing else is initialised here, so every
        /// per-export value these methods read comes from the inherited CurrentCostCenter and
        /// CurrentAccountingConfig.
        /// </summary>
        public ParserMethod32014(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
        {
        }

        #endregion

        #region ParserMethod Overrides

        /// <summary>
        /// The ADT9 package carries no fields, only its type.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData() { Type = PackageDataType.ADT9 };
        }

        /// <summary>
        /// Writes the header fields from adt0Info in a fixed sequence. Most fields are written even
        /// when their value is empty. Only Fk0125, Fk0111, Fk0131 and Fk0132 are skipped when null
        /// or empty, and FK9250 goes through NewOptionalPackage.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var data = new PackageData();

            data.Type = PackageDataType.ADT0;
            NewPackage(data, FieldKey.KbvNumber, adt0Info.KbvNumber);
            // The recipient value is not taken from adt0Info. It comes from the inherited
            // GetEmpfaenger9102FromBSNR helper.
            NewPackage(data, FieldKey.EmpfaengerKV, GetEmpfaenger9102FromBSNR());
            NewPackage(data, FieldKey.Version9212, adt0Info.FK9212);
            NewPackage(data, FieldKey.KVNR, adt0Info.Fk0102);
            NewPackage(data, FieldKey.StrasseSoftwareverantwortlicher, adt0Info.Fk0121);
            NewPackage(data, FieldKey.PlzSoftwareverantwortlicher, adt0Info.Fk0122);
            NewPackage(data, FieldKey.OrtSoftwareverantwortlicher, adt0Info.Fk0123);
            NewPackage(data, FieldKey.Anschrift, adt0Info.Fk0124);

            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(data, FieldKey.Zusatzadresse, adt0Info.Fk0125);
            }

            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(data, FieldKey.EmailSoftwareverantwortlicher, adt0Info.Fk0111);
            }

            NewPackage(data, FieldKey.Rechtskreis, adt0Info.Fk0126);
            NewPackage(data, FieldKey.KatBeh, adt0Info.Fk0127);
            NewPackage(data, FieldKey.Zuordnung, adt0Info.Fk0128);
            NewPackage(data, FieldKey.LfdNoBehandlungsfall, adt0Info.Fk0129);
            NewPackage(data, FieldKey.TelefonSystembetreuer, adt0Info.Fk0130);

            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(data, FieldKey.Endversion, adt0Info.Fk0131);
            }

            NewPackage(data, FieldKey.Software, adt0Info.Fk0103);

            if (!String.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(data, FieldKey.Sektoren, adt0Info.Fk0132);
            }

            // The creation date is the server's current day at the moment of the call, written as
            // eight digits with no separators: two for the day, two for the month, four for the
            // year.
            NewPackage(data, FieldKey.ErstellungsDatum9103, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // The quarter comes from the accounting configuration for the whole export, not from
            // any single Schein. It is converted with plain ToString().
            NewPackage(data, FieldKey.PVNAbrechnungsQuartal, CurrentAccountingConfig.Quartal.ToString());

            NewOptionalPackage(data, FieldKey.IKWOP, adt0Info.FK9250);

            return data;
        }

        /// <summary>
        /// destEncodingSign and containedPackages are written verbatim. The creation date is
        /// today's date in the same eight-digit form that ADT0 uses.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            var con0 = new PackageData { Type = PackageDataType.CON0 };
            NewPackage(con0, FieldKey.CreationDate9104, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(con0, FieldKey.ZieldateicodierungMedizinischerBereich, destEncodingSign);
            NewPackage(con0, FieldKey.InhaltsdatenPaket, containedPackages);
            return con0;
        }

        /// <summary>
        /// The CON9 package carries only its type and no fields.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.CON9 };
        }

        /// <summary>
        /// Returns null instead of a package, so callers of this override receive no PRAX data and
        /// must handle the null result.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// All BSNR content of the BESA package is filled by the inherited ParseBSNRs0201. The
        /// Schein list is passed straight through, and the third argument is null.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var data = new PackageData();

            data.Type = PackageDataType.BESA;

            ParseBSNRs0201(data, scheine, null);

            return data;
        }

        /// <summary>
        /// Returns null unless two things hold: GetBSNRLaNr finds at least one BSNR entry, and at
        /// least one billed service number (FK5001) of any Schein equals the GOP of some RV
        /// certificate. In that case one BSNR subtree is written per entry, holding the
        /// participation flag, the unit count, the selected carrier types and one material entry
        /// per certificate of that cost center.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            var bsnrLaNrDic = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData rvsa = null;

            if (bsnrLaNrDic.Count > 0)
            {
                // Both GetRVCertificates queries share this context, and the using block disposes
                // it on return and on the exception thrown below.
                using (DbContext pDbContext = new DbContext())
                {
                    // The first query uses cost center ID 0, an empty string, a one-element zero
                    // array and DateTime.MinValue. Its result is used only to gather the GOPs that
                    // trigger the RVSA package.
                    long[] arrTypeFrom = new long[1];
                    var rvsaList = (new RoundRobinData(pDbContext)).GetRVCertificates(0, "", arrTypeFrom, DateTime.MinValue);

                    // Collects each certificate GOP once. Duplicate GOPs are skipped by the
                    // Contains check.
                    List<string> goeList = new List<string>();
                    foreach (RVCertificate rvsaItem in rvsaList)
                    {
                        if (!goeList.Contains(rvsaItem.GOP))
                        {
                            goeList.Add(rvsaItem.GOP);
                        }
                    }

                    // A break only leaves the innermost loop. The flag is therefore tested after
                    // each nested loop so that all three loops stop at the first service whose
                    // FK5001 is in goeList.
                    bool certificateGopBilled = false;
                    foreach (KVKScheinContainer schein in scheine)
                    {
                        foreach (List<Leistung> leistungList in schein.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungList)
                            {
                                if (goeList.Contains(leistung.FK5001))
                                {
                                    certificateGopBilled = true;
                                    break;
                                }
                            }

                            if (certificateGopBilled)
                            {
                                break;
                            }
                        }

                        if (certificateGopBilled)
                        {
                            break;
                        }
                    }

                    // When no billed service matches a certificate GOP, rvsa stays null and the
                    // method returns null even though BSNR entries exist.
                    if (certificateGopBilled)
                    {
                        rvsa = new PackageData();
                        rvsa.Type = PackageDataType.RVSA;

                        foreach (var bsnrLaNrEntry in bsnrLaNrDic)
                        {
                            // A BSNR that FindCostCenterByBSNR cannot resolve aborts the whole
                            // package with the exception in the else branch below. Nothing built
                            // so far is returned.
                            CostCenter costCenter = FindCostCenterByBSNR(bsnrLaNrEntry.Key);

                            if (costCenter != null)
                            {
                                var sub1 = NewPackage(rvsa, FieldKey.BSNR, bsnrLaNrEntry.Key);

                                // The RV settings are read per cost center from its property
                                // container under the /RoundRobin/ path.
                                var pd = Services.PropertyService.Common.PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);

                                // Missing properties fall back to false, 0 and an empty string.
                                // Splitting an empty string yields a one-element array holding "",
                                // so materials.Length is 1 even when no materials are configured.
                                var teilnahme = pd.GetBoolean("RV_Participation", false);
                                var einheitenzahl = pd.GetInt64("RV_UnitUse", 0);
                                // Each material flag sits at position MaterialID - 1. For example,
                                // "1|0|1" splits into three flags, and MaterialID 2 reads index 1,
                                // which is "0", so that material counts as not selected.
                                var materials = pd.GetString("RV_Materials", String.Empty).Split('|');

                                // Without participation only RVTeilnahme "0" is written under the
                                // BSNR, with no units or materials.
                                if (teilnahme)
                                {
                                    var sub2 = NewPackage(sub1, FieldKey.RVTeilnahme, "1");
                                    long[] typeFrom = new long[1];
                                    // This second query is filtered by the cost center's ID and
                                    // reuses the same context.
                                    var rvsaCostCenterList = (new RoundRobinData(pDbContext)).GetRVCertificates(costCenter.ID, "", typeFrom, DateTime.MinValue);

                                    // A participating cost center with no certificates gets
                                    // RVTeilnahme "1" and nothing beneath it.
                                    if (rvsaCostCenterList != null && rvsaCostCenterList.Count > 0)
                                    {
                                        // A unit count of 0 writes Einheiten "0" without any
                                        // carrier-type children.
                                        if (einheitenzahl == 0)
                                        {
                                            NewPackage(sub2, FieldKey.Einheiten, einheitenzahl.ToString());
                                        }
                                        else
                                        {
                                            var sub4 = NewPackage(sub2, FieldKey.Einheiten, einheitenzahl.ToString());
                                            for (int i = 0; i < rvsaCostCenterList.Count; i++)
                                            {
                                                // A carrier type is nested under Einheiten only for
                                                // a certificate that meets three conditions: its Typ
                                                // is 2, its MaterialID is within the flag array, and
                                                // its flag is "1". For example, with "1|1" and
                                                // MaterialID 2, index 1 holds "1", so ECCarrierType
                                                // and its ECManufacturer child are written.
                                                if (rvsaCostCenterList[i].Typ == 2 && rvsaCostCenterList[i].MaterialID <= materials.Length && materials[rvsaCostCenterList[i].MaterialID - 1] == "1")
                                                {
                                                    var sub5 = NewPackage(sub4, FieldKey.ECCarrierType, rvsaCostCenterList[i].Unittyp);
                                                    NewPackage(sub5, FieldKey.ECManufacturer, rvsaCostCenterList[i].Manufacturer);
                                                }
                                            }
                                        }

                                        // Every certificate gets an ECMaterialid entry, selected
                                        // or not, as a sibling of Einheiten under RVTeilnahme. The
                                        // material type is 0 when the flag is not "1", and also 0
                                        // for a Typ 2 certificate when the unit count is 0.
                                        // Otherwise it is the certificate's own Typ.
                                        for (int i = 0; i < rvsaCostCenterList.Count; i++)
                                        {
                                            long typ = 0;
                                            if (rvsaCostCenterList[i].MaterialID <= materials.Length && materials[rvsaCostCenterList[i].MaterialID - 1] == "1")
                                            {
                                                if (einheitenzahl == 0 && rvsaCostCenterList[i].Typ == 2)
                                                {
                                                    typ = 0;
                                                }
                                                else
                                                {
                                                    typ = rvsaCostCenterList[i].Typ;
                                                }
                                            }

                                            var sub3 = NewPackage(sub2, FieldKey.ECMaterialid, rvsaCostCenterList[i].AnalytID);
                                            NewPackage(sub3, FieldKey.ECMaterialType, typ.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    NewPackage(sub1, FieldKey.RVTeilnahme, "0");
                                }
                            }
                            else
                            {
                                // Thrown when a BSNR from the Schein list has no matching cost
                                // center. The message tells the user to switch user or change
                                // access rights.
                                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }

            return rvsa;
        }

        /// <summary>
        /// The common fields are written before Type is set. For a NotfallSchein, Notfalldatum is
        /// written only when both FK4125Von and FK4125Bis have values, as the two eight-digit dates
        /// joined into sixteen characters.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.PatScheinDaten0104;

            // For any Schein that is not a NotfallSchein the cast yields null, and the package
            // holds only the common fields.
            var notfallSchein = container.Schein as NotfallSchein;
            if (notfallSchein != null)
            {
                if (notfallSchein.FK4125Von != null)
                {
                    if (notfallSchein.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.Notfalldatum, ((DateTime)notfallSchein.FK4125Von).ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ((DateTime)notfallSchein.FK4125Bis).ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            // FK4243 is written for every NotfallSchein without an empty check, while FK4126 goes
            // through NewOptionalPackage.
            if (notfallSchein != null)
            {
                NewOptionalPackage(scheinData, FieldKey.AbweichenderAbrechnender4126, notfallSchein.FK4126);
                NewPackage(scheinData, FieldKey.AufnahmeAnlasses, notfallSchein.FK4243);
            }

            return scheinData;
        }

        /// <summary>
        /// Writes the common fields, the issue date and, for every Schein type, the delivery date.
        /// Only a BelegaerztlicheBehandlung continues past the early return to the sub-group
        /// specific fields.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.PatScheinDaten0103;

            var belegschaerztlsch = container.Schein as BelegaerztlicheBehandlung;

            // The issue date is the Schein's CreationDate, written in the eight-digit ddMMyyyy
            // form.
            NewPackage(scheinData, FieldKey.AusstellungsDatum4103, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            if (belegschaerztlsch != null)
                NewOptionalPackage(scheinData, FieldKey.AbweichenderAbrechnender4126, belegschaerztlsch.FK4126);

            // The delivery date comes from the patient, not the Schein, so it is added regardless
            // of the Schein type.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.EntbindungsDatumGY, ((DateTime)container.Patient.DayOfDelivery).ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (belegschaerztlsch == null)
            {
                return scheinData;
            }

            #region BtK, Hausarzt, Hausarzt - Facharzt

            // For BelegaerztlicheMitbehandlung, the texts FK4205, FK4207 and FK4208 are passed to
            // AddTo with 60 as the length argument. Kinderabteilung, with Entsorgungscode nested
            // under it, is written even when FK4218 is empty. For other sub-groups that pair is
            // written only when FK4218 has text.
            if (belegschaerztlsch.FK4239 == ScheinUntergruppe.BelegaerztlicheMitbehandlung)
            {
                AddTo(scheinData, FieldKey.AusgangsDiagnos1, belegschaerztlsch.FK4205, 60);
                AddTo(scheinData, FieldKey.ZeitprofilInMinuten, belegschaerztlsch.FK4207, 60);
                AddTo(scheinData, FieldKey.IDAnerkennungsbescheids, belegschaerztlsch.FK4208, 60);
                NewPackage(NewPackage(scheinData, FieldKey.Kinderabteilung, belegschaerztlsch.FK4218), FieldKey.Entsorgungscode, belegschaerztlsch.FK4242);
            }
            else if (!String.IsNullOrEmpty(belegschaerztlsch.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.Kinderabteilung, belegschaerztlsch.FK4218), FieldKey.Entsorgungscode, belegschaerztlsch.FK4242);
            }

            // Writes one Behandlungszeitraum per FK4233 entry, made of the start and end dates
            // joined into sixteen characters. An empty collection writes none.
            foreach (var item in belegschaerztlsch.FK4233)
            {
                NewPackage(scheinData, FieldKey.Behandlungszeitraum, item.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + item.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // The flag FK4204 writes "1" when true and nothing when false. The same rule applies
            // in Parse0102 and Parse0101.
            if (belegschaerztlsch != null && belegschaerztlsch.FK4204)
            {
                NewPackage(scheinData, FieldKey.UnfallfolgeBerufsKrankheitBVG, "1");
            } // 4204

            #endregion

            return scheinData;
        }

        /// <summary>
        /// Writes the common fields, the issue date and the optional emergency period. For an
        /// Ueberweisung it continues with the diagnosis and text fields, the referral or
        /// children's-ward data, the referral kind for the Hausarzt sub-groups, psychotherapy and
        /// the FK4204 flag.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.PatScheinDaten0102;
            NewPackage(scheinData, FieldKey.AusstellungsDatum4103, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            var ueberweisung = container.Schein as Ueberweisung;

            if (ueberweisung != null)
            {
                // Notfalldatum needs both FK4125Von and FK4125Bis. With only one of them set, the
                // field is left out.
                if (ueberweisung.FK4125Von != null)
                {
                    if (ueberweisung.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.Notfalldatum, ((DateTime)ueberweisung.FK4125Von).ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ((DateTime)ueberweisung.FK4125Bis).ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (ueberweisung != null)
                NewOptionalPackage(scheinData, FieldKey.AbweichenderAbrechnender4126, ueberweisung.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.EntbindungsDatumGY, ((DateTime)container.Patient.DayOfDelivery).ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Any Schein other than an Ueberweisung stops here and keeps only the common fields,
            // the issue date and the delivery date.
            if (ueberweisung == null)
            {
                return scheinData;
            }

            #region Ermächtigung, BtK, Hausarzt, Hausarzt - Facharzt, Überweisung

            // For the BtK and Hausarzt sub-groups, FK4205 is passed to AddTo without a null check.
            // All other sub-groups skip it when it is null. FK4207 and FK4208 are skipped when
            // null in every branch.
            if (ueberweisung.FK4239 == ScheinUntergruppe.BtK)
            {
                AddTo(scheinData, FieldKey.AusgangsDiagnos1, ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null) { AddTo(scheinData, FieldKey.ZeitprofilInMinuten, ueberweisung.FK4207, 60); }
                if (ueberweisung.FK4208 != null) { AddTo(scheinData, FieldKey.IDAnerkennungsbescheids, ueberweisung.FK4208, 60); }
            }
            else if (ueberweisung.FK4239 == ScheinUntergruppe.Hausarzt)
            {
                AddTo(scheinData, FieldKey.AusgangsDiagnos1, ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null) { AddTo(scheinData, FieldKey.ZeitprofilInMinuten, ueberweisung.FK4207, 60); }
                if (ueberweisung.FK4208 != null) { AddTo(scheinData, FieldKey.IDAnerkennungsbescheids, ueberweisung.FK4208, 60); }
            }
            else
            {
                if (ueberweisung.FK4205 != null) { AddTo(scheinData, FieldKey.AusgangsDiagnos1, ueberweisung.FK4205, 60); }
                if (ueberweisung.FK4207 != null) { AddTo(scheinData, FieldKey.ZeitprofilInMinuten, ueberweisung.FK4207, 60); }
                if (ueberweisung.FK4208 != null) { AddTo(scheinData, FieldKey.IDAnerkennungsbescheids, ueberweisung.FK4208, 60); }
            }

            // Exactly one of two outputs is written. When FK4218 has text, it goes out as
            // Kinderabteilung with Entsorgungscode nested under it. Otherwise FK4219 is written as
            // UeberweisungVonAnderenAerzten.
            if (!String.IsNullOrEmpty(ueberweisung.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.Kinderabteilung, ueberweisung.FK4218), FieldKey.Entsorgungscode, ueberweisung.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.UeberweisungVonAnderenAerzten, ueberweisung.FK4219);
            }

            if (!String.IsNullOrEmpty(ueberweisung.FK4220))
            {
                NewPackage(scheinData, FieldKey.EinweisungmOEGD, ueberweisung.FK4220);
            }

            // The referral kind, the Behandlungsart/UnfalltypnBg pair and Folgebehandlung are
            // written only for the Hausarzt and HausarzntFacharzt sub-groups.
            if (ueberweisung.FK4239 == ScheinUntergruppe.Hausarzt || ueberweisung.FK4239 == ScheinUntergruppe.HausarzntFacharzt)
            {
                // Maps FK4221 to a code: Überweisung gives "1", Auftragsleistung "2" and
                // Visusgutachten "4". Mitbehandlung gives "1" under HausarzntFacharzt and "3"
                // under Hausarzt. Any other value writes no Ueberweisungsart.
                switch (ueberweisung.FK4221)
                {
                    case UeberweisungsArt.Visusgutachten: NewPackage(scheinData, FieldKey.Ueberweisungsart, "4"); break;
                    case UeberweisungsArt.Überweisung: NewPackage(scheinData, FieldKey.Ueberweisungsart, "1"); break;
                    case UeberweisungsArt.Auftragsleistung: NewPackage(scheinData, FieldKey.Ueberweisungsart, "2"); break;
                    case UeberweisungsArt.Mitbehandlung:
                        if (ueberweisung.FK4239 == ScheinUntergruppe.HausarzntFacharzt)
                        {
                            NewPackage(scheinData, FieldKey.Ueberweisungsart, "1");
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.Ueberweisungsart, "3");
                        }
                        break;
                }

                if (!String.IsNullOrEmpty(ueberweisung.FK4217))
                {
                    // FK4241 is nested as UnfalltypnBg under Behandlungsart. It is written
                    // whenever FK4217 has text, without its own empty check.
                    NewPackage(NewPackage(scheinData, FieldKey.Behandlungsart, ueberweisung.FK4217), FieldKey.UnfalltypnBg, ueberweisung.FK4241);
                }

                if (!String.IsNullOrEmpty(ueberweisung.FK4229))
                {
                    NewPackage(scheinData, FieldKey.Folgebehandlung, ueberweisung.FK4229);
                }
            }

            #endregion

            // When FK4234 is set, ParsePsychoTherapy adds the psychotherapy block built from the
            // FK4235 entries.
            if (ueberweisung.FK4234)
            {
                ParsePsychoTherapy(ueberweisung.FK4235, scheinData);
            } // 4234 / 4235

            if (ueberweisung != null && ueberweisung.FK4204)
            {
                NewPackage(scheinData, FieldKey.UnfallfolgeBerufsKrankheitBVG, "1");
            } // 4204

            return scheinData;
        }

        /// <summary>
        /// Writes the common fields and the issue date. For an AmbulanteBehandlung it adds the
        /// optional emergency period, FK4126, the delivery date, psychotherapy, VersorgungsNotfall
        /// and the FK4204 flag. For other Schein types only the delivery date is added.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            var scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.PatScheinDaten0101;

            NewPackage(scheinData, FieldKey.AusstellungsDatum4103, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            var ambulanteBehandlung = container.Schein as AmbulanteBehandlung;

            if (ambulanteBehandlung != null)
            {
                // FK4125Bis is tested before FK4125Von here, the reverse of Parse0104 and
                // Parse0102. Both must have values for Notfalldatum to be written.
                if (ambulanteBehandlung.FK4125Bis.HasValue)
                {
                    if (ambulanteBehandlung.FK4125Von.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.Notfalldatum, ((DateTime)ambulanteBehandlung.FK4125Von).ToString("ddMMyyyy", CultureInfo.InvariantCulture) + ((DateTime)ambulanteBehandlung.FK4125Bis).ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (ambulanteBehandlung != null)
                NewOptionalPackage(scheinData, FieldKey.AbweichenderAbrechnender4126, ambulanteBehandlung.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.EntbindungsDatumGY, ((DateTime)container.Patient.DayOfDelivery).ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4234)
            {
                ParsePsychoTherapy(ambulanteBehandlung.FK4235, scheinData);
            } // 4234 / 4235

            // FK4236 writes VersorgungsNotfall "1" when true and nothing when false.
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4236)
            {
                NewPackage(scheinData, FieldKey.VersorgungsNotfall, "1");
            } // 4236

            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4204)
            {
                NewPackage(scheinData, FieldKey.UnfallfolgeBerufsKrankheitBVG, "1");
            } // 4204

            return scheinData;
        }

        /// <summary>
        /// Writes one Psychotherapie "1" parent. Under it goes one BewilligtAm entry per FK4235
        /// item, each carrying an optional BegonnnenAm and the child entries added by the inherited
        /// ParseBewilligteLeistung. An empty list leaves the parent without children.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            var sub2 = NewPackage(scheinData, FieldKey.Psychotherapie, "1");

            foreach (var item in anerkennungsBescheidDatums)
            {
                var sub3 = NewPackage(sub2, FieldKey.BewilligtAm, item.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                // FK4247 is optional, so BegonnnenAm is written only when a start date is present.
                if (item.FK4247 != null)
                {
                    NewPackage(sub3, FieldKey.BegonnnenAm, ((DateTime)item.FK4247).ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }

                ParseBewilligteLeistung(item, sub3);
            } // 4235 / 4247
        }

        /// <summary>
        /// The call order fixes the order of the common fields in every case package: card and
        /// patient, case data, services, diagnoses, then permanent diagnoses. AKR_Aktiv is read
        /// once and passed to both diagnosis parsers.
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
        /// When AKRAktiv is false, every permanent diagnosis is written. When it is true, only
        /// those marked IsAbrechnungsrelevant are written. Each gets a Ziffer entry whose children
        /// are the sureness (always written), the side localization (skipped when Unknown) and the
        /// two texts passed to AddTo with length 60.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var permanentDiagnose in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || permanentDiagnose.IsAbrechnungsrelevant)
                {
                    var sub = NewPackage(scheinData, FieldKey.Ziffer, permanentDiagnose.PermanentDiagnosis.FK3673);
                    NewPackage(sub, FieldKey.GesichertDiagnoseG, DiagnosticSurenessToString(permanentDiagnose.FK3674));

                    if (permanentDiagnose.FK3675 != SideLocalization.Unknown)
                    {
                        NewPackage(sub, FieldKey.Lokalisation, SideLocalizationToString(permanentDiagnose.FK3675));
                    }

                    AddTo(sub, FieldKey.DiagnosisTextCollection, permanentDiagnose.FK3676, 60);
                    AddTo(sub, FieldKey.ErgaenzendeArztAngabGX, permanentDiagnose.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Diagnoses use the same AKRAktiv filter as Parse3670. Sicherheit is written only when
        /// FK6003 is not Unknown and is a defined DiagnosticSureness member. An integer cast to the
        /// enum that names no member is skipped rather than converted.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var diagnose in container.Diagnoses)
            {
                if (!AKRAktiv || diagnose.IsAbrechnungsrelevant)
                {
                    var sub2 = NewPackage(scheinData, FieldKey.Diagnose, diagnose.CustomDiagnosis.Diagnosis.FK6001);

                    if (diagnose.FK6003 != DiagnosticSureness.Unknown && Enum.IsDefined(typeof(DiagnosticSureness), diagnose.FK6003))
                    {
                        NewPackage(sub2, FieldKey.Sicherheit, DiagnosticSurenessToString(diagnose.FK6003));
                    }

                    if (diagnose.FK6004 != SideLocalization.Unknown)
                    {
                        NewPackage(sub2, FieldKey.LokalisationDiagnose, SideLocalizationToString(diagnose.FK6004));
                    }

                    AddTo(sub2, FieldKey.DiagnoseText, diagnose.FK6006, 60);
                    AddTo(sub2, FieldKey.ErgaenzendeAngaben62, diagnose.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Leistung
        /// </summary>
        /// <param name="container"></param>
        /// <param name="scheinData"></param>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (var leistungsKey in container.Leistung.Keys)
            {
                var sub1 = NewPackage(scheinData, FieldKey.Leistungstag, leistungsKey.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                foreach (var leistung in container.Leistung[leistungsKey])
                {
                    var sub2 = NewPackage(sub1, FieldKey.Gebuehrennummer, leistung.FK5001);

                    // Anzahl is written only for quantities from 2 to 99, padded to two digits.
                    // For example, 3 becomes "03" and 12 stays "12". A quantity of 1, 0 or 100 and
                    // above writes no Anzahl.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(sub2, FieldKey.Anzahl, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These sub-entries are created with a null parent and attached to sub2 only
                    // after the Zusatz loop. That lets a child such as HistologieCode be nested
                    // under its parent no matter in which order the Zusatzangaben arrive.
                    SubPackageData sub3 = null, sub5 = null, sub6 = null;
                    var aerztlicheLeList = new List<LeistungsZusatz>();     // 5035
                    var groupedList = new List<LeistungsZusatz>();          // 5041
                    SubPackageData subRechnungNr = null, subLaborNr = null;
                    SubPackageData subPadNr = null, subHInformation = null, subHInformationText = null, subHMarker = null, subHMarkerText = null;

                    // The PbNr text is held back and written only under LaborNrInfo. Without an
                    // ErgaenzendeAngaben2 Zusatz it is not written at all.
                    var text = GetAllZusatztexteForZusatz(GnrZusatzangabe.PadNr, leistung.Zusatzangaben);

                    // Null, empty and whitespace-only texts are skipped. The same check guards
                    // each gathered Zusatz text below.
                    if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(text.Trim()))
                    {
                        subPadNr = NewPackage((SubPackageData)null, FieldKey.PbNr, text);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.LabornummerUndAnhang, leistung.Zusatzangaben);

                    if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(text.Trim()))
                    {
                        // Lab number, invoice number, material costs and the Kilometerpauschale
                        // text are added straight under the service, each with 60 as the chunk
                        // length argument.
                        AddChunkedDataToPackage(sub2, FieldKey.Labornnummer, text, 60);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Rechnungsnummer, leistung.Zusatzangaben);

                    if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(text.Trim()))
                    {
                        AddChunkedDataToPackage(sub2, FieldKey.Rechnungsnummer, text, 60);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Sachkosten, leistung.Zusatzangaben);

                    if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(text.Trim()))
                    {
                        AddChunkedDataToPackage(sub2, FieldKey.Sachauslagen, text, 60);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Kilometerpauschale, leistung.Zusatzangaben);

                    if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(text.Trim()))
                    {
                        AddChunkedDataToPackage(sub2, FieldKey.Davon, text, 60);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.BSNR, leistung.Zusatzangaben);

                    if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(text.Trim()))
                    {
                        // The BSNR Zusatz text becomes HInformationText. It is written only if a
                        // Kapitationsindex Zusatz creates the HInformation entry it belongs under.
                        subHInformationText = NewPackage((SubPackageData)null, FieldKey.HInformationText, text);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Laborrechnungsnummer, leistung.Zusatzangaben);

                    if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(text.Trim()))
                    {
                        // The Laborrechnungsnummer text becomes HMarkerText. It is written only
                        // under an HMarker created by an Altervertragsarzt Zusatz.
                        subHMarkerText = NewPackage((SubPackageData)null, FieldKey.HMarkerText, text);
                    }

                    // Cases that call NewPackage on sub2 add one field per Zusatz, so repeated
                    // Zusatzangaben repeat the field. Cases that assign a held variable keep only
                    // the last such Zusatz. Zusatzangabe values not listed fall through and write
                    // nothing.
                    foreach (var zusatz in leistung.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.ArztUeberweisung:
                                NewPackage(sub2, FieldKey.Ueberweisungsdaten, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.ProzentansatzwahlbarePauschalen:
                                NewPackage(sub2, FieldKey.Gebuehrensatz, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Unternummer:
                                // The Unternummer is left out when the Schein type is ReferralBy.
                                if (container.Schein.ScheinType != ScheinType.ReferralBy) // 2
                                {
                                    NewPackage(sub2, FieldKey.UntergebuehrenSchl, zusatz.Zusatztext);
                                }
                                break;

                            case GnrZusatzangabe.Faktor:
                                NewPackage(sub2, FieldKey.FNummer, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.SachkostenBetrag:
                                NewPackage(sub2, FieldKey.BetragDerSachauslagen, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Diagnose:
                                NewPackage(sub2, FieldKey.DiagnoseAbruf, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.FaktorKM:
                                NewPackage(sub2, FieldKey.KilometerfaktorKW, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Sperrvermerk:
                                NewPackage(sub2, FieldKey.LaborSperrvermerk, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Naehereangabe2:
                                NewPackage(sub2, FieldKey.LaborNrPlusAnhang, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.ErgaenzendeAngaben1:
                                subRechnungNr = NewPackage((SubPackageData)null, FieldKey.RechnungsAnNInfo, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.MTAHistologieuebersendet:
                                sub6 = NewPackage((SubPackageData)null, FieldKey.HistologieCode, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.ErgaenzendeAngaben2:
                                subLaborNr = NewPackage((SubPackageData)null, FieldKey.LaborNrInfo, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Bezugstag:
                                NewPackage(sub2, FieldKey.Bezugstag, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Aerztlicheleistungen:
                                aerztlicheLeList.Add(zusatz);
                                break;

                            case GnrZusatzangabe.BenutzerkennzeichenDesZuweisers:
                                NewPackage(sub2, FieldKey.ZuweiserBenutzerKennz, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.LaborID:
                                // The LaborID is left-padded with zeros to three characters, so
                                // "7" becomes "007". Longer values are written unchanged.
                                NewPackage(sub2, FieldKey.LaborID, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;

                            case GnrZusatzangabe.BenoetigteAusgansstoffe:
                                NewPackage(sub2, FieldKey.Ausgangsstoffe, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gruppierungsnummer:
                                NewPackage(sub2, FieldKey.LaborRechnInfoGrpNr, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.MTALaborUrsache:
                                sub5 = NewPackage((SubPackageData)null, FieldKey.MTAInfoZusatz, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Gruppierungsmerkmal:
                                groupedList.Add(zusatz);
                                break;

                            case GnrZusatzangabe.LaborRegistriernummer:
                                NewPackage(sub2, FieldKey.LaborRegNr, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.ZusatzRadiologie:
                                sub3 = NewPackage((SubPackageData)null, FieldKey.Radiologie, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.GutaArt:
                                NewPackage(sub2, FieldKey.GutaArt, zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Kapitationsindex:
                                // An empty Kapitationsindex text is written as 999999. The
                                // Altervertragsarzt case below does the same for HMarker.
                                subHInformation = NewPackage((SubPackageData)null, FieldKey.HInformation, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Altervertragsarzt:
                                subHMarker = NewPackage((SubPackageData)null, FieldKey.HMarker, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                        }
                    }

                    // The held entries are attached in this order: LaborNrInfo with PbNr,
                    // MTAInfoZusatz with RechnungsAnNInfo, Radiologie with HistologieCode,
                    // HInformation with its text, then HMarker with its text. A child whose parent
                    // Zusatz is missing is dropped.
                    if (subLaborNr != null)
                    {
                        if (subPadNr != null)
                        {
                            AddChunkedDataToPackage(subLaborNr, FieldKey.PbNr, subPadNr.Value, 60);
                        }

                        sub2.SubPackages.AddLast(subLaborNr);
                    }

                    if (sub5 != null)
                    {
                        if (subRechnungNr != null)
                        {
                            sub5.SubPackages.AddLast(subRechnungNr);
                        }

                        sub2.SubPackages.AddLast(sub5);
                    }

                    if (sub3 != null)
                    {
                        if (sub6 != null)
                        {
                            sub3.SubPackages.AddLast(sub6);
                        }

                        sub2.SubPackages.AddLast(sub3);
                    }

                    if (subHInformation != null)
                    {
                        if (subHInformationText != null)
                        {
                            AddChunkedDataToPackage(subHInformation, FieldKey.HInformationText, subHInformationText.Value, 60);
                        }

                        sub2.SubPackages.AddLast(subHInformation);
                    }

                    if (subHMarker != null)
                    {
                        if (subHMarkerText != null)
                        {
                            AddChunkedDataToPackage(subHMarker, FieldKey.HMarkerText, subHMarkerText.Value, 60);
                        }

                        sub2.SubPackages.AddLast(subHMarker);
                    }

                    // Each ärztliche Leistung becomes a LaborNrText entry. The first
                    // Gruppierungsmerkmal with the same GroupPosition is nested under it and then
                    // removed, so it cannot pair twice. For example, two entries at position 1 and
                    // two grouped texts at position 1 pair one to one. Grouped texts left without
                    // a partner are not written.
                    foreach (var aerztlicheLeistung in aerztlicheLeList)
                    {
                        var sub = NewPackage(sub2, FieldKey.LaborNrText, aerztlicheLeistung.Zusatztext);

                        for (int i = 0; i < groupedList.Count; i++)
                        {
                            if (aerztlicheLeistung.GroupPosition == groupedList[i].GroupPosition)
                            {
                                NewPackage(sub, FieldKey.LaborInfoText, groupedList[i].Zusatztext);
                                groupedList.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // The service BSNR is the one in AdditionalInfos when it has text. When
                    // AdditionalInfos is null or its BSNR is empty, the current cost center's BSNR
                    // is used.
                    string bsnr;
                    if (leistung.AdditionalInfos != null)
                    {
                        bsnr = String.IsNullOrEmpty(leistung.AdditionalInfos.Bsnr) ? CurrentCostCenter.BSNR : leistung.AdditionalInfos.Bsnr;
                    }
                    else
                    {
                        bsnr = CurrentCostCenter.BSNR;
                    }

                    NewPackage(sub2, FieldKey.LeistungsBSNR, bsnr);
                    // LANR is written for every service without an empty check. ASVID is written
                    // only when ASVNr has text.
                    NewPackage(sub2, FieldKey.LANR, leistung.Lanr);
                    if (!String.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(sub2, FieldKey.ASVID, leistung.ASVNr);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the case-level fields. The quarter comes from the Schein's FK4101, and VKNR and
        /// the card-derived values come from the KVK. Fields backed by a string are mostly skipped
        /// when empty, while Quartal, VKNR, Scheinart, IK, the fee schedule, the billing area and
        /// the sub-group are always written.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.Quartal, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VKNR, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.Scheinart, KtabToString(container.Schein.FK4106));

            if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.OrgDerDatenuebermittlung, container.KVK.ReaderApprovalNumber);
            }

            if (container.KVK.LastRead != null)
            {
                NewPackage(scheinData, FieldKey.DatenGelesenAm, ((DateTime)container.KVK.LastRead).ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // The card validity is written as four digits, month then two-digit year.
            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.KVKGueltigBis, ((DateTime)container.KVK.ValidUntil).ToString("MMyy", CultureInfo.InvariantCulture));
            }

            // An IK longer than seven characters loses its first two characters, so "123456789"
            // becomes "3456789". Shorter or empty values are written as they are.
            var ik = container.KVK.IK;

            if (!String.IsNullOrEmpty(ik) && ik.Length > 7)
            {
                ik = ik.Substring(2);
            }

            NewPackage(scheinData, FieldKey.IK, ik);

            if (!String.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.VersichertenstatusVorHalbjahr, container.KVK.OldVersichertenstatus);
            }

            if (!String.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.StatusergaenzungHalbjaehrlich, container.KVK.Statusergaenzung);
            }

            NewPackage(scheinData, FieldKey.GebuehrenordnungZM, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));

            // PKZ is skipped when FK4123 is PersonenKreis.Unknown.
            if (container.Schein.FK4123 != PersonenKreis.Unknown)
            {
                NewPackage(scheinData, FieldKey.PKZ, PersonenKreisToString(container.Schein.FK4123));
            }

            // Hyphens are removed from FK4124 before writing, so "12-34" becomes "1234".
            if (!String.IsNullOrEmpty(container.Schein.FK4124))
            {
                string replaceValue = container.Schein.FK4124.Replace("-", "");

                NewPackage(scheinData, FieldKey.ABG, replaceValue);
            }

            // FK4202 writes WiederholterArztfall "1" when true and nothing when false.
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.WiederholterArztfall, "1");
            }

            NewPackage(scheinData, FieldKey.ScheinUntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Writes the patient identity and card fields: IDs, names, birth date, insurance number,
        /// read marker, address, insurant kind and gender. An insurance number in the wrong format
        /// throws instead of being skipped.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            var kvk = container.KVK;
            var scheinnumber = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            string egkMemberIDPattern = @"^\d{6,12}$"; // 123456789123
            string kvkIDPattern = @"^[A-Za-z]{1}\d{9}$"; // X123456789

            // Patient number and Schein ID are written through NewOptionalPackage, formatted with
            // the invariant culture.
            NewOptionalPackage(scheinData, FieldKey.PatID, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.ScheinID, scheinnumber);

            if (!String.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix.Trim());
            }

            NewPackage(scheinData, FieldKey.Name, kvk.Name);
            NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName);
            // Only the dots are removed from DateOfBirth. Any other separator or format stays as
            // it is.
            NewPackage(scheinData, FieldKey.Geburtsdatum, kvk.DateOfBirth.Replace(".", string.Empty));

            if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.Titel, kvk.Title.Trim());
            }

            // names is built only for the exception messages below: the surname and first name
            // joined by ", ", or whichever one is present.
            string names = string.Empty;

            if (kvk.Name != null && kvk.Name.Length > 0)
            {
                names += kvk.Name;
            }

            if (kvk.FirstName != null && kvk.FirstName.Length > 0)
            {
                if (names.Length > 0)
                {
                    names += ", ";
                }

                names += kvk.FirstName;
            }

            // Without a MembershipID, the historical number is written as Versicherten_ID only
            // when it is 6 to 12 digits. Otherwise no insurance ID is written and nothing is
            // thrown.
            if (String.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!String.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, egkMemberIDPattern))
                {
                    NewPackage(scheinData, FieldKey.Versicherten_ID, kvk.HistoricalKVKNumber);
                }
            }
            else
            {
                // With a known card type, the MembershipID must be one letter followed by nine
                // digits and is written as AlteVKNR. With CardType Unknown it must instead be 6 to
                // 12 digits and is written as Versicherten_ID. A mismatch in either branch throws.
                if (kvk.CardType != KVKCardType.Unknown) // eGK
                {
                    if (Regex.IsMatch(kvk.MembershipID, kvkIDPattern))
                    {
                        NewPackage(scheinData, FieldKey.AlteVKNR, kvk.MembershipID);

                        // The read marker is the CardType enum value minus one, clamped to the
                        // range 1 to 3. For example, an underlying value of 1 gives 0, raised to
                        // 1. A value of 3 gives 2. A value of 5 gives 4, capped at 3.
                        var egkSubStatus = (int)kvk.CardType;
                        --egkSubStatus;

                        if (egkSubStatus <= 0)
                        {
                            egkSubStatus = 1;
                        }

                        if (egkSubStatus > 3)
                        {
                            egkSubStatus = 3;
                        }

                        // A card with no LastRead date always gets KVKlesekennzeichen "0".
                        if (kvk.LastRead != null)
                        {
                            // eGKVersion is written only outside the BtK, Hausarzt and
                            // HausarzntFacharzt sub-groups. The value is normalised by
                            // FixCDMVersion with false and skipped when the result is empty.
                            if (container.Schein.FK4239 != ScheinUntergruppe.BtK && container.Schein.FK4239 != ScheinUntergruppe.Hausarzt && container.Schein.FK4239 != ScheinUntergruppe.HausarzntFacharzt)
                            {
                                var cdmVersion = FixCDMVersion(kvk.CDMVersion, false);
                                if (!String.IsNullOrEmpty(cdmVersion))
                                {
                                    NewPackage(scheinData, FieldKey.eGKVersion, cdmVersion);
                                }
                            }

                            // With no reader approval number, the clamped status is written. Both
                            // sub-group branches write the same value. With an approval number
                            // present, the marker is "0".
                            if (String.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                            {
                                if (container.Schein.FK4239 != ScheinUntergruppe.BtK && container.Schein.FK4239 != ScheinUntergruppe.Hausarzt && container.Schein.FK4239 != ScheinUntergruppe.HausarzntFacharzt)
                                {
                                    NewPackage(scheinData, FieldKey.KVKlesekennzeichen, egkSubStatus.ToString());
                                }
                                else
                                {
                                    NewPackage(scheinData, FieldKey.KVKlesekennzeichen, egkSubStatus.ToString());
                                }
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.KVKlesekennzeichen, "0");
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.KVKlesekennzeichen, "0");
                        }
                    }
                    else
                    {
                        // The message is filled with the rejected MembershipID and the patient's
                        // names.
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, names));
                    }

                    // After AlteVKNR, a 6 to 12 digit historical number is also written as
                    // Versicherten_ID.
                    if (!String.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, egkMemberIDPattern))
                    {
                        NewPackage(scheinData, FieldKey.Versicherten_ID, kvk.HistoricalKVKNumber);
                    }
                }
                else
                {
                    if (Regex.IsMatch(kvk.MembershipID, egkMemberIDPattern))
                    {
                        NewPackage(scheinData, FieldKey.Versicherten_ID, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(String.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, names));
                    }
                }
            }

            if (!String.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.Strasse, kvk.Street);
            }

            // VerifyZipCodeAndSubstitution receives the substitute by ref and may replace it. The
            // substitute is written only when it is non-empty and FK4106 is Ktab.Unknown.
            // Otherwise the card's ZipCode is written.
            var pseudoZipCode = kvk.ZipCodeSubstitute;
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref pseudoZipCode);

            if (!String.IsNullOrEmpty(pseudoZipCode) && container.Schein.FK4106 == Ktab.Unknown)
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, pseudoZipCode);
            }
            else
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);
            }

            if (!String.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.Wohnsitzlaendercode, kvk.WLC);
            }

            if (!String.IsNullOrEmpty(kvk.City))
            {
                // Cities longer than 23 characters are cut to their first 23. Shorter names are
                // written whole.
                if (kvk.City.Length > 23)
                {
                    NewPackage(scheinData, FieldKey.Wohnort, kvk.City.Substring(0, 23));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Wohnort, kvk.City);
                }
            }

            // WOP is written only when it is exactly two characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.WOP, container.KVK.WOP);
            }

            // Maps the insurant type: FamilyDoctor gives "1", KVFamilyInsurance "3" and
            // KVNonFamilyInsurance "5". Any other value writes no VSArt.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.FamilyDoctor: NewPackage(scheinData, FieldKey.VSArt, "1"); break;
                case InsurantTypes.KVFamilyInsurance: NewPackage(scheinData, FieldKey.VSArt, "3"); break;
                case InsurantTypes.KVNonFamilyInsurance: NewPackage(scheinData, FieldKey.VSArt, "5"); break;
            }

            // Maps the gender: Male gives "1", Female "2" and Unkown "0". Any other value writes
            // no Geschlecht.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female: NewPackage(scheinData, FieldKey.Geschlecht, "2"); break;
                case GenderDef.Male: NewPackage(scheinData, FieldKey.Geschlecht, "1"); break;
                case GenderDef.Unkown: NewPackage(scheinData, FieldKey.Geschlecht, "0"); break;
            }
        }
        #endregion
    }
}
