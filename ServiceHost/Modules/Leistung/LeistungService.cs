using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Xml.Serialization;

using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.Leistungsvergabe
{
    using Dorrezo.Common.Collections;
    using Dorrezo.Common.DataContainer;
    using Dorrezo.Common.Data;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Dal.Leistungsvergabe;
    using Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe;
    using Category = Dorrezo.Evlerio.Beo.Diagnoses.Category;

    /// <summary>
    /// The services (Leistungen) of a patient's Schein, saved with their record entry and read back,
    /// and the fee catalogues (EBM with the practice's own cyphers, GOÄ), over 103's data access
    /// of the area (DataAccessBezifferung, DataAccessCatalogue, DataAccessCustomEbm, DataAccessGoae);
    /// served as "LeistungService".
    /// </summary>
    [WebService(Name = "LeistungService", Namespace = "http://services.example/p4m")]
    [Policy("ServerPolicy")]
    public class LeistungService : ILeistungService
    {
        private static T Bezifferung<T>(Func<DataAccessBezifferung, T> job)
        {
            return ServiceCall.Run(db => job(new DataAccessBezifferung(db)));
        }

        private static T Catalogue<T>(Func<DataAccessCatalogue, T> job)
        {
            return ServiceCall.Run(db => job(new DataAccessCatalogue(db)));
        }

        private static void CustomEbm(Action<DataAccessCustomEbm> job)
        {
            ServiceCall.Run(db => job(new DataAccessCustomEbm(db)));
        }

        private static T Goae<T>(Func<DataAccessGoae, T> job)
        {
            return ServiceCall.Run(db => job(new DataAccessGoae(db)));
        }

        /// <summary>A contract member that no client line calls and 103 has no method for.</summary>
        private static NotSupportedException NotServed()
        {
            return new NotSupportedException("Not served: no data access of 103 behind this method.");
        }

        public void Dispose()
        {
        }

        #region ILeistungService

        public Leistung GetLeistungById(long leistungId)
        {
            return Bezifferung(b => b.GetLeistungById(leistungId));
        }

        public Leistung[] GetLeistungByScheinId(long scheinId)
        {
            return Bezifferung(b => b.GetLeistungByScheinId(scheinId));
        }

        public Leistung[] GetLeistungByPatientId(long patientId)
        {
            return Bezifferung(b => b.GetLeistungByPatientId(patientId));
        }

        /// <summary>
        /// Checks services not saved yet (020 numbers them with negative ids) beside their Scheine's
        /// saved ones. 103 checks saved services only (sp_DoRuleCheckForSchein), so the unsaved ones
        /// are written in a transaction that is rolled back, and each finding names the id its
        /// service was sent with.
        /// </summary>
        public ErrorMessage[] DoRuleCheckForLeistung(Leistung[] leistungen, RuleChecks rules, GebuehrenOrdnung go)
        {
            return ServiceCall.Read(db =>
            {
                db.BeginTransaction();
                try
                {
                    Dictionary<string, string> sentIds = new Dictionary<string, string>();
                    List<long> scheinIds = new List<long>();
                    foreach (Leistung leistung in leistungen)
                    {
                        if (!scheinIds.Contains(leistung.ScheinId))
                            scheinIds.Add(leistung.ScheinId);
                        if (leistung.LeistungId > 0)
                            continue;
                        using (DBCommandWrapper insert = db.GetSqlStringCommandWrapper(
                            "INSERT INTO Leistung (ScheinId, VergabeDatum, FK4121, FK5001, Anzahl) VALUES (@ScheinId, @VergabeDatum, @FK4121, @FK5001, @Anzahl)"))
                        {
                            insert.AddInParameter("@ScheinId", System.Data.DbType.Int64, leistung.ScheinId);
                            insert.AddInParameter("@VergabeDatum", System.Data.DbType.DateTime, leistung.Date);
                            insert.AddInParameter("@FK4121", System.Data.DbType.Int32, (int)leistung.FK4121);
                            insert.AddInParameter("@FK5001", System.Data.DbType.String, leistung.FK5001);
                            insert.AddInParameter("@Anzahl", System.Data.DbType.Int32, leistung.Quantity);
                            db.ExecuteNonQuery(insert);
                        }
                        long id;
                        using (DBCommandWrapper lastId = db.GetSqlStringCommandWrapper("SELECT LAST_INSERT_ID()"))
                            id = Convert.ToInt64(db.ExecuteScalar(lastId));
                        sentIds[id.ToString()] = leistung.LeistungId.ToString();
                        foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben ?? new List<LeistungsZusatz>())
                        {
                            using (DBCommandWrapper insert = db.GetSqlStringCommandWrapper(
                                "INSERT INTO LeistungsZusatz (LeistungId, Zusatzangabe, Zusatztext) VALUES (@LeistungId, @Zusatzangabe, @Zusatztext)"))
                            {
                                insert.AddInParameter("@LeistungId", System.Data.DbType.Int64, id);
                                insert.AddInParameter("@Zusatzangabe", System.Data.DbType.Int32, (int)zusatz.Zusatzangabe);
                                insert.AddInParameter("@Zusatztext", System.Data.DbType.String, zusatz.Zusatztext);
                                db.ExecuteNonQuery(insert);
                            }
                        }
                    }
                    List<ErrorMessage> messages = new DataAccessBezifferung(db).DoRuleCheckForSchein(scheinIds.ToArray(), rules, go);
                    foreach (ErrorMessage message in messages)
                        if (sentIds.ContainsKey(message.AdditionalInfos[0]))
                            message.AdditionalInfos[0] = sentIds[message.AdditionalInfos[0]];
                    return messages.ToArray();
                }
                finally
                {
                    db.Rollback();
                }
            });
        }

        public ErrorMessage[] DoRuleCheckForSchein(long[] scheinIds, RuleChecks rules, GebuehrenOrdnung go)
        {
            return Bezifferung(b => b.DoRuleCheckForSchein(scheinIds, rules, go).ToArray());
        }

        public void DoTagTrennung(long leistungId) { throw NotServed(); }

        public long UndoTagtrennung(long leistungId) { throw NotServed(); }

        public bool IsFirstLeistungOfTTDay(long leistungId) { throw NotServed(); }

        public TopLeistung[] GetSurgeryMostAssignedZiffern(long costCenterId, int quarter, short resultCount)
        {
            return Bezifferung(b => b.GetSurgeryMostAssignedZiffern(costCenterId, quarter, resultCount));
        }

        public TopLeistung[] GetTopLeistungByPatientId(long patientId)
        {
            return Bezifferung(b => b.GetTopLeistungByPatientId(patientId));
        }

        /// <summary>Saves the entry's Leistung with its Zusatzangaben and the record entry; returns the entry with both ids.</summary>
        public PatientRecordEntry InsertLeistungAndPhrEntry(PatientRecordEntry entry)
        {
            return Bezifferung(b => b.InsertLeistungAndPhrEntry(entry));
        }

        public void UpdateLeistungAndPhrEntry(PatientRecordEntry entry)
        {
            ServiceCall.Run(db => new DataAccessBezifferung(db).UpdateLeistungAndPhrEntry(entry));
        }

        public void DeleteLeistungAndPhrEntry(long leistungId)
        {
            ServiceCall.Run(db => new DataAccessBezifferung(db).DeleteLeistungAndPhrEntry(leistungId));
        }

        public bool GetScheinHasAccountableLeistungen(long scheinId)
        {
            return ServiceCall.Run(db => new Dorrezo.Evlerio.Dal.HausarztPlus.AccountingDataAccess(db).GetScheinHasAccountableLeistungen(scheinId));
        }

        public long InsertCategory(string name, long costCenterID, long? parentCategoryID) { throw NotServed(); }

        public void UpdateCategory(long categoryID, string name) { throw NotServed(); }

        public void DeleteCategory(long categoryID) { throw NotServed(); }

        public long InsertCategorizedGebuehrenziffer(long categoryID, string gebuehrenziffer, GebuehrenOrdnung gebuehrenordnung) { throw NotServed(); }

        public void DeleteCategorizedGebuehrenziffer(long categoryID, string gebuehrenziffer) { throw NotServed(); }

        public Category[] GetCategories(long costCenterID) { throw NotServed(); }

        public Gebuehrennummer[] GetGnrsByCategory(long categoryID, long stammdateiID, GebuehrenOrdnung gebuehrenordnung, long costCenterID) { throw NotServed(); }

        public Category[] GetCategoriesWithGnrs(long stammdateiID, GebuehrenOrdnung gebuehrenordnung, long costCenterID) { throw NotServed(); }

        public string GetOmimVersion()
        {
            return Catalogue(c => c.GetOmimVersion());
        }

        public OmimAngabe[] GetOmimGAndPCodes()
        {
            return Catalogue(c => c.GetOmimGAndPCodes());
        }

        public OMIMChain GetOMIMChainByID(long chainID) { throw NotServed(); }

        public OMIMChain[] GetAllOMIMChains() { throw NotServed(); }

        public long SaveOMIMChain(OMIMChain chain) { throw NotServed(); }

        public void DeleteOMIMChain(long chainID) { throw NotServed(); }

        public HGNCAngabe[] GetAllHGNCCodes()
        {
            HGNCChain[] chains;
            return Catalogue(c => c.GetAllHGNCCodesAndOfficialChains(out chains));
        }

        public HGNCChain GetHGNCChainByID(long chainID) { throw NotServed(); }

        public HGNCChain[] GetAllHGNCChains() { throw NotServed(); }

        public long SaveHGNCChain(HGNCChain chain) { throw NotServed(); }

        public void DeleteHGNCChain(long chainID) { throw NotServed(); }

        public void InsertLeistung(Leistung leistung) { throw NotServed(); }

        public void DeleteLeistung(long leistungId) { throw NotServed(); }

        #endregion

        #region ICustomEbmService

        public Gebuehrennummer[] GetEigeneLeistungsziffernByStammdatei(long stammdateiId, GebuehrenOrdnung gebuehrenordnung, long? partyId)
        {
            return ServiceCall.Run(db => new DataAccessCustomEbm(db).GetEigeneLeistungsziffernByStammdatei(stammdateiId, gebuehrenordnung, partyId).ToArray());
        }

        public void SetCustomAnzahlBedingung(AnzahlBedingung[] anzahlBed, Guid gebuehrennummerId)
        {
            CustomEbm(c => c.SetCustomAnzahlBedingung(anzahlBed, gebuehrennummerId));
        }

        public void SetCustomAusschlussRegeln(Regel[] regelList, Guid gebuehrennummerId)
        {
            CustomEbm(c => c.SetCustomAusschlussRegeln(regelList, gebuehrennummerId));
        }

        public void SetCustomBewertung(Bewertung[] bewertungList, Guid gebuehrennummerId)
        {
            CustomEbm(c => c.SetCustomBewertung(bewertungList, gebuehrennummerId));
        }

        /// <summary>The fee number's element is named and qualified as the proxy sends it.</summary>
        public Guid SetCustomGebuehrennummer([XmlElement(Namespace = "Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm", IsNullable = true)] Gebuehrennummer Gebuehrennummer, long stammdateiId, long partyId)
        {
            return ServiceCall.Run(db => new DataAccessCustomEbm(db).SetCustomGebuehrennummer(Gebuehrennummer, stammdateiId, partyId));
        }

        public void SetCustomGrundleistungRegeln(Regel[] regelList, Guid gebuehrennummerId)
        {
            CustomEbm(c => c.SetCustomGrundleistungRegeln(regelList, gebuehrennummerId));
        }

        public void SetCustomPflichtZusatzangaben(PflichtZusatzangabe[] pflZusatzList, Guid gebuehrennummerId)
        {
            CustomEbm(c => c.SetCustomPflichtZusatzangaben(pflZusatzList, gebuehrennummerId));
        }

        public void SetCustomZeitbedarf(Zeitbedarf zeitbedarf, Guid gebuehrennummerId)
        {
            CustomEbm(c => c.SetCustomZeitbedarf(zeitbedarf, gebuehrennummerId));
        }

        /// <summary>
        /// Saves an own cypher with all its parts in one transaction; a part sent as null (020's
        /// removal sends the cypher marked deleted and no parts) is left as it stands. The fee
        /// number's element is named and qualified as the proxy sends it.
        /// </summary>
        public void SetFullCustomZiffer(long stammdatei, long partyId, [XmlElement(Namespace = "Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm", IsNullable = true)] Gebuehrennummer Gebuehrennummer, Bewertung[] bewertungList, AnzahlBedingung[] anzahlBed, Zeitbedarf zeitBed, PflichtZusatzangabe[] pflZusatzList, Regel[] ausschlussRegeln, Regel[] grundleistungRegeln)
        {
            CustomEbm(c =>
            {
                Guid id = c.SetCustomGebuehrennummer(Gebuehrennummer, stammdatei, partyId);
                if (bewertungList != null) c.SetCustomBewertung(bewertungList, id);
                if (anzahlBed != null) c.SetCustomAnzahlBedingung(anzahlBed, id);
                if (zeitBed != null) c.SetCustomZeitbedarf(zeitBed, id);
                if (pflZusatzList != null) c.SetCustomPflichtZusatzangaben(pflZusatzList, id);
                if (ausschlussRegeln != null) c.SetCustomAusschlussRegeln(ausschlussRegeln, id);
                if (grundleistungRegeln != null) c.SetCustomGrundleistungRegeln(grundleistungRegeln, id);
            });
        }

        #endregion

        #region ILeistungCatalogueService

        public long GetStammdateiIDByDate(DateTime date, string kv)
        {
            return Catalogue(c => c.GetStammdateiIDByDate(date, kv));
        }

        public string CheckStammdatei(DateTime date, string kv)
        {
            return Catalogue(c => c.CheckStammdatei(date, kv));
        }

        public Kapitel[] GetCatalogue(long stammdateiID)
        {
            return Catalogue(c => c.GetCatalogue(stammdateiID).ToArray());
        }

        public EbmCatalogueResult GetGnrsByChapter(string chapterNumber, long stammdateiID, GebuehrenOrdnung gebuehrenOrdnung, long? partyID)
        {
            return Catalogue(c => c.GetGnrsByChapter(chapterNumber, stammdateiID, gebuehrenOrdnung, partyID));
        }

        public Gebuehrennummer[] SearchGnrs(long stammdateiID, string[] fachgruppenListe, GebuehrenOrdnung gebuehrenOrdnung, string searchterm, bool fuzzy, long? partyId)
        {
            return Catalogue(c => c.SearchGnrs(stammdateiID, fachgruppenListe, gebuehrenOrdnung, searchterm, fuzzy, partyId).ToArray());
        }

        public Gebuehrennummer[] GetGnrsByNumber(long stammdateiId, GebuehrenOrdnung go, string[] gnrList, long? partyId)
        {
            return Catalogue(c => c.GetGnrsByNumber(stammdateiId, go, gnrList, partyId));
        }

        public Gebuehrennummer GetSubstitutionCypher(long scheinId, string gnr, DateTime date)
        {
            return Catalogue(c => c.GetSubstitutionCypher(scheinId, gnr, date));
        }

        public PflichtZusatzangabe[] GetPflichtZusatzForGnrs(long stammdateiId, string[] gnrList, long? partyId)
        {
            return Catalogue(c => c.GetPflichtZusatzForGnrs(stammdateiId, gnrList, partyId));
        }

        public PflichtZusatzBegruendungContainer GetPflichtZusaetzePlusBegruendungen(long stammdateiId, string gnr, long? partyId)
        {
            return Catalogue(c => c.GetPflichtZusaetzePlusBegruendungen(stammdateiId, gnr, partyId));
        }

        public PatientReceiptInfo[] GetPatientReceiptInfo(long stammdateiId, GebuehrenOrdnung gebuehrenOrdnung, string[] gnrList)
        {
            return Catalogue(c => c.GetPatientReceiptInfo(stammdateiId, gebuehrenOrdnung, gnrList).ToArray());
        }

        public DictionaryWrapper<string, string> GetFachbereichsInfo(long stammdateiID, FachgruppenOrderColumn fachgruppenOrderColumn)
        {
            return new DictionaryWrapper<string, string>(Catalogue(c => c.GetFachbereichsInfo(stammdateiID, fachgruppenOrderColumn)));
        }

        public DictionaryWrapper<string, string> GetFachbereichsInfoSelected(long stammdateiID, string[] fachbereichCode)
        {
            return new DictionaryWrapper<string, string>(Catalogue(c => c.GetFachbereichsInfoSelected(stammdateiID, fachbereichCode)));
        }

        public DictionaryWrapper<string, string> GetVersorgungsbereichInfo(long stammdateiID)
        {
            return new DictionaryWrapper<string, string>(Catalogue(c => c.GetVersorgungsbereichInfo(stammdateiID)));
        }

        public DictionaryWrapper<string, KeytabEntry[]> GetKeytabInformation(long stammdateiId)
        {
            return new DictionaryWrapper<string, KeytabEntry[]>(Catalogue(c => c.GetKeytabInformation(stammdateiId)));
        }

        public SimpleZiffer[] GetSimpleZifferByNumber(long stammdateiId, long? partyId, string[] gnrList)
        {
            return Catalogue(c => c.GetSimpleZifferByNumber(stammdateiId, partyId, gnrList).ToArray());
        }

        public AnzahlBedingung[] GetAnzahlBedingungForGnr(Guid gnrId)
        {
            return Catalogue(c => c.GetAnzahlBedingungForGnr(gnrId));
        }

        public Regel[] GetAusschlusslisteForGnr(Guid gnrId, long stammdateiId, long? partyId)
        {
            return Catalogue(c => c.GetAusschlusslisteForGnr(gnrId, stammdateiId, partyId).ToArray());
        }

        public Regel[] GetGrundleistunglisteForGnr(Guid gnrId, long stammdateiId, long? partyId)
        {
            return Catalogue(c => c.GetGrundleistunglisteForGnr(gnrId, stammdateiId, partyId).ToArray());
        }

        public Zeitbedarf GetZeitbedarfForGnr(Guid gnrId)
        {
            return Catalogue(c => c.GetZeitbedarfForGnr(gnrId));
        }

        public Bewertung[] GetBewertungenForGnr(Guid gnrId)
        {
            return Catalogue(c => c.GetBewertungenForGnr(gnrId).ToArray());
        }

        public string[] GetExistingKVBereiche()
        {
            return Catalogue(c => c.GetExistingKVBereiche().ToArray());
        }

        public DictionaryWrapper<string, KeytabEntry[]> GetFachgruppenInfoByLanrFachgruppe(long stammdateiID, string[] lanrFachgruppenCodes)
        {
            return new DictionaryWrapper<string, KeytabEntry[]>(Catalogue(c => c.GetFachgruppenInfoByLanrFachgruppe(stammdateiID, lanrFachgruppenCodes)));
        }

        public Gebuehrennummer[] GetPraxisgebuehrZiffern(long stammdateiID, string[] fachgruppenCodes)
        {
            return Catalogue(c => c.GetPraxisgebuehrZiffern(stammdateiID, fachgruppenCodes));
        }

        public Gebuehrennummer[] GetPraxisgebuehrZiffernByKv(string kvBereich, string[] fachgruppenCodes)
        {
            return Catalogue(c => c.GetPraxisgebuehrZiffern(kvBereich, fachgruppenCodes));
        }

        public Gebuehrennummer[] GetZALVINIAVorschlagsLeistung(string FK5001, long stammdateiId)
        {
            return Catalogue(c => c.GetZALVINIAVorschlagsLeistung(FK5001, stammdateiId));
        }

        #endregion

        #region ILeistungGoaeService

        public long GoaeGetStammdateiIDByDate(DateTime date)
        {
            return Goae(g => g.GetStammdateiIDByDate(date));
        }

        public KeytabEntryGoae[] GoaeGetKeyTab(long stammdateiId)
        {
            return Goae(g => g.GetKeyTab(stammdateiId).ToArray());
        }

        public Kapitel[] GoaeGetCatalogue(long stammdateiID)
        {
            return Goae(g => g.GetCatalogue(stammdateiID).ToArray());
        }

        public GoaeCatalogueResult GoaeGetCyphersByChapter(GOTyp got, string chapter, long stammdateiID)
        {
            return Goae(g => g.GetCyphersByChapter(got, chapter, stammdateiID));
        }

        public GoaeCypher[] GoaeSearchCyphers(GOTyp got, long stammdateiID, string searchterm, bool fuzzy)
        {
            return Goae(g => g.SearchCyphers(got, stammdateiID, searchterm, fuzzy).ToArray());
        }

        public GoaeCypher[] GoaeGetCyphersByNumber(GOTyp got, long stammdateiId, string[] gnrList)
        {
            return Goae(g => g.GetCyphersByNumber(got, stammdateiId, gnrList).ToArray());
        }

        public GoaeCypherBase[] GoaeGetSimpleCyphersByNumber(GOTyp got, long stammdateiId, string[] gnrList)
        {
            return Goae(g => g.GetSimpleCyphersByNumber(got, stammdateiId, gnrList).ToArray());
        }

        public GoaeCypher GoaeGetCypher(GOTyp got, DateTime date, string cypher, long cypherId, GoaeDataTo gdt)
        {
            return Goae(g => g.GetCypher(got, date, cypher, cypherId, gdt));
        }

        public long GoaeSaveCypher(GoaeCypher cypher)
        {
            return Goae(g => g.SaveCypher(cypher));
        }

        public int GoaeDeleteCypher(string cypher, long cypherId, GebuehrenOrdnung go)
        {
            return Goae(g => g.DeleteCypher(cypher, cypherId, go));
        }

        #endregion
    }
}
