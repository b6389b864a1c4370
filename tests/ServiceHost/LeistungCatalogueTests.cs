using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// 083's LeistungServiceProxy against the host's LeistungService and MariaDB: a practice's own
    /// EBM fee number with its rules, a GOÄ cypher, and the rule check of a Schein's services. The
    /// catalogue rows each test needs (a master file, key-table entries) are its own, removed after.
    /// </summary>
    public class LeistungCatalogueTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public LeistungCatalogueTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void AnOwnFeeNumberIsSavedWithItsRulesFoundByItsCostCenterReadBackAndRemoved()
        {
            DateTime day = new DateTime(2191, 5, 6);
            long costCenter = DateTime.Now.Ticks % 100000000 + 900000000;
            Guid bezugsraum = Guid.NewGuid(), minuten = Guid.NewGuid(), punkte = Guid.NewGuid(), untersuchung = Guid.NewGuid(), versicherten = Guid.NewGuid();
            using (DbContext db = new DbContext())
            {
                long fileId = NewFile(db, day);
                try
                {
                    Keytab(db, bezugsraum, "Bezugsraum", "1", "Behandlungsfall");
                    Keytab(db, minuten, "Zeiteinheit", "1", "Minuten");
                    Keytab(db, punkte, "Valutaeinheit", "1", "Punkte");
                    Keytab(db, untersuchung, "Zusatzangabe", "5002", "Art der Untersuchung");
                    Sql(db, "INSERT INTO EBM_Gebuehrennummer (Gebuehrennummer_GUID, Stammdatei_ID, Gebuehrenziffer, Legende_Ueberschrift) VALUES (@a, " + fileId + ", '03000', 'Versichertenpauschale')", versicherten);

                    using (LeistungServiceProxy proxy = _Host.Address(new LeistungServiceProxy(), "LeistungService"))
                    {
                        Gebuehrennummer gnr = new Gebuehrennummer { Gebuehrenziffer = "99001", Kurztext = "Eigene Beratung", Kapitelbezeichnung = "99", Berichtspflicht = true,
                            IsAccountable = true, Bearbeitungsdatum = day, FachlicheGueltigkeitVon = day, FachlicheGueltigkeitBis = day.AddYears(1) };
                        AnzahlBedingung once = new AnzahlBedingung { Anzahl = 1, AnzahlBezugsraum = 1, BezugsraumId = bezugsraum };
                        once.AussetzungsgrundList.Add(new PflichtZusatzangabe { ZusatzangabeId = untersuchung });
                        Regel exclusion = new Regel(bezugsraum) { AnzahlBezugsraum = 1 };
                        exclusion.Ziffern.Add(new RegelZiffer(Guid.Empty, versicherten, "03000"));
                        proxy.SetFullCustomZiffer(fileId, costCenter, gnr, new[] { new Bewertung(12.5, punkte, null) }, new[] { once },
                            new Zeitbedarf { Zeit = 10, EinheitId = minuten }, new[] { new PflichtZusatzangabe { ZusatzangabeId = untersuchung } }, new[] { exclusion }, new Regel[0]);

                        Gebuehrennummer own = proxy.GetEigeneLeistungsziffernByStammdatei(fileId, GebuehrenOrdnung.EBM, costCenter).Single();
                        Assert.Equal(new object[] { "99001", "Eigene Beratung", true, true }, new object[] { own.Gebuehrenziffer, own.Kurztext, own.IsCustom, own.Berichtspflicht });
                        Assert.Equal(new[] { "99001" }, proxy.SearchGnrs(fileId, null, GebuehrenOrdnung.EBM, "Beratung", false, costCenter).Select(g => g.Gebuehrenziffer));
                        Assert.Empty(proxy.SearchGnrs(fileId, null, GebuehrenOrdnung.EBM, "Beratung", false, costCenter + 1));
                        Gebuehrennummer[] byNumber = proxy.GetGnrsByNumber(fileId, GebuehrenOrdnung.EBM, new[] { "99001", "03000" }, costCenter).ToArray();
                        Assert.Equal(new object[] { "03000", false, "99001", true }, byNumber.SelectMany(g => new object[] { g.Gebuehrenziffer, g.HasZusatzangaben }));

                        Assert.Equal(12.5, proxy.GetBewertungenForGnr(own.Id).Single().Wert);
                        Assert.Equal(new object[] { 10.0, minuten }, new object[] { proxy.GetZeitbedarfForGnr(own.Id).Zeit, proxy.GetZeitbedarfForGnr(own.Id).EinheitId });
                        Assert.Equal(new[] { "03000" }, proxy.GetAusschlusslisteForGnr(own.Id, fileId, costCenter).Single().Ziffern.Select(z => z.Gebuehrenziffer));
                        Assert.Empty(proxy.GetGrundleistunglisteForGnr(own.Id, fileId, costCenter));
                        AnzahlBedingung readOnce = proxy.GetAnzahlBedingungForGnr(own.Id).Single();
                        Assert.Equal(new object[] { 1, bezugsraum, untersuchung }, new object[] { readOnce.Anzahl, readOnce.BezugsraumId, readOnce.AussetzungsgrundList.Single().ZusatzangabeId });
                        Assert.Equal(GnrZusatzangabe.Untersuchungsart, proxy.GetPflichtZusaetzePlusBegruendungen(fileId, "99001", costCenter).ZusatzangabeList.Single().Code);

                        own.Deleted = true;
                        proxy.SetFullCustomZiffer(fileId, costCenter, own, null, null, null, null, null, null);
                        Assert.Empty(proxy.GetEigeneLeistungsziffernByStammdatei(fileId, GebuehrenOrdnung.EBM, costCenter));
                        Assert.Empty(proxy.GetAusschlusslisteForGnr(own.Id, fileId, costCenter));
                    }
                }
                finally
                {
                    Sql(db, "DELETE FROM EBM_Gebuehrennummer WHERE Stammdatei_ID = @a; DELETE FROM EBM_Stammdatei WHERE Stammdatei_ID = @a", fileId);
                    Sql(db, "DELETE FROM EBM_Keytab WHERE KEYTAB_GUID IN (@a, @b, '" + punkte + "', '" + untersuchung + "')", bezugsraum, minuten);
                }
            }
        }

        [Fact]
        public void TheCatalogueIsBrowsedByChapterWithItsKeyTablesAndReceiptLines()
        {
            DateTime day = new DateTime(2191, 2, 3);
            Guid hausarzt = Guid.NewGuid(), kinderarzt = Guid.NewGuid(), stunde = Guid.NewGuid();
            using (DbContext db = new DbContext())
            {
                long fileId = NewFile(db, day);
                try
                {
                    Keytab(db, hausarzt, "Fachgruppe", "01", "Zahl Hausarzt");
                    Keytab(db, kinderarzt, "Fachgruppe", "02", "Allgemein Kinderarzt");
                    Keytab(db, stunde, "Zeiteinheit", "2", "Stunden");
                    Sql(db, "UPDATE EBM_Keytab SET Stammdatei_ID = @a WHERE KEYTAB_GUID IN ('" + hausarzt + "', '" + kinderarzt + "', '" + stunde + "')", fileId);
                    foreach (string[] k in new[] { new[] { "1.1", "Allgemeine Bestimmungen" }, new[] { "3.2", "Hausärztliche Leistungen" } })
                        Sql(db, "INSERT INTO EBM_Kapitel (Stammdatei_ID, Kapitelbezeichnung_Nr, Kapitelbezeichnung_Name, Kapitel_Nr, Kapitel_Name) VALUES (" + fileId + ", @a, @b, @a, @b)", k[0], k[1]);
                    foreach (string[] g in new[] { new[] { "03000", "3.2", "Versichertenpauschale" }, new[] { "01100", "1.1", "Unvorhergesehene Inanspruchnahme" } })
                        Sql(db, "INSERT INTO EBM_Gebuehrennummer (Gebuehrennummer_GUID, Stammdatei_ID, Gebuehrenziffer, Kapitelbezeichnung_Nr, Legende_Ueberschrift, Legende_Quittungstext, Bewertung, Bewertungseinheit) VALUES (UUID(), "
                            + fileId + ", '" + g[0] + "', @a, @b, @b, 9.5, '1')", g[1], g[2]);

                    using (LeistungServiceProxy proxy = _Host.Address(new LeistungServiceProxy(), "LeistungService"))
                    {
                        Assert.Equal(new[] { "1.1", "3.2" }, proxy.GetCatalogue(fileId).Select(k => k.BezeichnungNr));
                        EbmCatalogueResult chapter = proxy.GetGnrsByChapter("3", fileId, GebuehrenOrdnung.EBM, null);
                        Assert.Equal(new object[] { "Hausärztliche Leistungen", "03000" }, new object[] { chapter.KapitelList.Single().Name, chapter.GNrList.Single().Gebuehrenziffer });
                        Dictionary<string, KeytabEntry[]> keytabs = proxy.GetKeytabInformation(fileId).Dictionary;
                        Assert.Equal(new[] { "01", "02" }, keytabs["Fachgruppe"].Select(k => k.Code));
                        Assert.Equal(stunde, keytabs["Zeiteinheit"].Single().Id);
                        Assert.Equal(new[] { "02", "01" }, proxy.GetFachbereichsInfo(fileId, FachgruppenOrderColumn.Definition).DictionaryList.Select(p => p.Key));
                        PatientReceiptInfo line = proxy.GetPatientReceiptInfo(fileId, GebuehrenOrdnung.EBM, new[] { "01100" }).Single();
                        Assert.Equal(new object[] { "Unvorhergesehene Inanspruchnahme", 9.5 }, new object[] { line.Quittungstext, line.Bewertung });
                    }
                }
                finally
                {
                    Sql(db, "DELETE FROM EBM_Gebuehrennummer WHERE Stammdatei_ID = @a; DELETE FROM EBM_Kapitel WHERE Stammdatei_ID = @a; DELETE FROM EBM_Keytab WHERE Stammdatei_ID = @a", fileId);
                    Sql(db, "DELETE FROM EBM_Stammdatei WHERE Stammdatei_ID = @a", fileId);
                }
            }
        }

        [Fact]
        public void TheRuleCheckOfAScheinAnswersItsExclusionsAndMissingEntries()
        {
            DateTime day = new DateTime(2191, 8, 9);
            long patientId = DateTime.Now.Ticks % 1000000000 + 1000000000, costCenter = patientId % 100000000 + 800000000;
            Guid bezugsraum = Guid.NewGuid(), untersuchung = Guid.NewGuid(), versicherten = Guid.NewGuid();
            using (DbContext db = new DbContext())
            {
                long fileId = NewFile(db, day), scheinId, detailId;
                try
                {
                    Keytab(db, bezugsraum, "Bezugsraum", "1", "Behandlungsfall");
                    Keytab(db, untersuchung, "Zusatzangabe", "5002", "Art der Untersuchung");
                    Sql(db, "INSERT INTO EBM_Gebuehrennummer (Gebuehrennummer_GUID, Stammdatei_ID, Gebuehrenziffer, Legende_Ueberschrift) VALUES (@a, " + fileId + ", '03000', 'Versichertenpauschale')", versicherten);
                    scheinId = new ScheinDataAccess(db).CreateSchein(new AmbulanteBehandlung { PatientId = patientId, CreationDate = day, FK4102 = day, SurgeryId = costCenter }, out detailId);
                    Sql(db, "INSERT INTO Leistung (ScheinId, VergabeDatum, FK4121, FK5001) VALUES (@a, @b, 0, '03000')", scheinId, day);

                    using (LeistungServiceProxy proxy = _Host.Address(new LeistungServiceProxy(), "LeistungService"))
                    {
                        Regel exclusion = new Regel(bezugsraum) { AnzahlBezugsraum = 1 };
                        exclusion.Ziffern.Add(new RegelZiffer(Guid.Empty, versicherten, "03000"));
                        proxy.SetFullCustomZiffer(fileId, costCenter, new Gebuehrennummer { Gebuehrenziffer = "99002", Kurztext = "Eigene Untersuchung", Bearbeitungsdatum = day,
                            FachlicheGueltigkeitVon = day, FachlicheGueltigkeitBis = day }, new Bewertung[0], new AnzahlBedingung[0], null,
                            new[] { new PflichtZusatzangabe { ZusatzangabeId = untersuchung } }, new[] { exclusion }, new Regel[0]);

                        // 020 checks a service before it is saved, under the negative id it numbers it with
                        ErrorMessage[] unsaved = proxy.DoRuleCheckForLeistung(new[] { new Leistung { LeistungId = -1, ScheinId = scheinId, Date = day, FK5001 = "99002", Quantity = 1 } },
                            RuleChecks.Alle, GebuehrenOrdnung.EBM);
                        Assert.Equal(new[] { "-1", "-1" }, unsaved.Select(m => m.AdditionalInfos[0]));
                        Assert.Single(proxy.GetLeistungByScheinId(scheinId));
                        Sql(db, "INSERT INTO Leistung (ScheinId, VergabeDatum, FK4121, FK5001) VALUES (@a, @b, 0, '99002')", scheinId, day);

                        ErrorMessage[] found = proxy.DoRuleCheckForSchein(new[] { scheinId }, RuleChecks.Alle, GebuehrenOrdnung.EBM);
                        Assert.Equal(new[] { RuleChecks.Ausschluesse.ToString(), RuleChecks.Zusatzangaben.ToString() }, found.Select(m => m.AdditionalInfos[1]));
                        Assert.All(found, m => Assert.Equal(new object[] { "99002", scheinId.ToString(), ErrorSeverity.Error }, new object[] { m.AdditionalInfos[2], m.AdditionalInfos[3], m.Serverity }));
                        Assert.Contains("03000", found[0].Message);
                        // 020 reads the service date in the client's culture (German here), whatever the host's
                        Assert.All(found, m => Assert.Equal(day, DateTime.Parse(m.AdditionalInfos[4], new System.Globalization.CultureInfo("de-DE"))));
                        Assert.Empty(proxy.DoRuleCheckForSchein(new[] { scheinId }, RuleChecks.Grundleistung | RuleChecks.Berichtsflicht, GebuehrenOrdnung.EBM));
                        Assert.Empty(proxy.DoRuleCheckForSchein(new[] { scheinId }, RuleChecks.Alle, GebuehrenOrdnung.GOAE));
                    }
                }
                finally
                {
                    Sql(db, "DELETE FROM EBM_Zusatzangabe WHERE KEYTAB_GUID = @a; DELETE z FROM EBM_RegelGnr z WHERE z.Gebuehrennummer_GUID = @b", untersuchung, versicherten);
                    Sql(db, "DELETE r FROM EBM_Regel r JOIN EBM_Gebuehrennummer g ON g.Gebuehrennummer_GUID = r.Gebuehrennummer_GUID WHERE g.Stammdatei_ID = @a", fileId);
                    Sql(db, "DELETE FROM EBM_Gebuehrennummer WHERE Stammdatei_ID = @a; DELETE FROM EBM_Stammdatei WHERE Stammdatei_ID = @a", fileId);
                    Sql(db, "DELETE FROM EBM_Keytab WHERE KEYTAB_GUID IN (@a, @b)", bezugsraum, untersuchung);
                    Sql(db, "DELETE FROM Leistung WHERE ScheinId IN (SELECT ScheinId FROM Schein WHERE PatientId = @a); DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = @a; DELETE FROM Schein WHERE PatientId = @a", patientId);
                }
            }
        }

        [Fact]
        public void TheRuleCheckOfAGoaeScheinAnswersTheExclusionsOfItsCyphers()
        {
            DateTime day = new DateTime(2191, 9, 10);
            long patientId = DateTime.Now.Ticks % 1000000000 + 1000000000, scheinId, detailId;
            using (DbContext db = new DbContext())
            {
                long fileId = Convert.ToInt64(Sql(db, "INSERT INTO GOAE_Stammdatei (Gueltig_Von, Gueltig_Bis) VALUES (@a, @b); SELECT LAST_INSERT_ID()", day, day));
                try
                {
                    string file = fileId.ToString();
                    long consultation = Convert.ToInt64(Sql(db, "INSERT INTO GOAE_Gebuehrennummer (StammdateiId, GOTyp, Gebuehrenziffer) VALUES (" + file + ", 3, '1'); SELECT LAST_INSERT_ID()", null));
                    long visit = Convert.ToInt64(Sql(db, "INSERT INTO GOAE_Gebuehrennummer (StammdateiId, GOTyp, Gebuehrenziffer) VALUES (" + file + ", 3, '5'); SELECT LAST_INSERT_ID()", null));
                    long allowed = Convert.ToInt64(Sql(db, "INSERT INTO GOAE_Gebuehrennummer (StammdateiId, GOTyp, Gebuehrenziffer) VALUES (" + file + ", 3, '7'); SELECT LAST_INSERT_ID()", null));
                    long rule = Convert.ToInt64(Sql(db, "INSERT INTO GOAE_Regel (GebuehrennummerId, Regelart, Bezugsraum, AnzahlBezugsRaum) VALUES (@a, 'A', 1, 1); SELECT LAST_INSERT_ID()", visit));
                    Sql(db, "INSERT INTO GOAE_RegelGnr VALUES (" + rule + ", @a, FALSE), (" + rule + ", @b, TRUE)", consultation, allowed);
                    scheinId = new ScheinDataAccess(db).CreateSchein(new AmbulanteBehandlung { PatientId = patientId, CreationDate = day, FK4102 = day }, out detailId);
                    foreach (string number in new[] { "1", "5", "7" })
                        Sql(db, "INSERT INTO Leistung (ScheinId, VergabeDatum, FK4121, FK5001) VALUES (@a, @b, 3, '" + number + "')", scheinId, day);

                    using (LeistungServiceProxy proxy = _Host.Address(new LeistungServiceProxy(), "LeistungService"))
                    {
                        ErrorMessage found = proxy.DoRuleCheckForSchein(new[] { scheinId }, RuleChecks.Alle, GebuehrenOrdnung.GOAE).Single();
                        Assert.Equal(new object[] { RuleChecks.Ausschluesse.ToString(), "5" }, new object[] { found.AdditionalInfos[1], found.AdditionalInfos[2] });
                        Assert.Contains(" 1 ", found.Message);
                    }
                }
                finally
                {
                    Sql(db, "DELETE z FROM GOAE_RegelGnr z JOIN GOAE_Regel r ON r.RegelId = z.RegelId JOIN GOAE_Gebuehrennummer g ON g.GebuehrennummerId = r.GebuehrennummerId WHERE g.StammdateiId = @a", fileId);
                    Sql(db, "DELETE r FROM GOAE_Regel r JOIN GOAE_Gebuehrennummer g ON g.GebuehrennummerId = r.GebuehrennummerId WHERE g.StammdateiId = @a", fileId);
                    Sql(db, "DELETE FROM GOAE_Gebuehrennummer WHERE StammdateiId = @a; DELETE FROM GOAE_Stammdatei WHERE StammdateiId = @a", fileId);
                    Sql(db, "DELETE FROM Leistung WHERE ScheinId IN (SELECT ScheinId FROM Schein WHERE PatientId = @a); DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = @a; DELETE FROM Schein WHERE PatientId = @a", patientId);
                }
            }
        }

        [Fact]
        public void AGoaeCypherIsSavedWithItsPartsFoundReadBackAndDeleted()
        {
            DateTime day = new DateTime(2191, 11, 12);
            using (DbContext db = new DbContext())
            {
                long fileId = Convert.ToInt64(Sql(db, "INSERT INTO GOAE_Stammdatei (Gueltig_Von, Gueltig_Bis) VALUES (@a, @b); SELECT LAST_INSERT_ID()", day.AddDays(-5), day.AddDays(5)));
                try
                {
                    using (LeistungServiceProxy proxy = _Host.Address(new LeistungServiceProxy(), "LeistungService"))
                    {
                        Assert.Equal(fileId, proxy.GoaeGetStammdateiIDByDate(day));
                        long consultation = proxy.GoaeSaveCypher(new GoaeCypher { StammDateiId = fileId, Type = GebuehrenOrdnung.GOAE, Cypher = "1", ShortText = "Beratung", ModifyDate = day });
                        GoaeCypher cypher = new GoaeCypher { StammDateiId = fileId, Type = GebuehrenOrdnung.GOAE, Cypher = "3", ShortText = "Eingehende Beratung", ModifyDate = day, ReportingDuty = true };
                        cypher.AddValuation(new GoaeCypherValuation(Bewertungseinheit.Punkte, 150));
                        cypher.AddFactor(new GoaeFactor(0, RechnungsfaktorTyp.Privatversicherte, 2.3));
                        GoaeRule exclusion = new GoaeRule { QuantityReferenceArea = 1, ReferenceArea = new KeytabEntryGoae("1", "Behandlungsfall") };
                        exclusion.AddRuleCypher(new GoaeCypherRule(consultation, "1") { Allowed = false });
                        cypher.AddExclusion(exclusion);
                        long id = proxy.GoaeSaveCypher(cypher);

                        GoaeCypher read = proxy.GoaeGetCypher(GOTyp.GOAE, day, null, id, GoaeDataTo.Complete);
                        Assert.Equal(new object[] { "3", "Eingehende Beratung", true, 150.0, Bewertungseinheit.Punkte, 2.3 },
                            new object[] { read.Cypher, read.ShortText, read.ReportingDuty, read.Valuations.Single().Value, read.Valuations.Single().ValuationTyp, read.Factors.Single().Value });
                        Assert.Equal(new object[] { "1", false }, new object[] { read.Exclusions.Single().Cyphers.Single().Cypher, read.Exclusions.Single().Cyphers.Single().Allowed });
                        Assert.Equal(id, proxy.GoaeGetCypher(GOTyp.GOAE, day, "3", 0, GoaeDataTo.Complete).CypherId);
                        Assert.Equal(new[] { "1", "3" }, proxy.GoaeSearchCyphers(GOTyp.GOAE, fileId, "Beratung", false).Select(c => c.Cypher));
                        Assert.Empty(proxy.GoaeSearchCyphers(GOTyp.BG, fileId, "Beratung", false));
                        Assert.Equal(new[] { "3" }, proxy.GoaeGetCyphersByNumber(GOTyp.GOAE, fileId, new[] { "3", "9" }).Select(c => c.Cypher));

                        Assert.Equal(1, proxy.GoaeDeleteCypher("3", id, GebuehrenOrdnung.GOAE));
                        Assert.Equal(0L, proxy.GoaeGetCypher(GOTyp.GOAE, day, null, id, GoaeDataTo.Complete).CypherId);
                        Assert.Equal(new[] { "1" }, proxy.GoaeSearchCyphers(GOTyp.GOAE, fileId, "Beratung", false).Select(c => c.Cypher));
                    }
                }
                finally
                {
                    Sql(db, "DELETE FROM GOAE_Gebuehrennummer WHERE StammdateiId = @a; DELETE FROM GOAE_Stammdatei WHERE StammdateiId = @a", fileId);
                }
            }
        }

        [Fact]
        public void PracticeFeeNumbersOfAnInvalidKvAreaAreRefused()
        {
            using (LeistungServiceProxy proxy = _Host.Address(new LeistungServiceProxy(), "LeistungService"))
                Assert.Throws<SoapException>(() => proxy.GetPraxisgebuehrZiffernByKv("721", null));
        }

        private static long NewFile(DbContext db, DateTime day)
        {
            return Convert.ToInt64(Sql(db, "INSERT INTO EBM_Stammdatei (KV_Bereich, Gueltig_Von, Gueltig_Bis) VALUES (NULL, @a, @b); SELECT LAST_INSERT_ID()", day.AddDays(-10), day.AddDays(60)));
        }

        private static void Keytab(DbContext db, Guid id, string keytab, string code, string definition)
        {
            Sql(db, "INSERT INTO EBM_Keytab (KEYTAB_GUID, Keytab, Code, Definition) VALUES (@a, '" + keytab + "', '" + code + "', @b)", id, definition);
        }

        private static object Sql(DbContext db, string sql, object a, object b = null)
        {
            using (DBCommandWrapper command = db.GetSqlStringCommandWrapper(sql))
            {
                command.AddInParameter("@a", System.Data.DbType.Object, a);
                command.AddInParameter("@b", System.Data.DbType.Object, b);
                return db.ExecuteScalar(command);
            }
        }
    }
}
