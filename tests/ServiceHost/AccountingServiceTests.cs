using System;
using System.Linq;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>037's accounting proxies against the host's accounting module (104, 103's data layer) and MariaDB.</summary>
    public class AccountingServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public AccountingServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void PracticeFeesOfAPatientAreStoredAndFoundByQuarterAndSchein()
        {
            long patientId = 900000000 + new Random().Next(1000000);
            using (var proxy = _Host.Address(new PracticeFeeServiceProxy(), "PracticeFeeService"))
            {
                PracticeFee first = proxy.CreateNewPracticeFee(new PracticeFee(patientId, new DateTime(2024, 4, 3), patientId));
                PracticeFee second = proxy.CreateNewPracticeFee(new PracticeFee(patientId, new DateTime(2024, 5, 7)));
                PracticeFee other = proxy.CreateNewPracticeFee(new PracticeFee(patientId, new DateTime(2024, 7, 1)));
                try
                {
                    PracticeFee[] quarter = proxy.GetPracticeFeeForPatientAndQuarter(new Patient { PatientID = patientId }, new DateTime(2024, 6, 30));
                    Assert.Equal(new[] { first.PracticeFeeId, second.PracticeFeeId }, quarter.Select(f => f.PracticeFeeId));

                    // A Schein without a fee is skipped.
                    PracticeFee[] byScheine = proxy.GetPracticeFeeForScheine(new[] { patientId, patientId + 1 });
                    Assert.Equal(first.PracticeFeeId, byScheine.Single().PracticeFeeId);

                    proxy.CreatePracticeFeeLeistung(second.PracticeFeeId, patientId);
                    Assert.True(proxy.PracticeFeeHasLeistung(patientId));
                    proxy.DeletePracticeFeeLeistungByLeistungId(patientId);
                    Assert.False(proxy.PracticeFeeHasLeistung(patientId));
                }
                finally
                {
                    foreach (PracticeFee fee in new[] { first, second, other })
                        proxy.DeletePracticeFee(fee.PracticeFeeId);
                }
                Assert.Empty(proxy.GetAllPracticeFeesForPatient(new Patient { PatientID = patientId }));
            }
        }

        [Fact]
        public void APrivateInvoiceIsSavedWithItsPositionsAndReadBack()
        {
            using (var proxy = _Host.Address(new PrivateLiquidationServiceProxy(), "PrivateLiquidationService"))
            {
                var invoice = new InvoiceExtended { Nr = "R-" + Guid.NewGuid().ToString("N").Substring(0, 8), Date = new DateTime(2024, 5, 2), Salutation = "Sehr geehrte Frau Muster," };
                invoice.AddInvoicePosition(new InvoicePosition { Ziffer = "1", ZifferKurzText = "Beratung", Quantity = 2, BaseAmount = 10.72 });
                invoice.AddInvoicePosition(new InvoicePosition { Ziffer = "5", ZifferKurzText = "Untersuchung", Quantity = 1, BaseAmount = 10.49, SpecialCosts = 1.5 });
                InvoiceExtended saved = proxy.InvoiceToDB(invoice, InvoiceDataTo.All);
                try
                {
                    Assert.True(saved.InvoiceID > 0);
                    InvoiceExtended read = proxy.InvoiceFromDB(saved.InvoiceID, InvoiceDataTo.All);
                    Assert.Equal(invoice.Nr, read.Nr);
                    Assert.Equal(new[] { "1", "5" }, read.Positions.Select(p => p.Ziffer));
                    Assert.Equal(2, read.CountPos);
                    Assert.Equal(33.43, read.Amount, 2);
                }
                finally
                {
                    proxy.InvoiceDelete(saved.InvoiceID);
                }
                // An unknown invoice comes back empty.
                Assert.Equal(0, proxy.InvoiceFromDB(saved.InvoiceID, InvoiceDataTo.All).InvoiceID);
            }
        }

        [Fact]
        public void ADailyStatisticByAPatientIdThatIsNoNumberIsEmpty()
        {
            using (var proxy = _Host.Address(new DailyStatisticServiceProxy(), "DailyStatisticService"))
            {
                Assert.Empty(proxy.GetDailyStatistic(AccountingMode.All, null, null, new DateTime(2024, 1, 1), new DateTime(2024, 3, 31), "abc", null, null, null, true, null, null, true, false));
            }
        }

        [Fact]
        public void PatientReceiptsOfASchein()
        {
            long patientId = 900000000 + new Random().Next(1000000);
            long scheinId = Convert.ToInt64(Sql("INSERT INTO Schein (ScheinType, PatientId) VALUES (0, @s); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", patientId));
            // Deleting a receipt looks its record entry up under the practice's entry type "Shopping" (768).
            long entryType = Convert.ToInt64(Sql("SELECT IF(EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 768), 0, 1)", 0));
            if (entryType == 1)
                entryType = Convert.ToInt64(Sql("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) VALUES ('EK', 'Einkauf', 768); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", 0));
            using (var proxy = _Host.Address(new PatientReceiptManagementServiceProxy(), "PatientReceiptManagementService"))
            {
                var day = new PatientReceipt(scheinId, ReceiptType.DayReceipt) { Date = new DateTime(2024, 5, 2), IsFeesFree = true, PrintContent = "Beratung 10,72" };
                var quarter = new PatientReceipt(scheinId, ReceiptType.QuarterReceipt) { Date = new DateTime(2024, 6, 28), IsPostalServiceRequested = true };
                day.PrintDates.Add(new DateTime(2024, 5, 2, 10, 0, 0));
                long dayId = proxy.InsertPatientReceipt(day);
                long quarterId = proxy.InsertPatientReceipt(quarter);
                try
                {
                    PatientReceipt read = proxy.GetPatientReceiptByID(dayId);
                    Assert.Equal(new object[] { scheinId, ReceiptType.DayReceipt, true, false, "Beratung 10,72", new DateTime(2024, 5, 2) },
                        new object[] { read.ScheinID, read.ReceiptType, read.IsFeesFree, read.IsPostalServiceRequested, read.PrintContent, read.Date });
                    Assert.Equal(new[] { dayId, quarterId }, proxy.GetPatientReceiptsByPatientID(patientId).Select(r => r.PatientReceiptID));
                    Assert.Equal(new[] { (int)ReceiptType.DayReceipt, (int)ReceiptType.QuarterReceipt }, proxy.GetPatientReceiptsByScheinID(scheinId).Select(r => (int)r.ReceiptType));
                    Assert.Throws<System.Web.Services.Protocols.SoapException>(() => proxy.InsertPatientReceipt(null));
                }
                finally
                {
                    proxy.DeletePatientReceipt(dayId);
                    proxy.DeletePatientReceipt(quarterId);
                    Sql("DELETE FROM Schein WHERE ScheinId = @s", scheinId);
                    Sql("DELETE FROM EntryType WHERE IdEntryType = @s", entryType);
                }
                Assert.Null(proxy.GetPatientReceiptByID(dayId));
                Assert.Empty(proxy.GetPatientReceiptsByScheinID(scheinId));
            }
        }

        private static object Sql(string sql, long id)
        {
            using (var context = new Dorrezo.Common.Data.DbContext())
            using (var cmd = context.GetSqlStringCommandWrapper(sql))
            {
                cmd.AddInParameter("@s", System.Data.DbType.Int64, id);
                return context.ExecuteScalar(cmd);
            }
        }
    }
}
