/*
 * Turns the accounting data of one quarter into the nested field packages of a billing file. It
 * builds ADT and container session frames, a BESA header of the BSNRs involved, an RVSA block per
 * BSNR, and one case record per Schein in the four variants 0101 to 0104. Each Parse method
 * creates a PackageData of a fixed type and fills it through NewPackage, NewOptionalPackage, AddTo
 * and AddChunkedDataToPackage, and the order of those calls is the order of the fields in the
 * package. The four case parsers first run ParseCommonPackages, which appends patient and card
 * data, case data, services with their additions, and both diagnosis lists. After that each parser
 * adds the fields of its own Schein type. ParseRvsa also queries round-robin certificates from the
 * database and reads per-site settings from the property service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Common;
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
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Writes the packages of the billing file for the quarter given in _quarterString: session
    /// frames, BESA and RVSA headers, and the case records 0101 to 0104.
    /// </summary>
    class ParserMethod42023 : AbstractParserMethod
    {
        /// <summary>
        /// Only ParseBesa reads this. It turns the text into a Quarter object for the 0201 BSNR
        /// entries, while ParseAdt0 takes its quarter from the configuration instead.
        /// </summary>
        const string _quarterString = "42023";
        const string _EgkFlag = "1";
        /// <summary>
        /// Used in two ways: as the literal two-character default written for an undefined special
        /// group, DMP flag or WOP, and in Parse4000 as a custom numeric format whose zeros are
        /// digit placeholders. Changing it changes both the default value and the padding width.
        /// </summary>
        const string _EgkKV = "00";

        /// <summary>
        /// Adds no state of its own. Both arguments are only handed to the base class, and the
        /// methods read them back through CurrentAccountingConfig and CurrentCostCenter.
        /// </summary>
        public ParserMethod42023(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
        {
        }

        /// <summary>
        /// The ADT session end carries no fields. Only its package type marks it, matching the
        /// start frame built by ParseAdt0.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData adt = new PackageData();
            adt.Type = PackageDataType.SESSIONEND_ADT;
            return adt;
        }

        /// <summary>
        /// Builds the ADT session start from adt0Info, the receiver derived from the BSNR, today's
        /// date and the configured quarter, writing the fields in the order of the calls below.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData adt = new PackageData();
            adt.Type = PackageDataType.SESSIONSTART_ADT;
            NewPackage(adt, FieldKey.ABRECHNUNGSINSTITUTSKENNZEICHEN, adt0Info.KbvNumber);
            // The receiver is not part of adt0Info. It comes from GetEmpfaenger9102FromBSNR,
            // called with true.
            NewPackage(adt, FieldKey.RECHNUNGSEMPFAENGER, GetEmpfaenger9102FromBSNR(true));
            NewPackage(adt, FieldKey.SOFTWARE_HERSTELLER, adt0Info.FK9212);
            NewPackage(adt, FieldKey.VERSANDART, adt0Info.Fk0102);
            NewPackage(adt, FieldKey.PRUEFNUMMER, adt0Info.Fk0121);
            NewPackage(adt, FieldKey.ABRECHNUNGSZEITRAUM, adt0Info.Fk0122);
            NewPackage(adt, FieldKey.ERSTELLUNGSDATUM, adt0Info.Fk0123);
            NewPackage(adt, FieldKey.ERSTELLUNGSZEIT, adt0Info.Fk0124);
            // Optional fields are added only when non-empty. The others are always written, even
            // when empty.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
                NewPackage(adt, FieldKey.ERRORCODE, adt0Info.Fk0125);
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
                NewPackage(adt, FieldKey.IKNR_TERMINALBETREIBER, adt0Info.Fk0111);
            // The contribution flags FK0126 to FK0130 and FK0103 go in unconditionally, with the
            // optional fields interleaved between them. Moving a call moves the field within the
            // frame.
            NewPackage(adt, FieldKey.BEITRAGSKENNZEICHEN_HZV, adt0Info.Fk0126);
            NewPackage(adt, FieldKey.BEITRAGSKENNZEICHEN_BV, adt0Info.Fk0127);
            NewPackage(adt, FieldKey.BEITRAGSKENNZEICHEN_AOPP_BEWERTET, adt0Info.Fk0128);
            NewPackage(adt, FieldKey.BEITRAGSKENNZEICHEN_AOPP_BEWERTET_AM, adt0Info.Fk0129);
            NewPackage(adt, FieldKey.BEITRAGSKZ_EM_HZV_EINSCH, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
                NewPackage(adt, FieldKey.BEITRAGSKZ_FORTBILDUNG_2006, adt0Info.Fk0131);
            NewPackage(adt, FieldKey.BEITRAGSKZ_QUELLE2006, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
                NewPackage(adt, FieldKey.REFERENZ_NR_KBV_ABRECHNUNGSSOFTWARE, adt0Info.Fk0132);
            // Invariant culture keeps yyyyMMdd in Gregorian calendar and Western digits whatever
            // the server culture, e.g. "20231105".
            NewPackage(adt, FieldKey.GENERIERUNGSDATEITAGESDATUM, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The accounting quarter comes from the configuration, while BESA uses this class's
            // fixed quarter string.
            NewPackage(adt, FieldKey.ABRECHNUNGSQUARTAL, CurrentAccountingConfig.Quartal.ToString());
            // The attachment file and structure description go through NewOptionalPackage rather
            // than through the explicit empty checks used for the other optional fields above.
            NewOptionalPackage(adt, FieldKey.ANLAGENDATEI, adt0Info.FK9250);
            NewOptionalPackage(adt, FieldKey.STRUKTUR_KURZBESCHREIBUNG, adt0Info.FK9251);
            return adt;
        }

        /// <summary>
        /// Container session start with three fields: today's date, and the encoding sign and list
        /// of contained packages exactly as the caller passes them.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData con = new PackageData();
            con.Type = PackageDataType.SESSIONSTART_CON;
            // Only the date part is written, in the same invariant yyyyMMdd form as the ADT frame.
            NewPackage(con, FieldKey.ERSTELLUNGSZEITPUNKT, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(con, FieldKey.ZEICHENSATZSTEUERUNG, destEncodingSign);
            NewPackage(con, FieldKey.ENTHALTENE_DATENPAKETE, containedPackages);
            return con;
        }

        /// <summary>
        /// Like ParseAdt9, a field-less end marker, here for the container session.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            PackageData con = new PackageData();
            con.Type = PackageDataType.SESSIONEND_CON;
            return con;
        }

        /// <summary>
        /// No practice package is built for this format. The result is always null.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// The BESA header lists the site data of the BSNRs found in scheine: first the 0201 group,
        /// then the 0213 group, each filled by the helpers of those names.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData besa = new PackageData
            {
                Type = PackageDataType.CASESTART_BESA
            };
            // Uses the fixed quarter string of this class, not the configured quarter.
            ParseBSNRs0201(besa, scheine, new Quarter(_quarterString));
            // Appended after the 0201 entries. The call order is the order inside the package.
            ParseBSNRs0213(besa, scheine);
            return besa;
        }

        /// <summary>
        /// Builds one receiver entry per BSNR that appears in scheine. Each entry states whether
        /// participation was applied and, if so, the use mode, the active aids and the certified
        /// GOPs of that BSNR's cost center. Throws when a BSNR has no reachable cost center.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Ermitteln aller vorkommenden BSNR und den jeweils verwendeten LANRs
            var bsnrLanrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            // Stays null when no BSNR/LANR pair is found, so no RV package is produced.
            PackageData retVal = null;
            if (bsnrLanrs.Count > 0)
            {
                // One context serves both the global certificate query and the per-site queries
                // inside the loop, and it is disposed when the block ends, also on the exception
                // path.
                using (DbContext db = new DbContext())
                {
                    // Holen der GOPs der RV_Zertifikate
                    var rvZertifikate = new RoundRobinData(db).GetRVCertificates(0, "", new long[] { 0 }, DateTime.MinValue);
                    // Only the GOP values of the certificates are needed here. Duplicates are
                    // dropped so each GOP is kept once for the lookup below.
                    List<string> certifiedGOPs = new List<string>();
                    foreach (var certifiedGOP in rvZertifikate)
                    {
                        if (!certifiedGOPs.Contains(certifiedGOP.GOP))
                            certifiedGOPs.Add(certifiedGOP.GOP);
                    }
                    // Passt eine der RV_Zertifikat-GOPs auf eine Leistung?
                    bool curLeistungIsRvRelevant = false;
                    // Relevance is decided once, over every service of every Schein. One certified
                    // GOP anywhere marks every participating BSNR as applied ("1"), not just the
                    // BSNR that billed it.
                    foreach (KVKScheinContainer schein in scheine)
                    {
                        // Leistung maps each appointment to its list of services, so the values
                        // are scanned without regard to date.
                        foreach (List<Leistung> leistungen in schein.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungen)
                            {
                                // Matching is exact string equality between a certified GOP and
                                // the service's FK5001.
                                if (certifiedGOPs.Contains(leistung.FK5001))
                                {
                                    curLeistungIsRvRelevant = true;
                                    // The three breaks leave all loops at the first match. The
                                    // flag is never reset to false afterwards.
                                    break;
                                }
                            }
                            if (curLeistungIsRvRelevant)
                                break;
                        }
                        if (curLeistungIsRvRelevant)
                            break;
                    }
                    // From here on a non-null package is returned unless an exception is thrown,
                    // even if every BSNR ends up with only the "0" flag.
                    retVal = new PackageData();
                    retVal.Type = PackageDataType.CASESTART_RVSA;
                    // The key is the BSNR. The inner LANR dictionary is not read in this block.
                    foreach (KeyValuePair<string, Dictionary<string, long>> bsnrAndLAnr in bsnrLanrs)
                    {
                        // A null result is treated as the user having no access to that site, and
                        // the else branch turns it into an exception.
                        CostCenter bsnrCC = FindCostCenterByBSNR(bsnrAndLAnr.Key);
                        if (bsnrCC != null)
                        {
                            // The BSNR itself is the value of the receiver entry. All flags, USE
                            // entries and GOP entries of that site are children of it.
                            var rvBase = NewPackage(retVal, FieldKey.RECHNUNGSEMPFAENGER_RV, bsnrAndLAnr.Key);
                            // Settings are read per cost center of the BSNR, so participation,
                            // unit use and materials can differ between sites in one file.
                            IPropertyContainer prop = PropertyServiceProvider.PropertyService.GetPropertyContainer(((CostCenterBase)bsnrCC).ID, UncPathHelper.BuildDbsUncPath(@"/RoundRobin/"), true);
                            // The second arguments are the defaults used here: no participation,
                            // unit use 0 and an empty materials string.
                            bool rvParticipation = prop.GetBoolean(@"RV_Participation", false);
                            long unitUse = prop.GetInt64(@"RV_UnitUse", 0);
                            // RV_Materials holds one flag per material, separated by '|'. An empty
                            // setting splits into a single empty entry, so no material counts as
                            // active.
                            string[] activeMaterials = prop.GetString(@"RV_Materials", string.Empty).Split(new char[] { '|' });
                            // Both conditions must hold. Participation configured for the site
                            // without any certified GOP in the file, or the reverse, leads to the
                            // "0" branch.
                            if (rvParticipation && curLeistungIsRvRelevant)
                            {
                                var rvParticipationPackage = NewPackage(rvBase, FieldKey.RECHNUNGSEMPFAENGER_RV_BEANTRAGT, @"1");
                                // Result type filter {0}, the same as in the global query. Only
                                // the cost center ID differs.
                                long[] rvResultType = new long[] { 0 };
                                // Unlike the first query, this one is limited to the ID of this
                                // BSNR's cost center, so each site lists only its own
                                // certificates.
                                var rvCertificats = new RoundRobinData(db).GetRVCertificates(((CostCenterBase)bsnrCC).ID, "", rvResultType, DateTime.MinValue);
                                // When participation is applied but this cost center has no
                                // certificates, only the applied flag "1" is written, with no USE
                                // or GOP children.
                                if (rvCertificats != null && rvCertificats.Count > 0)
                                {
                                    // With unit use 0 only the USE entry with value "0" is
                                    // written. Aid kinds are listed only for a non-zero unit use.
                                    if (unitUse == 0) // Entweder USE1 oder USE2
                                    {
                                        NewPackage(rvParticipationPackage, FieldKey.RECHNUNGSEMPFAENGER_RV_USE_ART, unitUse.ToString());
                                    }
                                    else // Entweder USE2
                                    {
                                        // For a non-zero unit use, each type-2 certificate whose
                                        // material is flagged "1" adds the aid kind, with its
                                        // supplier beneath it, under the USE entry.
                                        var useData = NewPackage(rvParticipationPackage, FieldKey.RECHNUNGSEMPFAENGER_RV_USE_ART, unitUse.ToString());
                                        for (int i = 0; i < rvCertificats.Count; i++)
                                        {
                                            if (rvCertificats[i].Typ == 2) // Hilfsmitteldaten finden und hinterlegen
                                            {
                                                // Same one-based flag lookup as in the GOP loop
                                                // below. With RV_Materials "0|1", only MaterialID 2
                                                // reads a "1" and adds an aid entry.
                                                if (activeMaterials.Length - 1 >= rvCertificats[i].MaterialID - 1
                                                    && activeMaterials[rvCertificats[i].MaterialID - 1] == @"1")
                                                {
                                                    // The inner call creates the aid kind under the USE
                                                    // entry and returns it. The outer call then adds the
                                                    // supplier beneath that aid kind.
                                                    NewPackage(NewPackage(useData, FieldKey.RECHNUNGSEMPFAENGER_RV_USE_HILFSMITTEL_ART, rvCertificats[i].Unittyp), FieldKey.RECHNUNGSEMPFAENGER_RV_USE_HILFSMITTEL_LIEFERANT, rvCertificats[i].Manufacturer);
                                                }
                                            }
                                        }
                                    }
                                    // This loop runs in both unit-use modes, so the GOP entries
                                    // always follow the USE entry under the participation flag.
                                    for (int i = 0; i < rvCertificats.Count; i++)
                                    {
                                        // finalTyp stays 0 unless the material's flag is "1". With
                                        // unit use 0, a type-2 certificate is also reported as 0,
                                        // so only the types allowed by the chosen use mode reach
                                        // the file.
                                        long finalTyp = 0;
                                        // MaterialID is treated as one-based here: with
                                        // RV_Materials "1|0|1", MaterialID 2 reads flag index 1,
                                        // which is "0", so the certificate is reported with type
                                        // 0. An ID past the end of the flag list also yields 0.
                                        long materialID = rvCertificats[i].MaterialID - 1;
                                        if (activeMaterials.Length - 1 >= materialID && activeMaterials[materialID] == @"1")
                                        {
                                            if (unitUse == 0 && rvCertificats[i].Typ == 2) // Entweder USE1 oder USE2
                                            {
                                                finalTyp = 0;
                                            }
                                            else
                                            {
                                                finalTyp = rvCertificats[i].Typ;
                                            }
                                        }
                                        // Every certificate gets a GOP entry, even when its
                                        // material is inactive. Only its type value drops to 0.
                                        NewPackage(NewPackage(rvParticipationPackage, FieldKey.RECHNUNGSEMPFAENGER_RV_USE_GOP, rvCertificats[i].AnalytID), FieldKey.RECHNUNGSEMPFAENGER_RV_GOP_TITEL
                                            , finalTyp.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Written when the site does not participate or no certified GOP
                                // appears in any Schein. No children follow.
                                NewPackage(rvBase, FieldKey.RECHNUNGSEMPFAENGER_RV_BEANTRAGT, @"0");
                            }
                        }
                        else
                        {
                            // A BSNR whose cost center cannot be found aborts the whole package
                            // instead of writing a partial RV block.
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }
            // Null only when no BSNR/LANR pair was found.
            return retVal;
        }

        /// <summary>
        /// Emergency case record. Unlike 0101 to 0103 it writes no treatment day and no delivery
        /// day. A Schein that is not a NotfallSchein yields only the common packages.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.CASE_0104;
            var notfall = container.Schein as NotfallSchein;
            if (notfall != null)
            {
                // The follow-up range is written only when both bounds are set, as 16 characters.
                if (notfall.FK4125Von.HasValue)
                {
                    if (notfall.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.DIE_BEHANDLUNG_FOLGT_IM_QUARTAL
                              , notfall.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notfall.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (notfall != null)
            {
                NewOptionalPackage(scheinData, FieldKey.GROUPTMARKER, notfall.FK4126);
                // Unlike FK4126, FK4243 is not passed through NewOptionalPackage.
                NewPackage(scheinData, FieldKey.SPECIAL_AREAS_RELEVANT_INFORMATIONS_NOTFALL, notfall.FK4243);
            }
            return scheinData;
        }

        /// <summary>
        /// Record 0103 for a BelegaerztlicheBehandlung: common packages, treatment day and delivery
        /// day for any Schein, then the order, diagnosis, treatment periods and fee flag of that
        /// Schein type.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.CASE_0103;
            var behandlung = container.Schein as BelegaerztlicheBehandlung;
            // The treatment day is the Schein's creation date. It is written before the type
            // check, so every Schein type gets it.
            NewPackage(scheinData, FieldKey.BEHANDLUNGSTAG, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (behandlung != null)
                NewOptionalPackage(scheinData, FieldKey.GROUPTMARKER, behandlung.FK4126);
            // The delivery day comes from the patient, not the Schein, so it is also written for
            // other Schein types.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.ENTBINDUNGSTAG, ((DateTime)container.Patient.DayOfDelivery).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // Other Schein types end here with the common packages, treatment day and delivery day
            // only.
            if (behandlung == null)
            {
                return scheinData;
            }
            // For patient transport billing, the diagnosis/strategy pair is written even when
            // empty. Otherwise it is written only when FK4218 has text.
            if (behandlung.FK4239 == ScheinUntergruppe.Krankentransportabrechnung)
            {
                // In this record the order number and both lab texts are passed only for patient
                // transport billing. Other subgroups do not write them at all.
                AddTo(scheinData, FieldKey.AUFTRAGSNUMMER, behandlung.FK4205, 60);
                AddTo(scheinData, FieldKey.SONSTIGE_ANGABEN_LABOR, behandlung.FK4207, 60);
                AddTo(scheinData, FieldKey.SONSTIGE_ANGABEN_LABOR_2, behandlung.FK4208, 60);
                // The inner call writes FK4218 and returns its package, and FK4242 is attached
                // beneath it as a child.
                NewPackage(NewPackage(scheinData, FieldKey.HEUTIGE_DIAGNOSE_HEUTIGE_BEHANDLUNGSSTRATEGIE, behandlung.FK4218), FieldKey.SPECIAL_AREAS_RELEVANT_INFORMATIONS, behandlung.FK4242);
            }
            else if (!string.IsNullOrEmpty(behandlung.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.HEUTIGE_DIAGNOSE_HEUTIGE_BEHANDLUNGSSTRATEGIE, behandlung.FK4218), FieldKey.SPECIAL_AREAS_RELEVANT_INFORMATIONS, behandlung.FK4242);
            }
            // Each treatment period is from+to, written as 16 characters.
            foreach (var durchgefuehreteBehandlungzeit in behandlung.FK4233)
            {
                // An empty FK4233 list writes no period field.
                NewPackage(scheinData, FieldKey.ZEITRAUM_DER_DURCHGEFUEHRTEN_BEHANDLUNG, durchgefuehreteBehandlungzeit.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                               durchgefuehreteBehandlungzeit.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // FK4204 set writes the fee flag "1". When it is not set, nothing is written.
            if ((behandlung != null) && behandlung.FK4204)
            {
                NewPackage(scheinData, FieldKey.ARZTGEBUEHR_BELEGARZTFALL, @"1");
            }

            return scheinData;
        }

        /// <summary>
        /// Referral record 0102. Any Schein gets common packages, treatment day and delivery day.
        /// An Ueberweisung adds the follow-up range, order data, inpatient period or diagnosis,
        /// further-measure codes, psychotherapy data and the fee flag.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.CASE_0102;
            NewPackage(scheinData, FieldKey.BEHANDLUNGSTAG, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            var ueberwesisung = container.Schein as Ueberweisung;
            if (ueberwesisung != null)
            {
                if (ueberwesisung.FK4125Von.HasValue)
                {
                    // The range is written only when both bounds are set, as from+to in 16
                    // characters: 1 Oct to 31 Dec 2023 gives "2023100120231231".
                    if (ueberwesisung.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.DIE_BEHANDLUNG_FOLGT_IM_QUARTAL, ueberwesisung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                                   ueberwesisung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            // The group marker follows the follow-up range, so the two keep this order in the
            // record.
            if (ueberwesisung != null)
                NewOptionalPackage(scheinData, FieldKey.GROUPTMARKER, ueberwesisung.FK4126);
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.ENTBINDUNGSTAG, ((DateTime)container.Patient.DayOfDelivery).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // A Schein that is not an Ueberweisung ends here.
            if (ueberwesisung == null)
            {
                return scheinData;
            }
            // For the laboratory and further-measure sub-groups the order number is always passed.
            // Other sub-groups pass it only when it is not null.
            if (ueberwesisung.FK4239 == ScheinUntergruppe.UeberweisungLaborleistung)
            {
                AddTo(scheinData, FieldKey.AUFTRAGSNUMMER, ueberwesisung.FK4205, 60);
                // Within this branch the two lab texts are still skipped when null.
                if (ueberwesisung.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.SONSTIGE_ANGABEN_LABOR, ueberwesisung.FK4207, 60);
                }
                if (ueberwesisung.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.SONSTIGE_ANGABEN_LABOR_2, ueberwesisung.FK4208, 60);
                }

            }
            else if (ueberwesisung.FK4239 == ScheinUntergruppe.VeranlassungWeitereMedizinischeMassnahmen)
            {
                // This branch does the same as the laboratory branch above.
                AddTo(scheinData, FieldKey.AUFTRAGSNUMMER, ueberwesisung.FK4205, 60);
                if (ueberwesisung.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.SONSTIGE_ANGABEN_LABOR, ueberwesisung.FK4207, 60);
                }
                if (ueberwesisung.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.SONSTIGE_ANGABEN_LABOR_2, ueberwesisung.FK4208, 60);
                }
            }
            else
            {
                // In every other subgroup each of the three values is skipped when null, but an
                // empty string still reaches AddTo.
                if (ueberwesisung.FK4205 != null)
                {
                    AddTo(scheinData, FieldKey.AUFTRAGSNUMMER, ueberwesisung.FK4205, 60);
                }
                if (ueberwesisung.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.SONSTIGE_ANGABEN_LABOR, ueberwesisung.FK4207, 60);
                }
                if (ueberwesisung.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.SONSTIGE_ANGABEN_LABOR_2, ueberwesisung.FK4208, 60);
                }
            }
            // The inpatient period needs FK4226 plus at least one of FK4242 or FK4249. FK4242
            // takes precedence, and FK4249 is then dropped.
            if (!string.IsNullOrWhiteSpace(ueberwesisung.FK4226)
                && (!string.IsNullOrWhiteSpace(ueberwesisung.FK4242) || !string.IsNullOrWhiteSpace(ueberwesisung.FK4249)))
            {
                // FK4226 already holds the period as one string and is written as given, unlike
                // the DateTime ranges that are formatted in this class.
                var vonbis = NewPackage(scheinData, FieldKey.ZEITRAUM_DER_STATIONAEREN_BEHANDLUNG, ueberwesisung.FK4226);
                if (!string.IsNullOrWhiteSpace(ueberwesisung.FK4242))
                {
                    NewPackage(vonbis, FieldKey.SPECIAL_AREAS_RELEVANT_INFORMATIONS, ueberwesisung.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(ueberwesisung.FK4249))
                {
                    // Reached only when FK4242 is blank. FK4249 then goes under the same period
                    // with its own field key.
                    NewPackage(vonbis, FieldKey.SPECIAL_AREAS_RELEVANT_INFORMATIONS_2, ueberwesisung.FK4249);
                }
            }
            else
            {
                // Without an inpatient period, the diagnosis/strategy pair from FK4218 is used.
                // HEUTIGE_DIAGNOSE from FK4219 is only the fallback and is written even when
                // empty.
                if (!string.IsNullOrEmpty(ueberwesisung.FK4218))
                {
                    // FK4242 is attached beneath the diagnosis whether or not it has text. It is
                    // the same property used for the inpatient period above.
                    NewPackage(NewPackage(scheinData, FieldKey.HEUTIGE_DIAGNOSE_HEUTIGE_BEHANDLUNGSSTRATEGIE, ueberwesisung.FK4218), FieldKey.SPECIAL_AREAS_RELEVANT_INFORMATIONS, ueberwesisung.FK4242);
                }
                else
                {
                    NewPackage(scheinData, FieldKey.HEUTIGE_DIAGNOSE, ueberwesisung.FK4219);
                }
            }
            // The order reason does not depend on the branch above and is skipped only when null
            // or empty.
            if (!string.IsNullOrEmpty(ueberwesisung.FK4220))
            {
                NewPackage(scheinData, FieldKey.AUFTRAGSGRUND, ueberwesisung.FK4220);
            }
            // Both further-measure subgroups get the initiation kind and the permanent marker.
            // Only the initiation subgroup also gets the outpatient period or the measure
            // diagnosis.
            if (ueberwesisung.FK4239 == ScheinUntergruppe.VeranlassungWeitereMedizinischeMassnahmen
                || ueberwesisung.FK4239 == ScheinUntergruppe.AuftragWeitereMedizinischeMassnahmen)
            {
                // Codes: hospital treatment "4", consultation "1", examination "2". Outpatient
                // provision is "1" on an order and "3" on an initiation. Other referral kinds
                // write no code.
                switch (ueberwesisung.FK4221)
                {
                    case Beo.ScheinManagement.UeberweisungsArt.KrankenhausBehandlung:
                        NewPackage(scheinData, FieldKey.ART_DER_VERANLASSUNG_WEITERE_MASST, @"4");
                        break;
                    case Beo.ScheinManagement.UeberweisungsArt.Sprechstunde:
                        NewPackage(scheinData, FieldKey.ART_DER_VERANLASSUNG_WEITERE_MASST, @"1");
                        break;
                    case Beo.ScheinManagement.UeberweisungsArt.Untersuchung:
                        NewPackage(scheinData, FieldKey.ART_DER_VERANLASSUNG_WEITERE_MASST, @"2");
                        break;
                    case Beo.ScheinManagement.UeberweisungsArt.ErbringungAmbulant:
                        {
                            if (ueberwesisung.FK4239 == ScheinUntergruppe.AuftragWeitereMedizinischeMassnahmen)
                            {
                                NewPackage(scheinData, FieldKey.ART_DER_VERANLASSUNG_WEITERE_MASST, @"1");
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.ART_DER_VERANLASSUNG_WEITERE_MASST, @"3");
                            }
                        }
                        break;
                }
                if (ueberwesisung.FK4239 == ScheinUntergruppe.VeranlassungWeitereMedizinischeMassnahmen)
                {
                    // Same precedence as the inpatient period: FK4241 before FK4248. Otherwise the
                    // measure diagnosis from FK4217 is written.
                    if (!string.IsNullOrWhiteSpace(ueberwesisung.FK4225)
                        && (!string.IsNullOrWhiteSpace(ueberwesisung.FK4241) || !string.IsNullOrWhiteSpace(ueberwesisung.FK4248)))
                    {
                        // FK4225 is written as given, like FK4226 for the inpatient period.
                        var vonbis = NewPackage(scheinData, FieldKey.ZEITRAUM_DER_AMBULANTEN_LEISTUNGSERBRINGUNG, ueberwesisung.FK4225);
                        if (!string.IsNullOrWhiteSpace(ueberwesisung.FK4241))
                        {
                            NewPackage(vonbis, FieldKey.SPECIAL_AREAS_RELEVANT_INFORMATIONS_LANZUNI, ueberwesisung.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(ueberwesisung.FK4248))
                        {
                            NewPackage(vonbis, FieldKey.SPECIAL_AREAS_RELEVANT_INFORMATIONS_LANZUNI_2, ueberwesisung.FK4248);
                        }
                    }
                    else
                    {
                        // If FK4217 is also empty, neither the outpatient period nor the measure
                        // diagnosis is written.
                        if (!string.IsNullOrEmpty(ueberwesisung.FK4217))
                        {
                            NewPackage(NewPackage(scheinData, FieldKey.HEUTIGE_DIAGNOSE_MASSNAHMENDIAG_LANZUNI, ueberwesisung.FK4217), FieldKey.SPECIAL_AREAS_RELEVANT_INFORMATIONS_LANZUNI, ueberwesisung.FK4241);
                        }
                    }
                }
                // FK4229 is only read for the two further-measure subgroups.
                if (!string.IsNullOrEmpty(ueberwesisung.FK4229))
                {
                    NewPackage(scheinData, FieldKey.PERMANENT_MARKER, ueberwesisung.FK4229);
                }
            }
            // The psychotherapy block follows all measure fields and takes its notice dates from
            // FK4235.
            if (ueberwesisung.FK4234)
            {
                ParsePsychoTherapy(ueberwesisung.FK4235, scheinData);
            }
            if ((ueberwesisung != null) && ueberwesisung.FK4204)
            {
                NewPackage(scheinData, FieldKey.ARZTGEBUEHR_BELEGARZTFALL, @"1");
            }
            return scheinData;
        }

        /// <summary>
        /// Record 0101 for an AmbulanteBehandlung. Common packages, treatment day and delivery day
        /// come first, then the follow-up range, group marker, psychotherapy block and the two
        /// flags.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.CASE_0101;
            NewPackage(scheinData, FieldKey.BEHANDLUNGSTAG, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            var ambulanteBehandlung = container.Schein as AmbulanteBehandlung;
            // For other Schein types every field after the delivery day is skipped, although the
            // record is still returned.
            if (ambulanteBehandlung != null)
            {
                // Both bounds are required, and the value is from+to as 16 characters.
                if (ambulanteBehandlung.FK4125Bis.HasValue)
                {
                    if (ambulanteBehandlung.FK4125Von.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.DIE_BEHANDLUNG_FOLGT_IM_QUARTAL, ambulanteBehandlung.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                            ambulanteBehandlung.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (ambulanteBehandlung != null)
                NewOptionalPackage(scheinData, FieldKey.GROUPTMARKER, ambulanteBehandlung.FK4126);
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.ENTBINDUNGSTAG, ((DateTime)container.Patient.DayOfDelivery).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // The psychotherapy block comes before the flags for the ambulatory operation transfer
            // and the fee.
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4234)
            {
                ParsePsychoTherapy(ambulanteBehandlung.FK4235, scheinData);
            }
            if ((ambulanteBehandlung != null) && ambulanteBehandlung.FK4236)
            {
                // FK4236 set writes "1". Otherwise the field is absent.
                NewPackage(scheinData, FieldKey.ERMAECHTIGUNG_UEBERTRAGUNG_AMBULANTER_OP, @"1");
            }
            if ((ambulanteBehandlung != null) && ambulanteBehandlung.FK4204)
            {
                NewPackage(scheinData, FieldKey.ARZTGEBUEHR_BELEGARZTFALL, @"1");
            }
            return scheinData;
        }

        /// <summary>
        /// Writes one psychotherapy flag and, under it, one entry per recognition notice date. Each
        /// entry carries optional approved hours, an optional previous-treatment date, and either
        /// the approved services or the newer PT fields.
        /// </summary>
        protected override void ParsePsychoTherapy(global::System.ComponentModel.BindingList<Dorrezo.Evlerio.Beo.ScheinManagement.FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // The flag "1" is written even when no notice dates follow.
            var psyTherapeutPackage = NewPackage(scheinData, FieldKey.PSY_THERAPEUTISCHE_GOP_VERGUETUNG, "1");
            foreach (FK4235 anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {
                // Each notice date becomes the parent of all further data of that notice, so
                // hours, dates and services of different notices stay apart.
                var psyTherapeutPackagePart = NewPackage(psyTherapeutPackage, FieldKey.DATUM_DES_ANERKENNUNGSBESCHEIDES, anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                if (!string.IsNullOrWhiteSpace(anerkennungsBescheidDatum.FK4299))
                {
                    NewPackage(psyTherapeutPackagePart, FieldKey.STUNDEN_BOGIG_GENEHMIGT, anerkennungsBescheidDatum.FK4299);
                }
                if (anerkennungsBescheidDatum.FK4247 != null)
                {
                    // After the null check the value is cast to a nullable date, so only a set
                    // date is formatted.
                    NewPackage(psyTherapeutPackagePart, FieldKey.BISHER_DURCHGEFUEHRT, ((Nullable<DateTime>)anerkennungsBescheidDatum.FK4247).Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                // Approved services take precedence. Only notices without any use the newer PT
                // fields.
                if (anerkennungsBescheidDatum.FK4244 != null && anerkennungsBescheidDatum.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(anerkennungsBescheidDatum, psyTherapeutPackagePart);
                }
                else
                {
                    // Both helpers attach to the notice's package, never to the flag itself.
                    ParseNewPTFields(anerkennungsBescheidDatum, psyTherapeutPackagePart);
                }
            }
        }

        /// <summary>
        /// Fills the shared part of every case record. Each Parse01xx calls this first, so these
        /// fields always come before the Schein-specific ones.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // With AKR active, both diagnosis lists are limited to billing-relevant entries. When
            // it is off, all entries are written.
            bool AKRAktiv = ((CostCenterBase)CurrentCostCenter).AKR_Aktiv;
            // The calls append in sequence, so their order is the field order of the case record:
            // card and patient, case, services, diagnoses, then permanent diagnoses.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, AKRAktiv);
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Writes the permanent diagnoses after the case diagnoses. Each becomes a key with a
        /// sureness, an optional side and two text parts.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var diagnoseScheinPermanent in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || diagnoseScheinPermanent.IsAbrechnungsrelevant)
                {
                    // The key comes from the linked PermanentDiagnosis object, while sureness,
                    // side and texts come from the Schein-level entry.
                    var fk3673 = NewPackage(scheinData, FieldKey.DAUER_DIAGNOSE_SCHLUESSEL, diagnoseScheinPermanent.PermanentDiagnosis.FK3673);

                    // Permanent diagnoses always write a sureness, unlike the case diagnoses.
                    NewPackage(fk3673, FieldKey.DAUER_KODIERUNG, AbstractParserMethod.DiagnosticSurenessToString(diagnoseScheinPermanent.FK3674));

                    // An undefined side writes no side field.
                    if (diagnoseScheinPermanent.FK3675 != SideLocalization.Undefined)
                    {
                        NewPackage(fk3673, FieldKey.DAUER_LOKALISATION, AbstractParserMethod.SideLocalizationToString(diagnoseScheinPermanent.FK3675));
                    }

                    // The two text parts come from separate properties. No splitting between them
                    // happens here.
                    AddTo(fk3673, FieldKey.DAUER_KLARTEXT, diagnoseScheinPermanent.FK3676, 60);
                    AddTo(fk3673, FieldKey.DAUER_KLARTEXT_2, diagnoseScheinPermanent.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Writes the case diagnoses in list order. The key is read from CustomDiagnosis.Diagnosis,
        /// and the other values from the Schein-level entry.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var diagnoseSchein in container.Diagnoses)
            {
                if (!AKRAktiv || diagnoseSchein.IsAbrechnungsrelevant)
                {
                    var currentPacket = NewPackage(scheinData, FieldKey.DIAGNOSE_SCHLUESSEL, diagnoseSchein.CustomDiagnosis.Diagnosis.FK6001);
                    // Sureness is written only for a defined value other than None. An integer
                    // cast into the enum outside its range is skipped, not converted.
                    if ((diagnoseSchein.FK6003 != DiagnosticSureness.None) && (Enum.IsDefined(typeof(DiagnosticSureness), diagnoseSchein.FK6003)))
                    {
                        NewPackage(currentPacket, FieldKey.DIAGNOSE_KODIERUNG, DiagnosticSurenessToString(diagnoseSchein.FK6003));
                    }

                    if (diagnoseSchein.FK6004 != SideLocalization.Undefined)
                    {
                        NewPackage(currentPacket, FieldKey.DIAGNOSE_LOKALISATION, SideLocalizationToString(diagnoseSchein.FK6004));
                    }
                    // As for permanent diagnoses, the two text parts are separate properties, each
                    // passed to AddTo with 60.
                    AddTo(currentPacket, FieldKey.DIAGNOSE_KLARTEXT, diagnoseSchein.FK6006, 60);
                    AddTo(currentPacket, FieldKey.DIAGNOSE_KLARTEXT_2, diagnoseSchein.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Writes every service of the Schein under its appointment date, together with its
        /// additions. Child packages that are built detached while reading the additions are
        /// attached at the end of each service.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Two appointments on the same day give two date packages with equal values, because
            // the key is the appointment, not the date.
            foreach (var termin in container.Leistung.Keys)
            {
                // One date package is written per appointment key, and its services follow as
                // children in dictionary enumeration order.
                var currentTermin = NewPackage(scheinData, FieldKey.BEHANDLUNGSDATUM, termin.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (var leistung in container.Leistung[termin])
                {
                    // Each service starts with its GOP, and everything written later in this loop
                    // becomes a child of it.
                    var currentLeistung = NewPackage(currentTermin, FieldKey.GEBUEHRENORDNUNGSPOSITION, leistung.FK5001);

                    // A quantity of 1 is implied and omitted. Values 2 to 999 are written as three
                    // digits, so 7 becomes "007". Values of 1000 or more, and 0 or less, write no
                    // count.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        NewPackage(currentLeistung, FieldKey.ANZAHL, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    // These hold packages that the switch builds without a parent and the code
                    // after the loop attaches. A null means that addition was not present.
                    SubPackageData leistungAufWeisung = null;
                    SubPackageData autorisierenderArzt = null;
                    SubPackageData durchfuehrenderBehandler = null;

                    SubPackageData ausfuehrungsdatum = null;
                    SubPackageData sollMaterialKosten = null;
                    SubPackageData leistungsZusatzTemp = null;
                    // Filled from AusnahmeGoaeszVerzicht and
                    // GebuehrenordnungsposWegeVeraenderungGeaendert additions, and paired by
                    // GroupPosition after the loop.
                    List<LeistungsZusatz> groupPositionElements = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> groupPositionQuantityElements = new List<LeistungsZusatz>();
                    SubPackageData preisCurrencyPackage = null;
                    SubPackageData preisTextPackage = null;
                    SubPackageData listenpreisCurrencyPackage = null;
                    SubPackageData listenpreisTextPackage = null;

                    #region ASV

                    // These additions are read by type before the loop and joined into one text.
                    // The loop below skips the same types so they are not written twice.
                    string currentLeistungsZusatz = GetAllZusatztexteForZusatz(GnrZusatzangabe.CodeForSeitenlokalisation, leistung.Zusatzangaben);
                    // Text that is only whitespace is treated as absent.
                    if (!string.IsNullOrEmpty(currentLeistungsZusatz) && !string.IsNullOrEmpty(currentLeistungsZusatz.Trim()))
                    {
                        // Built without a parent. It is written only as a child of the OPS text
                        // package, so without an OPS text entry the material cost is dropped.
                        sollMaterialKosten = NewPackage((SubPackageData)null, FieldKey.SOLL_MATERIALKOSTEN_KALKULATORISCH, currentLeistungsZusatz);
                    }

                    // This block and the next three follow one pattern: join all texts of one
                    // addition type and attach the result straight to the service. These fields
                    // therefore come before anything the loop writes.
                    currentLeistungsZusatz = GetAllZusatztexteForZusatz(GnrZusatzangabe.TextZeitraumAnalysenerbringung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(currentLeistungsZusatz) && !string.IsNullOrEmpty(currentLeistungsZusatz.Trim()))
                    {
                        AddChunkedDataToPackage(currentLeistung, FieldKey.ZEITRAUM_DER_ANALYSENERBRINGUNG, currentLeistungsZusatz, 60);
                    }

                    currentLeistungsZusatz = GetAllZusatztexteForZusatz(GnrZusatzangabe.DauerDerErbringungInMinuten, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(currentLeistungsZusatz) && !string.IsNullOrEmpty(currentLeistungsZusatz.Trim()))
                    {
                        AddChunkedDataToPackage(currentLeistung, FieldKey.DAUER_DER_ERBRINGUNG_IN_MINUTEN, currentLeistungsZusatz, 60);
                    }

                    currentLeistungsZusatz = GetAllZusatztexteForZusatz(GnrZusatzangabe.AmbulantOperiert, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(currentLeistungsZusatz) && !string.IsNullOrEmpty(currentLeistungsZusatz.Trim()))
                    {
                        AddChunkedDataToPackage(currentLeistung, FieldKey.SONSTIGE_ANGABEN, currentLeistungsZusatz, 60);
                    }
                    
                    // The text of BasisummeDokumentiert is written under the BEGLEITE_GNR key. The
                    // field key, not the addition name, decides the output field.
                    currentLeistungsZusatz = GetAllZusatztexteForZusatz(GnrZusatzangabe.BasisummeDokumentiert, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(currentLeistungsZusatz) && !string.IsNullOrEmpty(currentLeistungsZusatz.Trim()))
                    {
                        AddChunkedDataToPackage(currentLeistung, FieldKey.BEGLEITE_GNR, currentLeistungsZusatz, 60);
                    }

                    currentLeistungsZusatz = GetAllZusatztexteForZusatz(GnrZusatzangabe.PreisDerLeistungInEuroCent, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(currentLeistungsZusatz) && !string.IsNullOrEmpty(currentLeistungsZusatz.Trim()))
                    {
                        // Also detached. This price is written only beneath the list price in euro
                        // cents, so without that list price it is not emitted.
                        preisCurrencyPackage = NewPackage((SubPackageData)null, FieldKey.PREIS_DER_LEISTUNG_IN_EURO_CENT, currentLeistungsZusatz);
                    }

                    currentLeistungsZusatz = GetAllZusatztexteForZusatz(GnrZusatzangabe.PreisDerLeistungInPunkte, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(currentLeistungsZusatz) && !string.IsNullOrEmpty(currentLeistungsZusatz.Trim()))
                    {
                        // Written only beneath the list price in points. Without one it is not
                        // emitted.
                        preisTextPackage = NewPackage((SubPackageData)null, FieldKey.PREIS_DER_LEISTUNG_IN_PUNKTE, currentLeistungsZusatz);
                    }

                    // Kept as plain strings until after the loop. There they are written only
                    // together, and only under an OPS text.
                    string asvBaseScheine = null;
                    string asvLanrHospital = null;

                    // Iterate through all GOP additions (Zusatzangaben)
                    foreach (var zusatz in leistung.Zusatzangaben)
                    {
                        // Additions are handled in list order. Cases that write to currentLeistung
                        // directly keep their list order, while the detached ones are appended
                        // after the loop in a fixed order.
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.LeistungDurchgefuehrtAm:
                                // ReverseDate rearranges the stored date text. LeistungBeginntAm
                                // and LeistungEndetAm go through the same call.
                                NewPackage(currentLeistung, FieldKey.LEISTUNG_DURCHGEFUEHRT_AM, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.LabGebuehrStornoGrund:
                                NewPackage(currentLeistung, FieldKey.LAB_GEBUEHR_STORNO_GRUND, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ScheinNrMitBedarfKalkKalr:
                                // Not written for Scheine of type Zusaetzliche_Legitimation_IVM.
                                if (container.Schein.ScheinType != ScheinType.Zusaetzliche_Legitimation_IVM)
                                {
                                    NewPackage(currentLeistung, FieldKey.SCHEIN_NR_MIT_BEDARF_KALKULATORISCHEN_KALKULATIONSSATZ, zusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.ScheinNrMitKalkHoNotschema:
                                NewPackage(currentLeistung, FieldKey.SCHEIN_NR_MIT_KALK_HONOTSCHEMA, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.BedarfKalkKalkulation2:
                                NewPackage(currentLeistung, FieldKey.BEDARF_KALKULATIONSHILFE_II, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LeistungBeginntAm:
                                NewPackage(currentLeistung, FieldKey.LEISTUNG_BEGINNT_AM, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.OpsSchluessel:
                                NewPackage(currentLeistung, FieldKey.OPS_SCHLUESSEL, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LeistungEndetAm:
                                NewPackage(currentLeistung, FieldKey.LEISTUNG_ENDET_AM, ReverseDate(zusatz.Zusatztext));
                                break;
                            case GnrZusatzangabe.EinUndAusschluesseDerBegleitleistungen:
                                // Only the last addition of this type is kept. The same holds for
                                // the hospital LANR below.
                                asvBaseScheine = zusatz.Zusatztext;
                                break;
                            case GnrZusatzangabe.BedarfKalkKalkulation3:
                                NewPackage(currentLeistung, FieldKey.BEDARF_KALKULATIONSHILFE_III, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.AsvLanrKrankenhaus:
                                asvLanrHospital = zusatz.Zusatztext;
                                break;
                            case GnrZusatzangabe.AusnahmeGoaeszVerzicht:
                                groupPositionElements.Add(zusatz);
                                break;
                            case GnrZusatzangabe.Gruppenposition:
                                NewPackage(currentLeistung, FieldKey.GRUPPENPOSITION, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GruppenpositionsanzahlAsv:
                                // Padded to three digits like the quantity, so "5" becomes "005".
                                // Longer text is kept as is.
                                NewPackage(currentLeistung, FieldKey.GRUPPENPOSITIONSANZAHL_ASV, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.LosNummerAsv:
                                NewPackage(currentLeistung, FieldKey.LOSNUMMER_ASV, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Besonderheiten:
                                NewPackage(currentLeistung, FieldKey.BESONDERHEITEN_VERORDNUNG, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OnkologischesSchwerpunktthemaGba:
                                NewPackage(currentLeistung, FieldKey.ONKOLOGISCHES_SCHWERPUNKTTHEMA_GBA, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.InfektiologischesSchwerpunktthemaThoraxChirurgieGroesserAls80Punkte:
                                NewPackage(currentLeistung, FieldKey.INFEKTIOLOGISCHES_SCHWERPUNKTTHEMA, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OpsSchluesselText:
                                // Kept detached until after the loop so that material cost and ASV
                                // base data can be attached beneath it first. A later entry of the
                                // same type replaces an earlier one.
                                durchfuehrenderBehandler = NewPackage((SubPackageData)null, FieldKey.OPS_SCHLUESSEL_TEXT, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LeistungAufWeisungVon:
                                // The instruction and the authorising doctor are joined after the
                                // loop, with the doctor placed under the instruction. An
                                // authorising doctor without an instruction is dropped.
                                leistungAufWeisung = NewPackage((SubPackageData)null, FieldKey.LEISTUNG_AUF_WEISUNG_VON, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.AutorisierenderArztAsv:
                                autorisierenderArzt = NewPackage((SubPackageData)null, FieldKey.AUTORISIERENDER_ARZT_ASV, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.AufWeisungVonDatumDerVeranlassung:
                                // Likewise, the instructing doctor's number or name is attached
                                // only under the execution date. Without a date it is dropped.
                                ausfuehrungsdatum = NewPackage((SubPackageData)null, FieldKey.AUF_WEISUNG_VON_DATUM_DER_VERANLASSUNG, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.AufWeisungVonArztnummerOderNameDesVeranlassers:
                                leistungsZusatzTemp = NewPackage((SubPackageData)null, FieldKey.AUF_WEISUNG_VON_ARZTNUMMER_ODER_NAME_DES_VERANLASSERS, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GebuehrenordnungsposWegeVeraenderungGeaendert:
                                // Held for pairing with the group positions collected above.
                                // Entries that find no partner are never written.
                                groupPositionQuantityElements.Add(zusatz);
                                break;
                            case GnrZusatzangabe.GebuehrenordnungsposDroppedWegeVeraenderung:
                                NewPackage(currentLeistung, FieldKey.GEBUEHRENORDNUNGSPOS_DROPPED, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ListenpreisInEuroCents:
                                // An empty list-price text is written as "999999" rather than left
                                // out. The same applies to the points variant below.
                                listenpreisCurrencyPackage = NewPackage((SubPackageData)null, FieldKey.LISTENPREIS_VAKANT, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ListenpreisInPunkte:
                                listenpreisTextPackage = NewPackage((SubPackageData)null, FieldKey.LISTENPREIS_GNR_PUNKTWERT_C43301, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.AlterGop:
                                NewPackage(currentLeistung, FieldKey.ALTE_GOP, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.TherapieRelevantesGenetischesMerkmalWillkommen:
                                // The marker goes to the record itself, not under the service. The
                                // check looks at the whole record, so the first qualifying
                                // addition of any service in this Schein wins.
                                if (container.Schein.ScheinType == ScheinType.BelegArztschein)
                                {
                                    // Only insert the element once!
                                    if (!scheinData.SubPackages.Any(spd => spd.Field == FieldKey.GENETISCHES_MERKMAL) && !string.IsNullOrEmpty(zusatz.Zusatztext))
                                    {
                                        // Uses DateUtils.ReverseDate with false, while the other
                                        // dates in this loop use this class's ReverseDate.
                                        var genDate = DateUtils.ReverseDate(zusatz.Zusatztext, false);
                                        NewPackage(scheinData, FieldKey.GENETISCHES_MERKMAL, genDate);
                                    }
                                }
                                break;

                            #region REMOVED ELEMENTS

                            case GnrZusatzangabe.PreisDerLeistungInEuroCent:
                            case GnrZusatzangabe.PreisDerLeistungInPunkte:
                            case GnrZusatzangabe.CodeForSeitenlokalisation:
                            case GnrZusatzangabe.TextZeitraumAnalysenerbringung:
                            case GnrZusatzangabe.DauerDerErbringungInMinuten:
                            case GnrZusatzangabe.AmbulantOperiert:
                            case GnrZusatzangabe.BasisummeDokumentiert:
                                break;
                            #endregion

                            // Any addition type not listed here is ignored.
                            default:
                                break;
                        }
                    }

                    // Detached packages are appended only after all additions have been read, in
                    // this fixed order: OPS text, instruction, execution date, list price in
                    // cents, list price in points. The order of the additions on the service does
                    // not matter.
                    if (durchfuehrenderBehandler != null)
                    {
                        if (sollMaterialKosten != null)
                        {
                            AddChunkedDataToPackage(durchfuehrenderBehandler, FieldKey.SOLL_MATERIALKOSTEN_KALKULATORISCH, sollMaterialKosten.Value, 60);
                        }

                        // ASV base Scheine and hospital LANR go under the OPS text only if the ASV
                        // number and both values are present. If any one is missing, both are
                        // dropped.
                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(asvBaseScheine) && !string.IsNullOrEmpty(asvLanrHospital))
                        {
                            NewPackage(durchfuehrenderBehandler, FieldKey.ASV_BASIS_SCHEINE_IV, asvBaseScheine);
                            NewPackage(durchfuehrenderBehandler, FieldKey.ASV_LANR_KRANKENHAUS_IV, asvLanrHospital);
                        }

                        currentLeistung.SubPackages.AddLast(durchfuehrenderBehandler);
                    }

                    if (leistungAufWeisung != null)
                    {
                        if (autorisierenderArzt != null)
                        {
                            // The authorising doctor becomes a child of the instruction, not of
                            // the service.
                            leistungAufWeisung.SubPackages.AddLast(autorisierenderArzt);
                        }
                        currentLeistung.SubPackages.AddLast(leistungAufWeisung);
                    }

                    if (ausfuehrungsdatum != null)
                    {
                        if (leistungsZusatzTemp != null)
                        {
                            ausfuehrungsdatum.SubPackages.AddLast(leistungsZusatzTemp);
                        }
                        currentLeistung.SubPackages.AddLast(ausfuehrungsdatum);
                    }

                    if (listenpreisCurrencyPackage != null)
                    {
                        if (preisCurrencyPackage != null)
                        {
                            // Only the Value of the detached price package is used. The package
                            // object itself is never attached.
                            AddChunkedDataToPackage(listenpreisCurrencyPackage, FieldKey.PREIS_DER_LEISTUNG_IN_EURO_CENT, preisCurrencyPackage.Value, 60);
                        }
                        currentLeistung.SubPackages.AddLast(listenpreisCurrencyPackage);
                    }

                    if (listenpreisTextPackage != null)
                    {
                        if (preisTextPackage != null)
                        {
                            AddChunkedDataToPackage(listenpreisTextPackage, FieldKey.PREIS_DER_LEISTUNG_IN_PUNKTE, preisTextPackage.Value, 60);
                        }
                        currentLeistung.SubPackages.AddLast(listenpreisTextPackage);
                    }

                    // Add all entries with same group position
                    foreach (LeistungsZusatz groupPositionTemp in groupPositionElements)
                    {
                        // One package per collected entry, in the order the additions were
                        // collected.
                        SubPackageData bedarfsKalk = NewPackage(currentLeistung, FieldKey.BEDARF_KALKULATIONSHILFE_I, groupPositionTemp.Zusatztext);
                        for (int i = 0; i < groupPositionQuantityElements.Count; i++)
                        {
                            // Pairs entries with equal GroupPosition. With exception entries at
                            // positions 1 and 2 and one changed entry at position 2, only the
                            // second exception gets a child.
                            if (groupPositionTemp.GroupPosition == groupPositionQuantityElements[i].GroupPosition)
                            {
                                NewPackage(bedarfsKalk, FieldKey.GEBUEHRENORDNUNGPOS_GEAENDERT, groupPositionQuantityElements[i].Zusatztext);
                                // The matched entry is removed so it cannot attach to a second
                                // exception of the same group. The break then allows at most one
                                // change per exception.
                                groupPositionQuantityElements.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // Determine base scheine & LANR
                    var baseScheine = GetBSNRForLeistung(leistung);

                    // For these three Schein types, a hospital IK replaces the base Schein value
                    // and a hospital pseudo LANR replaces the service's LANR. Every other type
                    // always gets both base values.
                    if (container.Schein.ScheinType == ScheinType.Normalschein || container.Schein.ScheinType == ScheinType.BelegArztschein || container.Schein.ScheinType == ScheinType.StaetteAmbulSpezFachaerzte)
                    {
                        // The hospital IK and the pseudo LANR are checked separately, so one of
                        // them may replace its base value while the other does not.
                        if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
                        {
                            NewPackage(currentLeistung, FieldKey.BASIS_IK_NR_KH_ORT, leistung.IKNrASVHospital);
                        }
                        else
                        {
                            NewPackage(currentLeistung, FieldKey.BASIS_BASISSCHEIN_LANR, baseScheine);
                        }

                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                        {
                            NewPackage(currentLeistung, FieldKey.BASIS_PSEUDO_LANR_KH_ORT, leistung.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(currentLeistung, FieldKey.BASIS_BASISSCHEIN_ARZTNUM, leistung.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(currentLeistung, FieldKey.BASIS_BASISSCHEIN_LANR, baseScheine);
                        NewPackage(currentLeistung, FieldKey.BASIS_BASISSCHEIN_ARZTNUM, leistung.Lanr);
                    }

                    // The ASV number is written as prescribing doctor for every Schein type and
                    // comes last in the service.
                    if (!string.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(currentLeistung, FieldKey.VERORDNENDER_ARZT, leistung.ASVNr);
                    }

                    #endregion ASV
                }
            }
        }

        /// <summary>
        /// Writes the case data: case ID, insurance number, group, reader and card dates, insurer
        /// IK and name, special groups, fee schedule, billing area, accident number, subgroup and
        /// placement data. Its foundPrintableDate is local and set by a different condition than
        /// the flag of the same name in Parse3000.
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            bool foundPrintableDate = false;
            // FK4101 is formatted with the invariant culture, so no group separators appear.
            NewPackage(scheinData, FieldKey.CASE_ID, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VERSICHERTENNUMMER, container.KVK.VKNR);
            // KtabToString combines the Schein's FK4106 with the card's special group and read
            // date.
            NewPackage(scheinData, FieldKey.PERSONENKREIS, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            // The reader approval number is trimmed before it is written, and whitespace-only
            // values are skipped.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.KARTENLESERFREIGABENUMMER, container.KVK.ReaderApprovalNumber.Trim());
            }
            // A card read date marks the card as read. Only then may the fixed validity start and
            // the insurer name be written.
            if (container.KVK.LastRead != null)
            {
                foundPrintableDate = true;
                NewPackage(scheinData, FieldKey.DATUM_LESEVORGANG, ((DateTime)container.KVK.LastRead).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // A date on the card takes precedence. The fixed value below needs both a read card
            // and a CDM version.
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.GUELTIGKEITSZEITRAUM_VON, ((DateTime)container.KVK.ValidFrom).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (foundPrintableDate && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                string validFromConstant = @"20111001";
                NewPackage(scheinData, FieldKey.GUELTIGKEITSZEITRAUM_VON, validFromConstant);
            }
            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.GUELTIGKEITSZEITRAUM_BIS, ((DateTime)container.KVK.ValidUntil).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            string ikNr = container.KVK.IK;
            // 7-stellige IK-Nummer um 10 ergänzen
            if (!string.IsNullOrEmpty(ikNr) && ikNr.Length == 7)
            {
                // Example: IK "1234567" has seven characters and becomes "101234567". Other
                // lengths are passed on unchanged, null included.
                ikNr = @"10" + ikNr;
            }
            NewPackage(scheinData, FieldKey.IKNR_DER_KOSTENTRAEGERABRECHNUNGSSTELLE, ikNr);
            if (foundPrintableDate)
            {
                string originalKVName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(originalKVName))
                {
                    // The insurer name is trimmed and cut to 45 characters.
                    if (originalKVName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.NAME_KOSTENTRAEGERABRECHNUNGSSTELLE, originalKVName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.NAME_KOSTENTRAEGERABRECHNUNGSSTELLE, originalKVName.Trim());
                    }
                }
            }
            string cdTemp = _EgkKV;
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Undefined)
            {
                // _EgkKV also serves as a numeric format here: value 4 becomes "04". An undefined
                // group is written as "00". The DMP flag below follows the same rule.
                cdTemp = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.BESONDEREPERSONENGRUPPE, cdTemp);
            string dmpTemp = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Undefined)
            {
                dmpTemp = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            }
            NewPackage(scheinData, FieldKey.DMP_KENNZEICHEN, dmpTemp);
            NewPackage(scheinData, FieldKey.GEBUEHRENORDNUNG, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.ABRECHNUNGSGEBIET, AbrechnungsGebietToString(container.Schein.FK4122));
            // An undefined FK4123 writes no field.
            if (container.Schein.FK4123 != PersonenKreis.Undefined)
            {
                NewPackage(scheinData, FieldKey.PERSONENKREIS_GOAE_ABRECHNUNG, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are removed from the accident case number, so "12-345" becomes "12345".
                string fixedUrbFall = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.UNFALFALLNUMMER, fixedUrbFall);
            }
            // FK4202 set writes "1". Otherwise the field is absent.
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.BELEGARZTSCHEIN, @"1");
            }
            NewPackage(scheinData, FieldKey.SCHEINUNTERGRUPPE, ScheinSubGroupToString(container.Schein.FK4239));
            // Null, Undefined and NichtVerwendet write no placement type. Otherwise the enum's
            // integer value is written.
            if ((container.Schein.VermittlungsArt4103 != null) && (container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.Undefined)
                 && (container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.NichtVerwendet))
            {
                // After the null check the cast yields the enum's number, written as plain decimal
                // text without padding.
                var fk4103 = NewPackage(scheinData, FieldKey.VERMITTLUNGSART, ((int)container.Schein.VermittlungsArt4103).ToString());
                // The ZALVINIA code and contact date are written only for these four placement types.
                // The info text applies to any placement type that was written.
                if ((container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TerminservicestellenVermittlung)
                    || (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.NotServiceZentralen)
                    || (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TerminservicestellenFallengeschlossenEigenstaendigerTerminServiceRbmrKbv)
                    || (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.TerminservicestellenFallengeschlossen))
                {
                    // A blank code or a missing contact date each skips only its own field.
                    if (!string.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114))
                    {
                        NewPackage(fk4103, FieldKey.ZALVINIA_VERMITTLUNGSCODE, container.Schein.VermittlungsCode4114);
                    }
                    if (container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                    {
                        NewPackage(fk4103, FieldKey.DEATUM_TERMINVERMITTLUNG, ((DateTime)container.Schein.DatumKontaktAufnahmeZALVINIA4115).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
                if (!string.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                {
                    AddChunkedDataToPackage(fk4103, FieldKey.INFO_VERMITTLUNGSART, container.Schein.InfoVermittlungsArt4105, 60);
                }
            }
        }

        /// <summary>
        /// Writes the patient and card data at the start of each case record: numbers, names, birth
        /// date, title, insurance number with format checks, VSDM check data, address, post box,
        /// country, WOP, insurant kind and gender. It throws when the membership ID matches no
        /// accepted format.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            // Holds the Schein ID, which is written as SCHEINNUMMER.
            string patientIdAsString = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Six to twelve digits only. "123456789" matches, and "A123" does not.
            string kvnr10Pattern = @"^\d{6,12}$";
            // One uppercase letter followed by nine digits, such as "A123456789". A lowercase
            // first letter does not match.
            string vknrPattern = @"^[A-Z]\d{9}$";
            // Set only when a CDM version is written. It later allows the default country code
            // "D".
            bool foundPrintableDate = false;

            NewOptionalPackage(scheinData, FieldKey.KASSENINTERNE_PATIENTENNUMMER, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.SCHEINNUMMER, patientIdAsString);
            // Name affix rule, used by the other length checks below as well: a value over the
            // limit is cut without trimming, and a shorter value is trimmed.
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.NAMENSVORSATZ, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.NAMENSVORSATZ, kvk.NameAffix.Trim());
                }
            }
            // In the short case Vorsatzwort is written untrimmed, unlike the name affix.
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.VORSATZWORT, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.VORSATZWORT, kvk.Vorsatzwort);
                }
            }
            // Maximum lengths in this method: names 45, prefixes and title 20, street 46, house
            // number 9, address addition and cities 40, post box 8.
            if (kvk.Name.Length > 45)
            {
                // Name and FirstName go to NewPackage without an emptiness check and without
                // trimming.
                NewPackage(scheinData, FieldKey.NAME, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.NAME, kvk.Name);
            }
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.VORNAME, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.VORNAME, kvk.FirstName);
            }
            // DateOfBirthForADT(true) supplies the birth date already formatted.
            NewPackage(scheinData, FieldKey.GEBURTSDATUM, kvk.DateOfBirthForADT(true));
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.AKADEMISCHER_GRAD, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AKADEMISCHER_GRAD, kvk.Title.Trim());
                }
            }

            // Used only for the error message. It holds "Name, FirstName", or whichever of the two
            // exists.
            string patientNameForException = string.Empty;
            // Example: Name "A" with FirstName "B" gives "A, B", and Name "A" alone gives "A".
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                patientNameForException = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (patientNameForException.Length > 0)
                {
                    patientNameForException += @", ";
                }
                patientNameForException += kvk.FirstName;
            }
            // An empty membership ID skips all checks, and no insurance number is written here.
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                // With an undefined card type, only the digit-only number (6 to 12 digits) is
                // accepted. Anything else throws with the patient's name so the case can be found.
                if (kvk.CardType != KVKCardType.Undefined)
                {
                    // An uppercase letter followed by nine digits is taken as the card form. The
                    // one fixed ID excluded here has no digit-only form, so it ends in the
                    // exception below.
                    if (Regex.IsMatch(kvk.MembershipID, vknrPattern)
                        && (String.Compare(kvk.MembershipID, @"T555558879", true) != 0))
                    {
                        NewPackage(scheinData, FieldKey.VERSICHERTENNUMMER_KVK, kvk.MembershipID);
                        // The CDM version is written only for a read card whose version stays
                        // non-empty after FixCDMVersion. This also enables the default country
                        // code further down.
                        if (kvk.LastRead != null)
                        {
                            var cdmVersion = FixCDMVersion(kvk.CDMVersion, false);
                            if (!string.IsNullOrEmpty(cdmVersion))
                            {
                                NewPackage(scheinData, FieldKey.CDM_VERSION, cdmVersion);
                                foundPrintableDate = true;
                            }
                        }
                        // VSDM check data is only considered for an ID in the card form, not for
                        // digit-only numbers.
                        if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                        {
                            // One VSDM entry is chosen from the list for the card's quarter.
                            // Nothing is written if none qualifies.
                            var vsdmData = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                            if (vsdmData != null)
                            {
                                // The timestamp has 14 digits, e.g. 5 Nov 2023 14:30:00 gives
                                // "20231105143000". The error code is added only when positive,
                                // and the check result only when not blank.
                                var updData = NewPackage(scheinData, FieldKey.PRUEFUNGSZEITPUNKT_STAMMDATENUPDATE, vsdmData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                // The status is written with its plain ToString, without a
                                // culture.
                                NewPackage(updData, FieldKey.PRODUKTIVDATENCHECKSTATUS, vsdmData.StatusVSDUpdate.ToString());
                                if (vsdmData.ErrorCodeVSDUpdate > 0)
                                {
                                    NewPackage(updData, FieldKey.FEHLERCODE, vsdmData.ErrorCodeVSDUpdate.ToString());
                                }
                                if (!string.IsNullOrWhiteSpace(vsdmData.CheckSumVSDUpdate))
                                {
                                    NewPackage(updData, FieldKey.PRUEFERGEBNIS, vsdmData.CheckSumVSDUpdate);
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(kvk.MembershipID, kvnr10Pattern))
                    {
                        // A known card type with a digit-only number goes to the other insurance
                        // number field and writes no CDM version or VSDM data.
                        NewPackage(scheinData, FieldKey.VERSICHERTENNUMMER_PERSONENKENNZ_KVK, kvk.MembershipID);
                    }
                    else
                    {
                        // The message carries the rejected ID and the name built above. The
                        // exception stops the whole case record.
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientNameForException));
                    }
                }
                else
                {
                    if (Regex.IsMatch(kvk.MembershipID, kvnr10Pattern))
                    {
                        NewPackage(scheinData, FieldKey.VERSICHERTENNUMMER_PERSONENKENNZ_KVK, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientNameForException));
                    }
                }
            }
            // The street follows the same rule, with a limit of 46.
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.STRASSE_WOHNUNGLAGE, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.STRASSE_WOHNUNGLAGE, kvk.StreetOhneHN.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.HAUSNUMMER_NACH_STRASSE, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.HAUSNUMMER_NACH_STRASSE, kvk.Hausnummer.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.ZUSATZ_ZUR_ANSCHRIFT, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.ZUSATZ_ZUR_ANSCHRIFT, kvk.AnschriftZusatz.Trim());
                }
            }
            // The local copy is what VerifyZipCodeAndSubstitution may replace through ref, and the
            // code below reads only this local.
            string zipCodeSubstitutionTemp = kvk.ZipCodeSubstitute;
            // Verify zip codes and their substitution
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipCodeSubstitutionTemp);
            // The substitute postal code is used only on a Rechercheschein. All other Scheine take
            // the card's postal code, if any.
            if (!string.IsNullOrEmpty(zipCodeSubstitutionTemp) && !string.IsNullOrEmpty(zipCodeSubstitutionTemp.Trim())
                && container.Schein.FK4106 == Ktab.Rechercheschein)
            {
                NewPackage(scheinData, FieldKey.POSTLEITZAHL, zipCodeSubstitutionTemp.Trim());
            }
            else
            {
                // The card's postal code is written untrimmed.
                if (!string.IsNullOrEmpty(kvk.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.POSTLEITZAHL, kvk.ZipCode);
                }
            }
            // Example: an empty WLC, a written CDM version and no post box country give "D". A
            // post box country suppresses the default.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.WLC, kvk.WLC.Trim());
            }
            else if (foundPrintableDate)
            {
                if (string.IsNullOrEmpty(kvk.PostfachWLC) || string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.WLC, @"D");
                }
            }
            // The city is cut to 40 or written as is. It is never trimmed, so a whitespace-only
            // city is still written.
            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.ORT, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.ORT, kvk.City);
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.POSTFACH_POSTLEITZAHL, kvk.PostfachZipCode.Trim());
            }
            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.POSTFACH_ORT, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.POSTFACH_ORT, kvk.PostfachCity.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // The post box is cleaned before its length is checked, so the 8-character cut
                // applies to the cleaned value.
                string fixedPostfach = CleanPostfachString(kvk.Postfach);
                // Example: a cleaned value of ten characters keeps its first eight.
                if (fixedPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.POSTFACH, fixedPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.POSTFACH, fixedPostfach.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.POSTFACH_WLC, kvk.PostfachWLC.Trim());
            }
            // A WOP of at most two characters is written trimmed. Otherwise, CDM version 5.2.0 or
            // later gets "00", and older or missing versions get no WOP.
            if (!string.IsNullOrEmpty(container.KVK.WOP)
                && !string.IsNullOrEmpty(container.KVK.WOP.Trim())
                && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.WOP, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.WOP, _EgkKV);
            }
            // Insurant types other than these three write no insurant kind.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Member:
                    NewPackage(scheinData, FieldKey.VERSICHERTENART, "1");
                    break;
                case InsurantTypes.FamilyMember:
                    NewPackage(scheinData, FieldKey.VERSICHERTENART, "3");
                    break;
                case InsurantTypes.FreeUser:
                    NewPackage(scheinData, FieldKey.VERSICHERTENART, "5");
                    break;
            }
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.GESCHLECHT, "W");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.GESCHLECHT, "M");
                    break;
                case GenderDef.Diverse:
                    NewPackage(scheinData, FieldKey.GESCHLECHT, "X");
                    break;
                case GenderDef.NotSpecified:
                    NewPackage(scheinData, FieldKey.GESCHLECHT, "D");
                    break;
                // Any other gender value, including undefined ones, is written as "U".
                default:
                    NewPackage(scheinData, FieldKey.GESCHLECHT, "U");
                    break;
            }
        }
    }
}
