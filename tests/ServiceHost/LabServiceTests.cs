using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.Lab;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>037's Lab proxy against the host's LabService (103's LabDataAccess) and MariaDB.</summary>
    public class LabServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public LabServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void SavesLoadsChangesAndDeletesALaboratoryWithItsCooperationsAndTestIdents()
        {
            const long costCenter = 987654321;
            // The proxy names its service by its Url; its ServiceName gives it the login as the others.
            using (LabServiceProxy proxy = _Host.Address(new LabServiceProxy { ServiceName = "LabService" }, "LabService"))
            {
                Laboratory lab = new Laboratory { Name = "Testlabor", ShortKey = "TL", City = "Berlin", OrganisationID = 1 };
                lab.LabCostCenterCooperationList.Add(new LabCostCenterCooperation { CostCenterID = costCenter, AreCooperating = true, CustomerNo = "K-1" });
                lab.LabCostCenterCooperationList.Add(new LabCostCenterCooperation { CostCenterID = costCenter + 1, AreCooperating = false, CustomerNo = "K-2" });
                long labId = proxy.SaveLab(lab);
                try
                {
                    // The test idents are saved on their own (SaveLab marks the lab unchanged first).
                    lab.LabID = labId;
                    lab.TestIdents.Add(new TestIdent { Short = "HB", Description = "Hämoglobin", UnitOfMeasure = "g/dl", IsValid = true, HasChanges = true });
                    lab.TestIdents.Add(new TestIdent { Short = "K", Description = "Kalium", UnitOfMeasure = "mmol/l", IsValid = true, HasChanges = true });
                    Assert.True(proxy.SaveLaboratoryTestIdents(lab).TestIdents.All(t => t.Id > 0));

                    Laboratory read = proxy.LoadLab(labId);
                    Assert.Equal(new[] { "Testlabor", "TL", "Berlin" }, new[] { read.Name, read.ShortKey, read.City });
                    Assert.Equal(new[] { "K-1", "K-2" }, read.LabCostCenterCooperationList.Select(c => c.CustomerNo));
                    Assert.Equal(new[] { "HB", "K" }, read.TestIdents.Select(t => t.Short));
                    Assert.Contains(labId, proxy.LoadLabListForCostCenter(costCenter).Select(l => l.LabID.Value));
                    Assert.DoesNotContain(labId, proxy.LoadLabListForCostCenter(costCenter + 1).Select(l => l.LabID.Value));

                    read.Name = "Labor Nord";
                    Assert.Equal(labId, proxy.SaveLab(read));
                    Assert.Equal("Labor Nord", proxy.LoadLab(labId).Name);
                }
                finally
                {
                    proxy.DeleteLab(labId);
                }
                Assert.Null(proxy.LoadLab(labId));
                Assert.Throws<SoapException>(() => proxy.SaveLab(null));
            }
        }
    }
}
