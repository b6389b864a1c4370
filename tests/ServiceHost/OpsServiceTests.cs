using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Ops;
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
                using (DbContext db = new DbContext())
                {
                    chapterId = new OpsChapterData(db).SaveOpsChapter(new OpsChapter(0, "Testkapitel", "99", new List<OpsGroup>()));
                    long groupId = new OpsGroupData(db).SaveOpsGroup(new OpsGroup(0, "9-99...9-99", true, null, null, null, null, new List<Ops>()), chapterId);
                    OpsData ops = new OpsData(db);
                    long parentId = ops.SaveOps(new Ops(0, "9-990", "Testeingriff am Knie", OpsLevel.ThirdLevel, true, null, null, null, null, true, false, new List<Ops>()), groupId, null);
                    ops.SaveOps(new Ops(0, "9-990.0", "Testeingriff am Knie: links", OpsLevel.FourthLevel, true, null, null, null, null, true, false, new List<Ops>()), groupId, parentId);
                    ops.SaveOps(new Ops(0, "9-990.1", "Testeingriff am Knie: rechts", OpsLevel.FourthLevel, true, null, null, null, null, true, false, new List<Ops>()), groupId, parentId);
                }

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
                using (DbContext db = new DbContext())
                {
                    Run(db, "DELETE o FROM OpsCode o JOIN OpsGroup g ON g.group_id = o.group_id WHERE g.chapter_id = @chapter", chapterId);
                    Run(db, "DELETE FROM OpsGroup WHERE chapter_id = @chapter", chapterId);
                    Run(db, "DELETE FROM OpsChapter WHERE chapter_id = @chapter", chapterId);
                }
            }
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
