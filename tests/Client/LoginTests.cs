using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.General;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Tests.Security;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Client
{
    /// <summary>
    /// The client's login (099's LoginDialog) against the back-end host, with the server address in
    /// the client's property store and the Security proxy registered as AppRuntime.Initialize does.
    /// </summary>
    public class LoginTests : IClassFixture<HostFixture>
    {
        public LoginTests(HostFixture host)
        {
            ConnectClientToHost(host);
        }

        /// <summary>The test user, the host's port in the client's property store, the Security proxy registered.</summary>
        internal static void ConnectClientToHost(HostFixture host)
        {
            SecurityServiceTests.AddTestUser();
            IPropertyContainer server = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildFisUncPath("System/Server"), false);
            server.SetProperty("PortNo", host.Port.ToString());
            AppRuntime.PropertyService.SaveProperties(server);
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IAccessControlStorage), new Dorrezo.Evlerio.Security.Security()));
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndTheRightOneLoadsTheUsersWorld()
        {
            using (LoginDialog login = new LoginDialog(null))
            {
                Assert.False(login.TryLogin("anna", "falsch"));
                Assert.True(login.TryLogin("anna", "geheim"));
                Assert.Equal("Testpraxis", User.FindByLogin("anna").Organisation.Name);
            }
        }
    }
}
