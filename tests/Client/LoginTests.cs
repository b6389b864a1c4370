using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.General;
using Dorrezo.Evlerio.Security;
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

        /// <summary>
        /// The test user and the Security proxy registered; the client finds the host at the
        /// address both default to (the machine's client property store is left as it is).
        /// </summary>
        internal static void ConnectClientToHost(HostFixture host)
        {
            SecurityServiceTests.AddTestUser();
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
