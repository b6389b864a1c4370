using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Dal.Ops;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>037's Ops proxy against the host's OpsService (103's Ops data access) over a catalogue chapter its import writes.</summary>
    public class OpsServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public OpsServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void FindsCodesByKeyAndNameAndReadsTheCatalogue()
        {
            long chapterId = 0;
            try
            {
                chapterId = SaveTestChapter();

                using (OpsServiceProxy proxy = _Host.Address(new OpsServiceProxy(), "Ops"))
                {
                    Assert.Equal(new[] { "9-990", "9-990.0", "9-990.1" }, proxy.SearchOpsByKey("9-990").Select(o => o.Key));
                    Assert.Equal(new[] { "9-990.1" }, proxy.SearchOpsByName("Knie: rechts").Select(o => o.Key));

                    Ops parent = proxy.GetOpsByKey("9-990");
                    Assert.True(parent.SideLocalization);
                    Assert.Equal(new[] { "9-990.0", "9-990.1" }, proxy.GetOpsByParentOps(parent).Select(o => o.Key));

                    OpsGroup group = proxy.LoadOpsCatalog().Single(c => c.ChapterID == chapterId).Groups.Single();
                    Assert.Equal(new[] { "9-990.0", "9-990.1" }, group.Opes.Single().Opes.Select(o => o.Key));
                }
            }
            finally
            {
                DeleteTestChapter(chapterId);
            }
        }

        /// <summary>A chapter of the test's making: 9-990 "Testeingriff am Knie" (side required) with 9-990.0 links and 9-990.1 rechts.</summary>
        internal static long SaveTestChapter()
        {
            using (DbContext db = new DbContext())
            {
                long chapterId = new OpsChapterData(db).SaveOpsChapter(new OpsChapter(0, "Testkapitel", "99", new List<OpsGroup>()));
                long groupId = new OpsGroupData(db).SaveOpsGroup(new OpsGroup(0, "9-99...9-99", true, null, null, null, null, new List<Ops>()), chapterId);
                OpsData ops = new OpsData(db);
                long parentId = ops.SaveOps(new Ops(0, "9-990", "Testeingriff am Knie", OpsLevel.ThirdLevel, true, null, null, null, null, true, false, new List<Ops>()), groupId, null);
                ops.SaveOps(new Ops(0, "9-990.0", "Testeingriff am Knie: links", OpsLevel.FourthLevel, true, null, null, null, null, true, false, new List<Ops>()), groupId, parentId);
                ops.SaveOps(new Ops(0, "9-990.1", "Testeingriff am Knie: rechts", OpsLevel.FourthLevel, true, null, null, null, null, true, false, new List<Ops>()), groupId, parentId);
                return chapterId;
            }
        }

        internal static void DeleteTestChapter(long chapterId)
        {
            using (DbContext db = new DbContext())
            {
                Run(db, "DELETE o FROM OpsCode o JOIN OpsGroup g ON g.group_id = o.group_id WHERE g.chapter_id = @chapter", chapterId);
                Run(db, "DELETE FROM OpsGroup WHERE chapter_id = @chapter", chapterId);
                Run(db, "DELETE FROM OpsChapter WHERE chapter_id = @chapter", chapterId);
            }
        }

        [Fact]
        public void TheTop10AreTheOwnOpsTheUserGaveMost()
        {
            using (DbContext db = new DbContext())
                Sql(db, "INSERT INTO CustomDiagnosis (mandator_id, fk6001, ops_key) VALUES (990002, NULL, '5-470.0'), (990002, NULL, '5-812.5'), (990002, NULL, '5-812.5'), (990003, NULL, '5-470.0'), (990003, NULL, '5-470.0'), (990002, 'X91.0', NULL)");
            try
            {
                using (OpsServiceProxy proxy = _Host.Address(new OpsServiceProxy(), "Ops"))
                {
                    CustomOps[] top = proxy.GetTop10CustomOpsByUser(new CustomBase.Users(new long[] { 990002 }));
                    Assert.Equal(new object[] { "5-812.5", 2, "5-470.0", 1 }, top.SelectMany(o => new object[] { o.Ops.Key, o.Ops.Count }));
                    // OpsData reads the same procedure for one user id.
                    Assert.Equal(new[] { "5-812.5", "5-470.0" }, proxy.GetTop10OpsByUser(990002).Select(o => o.Key));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE FROM CustomDiagnosis WHERE mandator_id IN (990002, 990003)");
            }
        }

        [Fact]
        public void APatientsOperationsAreSavedWithTheirRecordEntriesChangedAndDeleted()
        {
            DateTime day = new DateTime(2024, 5, 6);
            long patientId, entryType, addedType = 0;
            using (DbContext db = new DbContext())
            {
                patientId = Convert.ToInt64(Sql(db, "INSERT INTO Patient (Name, FirstName, PatientNumber, PatientGuid, OrganisationID, CostCenterId) VALUES ('Opstest', 'Erika', 0, UUID(), 0, 1); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                object type = Sql(db, "SELECT IdEntryType FROM EntryType WHERE SystemType = " + (int)SystemEntryType.OperationProcedureKey + " LIMIT 1");
                entryType = type != null ? Convert.ToInt64(type)
                    : addedType = Convert.ToInt64(Sql(db, "INSERT INTO EntryType (TypeShort, TypeLong, SystemType) VALUES ('OP', 'Opstest', " + (int)SystemEntryType.OperationProcedureKey + "); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
            }
            try
            {
                using (var diagnoses = _Host.Address(new DiagnosesServiceProxy(), "Diagnoses"))
                using (var proxy = _Host.Address(new OpsServiceProxy(), "Ops"))
                {
                    Func<string, PatientOps> own = key => new PatientOps(0, 990001, patientId, day, SideLocalization.None, diagnoses.SaveCustomDiagnosis(new CustomBase(0, "Test " + key, DiagnosticSureness.None, SideLocalization.None,
                        new List<string>(), new List<string>(), null, null, 990001, null, null, new Ops(-1, key, "Test " + key, OpsLevel.OPS2000, false, null, null, null, null, true, false, new List<Ops>()))));
                    Func<PatientOps, PatientRecordEntry> entry = ops => new PatientRecordEntry { IdEntry = -1, PatientId = patientId, TimeInserted = ops.Date, CostCenterId = 1, UserId = 990001,
                        EntryType = new EntryType { IdEntryType = entryType, SystemEntryType = SystemEntryType.OperationProcedureKey }, EntryDetail = ops };
                    PatientOps appendix = own("5-470.0"), knee = own("5-812.5");
                    knee.Date = day.AddDays(2);
                    long first = proxy.SavePatientOpsAndPhrEntry(entry(appendix)).EntryDetail.IdDetail;
                    long second = proxy.SavePatientOpsAndPhrEntry(entry(knee)).EntryDetail.IdDetail;
                    Assert.True(proxy.PatientOpsAlreadyExists(appendix));
                    appendix.Date = day.AddDays(1);
                    Assert.False(proxy.PatientOpsAlreadyExists(appendix));

                    Assert.Equal(new[] { "5-470.0", "5-812.5" }, proxy.GetAllOpsOfPatient(patientId).Select(o => o.CustomOps.Ops.Key));
                    knee.PatientOpsId = second;
                    knee.FK6004 = SideLocalization.Left;
                    PatientRecordEntry changed = entry(knee);
                    changed.IdEntry = 0;
                    proxy.EditPatientOpsAndPhrEntry(changed);
                    Assert.Equal(SideLocalization.Left, proxy.GetAllOpsOfPatient(patientId).Single(o => o.PatientOpsId == second).FK6004);

                    Assert.Single(proxy.DeletePatientOpsAndPhrEntry(new[] { first }));
                    // The asynchronous delete hands its handlers what the call returns.
                    PatientRecordEntry[] deleted = null;
                    using (var done = new System.Threading.ManualResetEvent(false))
                    {
                        proxy.DeletePatientOpsAndPhrEntryCompleted += (sender, e) => { deleted = e.Result; done.Set(); };
                        proxy.DeletePatientOpsAndPhrEntryAsync(new[] { second });
                        Assert.True(done.WaitOne(30000));
                    }
                    Assert.Single(deleted);
                    Assert.Empty(proxy.GetAllOpsOfPatient(patientId));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE FROM PatientOps WHERE PatientId = " + patientId + "; DELETE FROM PatientRecordEntry WHERE PatientId = " + patientId +
                        "; DELETE FROM CustomDiagnosis WHERE mandator_id = 990001 AND ops_key IN ('5-470.0', '5-812.5'); DELETE FROM Patient WHERE PatientID = " + patientId +
                        "; DELETE FROM EntryType WHERE IdEntryType = " + addedType);
            }
        }

        [Fact]
        public void ACategoryListsItsOwnOpsAndAShortcutFindsItsCode()
        {
            long category;
            using (DbContext db = new DbContext())
            {
                category = Convert.ToInt64(Sql(db, "INSERT INTO DiagnosisCategory (name, mandator_id, is_diagnosis_category) VALUES ('Opstest', 990004, FALSE); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                Sql(db, "INSERT INTO CustomDiagnosis (custom_diagnosis_text, mandator_id, ops_key, ops_name) VALUES ('Knie', 990004, '5-812.5', 'Arthroskopie'), ('Blinddarm', 990004, '5-470.0', 'Appendektomie'), ('fremd', 990004, '5-470.1', NULL)");
                Sql(db, "INSERT INTO DiagnosisCategoryEntry (category_id, custom_diagnosis_id) SELECT " + category + ", custom_diagnosis_id FROM CustomDiagnosis WHERE mandator_id = 990004 AND ops_key <> '5-470.1'");
                Sql(db, "INSERT INTO OpsCode (group_id, ops_key, ops_name, ops_level) VALUES (0, '9-991', 'Testkurzwahl', 3); INSERT INTO DiagnosisShortcut (shortcut, mandator_id, ops_key, is_diagnosis) VALUES ('tkw', 990004, '9-991', FALSE)");
            }
            try
            {
                using (OpsServiceProxy proxy = _Host.Address(new OpsServiceProxy(), "Ops"))
                {
                    Assert.Equal(new[] { "5-470.0", "5-812.5" }, proxy.GetCustomOpsByCategoryId(category).Select(o => o.Ops.Key));
                    PatientOps ops = proxy.ValidateOpsString("tkw, eigener Text", new Dorrezo.Evlerio.Beo.PatientManagement.Patient { PatientID = 990004 }, 990004, new DateTime(2024, 5, 6));
                    Assert.Equal("9-991", ops.CustomOps.Ops.Key);
                    Assert.Null(proxy.ValidateOpsString("kein-kuerzel", new Dorrezo.Evlerio.Beo.PatientManagement.Patient { PatientID = 990004 }, 990004, DateTime.Today));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE FROM DiagnosisCategoryEntry WHERE category_id = " + category + "; DELETE FROM DiagnosisCategory WHERE category_id = " + category +
                        "; DELETE FROM CustomDiagnosis WHERE mandator_id = 990004; DELETE FROM DiagnosisShortcut WHERE mandator_id = 990004; DELETE FROM OpsCode WHERE ops_key = '9-991'");
            }
        }

        private static object Sql(DbContext db, string sql)
        {
            using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper(sql))
                return db.ExecuteScalar(cmd);
        }

        private static void Run(DbContext db, string sql, long chapterId)
        {
            using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper(sql))
            {
                cmd.AddInParameter("@chapter", DbType.Int64, chapterId);
                db.ExecuteNonQuery(cmd);
            }
        }
    }
}
