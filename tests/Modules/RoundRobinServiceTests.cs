using System;
using System.Collections.Generic;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Module.RoundRobin;
using Xunit;
using IRoundRobinContract = Dorrezo.Evlerio.Services.RoundRobin.Contract.IRoundRobinService;

namespace Dorrezo.Evlerio.Tests.Modules
{
    public class RoundRobinServiceTests
    {
        /// <summary>The back end as the client module reaches it: answers with no data.</summary>
        private sealed class EmptyBackEnd : IRoundRobinContract
        {
            public Material[] GetMaterials() { return null; }
            public long SaveRVCertificate(RVCertificate rvcertificate) { return 7; }
            public bool DeleteRVCertificate(long rvCertificateID) { return true; }
            public RVCertificate[] GetRVCertificates(long CostCenterID, string GOP, long[] MaterialID, DateTime Date) { return null; }
            public RVCertificate GetRVCertificateByID(long rvCertificateId) { return null; }
            public void Dispose() { }
        }

        [Fact]
        public void ModuleServesTheBackEndsListsAndTurnsMissingOnesIntoEmptyLists()
        {
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IRoundRobinContract), new EmptyBackEnd()));
            new ModuleInitialization().InitializeModule();
            Dorrezo.Evlerio.Client.Services.IRoundRobinService service =
                Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IRoundRobinService>();

            List<Material> materials = service.GetMaterials();
            Assert.NotNull(materials);
            Assert.Empty(materials);
            Assert.Empty(service.GetRVCertificates(1, "12345", new long[0], DateTime.Today));
            Assert.Equal(7, service.SaveRVCertificate(new RVCertificate()));
        }
    }
}
