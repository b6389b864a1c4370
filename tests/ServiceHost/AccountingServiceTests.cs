using System;
using System.Linq;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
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
    }
}
