/*
 * Turns one quarter's accounting data into a tree of KVDT packages for an xDT export. It covers
 * the ADT and CON framing records, the BESA totals, the RVSA round-robin participation record and
 * one record for each of four certificate kinds (0101 to 0104). Every certificate record starts
 * with ParseCommonPackages, which adds card and patient fields (3000), certificate fields (4000),
 * services (5000), diagnoses (6000) and permanent diagnoses (3670) in that order. Each method
 * builds nested SubPackageData with the base class helpers NewPackage, NewOptionalPackage, AddTo
 * and AddChunkedDataToPackage. No instance state is kept here; methods read CurrentCostCenter and
 * CurrentAccountingConfig from the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Globalization;

using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Common.Util;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Common.Data;

using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Services.PropertyService;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Quarter-specific parser. Each override returns one PackageData whose Type marks the record
    /// kind. The fields hang below it as SubPackageData, created through the base class helpers in
    /// the order of the calls.
    /// </summary>
    internal class ParserMethod22023 : AbstractParserMethod
    {

        /// <summary>
        /// Fixed quarter text. In this class it is used only by ParseBesa, which turns it into the
        /// Quarter handed to ParseBSNRs0201.
        /// </summary>
        const string _quarterString = "22023";

        public ParserMethod22023(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        #region ADT0

        const string _EgkFlag = "1";
        /// <summary>
        /// Used in two ways: as the literal two-zero field value, and as a numeric format string.
        /// Formatting an enum value of 4 with it gives "04".
        /// </summary>
        const string _EgkKV = "00";

        /// <summary>
        /// The end of a ADT-1/ADT-0 sequence in an xdt file.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            // The ADT trailer carries no fields; only its Type marks the end of the sequence.
            return new PackageData { Type = PackageDataType.EndeADT };
        }

        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Builds the ADT header. Most fields are copied unchanged from adt0Info, so checking
            // their content is up to whoever filled that object.
            PackageData adt0Data = new PackageData();

            adt0Data.Type = PackageDataType.BeginnADT;

            NewPackage(adt0Data, FieldKey.KbvTestKennzeichenWithValue, adt0Info.KbvNumber);
            // The recipient is derived from the BSNR through GetEmpfaenger9102FromBSNR(true), not
            // taken from adt0Info.
            NewPackage(adt0Data, FieldKey.EmpfaengerMitIKN10, GetEmpfaenger9102FromBSNR(true));
            NewPackage(adt0Data, FieldKey.SoftwareKennung, adt0Info.FK9212);
            NewPackage(adt0Data, FieldKey.TelNummer, adt0Info.Fk0102);
            NewPackage(adt0Data, FieldKey.EinsendernummerFK0121, adt0Info.Fk0121);
            NewPackage(adt0Data, FieldKey.Schluesselzahl, adt0Info.Fk0122);
            NewPackage(adt0Data, FieldKey.JahreskennungFK0123, adt0Info.Fk0123);
            NewPackage(adt0Data, FieldKey.Quartal, adt0Info.Fk0124);
            // Only 0125, 0111, 0131 and 0132 are skipped when null or empty. The other NewPackage
            // calls run unconditionally, even when their value is empty.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125)) // is Maximalfeld
                NewPackage(adt0Data, FieldKey.EinsendernummerFK0125, adt0Info.Fk0125);
            if (!string.IsNullOrEmpty(adt0Info.Fk0111)) // absent in VM
                NewPackage(adt0Data, FieldKey.TrennzeichenFK0111, adt0Info.Fk0111);
            NewPackage(adt0Data, FieldKey.AnforderungsnummerFK0126, adt0Info.Fk0126);
            NewPackage(adt0Data, FieldKey.AbsenderBatchnummerFK0127, adt0Info.Fk0127);
            NewPackage(adt0Data, FieldKey.ImportgebietFK0128, adt0Info.Fk0128);
            NewPackage(adt0Data, FieldKey.ExportgebietFK0129, adt0Info.Fk0129);
            NewPackage(adt0Data, FieldKey.RegionFK0130, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131)) // is MaximalFeld
                NewPackage(adt0Data, FieldKey.SoftwareKupplungFK0131, adt0Info.Fk0131);
            NewPackage(adt0Data, FieldKey.KundenbasisFK0103, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132)) // is MaximalFeld
                NewPackage(adt0Data, FieldKey.EinsendernummerAnzeigeFK0132, adt0Info.Fk0132);
            // Stamped with the run day's date in invariant yyyyMMdd, so the value depends on when
            // the export runs, not on the quarter being billed.
            NewPackage(adt0Data, FieldKey.DatumErsterauftrag, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The FK0100 field receives the text form of the configured accounting quarter.
            NewPackage(adt0Data, FieldKey.EinwilligungslastschriftverfahrenFK0100, CurrentAccountingConfig.Quartal.ToString());
            // 9250 and 9251 go through NewOptionalPackage rather than an explicit emptiness check.
            NewOptionalPackage(adt0Data, FieldKey.Sonderkennung, adt0Info.FK9250);
            NewOptionalPackage(adt0Data, FieldKey.PS_RaETest, adt0Info.FK9251);

            return adt0Data;
        }

        #endregion

        #region CON0

        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // The CON header copies the two caller-supplied values unchanged; only the creation
            // date is computed here, from the current day.
            PackageData con0Data = new PackageData { Type = PackageDataType.BeginnCON };

            NewPackage(con0Data, FieldKey.Erstellungsdatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(con0Data, FieldKey.ZeichensatzKennung, destEncodingSign);
            NewPackage(con0Data, FieldKey.Satzarten, containedPackages);

            return con0Data;
        }

        #endregion

        #region CON9

        /// <summary>
        /// The end of a CON-0/CON9 sequence in an xdt file. The content of this
        /// sequence defines the content of the xdt file.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            // Like the ADT trailer, the CON trailer is a bare typed package without fields.
            return new PackageData { Type = PackageDataType.EndeCON };
        }

        #endregion

        #region PRAX

        /// <summary>
        /// An information package about the physician who has treated the patient. 
        /// Not needed anymore.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            // Returns null instead of a package, so callers get no PRAX record from this parser.
            return null;
        }

        #endregion

        #region BESA

        /// <summary>
        /// "Rechnungssummen nach Scheingruppen"
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // BESA groups the totals per certificate group by BSNR. Both helpers write into the
            // same besaData, 0201 first and 0213 second.
            PackageData besaData = new PackageData();

            besaData.Type = PackageDataType.BesaScheingruppen;

            // The quarter comes from the class's fixed quarter string, not from the certificates,
            // so every certificate list is summed against the same quarter.
            ParseBSNRs0201(besaData, scheine, new Quarter(_quarterString));

            ParseBSNRs0213(besaData, scheine);

            return besaData;
        }

        #endregion Ende BESA

        #region RVSA


        /// <summary>
        /// "Rechnungssummen nach Scheingruppen"
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            //besonderheiten für die KBV
            Dictionary<string, Dictionary<string, long>> lakBSNRKombination = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

            // Stays null when no BSNR/LANR combination is found, so the method then returns null
            // and opens no database context.
            PackageData rvsaData = null;
            if (lakBSNRKombination.Count > 0)
            {
                using (DbContext dbContext = new DbContext())
                {
                    // A one-element array passed to GetRVCertificates. It is replaced by a fresh
                    // one before the per-cost-centre query below.
                    long[] autoIDs = new long[1];
                    // First query: called with cost centre 0 and an empty filter, only to collect
                    // the GOP numbers of the certificates it returns.
                    List<RVCertificate> certificates = new RoundRobinData(dbContext).GetRVCertificates(0, "", autoIDs, DateTime.MinValue);
                    List<string> roundRobinNummern = new List<string>();
                    foreach (RVCertificate certificate in certificates)
                    {
                        // Keeps each GOP once. Duplicates would not change the Contains checks
                        // below, but they would lengthen the list being searched.
                        if (!roundRobinNummern.Contains(certificate.GOP))
                            roundRobinNummern.Add(certificate.GOP);
                    }
                    // wenn die Schienen Leistungen mit den Runde-Runde-Nummern beihalten
                    bool leistungsHaken = false;
                    // Sets leistungsHaken when any service number (FK5001) of any certificate
                    // matches a round-robin GOP. The three breaks leave all nested loops at the
                    // first hit.
                    foreach (KVKScheinContainer schein in scheine)
                    {
                        foreach (List<Leistung> leistungsGruppe in schein.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungsGruppe)
                            {
                                if (roundRobinNummern.Contains(leistung.FK5001))
                                {
                                    leistungsHaken = true;
                                    break;
                                }
                            }
                            if (leistungsHaken)
                                break;
                        }
                        if (leistungsHaken)
                            break;
                    }

                    // From here on a package is always returned, even if no BSNR resolves to a
                    // cost centre with participation.
                    rvsaData = new PackageData();
                    rvsaData.Type = PackageDataType.RVSA;

                    //KBV-Sonderregelungen Round Robin Verfahren
                    foreach (var bsnrLA in lakBSNRKombination)
                    {
                        // Each key of the combination map is a BSNR. A BSNR without a matching
                        // cost centre aborts the whole RVSA build with
                        // InsufficientPrivilegesException, whose message refers to missing access
                        // rights.
                        var costCenter = FindCostCenterByBSNR(bsnrLA.Key); 
                        if (costCenter != null)
                        {
                            SubPackageData BSNRData = NewPackage(rvsaData, FieldKey.BSNR_RVSA, bsnrLA.Key);
                            // Reads the cost centre's RoundRobin settings. Missing values fall
                            // back to false, 0 and an empty string; an empty string splits into
                            // one empty entry, so no material flag equals "1".
                            IPropertyContainer mandantenEinstellungen =
                                PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                            bool Participation = mandantenEinstellungen.GetBoolean("RV_Participation", false);
                            long unitUse = mandantenEinstellungen.GetInt64("RV_UnitUse", 0);
                            // RV_Materials is a '|'-separated flag list, where entry n-1 belongs
                            // to MaterialID n. With "1|0|1", materials 1 and 3 are active.
                            String[] materialIDs = mandantenEinstellungen.GetString("RV_Materials", String.Empty).Split(new char[] { '|' });

                            // Participation is written as "1" only when the cost centre opted in
                            // and at least one service in the certificates matched a round-robin
                            // GOP; otherwise it is "0".
                            if (Participation & leistungsHaken)
                            {
                                SubPackageData teilnVereinData = NewPackage(BSNRData, FieldKey.TeilnahmeVereinbarung, "1");
                                autoIDs = new long[1];
                                // Second query: this time only the certificates for this cost
                                // centre, which supply the unit and material details written
                                // below.
                                List<RVCertificate> roundrobinNummern = new RoundRobinData(dbContext).GetRVCertificates(costCenter.ID, "", autoIDs, DateTime.MinValue);
                                if (roundrobinNummern != null && roundrobinNummern.Count > 0)
                                {
                                    // With unitUse 0, only the value 0 is written and no unit
                                    // types follow.
                                    if (unitUse == 0)
                                    {
                                        NewPackage(teilnVereinData, FieldKey.VereinbarungUnitLaVersand, unitUse.ToString());
                                    }
                                    else
                                    {
                                        SubPackageData unitLA = NewPackage(teilnVereinData, FieldKey.VereinbarungUnitLaVersand, unitUse.ToString());
                                        for (int i = 0; i < roundrobinNummern.Count; i++)
                                        {
                                            // Unit type and manufacturer are listed only for
                                            // certificates of Typ 2 whose material flag is "1".
                                            if (roundrobinNummern[i].Typ == 2 && roundrobinNummern[i].MaterialID <= materialIDs.Length && materialIDs[roundrobinNummern[i].MaterialID - 1] == "1")
                                            {
                                                NewPackage(NewPackage(unitLA, FieldKey.VereinbarungUnitTyp, roundrobinNummern[i].Unittyp),
                                                    FieldKey.VereinbarungUnitVersender, roundrobinNummern[i].Manufacturer);
                                            }
                                        }
                                    }
                                    // Every certificate of the cost centre gets an analyte entry
                                    // with a material type, even when its material is not active;
                                    // in that case typ stays 0.
                                    for (int i = 0; i < roundrobinNummern.Count; i++)
                                    {
                                        long typ = 0;
                                        long matid = roundrobinNummern[i].MaterialID - 1;
                                        if (materialIDs.Length - 1 >= matid && materialIDs[matid] == "1")
                                        {
                                            // Typ 2 is forced to 0 when no unit use is agreed.
                                            // Example: unitUse 0, Typ 2, flag "1" gives 0; unitUse
                                            // 5, Typ 2, flag "1" gives 2.
                                            if (unitUse == 0 && roundrobinNummern[i].Typ == 2)
                                            {
                                                typ = 0;
                                            }
                                            else
                                            {
                                                typ = roundrobinNummern[i].Typ;
                                            }
                                        }
                                        NewPackage(NewPackage(teilnVereinData, FieldKey.VereinbarungLaVsorgung, roundrobinNummern[i].AnalytID), FieldKey.VereinbarungMaterialtyp, typ.ToString());
                                    }
                                }
                            }
                            else
                            {
                                NewPackage(BSNRData, FieldKey.TeilnahmeVereinbarung, "0");
                            }
                        }
                        else
                        {
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }
            return rvsaData;
        }
        #endregion

        #region 0104

        /// <summary>
        /// "Schein für Notärztlichen Dienst"
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // The common card, certificate, service and diagnosis fields are added before the type
            // and the 0104-specific fields.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);

            scheinData.Type = PackageDataType.Schein0104;

            // The cast yields null for other Schein types; the record then holds only the common
            // fields.
            NotfallSchein schein = container.Schein as NotfallSchein;
            // zu vorhanden sein überprüfen
            if (schein != null)
            {
                // The treatment period is written only when both ends are set: start date and end
                // date in yyyyMMdd, joined into one 16-digit value.
                if (schein.FK4125Von.HasValue)
                {
                    if (schein.FK4125Bis.HasValue)
                    {
                        NewPackage
                            (scheinData, FieldKey.ZeitraumDesBehandlungsfalls,
                            schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (schein != null)
            {
                NewOptionalPackage(scheinData, FieldKey.Falldatum, schein.FK4126);
                // Unlike Falldatum, the recommendation field FK4243 is written through NewPackage
                // without a check for an empty value.
                NewPackage(scheinData, FieldKey.Empfehlung, schein.FK4243);
            }

            return scheinData;
        }

        #endregion

        #region 0103

        /// <summary>
        /// "Schein für Belegärztliche Behandlung"
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // Record for inpatient treatment by an attending doctor. The invoice date taken from
            // CreationDate is written even when the Schein is not a BelegaerztlicheBehandlung.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0103;

            BelegaerztlicheBehandlung schein = container.Schein as BelegaerztlicheBehandlung;

            NewPackage(scheinData, FieldKey.Rechnungsdatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (schein != null)
                NewOptionalPackage(scheinData, FieldKey.Falldatum, schein.FK4126);

            // The delivery day comes from the patient, not the Schein, so it is added before the
            // type check that can end the method early.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.TagDerEgfahrt, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Without the specific Schein type, the method stops here with the common fields, the
            // invoice date and possibly the delivery day.
            if (schein == null)
            {
                return scheinData;
            }

            // For this subgroup the three diagnosis texts and the accident block are always
            // written. For every other subgroup the accident block appears only when FK4218 is
            // set.
            if (schein.FK4239 == ScheinUntergruppe.Belegabrechnung_Tagesalkoholikertherapie)
            {
                // AddTo is given 60 as its length argument for each diagnosis text.
                AddTo(scheinData, FieldKey.ICD10_zum_Fall, schein.FK4205, 60);
                AddTo(scheinData, FieldKey.Aufnahmediagnose, schein.FK4207, 60);
                AddTo(scheinData, FieldKey.Zusatzdiagnose, schein.FK4208, 60);
                NewPackage(NewPackage(scheinData, FieldKey.UnfallKennzeichen, schein.FK4218), FieldKey.UnfallDatum, schein.FK4242);
            }
            else
            {
                if (!string.IsNullOrEmpty(schein.FK4218))
                {
                    NewPackage(
                        NewPackage(scheinData, FieldKey.UnfallKennzeichen, schein.FK4218),
                        FieldKey.UnfallDatum,
                        schein.FK4242);
                }
            }

            // One entry per inpatient stay: start and end in yyyyMMdd, joined into one value.
            foreach (FK4233 stationaereBehandlung in schein.FK4233)
            {
                NewPackage(scheinData, FieldKey.StationaereBehandlung,
                    stationaereBehandlung.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + stationaereBehandlung.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Institutionskennzeichen (IKNR), obligatorisch für Schein mit Kennzeichen 0103, 0104, 0105, 0106
            if ((schein != null) && (schein.FK4204))
            {
                NewPackage(scheinData, FieldKey.Krankenhausfall, "1");
            }

            return scheinData;
        }

        #endregion

        #region 0102

        /// <summary>
        /// "Schein für Überweisung" muss als Einschreibung vorhanden sein!
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // Record for referrals. It follows the same opening as 0103: common fields, invoice
            // date, treatment period, case date and delivery day, then an early return when the
            // cast fails.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0102;

            NewPackage(scheinData, FieldKey.Rechnungsdatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            Ueberweisung schein = container.Schein as Ueberweisung;

            if (schein != null)
            {
                // zu vorhanden sein überprüfen
                if (schein.FK4125Von.HasValue)
                {
                    if (schein.FK4125Bis.HasValue)
                    {
                        NewPackage
                        (
                            scheinData, FieldKey.ZeitraumDesBehandlungsfalls,
                            schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
                        );
                    }
                }
            }

            if (schein != null)
                NewOptionalPackage(scheinData, FieldKey.Falldatum, schein.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.TagDerEgfahrt, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            if (schein == null)
            {
                return scheinData;
            }

            // In the first two subgroups FK4205 is handed to AddTo without a null check, while
            // FK4207 and FK4208 are added only when non-null. In every other subgroup all three
            // are checked.
            if (schein.FK4239 == ScheinUntergruppe.Veroderuntberufsgenossenschaftlicheueberweisungmitbesond_D_Arztausweis)
            {
                AddTo(scheinData, FieldKey.ICD10_zum_Fall, schein.FK4205, 60);
                if (schein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.Aufnahmediagnose, schein.FK4207, 60);
                }
                if (schein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.Zusatzdiagnose, schein.FK4208, 60);
                }
            }
            else if (schein.FK4239 == ScheinUntergruppe.ohneArztausweisnurFremdarztHSMAueberweisung)
            {
                AddTo(scheinData, FieldKey.ICD10_zum_Fall, schein.FK4205, 60);
                if (schein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.Aufnahmediagnose, schein.FK4207, 60);
                }
                if (schein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.Zusatzdiagnose, schein.FK4208, 60);
                }
            }
            else
            {
                if (schein.FK4205 != null)
                {
                    AddTo(scheinData, FieldKey.ICD10_zum_Fall, schein.FK4205, 60);
                }
                if (schein.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.Aufnahmediagnose, schein.FK4207, 60);
                }
                if (schein.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.Zusatzdiagnose, schein.FK4208, 60);
                }
            }


            // The accident fields follow a precedence. The FK4226 block needs FK4226 plus at least
            // one of FK4242 and FK4249, and FK4242 wins when both are set. Otherwise an accident
            // marker is written from FK4218. The referral-from field FK4219 is written only when
            // neither applies.
            if (!string.IsNullOrWhiteSpace(schein.FK4226)
                && (!string.IsNullOrWhiteSpace(schein.FK4242) || !string.IsNullOrWhiteSpace(schein.FK4249)))
            {
                SubPackageData unfallDaten = NewPackage(scheinData, FieldKey.UnfallDaten, schein.FK4226);
                if (!string.IsNullOrWhiteSpace(schein.FK4242))
                {
                    NewPackage(unfallDaten, FieldKey.UnfallDatum, schein.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(schein.FK4249))
                {
                    NewPackage(unfallDaten, FieldKey.VK_VersicherungsfallDatum, schein.FK4249);
                }
            }
            else if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(
                    NewPackage(
                    scheinData, FieldKey.UnfallKennzeichen, schein.FK4218),
                    FieldKey.UnfallDatum,
                    schein.FK4242);
            }
            else
            {
                NewPackage(
                    scheinData, FieldKey.UeberweisungVonAnderenAerzten,
                    schein.FK4219);
            }

            // The sick-leave end date is copied as stored text, without date formatting.
            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                NewPackage(scheinData, FieldKey.ArbeitsunfaehigkeitBis, schein.FK4220);
            }
            // The referral type and the HSM fields are written only for these two subgroups.
            if (schein.FK4239 == ScheinUntergruppe.ohneArztausweisnurFremdarztHSMAueberweisung ||
                schein.FK4239 == ScheinUntergruppe.Verordnungauftragsleistungenu_unterlaesser)
            {
                // Maps the referral type to a code: lab 4, doctor-to-doctor 1, referral 2. An
                // order becomes 1 in the Verordnung subgroup and 3 in the other. Nothing is
                // written when no type is ticked.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.ALabor:
                        NewPackage(scheinData, FieldKey.ÜberweisungsArt, "4");
                        break;
                    case UeberweisungsArt.ArztZuArztUeberweisung:
                        NewPackage(scheinData, FieldKey.ÜberweisungsArt, "1");
                        break;
                    case UeberweisungsArt.Überweisung:
                        NewPackage(scheinData, FieldKey.ÜberweisungsArt, "2");
                        break;
                    case UeberweisungsArt.Auftrag:
                        if (schein.FK4239 == ScheinUntergruppe.Verordnungauftragsleistungenu_unterlaesser)
                        {
                            NewPackage(scheinData, FieldKey.ÜberweisungsArt, "1");
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.ÜberweisungsArt, "3");
                        }
                        break;
                    default: // nichts angekreuzt
                        break;
                }


                // For the HSM subgroup only, the HSM accident fields follow the same precedence as
                // the general accident fields above: FK4225 with FK4241 or FK4248 first, then the
                // marker from FK4217.
                if (schein.FK4239 == ScheinUntergruppe.ohneArztausweisnurFremdarztHSMAueberweisung)
                {
                    // NEW QSA (ohne ArztAusweis nur Fremdarzt/HSM-Auftrag
                    if (!string.IsNullOrWhiteSpace(schein.FK4225)
                        && (!string.IsNullOrWhiteSpace(schein.FK4241) || !string.IsNullOrWhiteSpace(schein.FK4248)))
                    {
                        SubPackageData hsmUnfallDaten = NewPackage(scheinData, FieldKey.HSMUnfallDaten, schein.FK4225);
                        if (!string.IsNullOrWhiteSpace(schein.FK4241))
                        {
                            NewPackage(hsmUnfallDaten, FieldKey.HSM_UnfallDatum, schein.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(schein.FK4248))
                        {
                            NewPackage(hsmUnfallDaten, FieldKey.HSMVersicherungsfallDatum, schein.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(schein.FK4217))
                    {
                        NewPackage(
                            NewPackage(
                            scheinData, FieldKey.HSM_UnfallKennzeichen, schein.FK4217),
                            FieldKey.HSM_UnfallDatum,
                            schein.FK4241);
                    }
                }

                // FK4229 is written for both subgroups of the outer check, not only the HSM one.
                if (!string.IsNullOrEmpty(schein.FK4229))
                {
                    NewPackage(
                        scheinData, FieldKey.HSM_UnfallTag,
                        schein.FK4229);
                }
            }

            // NEW (FK4234 != null, und es muss eine Detailausgabe erfasst sein
            if (schein.FK4234)
            {
                // FK4235 is the list of recognition notices. ParsePsychoTherapy adds the
                // Psychotherapie marker even when that list is empty.
                ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            // Institutionskennzeichen (IKNR), obligatorisch für Schein mit Kennzeichen 0103, 0104, 0105, 0106
            if ((schein != null) && (schein.FK4204))
            {
                NewPackage(scheinData, FieldKey.Krankenhausfall, "1");
            }

            return scheinData;
        }

        #endregion

        #region 0101

        /// <summary>
        /// "Schein für Ambulante Behandlung"
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Record for outpatient treatment. No early return here, so each field below repeats
            // the null check on schein.
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein0101;

            NewPackage(scheinData, FieldKey.Rechnungsdatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            AmbulanteBehandlung schein = container.Schein as AmbulanteBehandlung;

            // Like the other records, the period is written only when both ends are set; here the
            // end date is checked first.
            if (schein != null && schein.FK4125Bis != null)
            {
                if (schein.FK4125Von != null)
                {
                    NewPackage(
                        scheinData, FieldKey.ZeitraumDesBehandlungsfalls,
                        schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }
            if (schein != null)
                NewOptionalPackage(scheinData, FieldKey.Falldatum, schein.FK4126);
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.TagDerEgfahrt, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // NEW (FK4234 != null, und es muss eine Detailausgabe erfasst sein
            if ((schein != null) && (schein.FK4234))
            {
                ParsePsychoTherapy(schein.FK4235, scheinData);
            }

            // Überweisung zur vor- und nachstationaeren Behandlung
            if ((schein != null) && (schein.FK4236))
            {
                // The pre- and post-inpatient treatment flag (FK4236) is written as "1" only when
                // set, and is never written as "0".
                NewPackage(scheinData, FieldKey.VorUndNachstationaereBehandlung, "1");
            }

            // Institutionskennzeichen (IKNR), obligatorisch für Schein mit Kennzeichen 0103, 0104, 0105, 0106
            if ((schein != null) && schein.FK4204)
            {
                NewPackage(scheinData, FieldKey.Krankenhausfall, "1");
            }

            return scheinData;
        }

        #endregion 0101

        #region Psychotherapie

        /// <summary>
        /// Anerkannte Psychotherapie mit den Anerkennungsbescheiden
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // One Psychotherapie marker, with one child per notice, dated in yyyyMMdd.
            SubPackageData psychotherapieData = NewPackage(scheinData, FieldKey.Psychotherapie, "1");
            foreach (FK4235 bescheid in anerkennungsBescheidDatums)
            {
                SubPackageData bescheidData = NewPackage(psychotherapieData, FieldKey.AnerkennungsbescheidDatum, bescheid.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if (!string.IsNullOrWhiteSpace(bescheid.FK4299))
                {
                    NewPackage(bescheidData, FieldKey.ZuordnungFK4299, bescheid.FK4299);
                }
                if (bescheid.FK4247.HasValue)
                {
                    NewPackage(bescheidData, FieldKey.AntragsdatumFK4247, bescheid.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                // A notice with approved services (FK4244) is written through
                // ParseBewilligteLeistung. A notice without them, or with a null list, goes to
                // ParseNewPTFields instead; the two branches never run together.
                if (bescheid.FK4244 != null && bescheid.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(bescheid, bescheidData);
                }
                else
                {
                    ParseNewPTFields(bescheid, bescheidData);
                }
            }
        }

        #endregion

        #region Parse...

        /// <summary>
        /// Versichertendaten, Kenzeichen
        /// </summary>
        /// <param name="container"></param>
        /// <param name="scheinData"></param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The AKR flag is read once from the cost centre and applies to both diagnosis passes.
            bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;

            // The section order fixes the field order in every certificate record: card and
            // patient, certificate, services, diagnoses, then permanent diagnoses.
            Parse3000(container, scheinData);

            Parse4000(container, scheinData);

            Parse5000(container, scheinData);

            Parse6000(container, scheinData, AKRAktiv);

            Parse3670(container, scheinData, AKRAktiv);

        }

        /// <summary>
        /// Dauerdiagnosen 3670
        /// </summary>
        /// <param name="AKRAktiv"></param>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis pDiagnose in container.PermanentDiagnoses)
            {
                // When AKR is active, only diagnoses marked as billing-relevant are exported. When
                // it is off, all are exported; the condition reduces to !AKRAktiv ||
                // IsAbrechnungsrelevant.
                if (!AKRAktiv || (AKRAktiv && pDiagnose.IsAbrechnungsrelevant))
                {
                    SubPackageData PDiagData = NewPackage(scheinData, FieldKey.Dauerdiagnose_ICD, pDiagnose.PermanentDiagnosis.FK3673);
                    // Here the sureness is always written, unlike Parse6000, which skips None and
                    // undefined values.
                    NewPackage(PDiagData, FieldKey.Diagnosesicherheit, AbstractParserMethod.DiagnosticSurenessToString(pDiagnose.FK3674));
                    if (pDiagnose.FK3675 != SideLocalization.None)
                    {
                        NewPackage(PDiagData, FieldKey.Seitenlokalisation, AbstractParserMethod.SideLocalizationToString(pDiagnose.FK3675));
                    }
                    // Both texts go through AddTo with a length argument of 60, below the
                    // diagnosis package.
                    AddTo(PDiagData, FieldKey.Diagnosetext, pDiagnose.FK3676, 60);
                    AddTo(PDiagData, FieldKey.Diagnoseerlaeuterungstext, pDiagnose.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Diagnosen 6XXX
        /// </summary>
        /// <param name="AKRAktiv"></param>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis diagnose in container.Diagnoses)
            {
                if (!AKRAktiv || (AKRAktiv && diagnose.IsAbrechnungsrelevant))
                {
                    SubPackageData DiagData = NewPackage(scheinData, FieldKey.Diagnosekode, diagnose.CustomDiagnosis.Diagnosis.FK6001);
                    // Sureness is written only when it is set and is a defined enum member. A cast
                    // integer outside the enum is silently left out instead of being converted.
                    if (diagnose.FK6003 != DiagnosticSureness.None && Enum.IsDefined(typeof(DiagnosticSureness), diagnose.FK6003))
                    {
                        NewPackage(DiagData, FieldKey.Diagnosesicherheit, AbstractParserMethod.DiagnosticSurenessToString(diagnose.FK6003));

                    }
                    if (diagnose.FK6004 != SideLocalization.None)
                    {
                        NewPackage(DiagData, FieldKey.Seitenlokalisation, AbstractParserMethod.SideLocalizationToString(diagnose.FK6004));

                    }
                    AddTo(DiagData, FieldKey.Diagnosetext, diagnose.FK6006, 60);
                    AddTo(DiagData, FieldKey.Diagnoseerlaeuterungstext, diagnose.FK6008, 60);


                }
            }
        }

        /// <summary>
        /// Leistungsdaten 5XXX
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit patVisit in container.Leistung.Keys)
            {
                // One service-day package per PatientVisit, keyed by the visit start in yyyyMMdd.
                // Each service of that visit becomes a child.
                SubPackageData leistungsTag = NewPackage(scheinData, FieldKey.Leistungstag, patVisit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[patVisit])
                {
                    SubPackageData lKb = NewPackage(leistungsTag, FieldKey.Leistungsleistungsziffer, leistung.FK5001);

                    // The count is written only for quantities 2 to 999, padded to three digits: 5
                    // becomes "005". A quantity of 1 writes nothing, and 1000 or more also writes
                    // nothing.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        NewPackage(lKb, FieldKey.Leistungsanzahl, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    // These packages are created without a parent (null is passed) and attached to
                    // lKb after the loop. That way their position and nesting are set by the code
                    // after the loop, not by the order of the Zusatzangaben.
                    SubPackageData euroBetrag = null;
                    SubPackageData legKennzeichen = null;
                    SubPackageData zustFachgebeiensch = null;
                    SubPackageData laborArt = null;
                    SubPackageData ldKennzeichen = null;
                    SubPackageData ueberweisungsdatum = null;
                    List<LeistungsZusatz> leistungsGruppen = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> leistungsGruppenPositionen = new List<LeistungsZusatz>();
                    SubPackageData arztId370Bsnr = null;
                    SubPackageData lanr361 = null;
                    SubPackageData zweitLanr = null;
                    SubPackageData zweitUeberweisungsdatum = null;
                    string arztID351_bsnr = null;
                    string arztID352_lanr = null;
                    string zusatztext = null; // for reuse

                    #region zusatztexte reverse map
                    // GetAllZusatztexteForZusatz collects every entry of one kind. The switch
                    // below ignores these kinds, so each is handled exactly once.
                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.Kostenart, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        // The Kostenart text is kept apart and emitted only under the KaufmAngaben
                        // package. Without a KaufmAngaben entry it is not written.
                        legKennzeichen = NewPackage((SubPackageData)null, FieldKey.LeistungLegendeKennzeichen, zusatztext);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.BegründeterAufwand, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        // These three texts are added directly below the service with a chunk
                        // length of 60.
                        AddChunkedDataToPackage(lKb, FieldKey.Leistung_begruendeterAufwand, zusatztext, 60);

                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.GebührenordnungEinheiten, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(lKb, FieldKey.LeistungEinheitenUndPreisstaffel, zusatztext, 60);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.HonorarEuro, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(lKb, FieldKey.LeistungHonorarEuro, zusatztext, 60);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.Tourenkennziffer, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(lKb, FieldKey.LeistungTourenkennziffer, zusatztext, 60);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.Überweisungsdatum, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        // Both referral dates are held back. They are written only below the
                        // matching Lanr361 or ZweitLanr package, and are dropped when that package
                        // is absent.
                        ueberweisungsdatum = NewPackage((SubPackageData)null, FieldKey.Leistung_Ueberweisungsdatum, zusatztext);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.ZweitUeberweisungsdatum, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        zweitUeberweisungsdatum = NewPackage((SubPackageData)null, FieldKey.Leistung_ZweitUeberweisungsdatum, zusatztext);
                    }

                    // For the kinds assigned to local variables, a later entry of the same kind
                    // replaces an earlier one, so only the last Labor_Art, Fachgebiet,
                    // KaufmAngaben and so on is kept.
                    foreach (LeistungsZusatz leistungszusatz in leistung.Zusatzangaben)
                    {
                        switch (leistungszusatz.Zusatzangabe)
                        {

                            case GnrZusatzangabe.Blutentnahmedatum:
                                // ReverseDate is applied to these three date entries; the other
                                // date-like entries are copied as stored.
                                NewPackage(lKb, FieldKey.Leistung_Blutentnahmedatum, ReverseDate(leistungszusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Blutentnahmezeit_von:
                                NewPackage(lKb, FieldKey.Leistung_Blutentnahmezeit_bis, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Erbringuniggueltigvonam_tt_mm_yyyy_z_B__31_03_090:
                                // The month entry is written for every Schein type except
                                // Abrechnungsschein.
                                if (container.Schein.ScheinType != ScheinType.Abrechnungsschein)
                                {
                                    NewPackage(lKb, FieldKey.Buchungsmonat_LA, leistungszusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Erbringuniggueltigvorm_tt_mm_yyyy_z_B_02_01_091:
                                NewPackage(lKb, FieldKey.Bemerkung_LA, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Gebuehrenordnung:
                                NewPackage(lKb, FieldKey.LeistungGebuehrenordnung, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.KomplikationsabhaengigeTeilleistung:
                                NewPackage(lKb, FieldKey.Leistung_KomplikationsabhaengigeTeilleistung, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Laktositoleranz:
                                NewPackage(lKb, FieldKey.LeistungLaktoseintoleranz, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Leerfeld_vormals_Sachkosten:
                                NewPackage(lKb, FieldKey.Leistung_Leistung_LeistungSachkosten, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Tages_Fallzahl:
                                // The daily case count is left-padded to three digits: "7" becomes
                                // "007". Longer texts pass through unchanged.
                                NewPackage(lKb, FieldKey.Leistung_Leistung_FallzahlDes_Tages, leistungszusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.Zusatzangaben_Leistung_Zeit_von_Uhrzeit:
                                NewPackage(lKb, FieldKey.LeistungZeit_von_Uhrzeit, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Zeit_bis_Uhrzeit:
                                NewPackage(lKb, FieldKey.Leistung_Zeit_bis_Uhrzeit, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Arztnummer_vormals_Pr_Teilnehmernummer:
                                NewPackage(lKb, FieldKey.Leistung_Pr_Teilnehmernummer, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Behandlungsdatum:
                                NewPackage(lKb, FieldKey.Leistung_Behandlungsdatum, ReverseDate(leistungszusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Labor_Art:
                                laborArt = NewPackage((SubPackageData)null, FieldKey.LeistungLaborArt, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Leistung_Entgelttarifkennung:
                                ldKennzeichen = NewPackage((SubPackageData)null, FieldKey.LeistungLdKennzeichen, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.KaufmAngaben:
                                arztId370Bsnr = NewPackage((SubPackageData)null, FieldKey.Leistung_KAlegendeKennzeichenKaufmAngaben, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Unter_UrPos_Zusatzgruppe:
                                // Group headers and group positions are gathered first and paired
                                // after the loop by GroupPosition.
                                leistungsGruppen.Add(leistungszusatz);
                                break;
                            case GnrZusatzangabe.Datum_der_Erbringung_tt_mm_yyyy_bei_Auftragsleistung_vom_UE__z_B_31_03_09_bzw_10_06_09:
                                NewPackage(lKb, FieldKey.LeistungDatumDerErbringungBeiAufrtraggsleistung, ReverseDate(leistungszusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.Fachgebiet:
                                zustFachgebeiensch = NewPackage((SubPackageData)null, FieldKey.Leistung_NotfallschluesselZustFachgebiet, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Unterposition_Zusatzgruppe:
                                leistungsGruppenPositionen.Add(leistungszusatz);
                                break;
                            case GnrZusatzangabe.Zeit_von_Uhrzeit:
                                NewPackage(lKb, FieldKey.Leistung_Zeit_von, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.UeberweisungsDatum:
                                NewPackage(lKb, FieldKey.Leistung_EinsendedatumOderUeberweisungsdatum, leistungszusatz.Zusatztext);
                                break;

                            case GnrZusatzangabe.Laborkosten:
                                euroBetrag = NewPackage((SubPackageData)null, FieldKey.LeistungEuroBetrag, leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Lanr361:
                                // An empty text is replaced by a fixed six-character literal, so
                                // the LANR package always carries a value.
                                lanr361 = NewPackage((SubPackageData)null, FieldKey.Leistung_Lanr361, string.IsNullOrEmpty(leistungszusatz.Zusatztext) ? "999999" : leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ZweitLanr:
                                zweitLanr = NewPackage((SubPackageData)null, FieldKey.Leistung_ZweitLanr, string.IsNullOrEmpty(leistungszusatz.Zusatztext) ? "999999" : leistungszusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Anzahl_Intervalle:
                                NewPackage(lKb, FieldKey.LeistungAnzahlIntervalle, leistungszusatz.Zusatztext);
                                break;

                                #region ignore Zusatz handled elsewhere

                            // These kinds are handled by the text collection above or elsewhere,
                            // and are skipped here so they are not written twice.
                            case GnrZusatzangabe.Kostenart:
                            case GnrZusatzangabe.BegründeterAufwand:
                            case GnrZusatzangabe.GebührenordnungEinheiten:
                            case GnrZusatzangabe.HonorarEuro:
                            case GnrZusatzangabe.Tourenkennziffer:
                            case GnrZusatzangabe.Überweisungsdatum:
                            case GnrZusatzangabe.ZweitUeberweisungsdatum:
                            case GnrZusatzangabe.Leistung_Diagnose_gesichert_Verdacht_ausgeschlossen:
                            case GnrZusatzangabe.Leistung_Diagnosen_ICD:
                            case GnrZusatzangabe.Leistung_Diagnosen_Text:
                            case GnrZusatzangabe.LeistungKommentar:
                            case GnrZusatzangabe.Leistung_Ort_Grund_Die_Leistung_kann_nach_den_Regeln:
                            case GnrZusatzangabe.Leistung_Ort_Grund_Die_Leistung_wird_ausserhalb_der_PVS:
                            case GnrZusatzangabe.Leistung_Ort_Grund_Die_Leistung_wird_beim_Patienten_ambu:
                            case GnrZusatzangabe.Leistung_Ort_Grund_Die_Leistung_wird_im_Zentrallabor_erbr:
                            case GnrZusatzangabe.Leistung_Ort_Grund_Die_Leistung_wird_ohne_persoenlichen_:
                            case GnrZusatzangabe.Leistung_Ort_Grund_noch_frei:
                            case GnrZusatzangabe.Leistung_Ort_Grund_Die_Leistung_wird_am_Wochenende_genau:
                            case GnrZusatzangabe.Leistungstag_Digiloge:
                            case GnrZusatzangabe.Fortbildungspunkte:
                                #endregion
                                break;
                            case GnrZusatzangabe.Notfallzuschlag_nach_Notf_GebO_seit_01_04_09:
                                // Only for this Schein type, and only while the certificate has no
                                // Behandlungsdatum yet. The first non-empty entry sets the date at
                                // certificate level, and later ones in any service are skipped.
                                if (container.Schein.ScheinType == ScheinType.Integriteklinisch_ambulanteVersorgungLSScheinMitZusatzliste)
                                {
                                    if (!System.Linq.Enumerable.Any<SubPackageData>(scheinData.SubPackages, spd => spd.Field == FieldKey.Behandlungsdatum)
                                        && !string.IsNullOrEmpty(leistungszusatz.Zusatztext))
                                    {

                                        string behandlungsdatum = DateUtils.ReverseDate(leistungszusatz.Zusatztext, false);
                                        NewPackage(scheinData, FieldKey.Behandlungsdatum, behandlungsdatum);
                                    }
                                }

                                break;

                            case GnrZusatzangabe.Asv_Bsnr:
                                // The ASV BSNR and LANR are only remembered. They are written
                                // below the KaufmAngaben package, and only when the service has an
                                // ASV number and both values are present.
                                arztID351_bsnr = leistungszusatz.Zusatztext;
                                break;

                            case GnrZusatzangabe.Asv_Lanr:
                                arztID352_lanr = leistungszusatz.Zusatztext;
                                break;

                            default:
                                break;
                        }
                    }
                    #endregion

                    // The KaufmAngaben package carries the held-back Kostenart text and the ASV
                    // pseudo numbers before it is appended, so it is complete before it is
                    // attached to the service.
                    if (arztId370Bsnr != null)
                    {
                        if (legKennzeichen != null)
                        {
                            AddChunkedDataToPackage(arztId370Bsnr, FieldKey.LeistungLegendeKennzeichen, legKennzeichen.Value, 60);
                        }
                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(arztID351_bsnr) && !string.IsNullOrEmpty(arztID352_lanr))
                        {
                            NewPackage(arztId370Bsnr, FieldKey.ASV_Pseudo_BSNR, arztID351_bsnr);
                            NewPackage(arztId370Bsnr, FieldKey.ASV_Pseudo_LANR, arztID352_lanr);
                        }
                        lKb.SubPackages.AddLast(arztId370Bsnr);
                    }


                    if (zustFachgebeiensch != null)
                    {

                        // The lab type is written only as a child of the Fachgebiet package, and
                        // the tariff code only as a child of the euro amount. Without their parent
                        // they are dropped.
                        if (laborArt != null)
                            zustFachgebeiensch.SubPackages.AddLast(laborArt);

                        lKb.SubPackages.AddLast(zustFachgebeiensch);
                    }

                    if (euroBetrag != null)
                    {

                        if (ldKennzeichen != null)
                        {
                            euroBetrag.SubPackages.AddLast(ldKennzeichen);
                        }
                        lKb.SubPackages.AddLast(euroBetrag);
                    }
                    if (lanr361 != null)
                    {
                        if (ueberweisungsdatum != null)
                        {
                            AddChunkedDataToPackage(lanr361, FieldKey.Leistung_Ueberweisungsdatum, ueberweisungsdatum.Value, 60);
                        }
                        lKb.SubPackages.AddLast(lanr361);
                    }
                    if (zweitLanr != null)
                    {
                        if (zweitUeberweisungsdatum != null)
                        {
                            AddChunkedDataToPackage(zweitLanr, FieldKey.Leistung_ZweitUeberweisungsdatum, zweitUeberweisungsdatum.Value, 60);
                        }
                        lKb.SubPackages.AddLast(zweitLanr);
                    }

                    foreach (LeistungsZusatz leistungszusatz in leistungsGruppen)
                    {
                        var subpackage = NewPackage(lKb, FieldKey.Leistung_ZusatzgruppenAktenzeichen, leistungszusatz.Zusatztext);
                        // Each group header takes the first position with the same GroupPosition.
                        // The position is removed, so it cannot also attach to a later header with
                        // an equal number. Positions without a header are not written.
                        for (int i = 0; i < leistungsGruppenPositionen.Count; i++)
                        {
                            if (leistungszusatz.GroupPosition == leistungsGruppenPositionen[i].GroupPosition)
                            {
                                NewPackage(
                                    subpackage, FieldKey.Leistung_Zusatzgruppenklartext,
                                    leistungsGruppenPositionen[i].Zusatztext);
                                leistungsGruppenPositionen.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // Schreibe je nach Scheingruppe die BSNR und LANR der Organisationseinheit 
                    // in die entsprechenden Leistungspositionsdaten der Leistungen hinein
                    string leistungspositionsbsnr = GetBSNRForLeistung(leistung);
                    // For these three Schein types, the ASV hospital IK number and the hospital
                    // pseudo LANR replace the BSNR and LANR when present. Every other type always
                    // gets the BSNR and LANR.
                    if (container.Schein.ScheinType == ScheinType.Unbelegteswirtschaftlichschein || container.Schein.ScheinType == ScheinType.Integriteklinisch_ambulanteVersorgungLSScheinMitZusatzliste || container.Schein.ScheinType == ScheinType.DurchgaengigestationaereVersorgungLSScheinMitZusatzliste)
                    {
                        if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
                        {
                            NewPackage(lKb, FieldKey.ASV_Pseudo_IKNR, leistung.IKNrASVHospital);
                        }
                        else
                        {
                            NewPackage(lKb, FieldKey.LeistungArztID370BSNR, leistungspositionsbsnr);
                        }

                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                        {
                            NewPackage(lKb, FieldKey.Leistung_PseudoLANR_Krankenhaus, leistung.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(lKb, FieldKey.LeistungArztID351LANR, leistung.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(lKb, FieldKey.LeistungArztID370BSNR, leistungspositionsbsnr);
                        NewPackage(lKb, FieldKey.LeistungArztID351LANR, leistung.Lanr);
                    }

                    if (!string.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(lKb, FieldKey.PatientAsvTeilnahmeNummer, leistung.ASVNr);
                    }



                }
            }

        }

        /// <summary>
        /// Packagesd Schein 4XXX
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Set when the card has a read date. It then enables the fallback validity date and
            // the insurer name below.
            bool anForExt = false; // flag for cdm version check

            NewPackage(scheinData, FieldKey.Quartal, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Versichertennummer, container.KVK.VKNR);
            // KtabToString receives FK4106, the special person group and the read date together.
            NewPackage(scheinData, FieldKey.Versichertenart, AbstractParserMethod.KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.Zulassungsnummerdeslesegeraets, container.KVK.ReaderApprovalNumber.Trim());
            }
            if (container.KVK.LastRead != null)
            {
                anForExt = true;
                NewPackage(scheinData, FieldKey.Leseformulardatum, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.Gueltigkeitsdatumdeslesedatenstoffels, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (anForExt && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                string tmp = "20111001";
                NewPackage(scheinData, FieldKey.Gueltigkeitsdatumdeslesedatenstoffels, tmp);
            }
            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.GueltigkeitsdatumendedesKVKAusweises, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            var tmpIK = container.KVK.IK;
            // A seven-character IK is given the prefix "10", so "1234567" becomes "101234567".
            // Other lengths, null and empty pass through unchanged.
            if (!string.IsNullOrEmpty(tmpIK) && tmpIK.Length == 7)
            {
                tmpIK = "10" + tmpIK;
            }
            NewPackage(scheinData, FieldKey.Kostentraeger, tmpIK);
            if (anForExt)
            {
                var tmpKvName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(tmpKvName))
                {
                    // The insurer name is written only for read cards. It is trimmed and cut to 45
                    // characters.
                    if (tmpKvName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.Kostenträgerabrechnungsbereich, tmpKvName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.Kostenträgerabrechnungsbereich, tmpKvName.Trim());
                    }
                }
            }
            String tmpBeP = _EgkKV;
            if (container.KVK.BesPersonengruppe != Beo.PatientManagement.BesonderePersonengruppe.None)
            {
                // Uses the numeric enum value formatted with two digits: group 4 becomes "04".
                // None keeps the "00" default, so the field is always present.
                tmpBeP = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.BesondererPersonenkreis, tmpBeP);
            String tmpDMP = _EgkKV;
            if (container.KVK.DmpKennzeichen != Beo.PatientManagement.DMPKennzeichen.None)
            {
                tmpDMP = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.DMPKennzeichnung, tmpDMP);

            NewPackage(scheinData, FieldKey.Gebuehrenordnung, AbstractParserMethod.GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbstractParserMethod.AbrechnungsGebietToString(container.Schein.FK4122));
            if (container.Schein.FK4123 != Beo.ScheinManagement.PersonenKreis.None)
            {
                NewPackage(scheinData, FieldKey.Personenkreis, AbstractParserMethod.PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are removed from FK4124: "12-345" becomes "12345".
                string fk4124 = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.BetriebsstaettenNummer, fk4124);
            }


            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.NotfallLabor, "1");
            }

            NewPackage(scheinData, FieldKey.ScheingruppenuUntergruppen, ScheinSubGroupToString(container.Schein.FK4239));
            // The contact placement package is skipped when it is null or one of the two Leerkode
            // values. Otherwise it holds the enum's numeric value as text.
            if (container.Schein.VermittlungsArt4103 != null
                && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.LeerkodeLeistungZaehlt0
                && container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.LeerkodeLeistungZaehlt1)
            {
                var tracingPackage = NewPackage(scheinData, FieldKey.Kontaktvermittlung_N_KontaktinklAufnahme,
                    ((int)container.Schein.VermittlungsArt4103.Value).ToString());

                Quarter fk4101 = new Quarter(container.Schein.FK4101);
                Quarter quarter = new Quarter(QuarterIndex.Q4, 2020);

                // Code and contact date are added only for certificates from the fixed comparison
                // quarter onwards, only for the three listed placement types, and only when both
                // values are present.
                if (fk4101 >= quarter)
                {
                    // Für diese KAArten müssen zusätzliche Daten an die Kassen übermittelt werden.
                    if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Zalvinia
                        || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.Fallgruppenabhaengiges_Tracing
                        || container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.GueltigerImpfCode)
                    {
                        if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114)
                            && container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                        {
                            NewPackage(tracingPackage, FieldKey.Kontaktvermittlung_Code, container.Schein.VermittlungsCode4114);
                            NewPackage(tracingPackage, FieldKey.Kontaktvermittlung_KosKontaktinklAufnahmeDatum, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                        }
                    }
                }

                // The free text is added in chunks of 60 below the placement package, regardless
                // of the quarter.
                if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                {
                    AddChunkedDataToPackage(tracingPackage, FieldKey.Kontaktvermittlung_KosKontaktinklAufnahmeText, container.Schein.InfoVermittlungsArt4105, 60);
                }
            }
        }

        /// <summary>
        /// Packages KVK 3XXX
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            String sScheinnummer = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Accepted member ID formats: 6 to 12 digits for the old card, or one capital letter
            // followed by 9 digits for the eGK. A mismatch throws.
            String patternKvk = "^\\d{6,12}$";
            String patternEkvk = "^[A-Z]\\d{9}$";
            bool lastReadTrue = false;
            // Patient number and certificate id are written through NewOptionalPackage.
            NewOptionalPackage(scheinData, FieldKey.PatientID, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.Scheinnummer, sScheinnummer);
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                // Affix, prefix and title longer than 20 characters are cut untrimmed; shorter
                // ones are trimmed, except the prefix.
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.SchutzvermerkWitwenNamenszusatz, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.SchutzvermerkWitwenNamenszusatz, kvk.NameAffix.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Praefix, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Praefix, kvk.Vorsatzwort);
                }
            }
            // Name and FirstName are read through Length without a null check, so both are
            // expected to be non-null.
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.PatientNachname, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.PatientNachname, kvk.Name);
            }
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.PatientVorname, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.PatientVorname, kvk.FirstName);
            }
            NewPackage(scheinData, FieldKey.Geburtsdatum, kvk.DateOfBirthForADT(true));
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.AkdemischerTitel, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AkdemischerTitel, kvk.Title.Trim());
                }
            }
            // Builds "Name, FirstName" for the error message. With only one part present, no comma
            // is added.
            String sPatientOnError = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                sPatientOnError = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (sPatientOnError.Length > 0)
                {
                    sPatientOnError += ", ";
                }
                sPatientOnError += kvk.FirstName;
            }
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (kvk.CardType != KVKCardType.Invalid)
                {
                    // A card ID that matches the eGK pattern is written unless it equals a fixed
                    // ID (compared case-insensitively). That ID then falls to the digit pattern,
                    // which it cannot match, so it throws.
                    if (Regex.IsMatch(kvk.MembershipID, patternEkvk) && String.Compare(kvk.MembershipID, "T555558879", true) != 0)
                    {
                        NewPackage(scheinData, FieldKey.VersichertenID__KVK, kvk.MembershipID);
                        if (kvk.LastRead != null)
                        {
                            // The CDM version is written only for read cards when FixCDMVersion
                            // returns a non-empty value. lastReadTrue records that, for the WLC
                            // default further down.
                            string version = FixCDMVersion(kvk.CDMVersion, false);
                            if (!string.IsNullOrEmpty(version))
                            {
                                NewPackage(scheinData, FieldKey.CDMVersion, version);
                                lastReadTrue = true;
                            }
                        }
                        if ((kvk.VSDMUpdateData != null) && (kvk.VSDMUpdateData.Count > 0))
                        {
                            // VSDMDataUtil picks one update record from the list for the card's
                            // quarter. Its timestamp in yyyyMMddHHmmss becomes the parent, with
                            // status, and with error code and checksum only when present.
                            eGKVSDMData bestVSDMContainer = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                            if (bestVSDMContainer != null)
                            {
                                SubPackageData vsdmPackage = NewPackage(scheinData, FieldKey.eGKVSDDAUpdateTimestamp, bestVSDMContainer.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                NewPackage(vsdmPackage, FieldKey.eGKVSDDAUpdateStatus, bestVSDMContainer.StatusVSDUpdate.ToString());
                                if (bestVSDMContainer.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(vsdmPackage, FieldKey.eGKVSDDAUpdateErrorCode, bestVSDMContainer.ErrorCodeVSDUpdate.ToString());
                                }
                                if (!string.IsNullOrWhiteSpace(bestVSDMContainer.CheckSumVSDUpdate))
                                {
                                    NewPackage(vsdmPackage, FieldKey.eGKCheckSumme, bestVSDMContainer.CheckSumVSDUpdate);
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(kvk.MembershipID, patternKvk))
                    {
                        NewPackage(scheinData, FieldKey.VersichertenID__KVK, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, sPatientOnError));
                    }
                }
                else
                {
                    // A card of type Invalid accepts only the old-card digit pattern, even when
                    // the ID looks like an eGK number.
                    if (Regex.IsMatch(kvk.MembershipID, patternKvk))
                    {
                        NewPackage(scheinData, FieldKey.VersichertenID__KVK, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, sPatientOnError));
                    }
                }
            }

            // Street (46), house number (9) and address addition (40) are trimmed and kept when
            // short enough, and cut untrimmed when longer.
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.Strasse, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Strasse, kvk.StreetOhneHN.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.Hausnummer, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Hausnummer, kvk.Hausnummer.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.AnschriftZusatz, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AnschriftZusatz, kvk.AnschriftZusatz.Trim());
                }
            }
            string tmpZipCode = kvk.ZipCodeSubstitute;
            // VerifyZipCodeAndSubstitution may change the substitute through ref. The result is
            // used only when the Schein has no FK4106 value (Ktab.None); otherwise the card's own
            // ZipCode is used.
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref tmpZipCode);
            if (!string.IsNullOrEmpty(tmpZipCode) && !string.IsNullOrEmpty(tmpZipCode.Trim()) && container.Schein.FK4106 == Ktab.None)
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, tmpZipCode.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);
            }
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.Wohnort_Laengste_Einzelzustellung, kvk.WLC.Trim());
            }
            else
            {
                // Without a WLC value, "D" is written only when a CDM version was written above
                // and no P.O. box WLC is set.
                if (lastReadTrue && (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim())))
                {
                    NewPackage(scheinData, FieldKey.Wohnort_Laengste_Einzelzustellung, "D");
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
                NewPackage(scheinData, FieldKey.PostleitzahlPostfach, kvk.PostfachZipCode.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.WohnortPostfacht, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.WohnortPostfacht, kvk.PostfachCity.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // CleanPostfachString normalizes the P.O. box first. The result is cut to 8
                // characters, or trimmed when shorter.
                string cleanedPostfach = CleanPostfachString(kvk.Postfach);
                if (cleanedPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Postfacht, cleanedPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfacht, cleanedPostfach.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.Wohnort_Laengste_Einzelzustellung_Postfach, kvk.PostfachWLC.Trim());
            }
            // A WOP of at most two characters is used trimmed. Otherwise "00" is written when
            // CompareCDMVersion ranks the card's version at or above 5.2.0, and nothing is written
            // for older or missing versions.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.Wohnort_Postort, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.Wohnort_Postort, _EgkKV);
            }
            // Insured status maps to 1, 3 or 5. Any other InsurantType value writes no status
            // field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Insurant:
                    NewPackage(scheinData, FieldKey.Versichertenstatus, "1");
                    break;
                case InsurantTypes.Member:
                    NewPackage(scheinData, FieldKey.Versichertenstatus, "3");
                    break;
                case InsurantTypes.Dependent:
                    NewPackage(scheinData, FieldKey.Versichertenstatus, "5");
                    break;
            }
            // Every gender writes a field: W, M, X, D, or U for any value not listed.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "W");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "M");
                    break;
                case GenderDef.Alien:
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

        #endregion

    }

}
