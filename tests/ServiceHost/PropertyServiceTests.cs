using System.Linq;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.PropertyService.Contract;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>051's client proxy against the host's PropertyDbService (007) and MariaDB, as a logged-in user.</summary>
    public class PropertyServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public PropertyServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void SavesReadsTheTreeAndDeletesThroughTheHost()
        {
            using (PropertyDbServiceProxy proxy = _Host.Address(new PropertyDbServiceProxy(), "PropertyDbService"))
            {
                proxy.SaveProperties(new[]
                {
                    new Property { PartyId = 4711, Path = "/Test/Praxis", Key = "Name", Value = "Testpraxis" },
                    new Property { PartyId = 4711, Path = "/Test/Praxis/Drucker", Key = "Rezept", Value = "Schacht 2" },
                });
                proxy.SaveProperties(new[] { new Property { PartyId = 4711, Path = "/Test/Praxis", Key = "Name", Value = "Praxis Anna" } });

                Assert.Equal("Praxis Anna", proxy.GetPropertiesWithKey(4711, "/Test/Praxis", "Name").Single().Value);
                Assert.Equal(new[] { "Name", "Rezept" }, proxy.GetPropertyTree(4711, "/Test/Praxis").Select(p => p.Key));

                proxy.DeleteProperties(proxy.GetPropertyTree(4711, "/Test"));
                Assert.Empty(proxy.GetPropertyTree(4711, "/Test") ?? new Property[0]);
            }
        }
    }
}
