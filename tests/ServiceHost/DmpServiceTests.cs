using System;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>094 through the host: the contract's proxy and DmpService as the host serves it, as a logged-in user.</summary>
    public class DmpServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public DmpServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void TheDocumentationsStartThirtyMonthsBackForEveryCostCenter()
        {
            Assert.Contains("DmpService", _Host.ServiceNames);
            using (DmpServiceProxy proxy = _Host.Address(new DmpServiceProxy(), "DmpService"))
            {
                DateTime before = DateTime.Now.AddMonths(-30);
                DateTime oldest = proxy.GetDateFromOldesDpmdocumentation(4711, null);

                Assert.InRange(oldest, before.AddMinutes(-1), DateTime.Now.AddMonths(-30).AddMinutes(1));
            }
        }
    }
}
