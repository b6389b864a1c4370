using System;
using System.Collections.Generic;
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
            [Fact]
        public void ImportsAPackageOfFindingsAndFindsThePatientsOrderInTheJournal()
        {
            const long costCenter = 987654400;
            string today = DateTime.Today.ToString("ddMMyyyy");
            RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) "
                + "SELECT 4711001, UUID(), o.PartyID, 0, 'Labimport', 'Hans', '03041955', 1 FROM SecOrganisation o WHERE o.Token = 'TESTORG'");
            using (LabServiceProxy proxy = _Host.Address(new LabServiceProxy { ServiceName = "LabService" }, "LabService"))
            {
                Laboratory lab = new Laboratory { Name = "Laborgemeinschaft", ShortKey = "LG", City = "Berlin", OrganisationID = 1, LabType = LabType.External_MB };
                lab.LabCostCenterCooperationList.Add(new LabCostCenterCooperation { CostCenterID = costCenter, AreCooperating = true, CustomerNo = "K-7" });
                lab.LabID = proxy.SaveLab(lab);
                long orderId = 0;
                List<Finding> stored = new List<Finding>();
                try
                {
                    // The practice's order for the patient, as the journal saves it.
                    Order order = new Order { Lab = lab, CostCenterID = costCenter, CareProviderID = 1, AnforderungsIdent = "A-1",
                        OrderDate = DateTime.Today, LANR = "123456789", AbrechnungsTyp = "K",
                        Patient = new Dorrezo.Evlerio.Beo.PatientManagement.Patient { PatientID = PatientId() } };
                    orderId = proxy.SaveOrder(order);

                    // The package as the LDT reader gives it: two findings of unknown requests, one of the order's.
                    DataPackageHeader package = new DataPackageHeader { CustomerNumber = "K-7", NbsnrBezeichnung = "Praxis Test" };
                    package.AddFinding(ReadFinding("B-7", today, 1, "HB", "13.5"));
                    package.AddFinding(ReadFinding("B-8", today, 2, "K", "4.1"));
                    package.AddFinding(ReadFinding("A-1", today, 3, "NA", "140"));
                    DataPackageHeader mapped = proxy.MapDataPackage(proxy.LoadLabListForCostCenter(costCenter), package);
                    Assert.Equal(new[] { "UnknownOrder", "UnknownOrder", "AutomaticallyMapped" },
                        mapped.FindingList.Select(f => f.CurrentMappingState.ToString()));
                    Assert.Equal(orderId, mapped.FindingList[2].Order.OrderID);
                    proxy.SaveDataPackage(lab, mapped);

                    // The to-do list and the import protocol read the findings back with their results.
                    stored = proxy.LoadUnmappedFindingList(costCenter);
                    Assert.Equal(new[] { "B-7", "B-8" }, stored.Select(f => f.AnforderungsIdent));
                    Assert.Equal(new[] { "HB", "K" }, stored.Select(f => f.Results.Single().TestIdent));
                    Assert.Equal(new[] { "13.5", "4.1" }, stored.Select(f => f.Results.Single().ResultValue));
                    Assert.All(stored, f => Assert.Equal(new[] { "hämolytisch" }, f.Results.Single().ResultDescriptions));
                    Assert.All(stored, f => Assert.Equal("Praxis Test", f.FK0203Praxisbez));
                    Assert.Contains(DateTime.Today, proxy.GetImportDates(costCenter));
                    Assert.Subset(new HashSet<string>(proxy.LoadFindingList(costCenter, DateTime.Today).Select(f => f.AnforderungsIdent)),
                        new HashSet<string> { "B-7", "B-8" });
                    Assert.True(proxy.HasLabFindings(lab.LabID.Value));

                    // The journal finds the patient's order by the patient number.
                    List<Order> journal = proxy.LoadOrderList(new OrderSearchCriteria { CostCenterID = costCenter, PatientNumber = 4711001 });
                    Assert.Equal(new[] { orderId }, journal.Select(o => o.OrderID.Value));
                    Assert.Equal("A-1", journal[0].AnforderungsIdent);
                }
                finally
                {
                    foreach (Finding finding in proxy.LoadFindingList(costCenter, DateTime.Today))
                        proxy.DeleteFinding(null, finding, false);
                    RoundRobinServiceTests.Run("CALL Lab_DeleteOrder(" + orderId + ")");
                    proxy.DeleteLab(lab.LabID.Value);
                    RoundRobinServiceTests.Run("DELETE FROM Patient WHERE Name = 'Labimport'");
                }
                Assert.Empty(proxy.LoadUnmappedFindingList(costCenter));
            }
        }

        [Fact]
        public void TheJournalDeletesAnOrderWithoutFindings()
        {
            const long costCenter = 987654401;
            // 103 looks the order's record entry up under the practice's lab order entry type.
            long[] entryTypes = DiagnosesServiceTests.PracticeEntryTypes(Dorrezo.Evlerio.Beo.Phr.SystemEntryType.LaborauftragsDetail);
            RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) "
                + "SELECT 4711002, UUID(), o.PartyID, 0, 'Labjournal', 'Hans', '03041955', 1 FROM SecOrganisation o WHERE o.Token = 'TESTORG'");
            using (LabServiceProxy proxy = _Host.Address(new LabServiceProxy { ServiceName = "LabService" }, "LabService"))
            {
                Laboratory lab = new Laboratory { Name = "Laborgemeinschaft", ShortKey = "LG", City = "Berlin", OrganisationID = 1, LabType = LabType.External_MB };
                lab.LabID = proxy.SaveLab(lab);
                long orderId = 0;
                try
                {
                    orderId = proxy.SaveOrder(new Order { Lab = lab, CostCenterID = costCenter, CareProviderID = 1, AnforderungsIdent = "A-2",
                        OrderDate = DateTime.Today, LANR = "123456789", AbrechnungsTyp = "K", Patient = new Dorrezo.Evlerio.Beo.PatientManagement.Patient { PatientID = PatientId("Labjournal") } });
                    Order listed = proxy.LoadOrderList(new OrderSearchCriteria { CostCenterID = costCenter }).Single();
                    proxy.DeleteOrder(listed);
                    Assert.Empty(proxy.LoadOrderList(new OrderSearchCriteria { CostCenterID = costCenter }));
                }
                finally
                {
                    RoundRobinServiceTests.Run("CALL Lab_DeleteOrder(" + orderId + ")");
                    proxy.DeleteLab(lab.LabID.Value);
                    RoundRobinServiceTests.Run("DELETE FROM Patient WHERE Name = 'Labjournal'; DELETE FROM EntryType WHERE IdEntryType = " + entryTypes[1]);
                }
            }
        }

        [Fact]
        public void RejectsAFindingOfAnUnknownSatzart()
        {
            using (LabServiceProxy proxy = _Host.Address(new LabServiceProxy { ServiceName = "LabService" }, "LabService"))
            {
                DataPackageHeader package = new DataPackageHeader { CustomerNumber = "K-7" };
                Finding finding = ReadFinding("B-9", DateTime.Today.ToString("ddMMyyyy"), 1, "HB", "13.5");
                finding.Satzart = 8299;
                package.AddFinding(finding);
                SoapException fault = Assert.Throws<SoapException>(() => proxy.MapDataPackage(new List<Laboratory>(), package));
                Assert.Equal("LabSaveException", fault.Code.Name);
            }
        }

        private static Finding ReadFinding(string request, string date, int sequence, string test, string value)
        {
            Finding finding = new Finding(8202) { CostCenterID = 987654400, AnforderungsIdent = request, OrderDate = date, FindingDate = date,
                FindingTypeAsRead = "E", SequenceNumber = sequence, RecordLength = 120, CustomerNumber = "K-7",
                PatientFamilyName = "Labimport", PatientFirstName = "Hans", CurrentMappingState = MappingState.Unmapped };
            Result result = new Result { TestIdent = test, ResultValue = value, UnitOfMeasure = "g/dl" };
            result.AddResultDescription("hämolytisch");
            finding.AddResult(result);
            return finding;
        }

        internal static long PatientId(string name = "Labimport")
        {
            using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
            using (Dorrezo.Common.Data.DBCommandWrapper select = context.GetSqlStringCommandWrapper("SELECT PatientID FROM Patient WHERE Name = '" + name + "'"))
                return Convert.ToInt64(context.ExecuteScalar(select));
        }
    }
}
