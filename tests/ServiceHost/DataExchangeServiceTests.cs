using System;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Services.Legacy.Contract.DataExchange;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>037's DataExchangeServiceProxy against the host's DataExchangeService: the records of the files an import read.</summary>
    public class DataExchangeServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public DataExchangeServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void SavesRecordsFindsThemByHashAndObjectAndReplacesByHash()
        {
            try
            {
                using (DataExchangeServiceProxy proxy = _Host.Address(new DataExchangeServiceProxy(), "DataExchange"))
                {
                    Assert.Null(proxy.GetDataExchangeImportRecordByHashValue("Testhash-A"));

                    DateTime read = new DateTime(2026, 4, 1, 10, 30, 0);
                    proxy.SaveDataExchangeImportRecord(new DataExchangeImportRecord { HashValue = "Testhash-A", CreationDate = read, LineNumber = 120, ImportType = DataExchangeImportType.Lab, ObjectReferenceID = 987654 });
                    proxy.SaveDataExchangeImportRecord(new DataExchangeImportRecord { HashValue = "Testhash-B", CreationDate = read.AddDays(1), ImportType = DataExchangeImportType.Lab, ObjectReferenceID = 987654 });
                    proxy.SaveDataExchangeImportRecord(new DataExchangeImportRecord { HashValue = "Testhash-C", CreationDate = read, ImportType = DataExchangeImportType.DataExchangeManager, ObjectReferenceID = 987654 });

                    DataExchangeImportRecord a = proxy.GetDataExchangeImportRecordByHashValue("Testhash-A");
                    Assert.Equal(read, a.CreationDate);
                    Assert.Equal(120, a.LineNumber);
                    Assert.Equal(DataExchangeImportType.Lab, a.ImportType);
                    Assert.Equal(new[] { "Testhash-A", "Testhash-B" }, proxy.GetDataExchangeImportRecordByReferenceObject(987654, DataExchangeImportType.Lab).Select(r => r.HashValue));

                    // An import read through saves the file's record again with line 0.
                    a.LineNumber = 0;
                    proxy.SaveDataExchangeImportRecord(a);
                    Assert.Equal(0, proxy.GetDataExchangeImportRecordByHashValue("Testhash-A").LineNumber);
                    Assert.Equal(2, proxy.GetDataExchangeImportRecordByReferenceObject(987654, DataExchangeImportType.Lab).Length);
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper("DELETE FROM DataExchangeImportRecord WHERE HashValue LIKE 'Testhash-%'"))
                    db.ExecuteNonQuery(cmd);
            }
        }
    }
}
