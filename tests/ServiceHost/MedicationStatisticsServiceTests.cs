using System;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Medication.Common;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>076's StatisticsServiceProxy against the host's Medication.MedicationStatistics and MariaDB.</summary>
    public class MedicationStatisticsServiceTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly HostFixture _Host;
        private readonly long _CostCenter = 900000000 + new Random().Next(100000000);

        public MedicationStatisticsServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            // Three prescriptions of two patients: two under the HZV contract in the first quarter, one private one without contract later.
            Prescribe(1, "2026-01-10", "HZV", (int)FormularTypeInclude.Kv, "01111111", 2, 1000, "Gruen", "C07AB02");
            Prescribe(2, "2026-02-10", "HZV", (int)FormularTypeInclude.Kv, "02222222", 1, 5000, "Rot", "C09AA05");
            Prescribe(1, "2026-04-10", null, (int)FormularTypeInclude.Private, "01111111", 1, 1000, "Gruen", "C07AB02");
        }

        [Fact]
        public void TheStatisticsOfAContractAndQuarterSumTheirPrescriptions()
        {
            using (StatisticsServiceProxy proxy = _Host.Address(new StatisticsServiceProxy(), "Medication.MedicationStatistics"))
            {
                Assert.Equal(new[] { "HZV" }, proxy.GetContracts(_CostCenter).Items.Select(c => c.IdentifyingName));
                Assert.Equal(new[] { 2, 1 }, proxy.GetQuarters(_CostCenter).Items.Select(q => q.Index));
                Assert.Equal("Dr. Haus", proxy.GetCareProviders(_CostCenter, new[] { "HZV" }, DateTime.Today).Items.Single().Name);

                Settings s = new Settings { CostCenterID = _CostCenter, ContractNames = new[] { "HZV" }, PeriodStart = new DateTime(2026, 1, 1), PeriodEnd = new DateTime(2026, 3, 31) };
                Summary summary = proxy.GetSummary(s);
                Assert.Equal(new[] { 7000, 2 }, new[] { summary.FullCosts, summary.PatientsCount });
                Assert.Equal(new object[] { "Gruen", 2000, "Rot", 5000 }, summary.PrescriptionParts.Items.SelectMany(p => new object[] { p.Category, p.AbsoluteCosts }));

                AtcPart c = proxy.GetAtcParts(s).Items.Single();
                Assert.Equal(new[] { "C07", "C09" }, c.Items.Items.Select(a => a.Code));
                Assert.Equal("C07AB02", c.Items.Items[0].Items.Items[0].Items.Items[0].Items.Items[0].Code);

                Assert.Equal(new long[] { 2, 1 }, proxy.GetPatientsByCost(s, 50).Items.Select(p => p.ID - _CostCenter));
                Package[] byCost = proxy.GetPackagesByCost(new GetPackagesByCostRequest { Settings = s, TopExpensivePackagesCount = 1, RebatesIndicators = new[] { "Rot" } }).Packages.Items;
                Assert.Equal(new object[] { "02222222", true }, new object[] { byCost.Single().PCN, byCost.Single().Rebated });

                // Without the period and with rows lacking a contract, the private prescription counts too.
                s.PeriodStart = s.PeriodEnd = null;
                s.IncludeEmptyContractValueEntries = true;
                GetPackagesByFrequencyResponse frequent = proxy.GetPackagesByFrequency(new GetPackagesByFrequencyRequest { Settings = s, TopFrequentPackagesCount = 5 });
                Assert.Equal(new object[] { ResponseState.Succeeded, "01111111", 3 }, new object[] { frequent.State, frequent.Packages.Items[0].PCN, frequent.Packages.Items[0].Amount });
                Assert.Equal(ResponseState.InvalidArguments, proxy.GetPackagesByFrequency(new GetPackagesByFrequencyRequest()).State);
                // The asynchronous form sends the same request and hands back its packages.
                GetPackagesByFrequencyCompletedEventArgs completed = null;
                using (var done = new System.Threading.ManualResetEvent(false))
                {
                    proxy.GetPackagesByFrequencyCompleted += (sender, e) => { completed = e; done.Set(); };
                    proxy.GetPackagesByFrequencyAsync(s, 5);
                    Assert.True(done.WaitOne(60000));
                }
                Assert.Null(completed.Error);
                Assert.Equal("01111111", completed.Result.Items[0].PCN);
                Assert.Equal(2, proxy.GetTopMostFrequentPackages(_CostCenter, 0, 10).Items.Length);
            }
        }

        [Fact]
        public void AUsersOptionsAreKeptAndDefaultWithoutAny()
        {
            using (StatisticsServiceProxy proxy = _Host.Address(new StatisticsServiceProxy(), "Medication.MedicationStatistics"))
            {
                Assert.Equal(100, proxy.GetOptions(_CostCenter).FrequentPackagesCount);
                proxy.SaveOptions(new StatisticsOptions { FrequentPackagesCount = 25 }, _CostCenter);
                Assert.Equal(25, proxy.GetOptions(_CostCenter).FrequentPackagesCount);
            }
        }

        private void Prescribe(long patient, string day, string contract, int type, string pcn, int amount, int price, string category, string atc)
        {
            Run("INSERT INTO MedStatPrescription (CostCenterId, CareProviderId, CareProviderName, UserId, PatientId, PrescriptionDate, FormularType, ContractName, PCN, ShortName, Amount, Price, PatientPayment, Category, AtcCode) " +
                "VALUES (@c, 1, 'Dr. Haus', 1, @p, @d, @t, @k, @n, 'Mittel', @a, @r, 0, @g, @x)",
                cmd =>
                {
                    cmd.AddInParameter("@c", System.Data.DbType.Int64, _CostCenter);
                    cmd.AddInParameter("@p", System.Data.DbType.Int64, _CostCenter + patient);
                    cmd.AddInParameter("@d", System.Data.DbType.DateTime, DateTime.Parse(day));
                    cmd.AddInParameter("@t", System.Data.DbType.Int32, type);
                    cmd.AddInParameter("@k", System.Data.DbType.String, contract);
                    cmd.AddInParameter("@n", System.Data.DbType.String, pcn);
                    cmd.AddInParameter("@a", System.Data.DbType.Int32, amount);
                    cmd.AddInParameter("@r", System.Data.DbType.Int32, price);
                    cmd.AddInParameter("@g", System.Data.DbType.String, category);
                    cmd.AddInParameter("@x", System.Data.DbType.String, atc);
                });
        }

        private static void Run(string sql, Action<DBCommandWrapper> parameters)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetSqlStringCommandWrapper(sql))
            {
                parameters(cmd);
                context.ExecuteNonQuery(cmd);
            }
        }

        public void Dispose()
        {
            Run("DELETE FROM MedStatPrescription WHERE CostCenterId = @c", cmd => cmd.AddInParameter("@c", System.Data.DbType.Int64, _CostCenter));
            Run("DELETE FROM MedStatOptions WHERE UserId = @c", cmd => cmd.AddInParameter("@c", System.Data.DbType.Int64, _CostCenter));
        }
    }
}
