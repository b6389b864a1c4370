using System.Text;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Services.BinaryPersistence.Contract.WebServices;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>032 through the host: the client's agent and proxy, the edge served by the host, the file store.</summary>
    public class BinaryPersistenceServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public BinaryPersistenceServiceTests(HostFixture host)
        {
            _Host = host;
        }

        [Fact]
        public void SavesGetsAndDeletesThroughTheHost()
        {
            Assert.Contains("BinaryPersistenceService", _Host.ServiceNames);
            using (BinaryPersistenceAgent agent = new BinaryPersistenceAgent(_Host.Address(new BinaryPersistenceProxy(), "BinaryPersistenceService")))
            {
                byte[] data = Encoding.UTF8.GetBytes("Befund 4711");
                agent.Save(4711, "HostTest/Reports/a.bin", data);

                Assert.Equal(data, agent.Get(4711, "HostTest/Reports/a.bin"));

                agent.Delete(4711, "HostTest/Reports/a.bin");
                Assert.Null(agent.Get(4711, "HostTest/Reports/a.bin"));
            }
        }

        [Fact]
        public void StoreRefusalReachesTheCallerAsSoapFault()
        {
            using (BinaryPersistenceAgent agent = new BinaryPersistenceAgent(_Host.Address(new BinaryPersistenceProxy(), "BinaryPersistenceService")))
            {
                SoapException fault = Assert.Throws<SoapException>(() => agent.Get(4711, "../../outside.bin"));
                Assert.Equal(SoapException.ServerFaultCode, fault.Code);
                Assert.Contains("../../outside.bin", fault.Message);
            }
        }
    }
}
