using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// 083's LeistungServiceProxy against the host's LeistungService (103's DataAccessBezifferung)
    /// and MariaDB: the services given on a patient's Schein, each with its record entry.
    /// </summary>
    public class LeistungServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public LeistungServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void SavesTheServicesOfAScheinWithTheirEntriesReadsAndDeletesThem()
        {
            long patientId = DateTime.Now.Ticks % 1000000000 + 1000000000;
            DateTime today = DateTime.Today;
            long scheinId, detailId;
            using (DbContext db = new DbContext())
                scheinId = new ScheinDataAccess(db).CreateSchein(new AmbulanteBehandlung { PatientId = patientId, CreationDate = today, FK4102 = today }, out detailId);
            EntryType type = new EntryType { IdEntryType = 1, SystemEntryType = SystemEntryType.Service };

            using (LeistungServiceProxy proxy = _Host.Address(new LeistungServiceProxy(), "LeistungService"))
            {
                Leistung visit = new Leistung { ScheinId = scheinId, Date = today, FK4121 = GebuehrenOrdnung.EBM, FK5001 = "03230", Quantity = 2, Leistungstext = "Gespräch", IsAbrechenbar = false };
                visit.Zusatzangaben = new List<LeistungsZusatz> { new LeistungsZusatz(0, GnrZusatzangabe.Uhrzeit, "1015", 0), new LeistungsZusatz(0, GnrZusatzangabe.Begruendung, "Notfall", 1) };
                PatientRecordEntry visitEntry = proxy.InsertLeistungAndPhrEntry(NewEntry(patientId, type, visit));
                PatientRecordEntry flatEntry = proxy.InsertLeistungAndPhrEntry(NewEntry(patientId, type,
                    new Leistung { ScheinId = scheinId, Date = today, FK4121 = GebuehrenOrdnung.EBM, FK5001 = "03000", Quantity = 1, IsAbrechenbar = true }));
                long visitId = ((LeistungRecordEntryDetail)visitEntry.EntryDetail).AssignedLeistung.LeistungId;
                Assert.True(visitEntry.IdEntry > 0 && visitId > 0);

                Leistung[] read = proxy.GetLeistungByScheinId(scheinId);
                Assert.Equal(new[] { "03230", "03000" }, read.Select(l => l.FK5001));
                Leistung readVisit = read[0];
                Assert.Equal(new object[] { visitId, visitEntry.IdEntry, 2, "Gespräch", false }, new object[] { readVisit.LeistungId, readVisit.PatientRecordEntryId, readVisit.Quantity, readVisit.Leistungstext, readVisit.IsAbrechenbar });
                Assert.Equal(new[] { "1015", "Notfall" }, readVisit.Zusatzangaben.Select(z => z.Zusatztext));
                Assert.Equal(GnrZusatzangabe.Begruendung, readVisit.Zusatzangaben[1].Zusatzangabe);
                Assert.True(read[1].IsAbrechenbar);

                Assert.True(proxy.GetScheinHasAccountableLeistungen(scheinId));
                TopLeistung[] top = proxy.GetTopLeistungByPatientId(patientId);
                Assert.Equal(new object[] { "03230", 2, "03000", 1 }, new object[] { top[0].FK5001, top[0].TotalQuantity, top[1].FK5001, top[1].TotalQuantity });
                Leistung changed = ((LeistungRecordEntryDetail)visitEntry.EntryDetail).AssignedLeistung;
                changed.Quantity = 3;
                changed.Zusatzangaben = new List<LeistungsZusatz> { new LeistungsZusatz(visitId, GnrZusatzangabe.Uhrzeit, "1130", 0) };
                proxy.UpdateLeistungAndPhrEntry(visitEntry);
                Leistung readChanged = proxy.GetLeistungByPatientId(patientId).Single(l => l.LeistungId == visitId);
                Assert.Equal(new object[] { 3, "1130" }, new object[] { readChanged.Quantity, readChanged.Zusatzangaben.Single().Zusatztext });

                proxy.DeleteLeistungAndPhrEntry(visitId);
                Assert.Equal(new[] { "03000" }, proxy.GetLeistungByScheinId(scheinId).Select(l => l.FK5001));
                Assert.Null(proxy.GetLeistungById(visitId));
                long flatId = ((LeistungRecordEntryDetail)flatEntry.EntryDetail).AssignedLeistung.LeistungId;
                Assert.Equal(flatEntry.IdEntry, proxy.GetLeistungById(flatId).PatientRecordEntryId);
                using (DbContext db = new DbContext())
                    Assert.Equal(1L, Convert.ToInt64(Sql(db, "SELECT COUNT(*) FROM PatientRecordEntry WHERE PatientID = @a", patientId)));
                proxy.DeleteLeistungAndPhrEntry(flatId);
            }
        }

        [Fact]
        public void FindsTheMasterFileOfADayAndItsFeeNumbersByNumberAndSearch()
        {
            DateTime day = new DateTime(2190, 2, 3);
            using (DbContext db = new DbContext())
            {
                long fileId = Convert.ToInt64(Sql(db, "INSERT INTO EBM_Stammdatei (KV_Bereich, Gueltig_Von, Gueltig_Bis) VALUES ('72', @a, @b); SELECT LAST_INSERT_ID()", day.AddDays(-33), day.AddDays(60)));
                try
                {
                    Sql(db, "INSERT INTO EBM_Stammdatei (KV_Bereich, Gueltig_Von, Gueltig_Bis) VALUES (NULL, @a, @b)", day.AddDays(-33), day.AddDays(60));
                    foreach (string[] gnr in new[] { new[] { "03000", "Versichertenpauschale" }, new[] { "03230", "Problemorientiertes ärztliches Gespräch" }, new[] { "35100", "Differentialdiagnostische Klärung" } })
                        Sql(db, "INSERT INTO EBM_Gebuehrennummer (Gebuehrennummer_GUID, Stammdatei_ID, Gebuehrenziffer, Legende_Ueberschrift, Bewertung, Bewertungseinheit) VALUES (UUID(), " + fileId + ", @a, @b, 12.5, '1')", gnr[0], gnr[1]);

                    using (LeistungServiceProxy proxy = _Host.Address(new LeistungServiceProxy(), "LeistungService"))
                    {
                        Assert.Equal(fileId, proxy.GetStammdateiIDByDate(day, "72"));
                        Assert.Equal(-1L, proxy.GetStammdateiIDByDate(day.AddYears(1), "72"));
                        Gebuehrennummer[] found = proxy.GetGnrsByNumber(fileId, GebuehrenOrdnung.EBM, new[] { "03230", "03000", "99999" }, null);
                        Assert.Equal(new[] { "03000", "03230" }, found.Select(g => g.Gebuehrenziffer));
                        Assert.Equal(new object[] { "Versichertenpauschale", 12.5, true }, new object[] { found[0].Kurztext, found[0].Bewertung, found[0].IsAccountable });
                        Assert.Equal(new[] { "03000", "03230" }, proxy.SearchGnrs(fileId, null, GebuehrenOrdnung.EBM, "03", false, null).Select(g => g.Gebuehrenziffer));
                        Assert.Equal(new[] { "03230" }, proxy.SearchGnrs(fileId, null, GebuehrenOrdnung.EBM, "Gespräch", false, null).Select(g => g.Gebuehrenziffer));
                        Assert.Empty(proxy.SearchGnrs(fileId, null, GebuehrenOrdnung.BMAE, "03", false, null));
                    }
                }
                finally
                {
                    Sql(db, "DELETE FROM EBM_Gebuehrennummer WHERE Stammdatei_ID = " + fileId + "; DELETE FROM EBM_Stammdatei WHERE Gueltig_Von = @a", day.AddDays(-33));
                }
            }
        }

        [Fact]
        public void AnEntryWithoutAServiceIsRefused()
        {
            using (LeistungServiceProxy proxy = _Host.Address(new LeistungServiceProxy(), "LeistungService"))
                Assert.Throws<SoapException>(() => proxy.InsertLeistungAndPhrEntry(null));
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

        private static PatientRecordEntry NewEntry(long patientId, EntryType type, Leistung leistung)
        {
            return new PatientRecordEntry { IdEntry = -1, PatientId = patientId, EntryType = type, TimeInserted = DateTime.Now, CostCenterId = 1, UserId = 1,
                EntryDetail = new LeistungRecordEntryDetail { AssignedLeistung = leistung } };
        }
    }
}
