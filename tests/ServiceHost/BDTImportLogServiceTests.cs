using System.Data;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.BDT;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Dal.BDT;
using Dorrezo.Evlerio.Services.Import.Contract;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>091's BDT import log proxy against the host's BDTImportLogService (103's DataAccessBDTImportLog) over entries the import writes.</summary>
    public class BDTImportLogServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public BDTImportLogServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void ListsOpenEntriesMarksOneDoneAndDeletes()
        {
            try
            {
                using (DbContext db = new DbContext())
                {
                    DataAccessBDTImportLog log = new DataAccessBDTImportLog(db);
                    log.SaveLogEntry(new BDTImportLogEntry { FehlerMessage = "Testimport: Feld 3101 fehlt", Quartal = 42026 });
                    log.SaveLogEntry(new BDTImportLogEntry { FehlerMessage = "Testimport: Feld 4104 fehlt", Quartal = 42026 });
                }

                using (BDTImportLogServiceProxy proxy = _Host.Address(new BDTImportLogServiceProxy(), "BDTImportLogService"))
                {
                    BDTImportLogEntry[] open = proxy.GetImportLog(true).Where(e => e.FehlerMessage.StartsWith("Testimport")).ToArray();
                    Assert.Equal(new[] { "Testimport: Feld 3101 fehlt", "Testimport: Feld 4104 fehlt" }, open.Select(e => e.FehlerMessage));

                    proxy.UpdateLogEntryState(open[0].LogID, true);
                    Assert.True(proxy.GetLogEntryById(open[0].LogID).Erledigt);
                    Assert.Equal(new[] { open[1].LogID }, proxy.GetImportLog(true).Where(e => e.FehlerMessage.StartsWith("Testimport")).Select(e => e.LogID));
                    Assert.Equal(2, proxy.GetImportLog(false).Count(e => e.FehlerMessage.StartsWith("Testimport")));

                    proxy.DeleteSingleLogEntry(open[1].LogID);
                    Assert.Null(proxy.GetLogEntryById(open[1].LogID));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper("DELETE FROM XDT_ImportLog WHERE FehlerMessage LIKE 'Testimport:%'"))
                    db.ExecuteNonQuery(cmd);
            }
        }
    }
}
