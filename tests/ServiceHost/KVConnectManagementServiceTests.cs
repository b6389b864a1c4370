using System;
using System.Linq;
using System.Security;
using System.Net;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Tests.Security;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>011's KVConnectManagementService proxy against the host (008 over 103's DataAccessKVConnect): what it keeps without the KV's server.</summary>
    public class KVConnectManagementServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public KVConnectManagementServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void CredentialsAndAccountingPermissionsAreKeptPerCareProvider()
        {
            try
            {
                using (KVConnectManagementServiceProxy proxy = _Host.Address(new KVConnectManagementServiceProxy(), "KVConnectManagementService"))
                {
                    Assert.True(proxy.SaveCredentialsForCareProvider(990411, Credentials("dr.a", "eins")));
                    Assert.True(proxy.SaveCredentialsForCareProvider(990412, Credentials("dr.b", "zwei")));
                    Assert.True(proxy.SaveCredentialsForCareProvider(990412, Credentials("dr.b", "drei")));
                    KVConnectCredentials read = proxy.GetCredentialsForCareProvider(990412);
                    Assert.Equal(new[] { "dr.b", "drei" }, new[] { read.UserName, new NetworkCredential(string.Empty, read.Password).Password });
                    Assert.Equal(new[] { 990411L, 990412L }, proxy.GetAccountInfosFromDB().Select(a => a.CareProviderId).Where(id => id >= 990411 && id <= 990412).OrderBy(id => id));
                    Assert.False(proxy.HasCareProviderCertificates(990412));
                    Assert.Empty(proxy.GetAllKeyContainersForCareProvider(990412));

                    Quarter quarter = new Quarter(new DateTime(2026, 11, 1));
                    long id = proxy.SetAutomaticAccountingSettings(new KVConnectEABAccountingSettings { CareProviderId = 990412, QuarterForSettings = quarter, PermissionForOutboundLetters = true });
                    Assert.Equal(id, proxy.SetAutomaticAccountingSettings(new KVConnectEABAccountingSettings { SettingsID = id, CareProviderId = 990412, QuarterForSettings = quarter, PermissionForOutboundLetters = true, PermissionForInboundLetters = false }));
                    KVConnectEABAccountingSettings settings = proxy.GetAutomaticAccountingSettings(990412, quarter);
                    Assert.Equal(new object[] { id, true, false }, new object[] { settings.SettingsID, settings.PermissionForOutboundLetters, settings.PermissionForInboundLetters });
                    Assert.Equal(-1, proxy.GetAutomaticAccountingSettings(990412, new Quarter(new DateTime(2027, 2, 1))).SettingsID);

                    // The service refuses a care provider id of 0.
                    Assert.False(proxy.SaveCredentialsForCareProvider(0, Credentials("dr.c", "vier")));
                    Assert.Throws<KVConnectException>(() => proxy.GetCredentialsForCareProvider(0));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                {
                    foreach (string sql in new[] { "DELETE FROM KVConnectAccount WHERE CareProviderID IN (990411, 990412)", "DELETE FROM KVConnect_eAB_Accounting WHERE CareProviderID = 990412" })
                        using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper(sql))
                            db.ExecuteNonQuery(cmd);
                }
            }
        }

        private static KVConnectCredentials Credentials(string user, string password)
        {
            SecureString secure = new SecureString();
            foreach (char c in password)
                secure.AppendChar(c);
            return new KVConnectCredentials(user, secure);
        }
    }
}
