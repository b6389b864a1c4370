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

        [Fact]
        public void AnOrderIsNotUniqueWhenAnotherOrderOfItsIdentLabAndDayIsListedAfterIt()
        {
            System.Collections.Generic.List<string> errors = new System.Collections.Generic.List<string>();
            System.Windows.Forms.Timer closer = ScheinEntryTests.Start(errors);
            Dorrezo.Evlerio.Tests.ServiceHost.RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) "
                + "SELECT 4711003, UUID(), o.PartyID, 0, 'Labdoppel', 'Hans', '03041955', 1 FROM SecOrganisation o WHERE o.Token = 'TESTORG'");
            LabService service = new LabService();
            Laboratory lab = new Laboratory { Name = "Labor West", ShortKey = "LW", City = "Köln", OrganisationID = 1 };
            long labId = service.SaveLab(lab).Value;
            Order[] orders = new Order[2];
            try
            {
                // Two orders of one request ident, lab and day; the journal lists the later one first.
                for (int i = 0; i < orders.Length; i++)
                {
                    orders[i] = new Order { Lab = lab, CostCenterID = 987654323, CareProviderID = 1, AnforderungsIdent = "A-3", OrderDate = System.DateTime.Today,
                        LANR = "123456789", AbrechnungsTyp = "K", Patient = new Dorrezo.Evlerio.Beo.PatientManagement.Patient { PatientID = LabServiceTests.PatientId("Labdoppel") } };
                    service.SaveOrder(orders[i]);
                }
                string message;
                Assert.False(service.ValidateOrderBeforeSave(orders[1], out message));
                Assert.Equal(Dorrezo.Evlerio.Module.Lab.SR.ValidateOrderSaveNotUnique, message);
            }
            finally
            {
                foreach (Order order in orders.Where(o => o != null && o.OrderID.HasValue))
                    Dorrezo.Evlerio.Tests.ServiceHost.RoundRobinServiceTests.Run("CALL Lab_DeleteOrder(" + order.OrderID + ")");
                service.DeleteLab(labId);
                Dorrezo.Evlerio.Tests.ServiceHost.RoundRobinServiceTests.Run("DELETE FROM Patient WHERE Name = 'Labdoppel'");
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
