using System.Linq;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Lab;
using Dorrezo.Evlerio.Tests.Client;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Modules
{
    /// <summary>
    /// 022's lab module behind the licence check: without LaborSampleView (no client type has it
    /// built in) the started client has no lab service and no laboratory group; the lab service
    /// (as the module registers it under the licence) keeps a laboratory with its cooperating cost
    /// centre through the host.
    /// </summary>
    public class LabModuleTests : IClassFixture<HostFixture>, System.IDisposable
    {
        private readonly PropertyFileSnapshot _Properties = new PropertyFileSnapshot();

        public LabModuleTests(HostFixture host)
        {
            LoginTests.ConnectClientToHost(host);
        }

        [Fact]
        public void WithoutTheLicenceFunctionTheLabIsNotJoinedAndItsServiceKeepsALaboratory()
        {
            System.Collections.Generic.List<string> errors = new System.Collections.Generic.List<string>();
            System.Windows.Forms.Timer closer = ScheinEntryTests.Start(errors);
            try
            {
                Assert.Null(Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.ILabService>());
                Assert.DoesNotContain(((Dorrezo.Evlerio.Client.Layouts.TabbedMainForm) AppRuntime.MainWindow).ToolbarManager.Ribbon.Tabs
                    .Cast<Infragistics.Win.UltraWinToolbars.RibbonTab>().SelectMany(t => t.Groups.Cast<Infragistics.Win.UltraWinToolbars.RibbonGroup>()), g => g.Key == "ribbon.laboratory");

                const long costCenter = 987654322;
                LabService service = new LabService();
                Laboratory lab = new Laboratory { Name = "Labor Süd", ShortKey = "LS", City = "München", OrganisationID = 1 };
                lab.LabCostCenterCooperationList.Add(new LabCostCenterCooperation { CostCenterID = costCenter, AreCooperating = true, CustomerNo = "K-7" });
                long labId = service.SaveLab(lab).Value;
                try
                {
                    Assert.Equal(labId, lab.LabID);
                    Assert.Equal(new[] { "Labor Süd", "K-7" }, new[] { service.LoadLab(labId).Name, service.LoadLab(labId).LabCostCenterCooperationList.Single().CustomerNo });
                    Assert.Contains(labId, service.LoadLabListForCostCenter(costCenter).Select(l => l.LabID.Value));
                }
                finally
                {
                    service.DeleteLab(labId);
                }
                Assert.True(errors.All(e => !e.Contains("Module.Lab")), string.Join(System.Environment.NewLine, errors));
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
            }
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }
    }
}
