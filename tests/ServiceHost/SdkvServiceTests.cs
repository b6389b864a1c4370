using System;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.SDKV;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// 083's SDKV proxy against the host's Sdkv service (103's DataAccessSdkv) and MariaDB: a
    /// catalogue of the main region 99 for the current quarter, reached through its sub-region 97.
    /// </summary>
    public class SdkvServiceTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly HostFixture _Host;

        public SdkvServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            Dispose();
            DateTime quarter = new DateTime(DateTime.Today.Year, (DateTime.Today.Month - 1) / 3 * 3 + 1, 1);
            Run("INSERT INTO UKV2OKV (Ukv, Description_Ukv, Okv, Description_Okv, ValidFrom) VALUES (99, 'Testland', 99, 'Testland', '2000-01-01'), (97, 'Testbezirk', 99, 'Testland', '2000-01-01')");
            Run("INSERT INTO SdkvCatalog (KV, Quarter, TimeStampRequired, DkmBmae, DelNutMed) VALUES ('99', @quarter, TRUE, '1', 3)", quarter);
            Run("INSERT INTO SdkvEntry (KVX0_ID, Kind, Code, Description) SELECT c.KVX0_ID, k.Kind, k.Code, k.Description FROM SdkvCatalog c, " +
                "(SELECT 'Ktab' Kind, '1' Code, NULL Description UNION SELECT 'Ktab', '3', NULL UNION SELECT 'PseudoGnr', '99001', 'Testziffer') k WHERE c.KV = '99'");
        }

        [Fact]
        public void ASubRegionReadsTheCatalogueOfItsMainRegion()
        {
            using (SdkvServiceProxy proxy = _Host.Address(new SdkvServiceProxy(), "Sdkv"))
            {
                Assert.True(proxy.CatalogInserted("97"));
                Assert.True(proxy.TimeStampRequired("97"));
                Assert.True(proxy.UsePseudoGNR("99"));
                Assert.Equal("Testziffer", proxy.GetPseudoGnrList("97").Dictionary["99001"]);
                Assert.Contains(Ktab.K_Tab_1, proxy.GetValidKtabs("97"));
                Assert.True(proxy.IsUkvValid("97", DateTime.Today));
                Assert.False(proxy.IsUkvValid("99", DateTime.Today));
                Assert.Equal(new long[] { 97, 99 }, Array.ConvertAll(proxy.GetAllUkvForOkv("99", DateTime.Today), m => m.UKV));
            }
        }

        [Fact]
        public void AQuarterWithoutCatalogueAndAnUnknownRegionAreRefused()
        {
            using (SdkvServiceProxy proxy = _Host.Address(new SdkvServiceProxy(), "Sdkv"))
            {
                Assert.False(proxy.CatalogForQuartalInserted("97", DateTime.Today.AddYears(-1)));
                Assert.Throws<SoapException>(() => proxy.GetValidKtabsForQuartal("97", DateTime.Today.AddYears(-1)));
                Assert.Throws<SoapException>(() => proxy.CatalogInserted("96"));
                Assert.Throws<SoapException>(() => proxy.IsOkvValid("987", DateTime.Today));
            }
        }

        public void Dispose()
        {
            Run("DELETE e FROM SdkvEntry e JOIN SdkvCatalog c ON c.KVX0_ID = e.KVX0_ID WHERE c.KV = '99'");
            Run("DELETE FROM SdkvCatalog WHERE KV = '99'");
            Run("DELETE FROM UKV2OKV WHERE Okv = 99");
        }

        private static void Run(string sql, DateTime? quarter = null)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetSqlStringCommandWrapper(sql))
            {
                if (quarter != null)
                    cmd.AddInParameter("@quarter", System.Data.DbType.Date, quarter.Value);
                context.ExecuteNonQuery(cmd);
            }
        }
    }
}
