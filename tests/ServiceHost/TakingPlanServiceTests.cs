using System;
using System.Linq;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>078's taking plan proxy against the host's Medication.TakingPlanService and MariaDB.</summary>
    public class TakingPlanServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;
        private readonly long _PatientId = 900000000 + new Random().Next(100000000);

        public TakingPlanServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private static Package Package(int number, string pcn, string morning)
        {
            return new Package { Number = number, PCN = pcn, DisplayText = "Mittel " + pcn, MorningAdvice = new TakingAdvice(morning, false), Source = Source.Prescription, MealAdvice = "zum Essen" };
        }

        [Fact]
        public void APlanWithTwoPackagesIsReadBackReplacedAndDeleted()
        {
            using (MedicationTakingPlanServiceProxy proxy = _Host.Address(new MedicationTakingPlanServiceProxy(), "Medication.TakingPlanService"))
            {
                Plan plan = new Plan { PatientId = _PatientId, CareProviderId = 2, CostCenterId = 3, Comment = "Hausarzt", Packages = new[] { Package(1, "01234567", "1"), Package(2, "07654321", "1/2") } };
                long id = proxy.SaveTakingPlan(plan, 1);

                Plan loaded = proxy.LoadTakingPlan(id);
                Assert.Equal(plan, loaded);
                Assert.Equal(new object[] { id, "1/2" }, new object[] { loaded.PlanId, loaded.Packages[1].MorningAdvice.DisplayText });
                Assert.Equal(id, proxy.GetMostRecentMEPForPatient(_PatientId));

                loaded.Packages = loaded.Packages.Take(1).ToArray();
                Assert.Equal(id, proxy.SaveTakingPlan(loaded, 1));
                Assert.Single(proxy.LoadTakingPlan(id).Packages);

                Assert.Equal(ResultCode.Succeeded, proxy.DeleteTakingPlan(new DeleteTakingPlanRequest(id)).State);
                Assert.Null(proxy.LoadTakingPlan(id));
                Assert.Equal(0, proxy.GetMostRecentMEPForPatient(_PatientId));
                Assert.Equal(ResultCode.NoResult, proxy.DeleteTakingPlan(new DeleteTakingPlanRequest(id)).State);
            }
        }

        [Fact]
        public void ABmpIsKeptAsItsCarrierUntilDeleted()
        {
            using (MedicationTakingPlanServiceProxy proxy = _Host.Address(new MedicationTakingPlanServiceProxy(), "Medication.TakingPlanService"))
            {
                string carrier = new BMPlan().ToXmlCarrier();
                DateTime printed = new DateTime(2026, 3, 1, 10, 0, 0);
                long id = proxy.SaveBMP(0, _PatientId, DateTime.Now, carrier, 2, 3, false, printed);

                Assert.Equal(id, proxy.GetMostRecentBMPIdByPatient(_PatientId));
                Assert.Equal(carrier, proxy.GetBMPCarrierById(id));
                Assert.NotNull(proxy.GetFullBMPByID(id));

                proxy.DeleteBMP(id, true);
                Assert.Equal(0, proxy.GetMostRecentBMPIdByPatient(_PatientId));
                proxy.DeleteBMP(id, false);
                Assert.Null(proxy.GetFullBMPByID(id));
            }
        }

        [Fact]
        public void APaperPlanReadPageByPageIsMergedWithAllItsPages()
        {
            Func<int, string, BMPlan> page = (number, heading) => new BMPlan { InstanceId = "A1", PageNumber = number, MedicationBlocks = new System.Collections.Generic.List<MedicationBlock> { new MedicationBlock { FreitextUeberschrift = heading } } };

            BMPlan merged = BMPlan.MergeMultiplePages(new System.Collections.Generic.List<BMPlan> { page(3, "Bedarf"), page(1, "Dauer"), page(2, "Akut") });

            Assert.Equal(new[] { "Dauer", "Akut", "Bedarf" }, merged.MedicationBlocks.Select(b => b.FreitextUeberschrift));
        }

        [Fact]
        public void AMarcumarPlansEntriesAreSavedReadAndDeleted()
        {
            using (MedicationTakingPlanServiceProxy proxy = _Host.Address(new MedicationTakingPlanServiceProxy(), "Medication.TakingPlanService"))
            {
                MarcumarPlanContainer plan = new MarcumarPlanContainer { PatientId = _PatientId, CostCenterId = 3, Data = new[] {
                    new MarcumarPlan { RowDate = new DateTime(2026, 3, 2), Quick = 30, INR = 2.5, Monday = 1, Tuesday = 0.5, Notes = "Kontrolle" },
                    new MarcumarPlan { RowDate = new DateTime(2026, 3, 9), Quick = 25, INR = 2.8, Monday = 0.5 } } };
                MarcumarPlan[] saved = proxy.SaveMarcumarPlan(plan).Data;

                MarcumarPlanContainer loaded = proxy.LoadMarcumarPlan(new MarcumarPlanRequest { PatientId = _PatientId });
                Assert.Equal(new object[] { 3L, 2.8, null, "Kontrolle" }, new object[] { loaded.CostCenterId, loaded.Data[1].INR, loaded.Data[1].Tuesday, loaded.Data[0].Notes });
                Assert.Equal(saved.Select(e => e.Id), loaded.Data.Select(e => e.Id));

                loaded.Data[0].Deleted = true;
                Assert.Single(proxy.SaveMarcumarPlan(loaded).Data);
                proxy.DeleteMarcumarPlan(_PatientId, saved[1].Id);
                Assert.Empty(proxy.LoadMarcumarPlan(new MarcumarPlanRequest { PatientId = _PatientId }).Data);
            }
        }

        [Fact]
        public void AMepBecomesABmpCarrierAndPlansArePrintedAsPdf()
        {
            using (MedicationTakingPlanServiceProxy proxy = _Host.Address(new MedicationTakingPlanServiceProxy(), "Medication.TakingPlanService"))
            {
                Package continuous = Package(2, "07654321", "1/2");
                continuous.Source = Source.ContinuousMedication;
                Plan plan = new Plan { CareProviderId = 2, CostCenterId = 3, Packages = new[] { Package(1, "01234567", "1"), continuous, Package(3, "", "2") } };
                long id = proxy.SaveTakingPlan(plan, 1);
                try
                {
                    BMPlan bmp = BMPlan.FromXmlCarrier(proxy.GetXMLCarrierFromMEP(id));
                    Assert.Equal(new[] { 0, 412 }, bmp.MedicationBlocks.Select(b => (int)b.CodierteUeberschrift));
                    MedicationItem[] items = bmp.MedicationBlocks.SelectMany(b => b.BlockItems).Cast<MedicationItem>().ToArray();
                    Assert.Equal(new object[] { 1234567, "Mittel ", 7654321, "1/2" }, new object[] { items[0].PZN, items[1].HandelsName.Substring(0, 7), items[2].PZN, items[2].MorgenDosis });

                    Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(proxy.CreateBMP(bmp), 0, 4));
                    Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(proxy.CreateBMPOld(plan), 0, 4));
                }
                finally
                {
                    proxy.DeleteTakingPlan(new DeleteTakingPlanRequest(id));
                }
                Assert.Null(proxy.GetXMLCarrierFromMEP(id));
            }
        }
    }
}
