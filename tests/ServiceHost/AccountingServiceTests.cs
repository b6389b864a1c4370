using System;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.Analyses;
using DailyList = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.DailyList;
using DailyListPatientContainer = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.DailyListPatientContainer;
using PatientList = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientList;
using ScheinListCount = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.ScheinListCount;
using ScheinSearchStatisticRow = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.ScheinSearchStatisticRow;
using ScheinSearchStatisticTypes = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.ScheinSearchStatisticTypes;
using PatientContainer = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientContainer;
using CypherStatistic = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.CypherStatistic;
using DiagnosesStatisticRow = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.DiagnosesStatisticRow;
using NewEntryFilesPatientContainer = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.NewEntryFilesPatientContainer;
using KRWDiagnosesStatistic = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.KRWDiagnosesStatistic;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using AccountingDataCacheRequest = Dorrezo.Evlerio.Beo.HausarztPlus.AccountingDataCacheRequest;
using AccountingDataCacheResponse = Dorrezo.Evlerio.Beo.HausarztPlus.AccountingDataCacheResponse;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using DunningState = Dorrezo.Evlerio.Security.DunningState;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;
using Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>037's accounting proxies against the host's accounting module (104, 103's data layer) and MariaDB.</summary>
    public class AccountingServiceTests : IClassFixture<AccountingServiceTests.CostCenterHost>
    {
        private readonly HostFixture _Host;
        private readonly long _CostCenterId;

        /// <summary>
        /// The host with a cost center of the test practice in its World, which it loads at its
        /// start: a Schein's rule check finds its cost center by the Schein's SurgeryId.
        /// </summary>
        public sealed class CostCenterHost : IDisposable
        {
            public readonly long CostCenterId;
            public readonly HostFixture Host;

            public CostCenterHost()
            {
                SecurityServiceTests.AddTestUser();
                CostCenterId = Convert.ToInt64(Sql("INSERT INTO SecCostCenter (OrganisationID, Name, Phone, AbrechnungsArtGesetzlich, AbrechnungsArtPrivat, IKAbrechnungsnummer) " +
                    "SELECT PartyID, 'Testpraxis Mitte', '030 123456', TRUE, TRUE, '123456789' FROM SecOrganisation WHERE Token = 'TESTORG'; SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                try
                {
                    Host = new HostFixture();
                }
                catch
                {
                    Sql("DELETE FROM SecCostCenter WHERE PartyID = @p0", CostCenterId);
                    throw;
                }
            }

            public void Dispose()
            {
                Host.Dispose();
                Sql("DELETE FROM SecCostCenter WHERE PartyID = @p0", CostCenterId);
            }
        }

        public AccountingServiceTests(CostCenterHost host)
        {
            _Host = host.Host;
            _CostCenterId = host.CostCenterId;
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
        public void ThePracticeFeeStatusListsTheFeesOfTheCostCenterByKindAndStatusWithTheCashTotal()
        {
            string name = "Gebuehr" + Guid.NewGuid().ToString("N").Substring(0, 8);
            long patientId;
            using (var patients = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                patientId = patients.CreateNewPatient(new Patient { Name = name, FirstName = "Max", BirthDate = "03.04.1960", Gender = GenderDef.Male, CostCenterId = _CostCenterId }).PatientID;
            long gkv = Convert.ToInt64(Sql("INSERT INTO Schein (ScheinType, PatientId, PraxisId, CreationDate) VALUES (0, @p0, @p1, '2024-05-02'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", patientId, _CostCenterId));
            long iv = Convert.ToInt64(Sql("INSERT INTO Schein (ScheinType, PatientId, PraxisId, CreationDate) VALUES (10, @p0, @p1, '2024-05-02'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", patientId, _CostCenterId));
            // Paid in cash; open with a payment demand of long ago; on the IV Schein open; paid in cash after the period.
            Sql("INSERT INTO Praxisgebuehr (patient_id, create_date, is_paid, paid_sum, paid_type, paid_date, schein_id) VALUES (@p0, '2024-05-02', TRUE, 10, 6, '2024-05-02', @p1); " +
                "INSERT INTO Praxisgebuehr (patient_id, create_date, payment_demand_print_date, schein_id) VALUES (@p0, '2024-05-03', '2024-05-03', @p1), (@p0, '2024-05-04', NULL, @p2); " +
                "INSERT INTO Praxisgebuehr (patient_id, create_date, is_paid, paid_sum, paid_type, schein_id) VALUES (@p0, '2024-07-01', TRUE, 10, 6, @p1)", patientId, gkv, iv);
            DateTime from = new DateTime(2024, 4, 1), until = new DateTime(2024, 6, 30, 23, 59, 59);
            try
            {
                // 017's client practice fee service, as its practice-fee-status screen calls it, over 037's proxy.
                Dorrezo.Common.Services.ServiceManager.AddServiceFactory(new Dorrezo.Common.Services.StaticChannelFactory(typeof(IPracticeFeeService), _Host.Address(new PracticeFeeServiceProxy(), "PracticeFeeService")));
                var service = new Dorrezo.Evlerio.Module.Accounting.PracticeFee.PracticeFeeService();
                PracticeFeeStateOverView[] all = service.GetPracticeFeeStateOverview(from, until, "GKV", "All", "72", _CostCenterId);
                Assert.Equal(new[] { "PaidCash", "DemandBillExpired" }, all.Select(s => s.State));
                Assert.Equal(new object[] { patientId, name + ", Max", "03041960", "02.05.2024", 0 }, new object[] { all[0].PatientId, all[0].PatientName, all[0].Birthdate, all[0].StateDetail, all[0].ScheinTyp });
                Assert.Equal(all[1].PracticeFeeId, service.GetPracticeFeeStateOverview(from, until, "GKV", "DemandBillExpired", "72", _CostCenterId).Single().PracticeFeeId);
                Assert.Equal(new object[] { "Open", 10 }, service.GetPracticeFeeStateOverview(from, until, "WELDELOR", "All", "72", _CostCenterId).Select(s => new object[] { s.State, s.ScheinTyp }).Single());
                Assert.Empty(service.GetPracticeFeeStateOverview(from, until, "GKV", "All", "72", _CostCenterId + 1));

                Assert.Equal(10, service.GetPracticeFeePaidCash(from, until, "GKV", _CostCenterId));
                Assert.Equal(0, service.GetPracticeFeePaidCash(from, until, "WELDELOR", _CostCenterId));
            }
            finally
            {
                Sql("DELETE FROM Praxisgebuehr WHERE patient_id = @p0; DELETE FROM Schein WHERE PatientId = @p0; DELETE FROM Patient WHERE PatientID = @p0", patientId);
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

                    // The cost center's dunning levels; the invoice is dunned at the second. Dunning
                    // looks the invoice's record entry up under the practice's entry type INVOICE (436).
                    long entryType = Convert.ToInt64(Sql("SELECT IF(EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 436), 0, 1)"));
                    if (entryType == 1)
                        entryType = Convert.ToInt64(Sql("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) VALUES ('RE', 'Rechnung', 436); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                    DunningState reminder = proxy.DunningStateToDB(new DunningState { CostCenterID = _CostCenterId, State = 1, Description = "Zahlungserinnerung", PeriodDays = 14 });
                    DunningState dunning = proxy.DunningStateToDB(new DunningState { CostCenterID = _CostCenterId, State = 2, Description = "1. Mahnung", PeriodDays = 14, Charge = 5 });
                    try
                    {
                        Assert.Equal(new[] { "Zahlungserinnerung", "1. Mahnung" }, proxy.GetDunningStates().Where(d => d.CostCenterID == _CostCenterId).Select(d => d.Description));
                        Assert.True(proxy.SetInvoiceDunningState(saved.InvoiceID, dunning.DunningStateID, new DateTime(2024, 6, 3), 5));
                        InvoiceExtended dunned = proxy.InvoiceFromDB(saved.InvoiceID, InvoiceDataTo.All);
                        Assert.Equal(new object[] { dunning.DunningStateID, 5.0 }, new object[] { dunned.DunningStateID, dunned.Charges });
                        proxy.DunningStateDelete(reminder.DunningStateID);
                        Assert.Equal(new[] { dunning.DunningStateID }, proxy.GetDunningStates().Where(d => d.CostCenterID == _CostCenterId).Select(d => d.DunningStateID));

                        // A payment at the cash desk pays the invoice in part.
                        var payment = new PaymentExtended { CostCenterID = _CostCenterId, PaymentDate = new DateTime(2024, 6, 10), Amount = 40, Notes = "bar" };
                        payment.AddDetail(new PaymentDetail { InvoiceID = saved.InvoiceID, Amount = 33.43 });
                        long paymentId = proxy.PaymentToDB(payment, PaymentDataTo.All).PaymentID;
                        PaymentExtended paid = proxy.PaymentFromDB(paymentId, PaymentDataTo.All);
                        Assert.Equal(new object[] { 40.0, 33.43, "Testpraxis Mitte", saved.InvoiceID, saved.InvoiceID },
                            new object[] { paid.Amount, paid.UsedAmount, paid.CostCenterName, paid.Details.Single().InvoiceID, paid.Invoices.Single().InvoiceID });
                        Assert.Equal(new[] { paymentId }, proxy.GetPaymentList(null, _CostCenterId, null, new DateTime(2024, 6, 10), null, invoice.Nr, null, null).Select(p => p.PaymentID));
                        proxy.PaymentDelete(paymentId);
                        Assert.Empty(proxy.GetPaymentList(paymentId, null, null, null, null, null, null, null));
                    }
                    finally
                    {
                        Sql("DELETE FROM DunningState WHERE DunningStateID IN (@p0, @p1); DELETE FROM EntryType WHERE IdEntryType = @p2", reminder.DunningStateID, dunning.DunningStateID, entryType);
                    }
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
        public void TheDailyStatisticListsEachScheinOfThePeriodWithItsDiagnosesAndServices()
        {
            string name = "Statistik" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DateTime day = new DateTime(2024, 5, 6, 9, 30, 0);
            long patientId;
            using (var patients = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                patientId = patients.CreateNewPatient(new Patient { Name = name, FirstName = "Erika", BirthDate = "01.02.1970", Gender = GenderDef.Female, CostCenterId = _CostCenterId }).PatientID;
            long kvkId = Convert.ToInt64(Sql("INSERT INTO KVK (PatientID) VALUES (@p0); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", patientId));
            long ambulantId, privateId, detailId;
            using (DbContext db = new DbContext())
            {
                ScheinDataAccess scheine = new ScheinDataAccess(db);
                ambulantId = scheine.CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = 22024, CreationDate = day.Date, FK4102 = day.Date, KvkId = kvkId, SurgeryId = _CostCenterId }, out detailId);
                privateId = scheine.CreateSchein(new PrivatSchein(ScheinType.PrivatSchein) { PatientId = patientId, CreationDate = day.Date.AddDays(3), KvkId = kvkId, SurgeryId = _CostCenterId }, out detailId);
                // A Schein of the quarter before is left out.
                scheine.CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = 12024, CreationDate = new DateTime(2024, 2, 1), KvkId = kvkId, SurgeryId = _CostCenterId }, out detailId);
            }
            // The visit of the day with a diagnosis given at it, and a permanent diagnosis taken onto the Schein.
            long visitId = Convert.ToInt64(Sql("INSERT INTO PatientVisit (IdSchein, StartTime) VALUES (@p0, @p1); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", ambulantId, day));
            Sql("INSERT INTO CustomDiagnosis (custom_diagnosis_text, patient_nr, mandator_id, fk6001, accountable_diagnosis) VALUES ('Infekt', @p0, 1, 'J06.9', TRUE); " +
                "INSERT INTO ScheinDiagnosis (date, patient_visit_id, mandator_id, FK6003, custom_diagnosis_id) VALUES (@p1, @p2, 1, 1, LAST_INSERT_ID()); " +
                "INSERT INTO CustomDiagnosis (custom_diagnosis_text, patient_nr, mandator_id, fk6001, accountable_diagnosis) VALUES ('Hypertonie', @p0, 1, 'I10.90', TRUE); " +
                "INSERT INTO ContinuousDiagnosis (FK3673, FK3674, date, patient_nr, custom_diagnosis_id) VALUES ('I10.90', 1, '2020-01-01', @p0, LAST_INSERT_ID()); " +
                "INSERT INTO ContinuousDiagnosisSchein (continuous_diagnosis_id, ScheinId, Date, FK3674) VALUES (LAST_INSERT_ID(), @p3, @p1, 1)", patientId, day, visitId, ambulantId);
            var services = _Host.Address(new LeistungServiceProxy(), "LeistungService");
            long[] leistungen = new[]
            {
                new Leistung { ScheinId = ambulantId, PatientVisitId = visitId, Date = day, FK4121 = GebuehrenOrdnung.EBM, FK5001 = "03000", Quantity = 1 },
                new Leistung { ScheinId = ambulantId, Date = day.AddDays(1), FK4121 = GebuehrenOrdnung.EBM, FK5001 = "03230", Quantity = 1 },
                new Leistung { ScheinId = privateId, Date = day.AddDays(3), FK4121 = GebuehrenOrdnung.GOAE, FK5001 = "1", Quantity = 1 },
            }.Select(l => ((LeistungRecordEntryDetail)services.InsertLeistungAndPhrEntry(new PatientRecordEntry { IdEntry = -1, PatientId = patientId, TimeInserted = l.Date, CostCenterId = _CostCenterId, UserId = 1,
                EntryType = new EntryType { IdEntryType = 1, SystemEntryType = SystemEntryType.Service }, EntryDetail = new LeistungRecordEntryDetail { AssignedLeistung = l } }).EntryDetail).AssignedLeistung.LeistungId).ToArray();
            try
            {
                using (var proxy = _Host.Address(new DailyStatisticServiceProxy(), "DailyStatisticService"))
                {
                    DateTime from = new DateTime(2024, 4, 1), until = new DateTime(2024, 6, 30, 23, 59, 59);
                    DailyStatisticResult[] all = proxy.GetDailyStatistic(AccountingMode.All, null, null, from, until, name, null, null, null, false, null, null, true, false);
                    Assert.Equal(new[] { ambulantId, privateId }, all.Select(r => r.Schein.ScheinId).OrderBy(id => id));
                    DailyStatisticResult ambulant = all.Single(r => r.Schein.ScheinId == ambulantId), privat = all.Single(r => r.Schein.ScheinId == privateId);
                    Assert.All(all, r => Assert.Equal(new object[] { patientId, kvkId, true }, new object[] { r.Patient.PatientID, r.KvkOfSchein.KVKID, r.NewSchein }));
                    // The Schein's diagnosis, permanent diagnosis and both services; of them, those of the visit.
                    Assert.Equal(4, ambulant.DetailsOfSchein.Length);
                    Assert.Equal(new[] { typeof(LeistungRecordEntryDetail), typeof(PermanentScheinDiagnosis), typeof(ScheinDiagnosis) },
                        ambulant.Details.Select(d => d.GetType()).OrderBy(t => t.Name));
                    Assert.Equal("1", ((LeistungRecordEntryDetail)privat.DetailsOfSchein.Single()).AssignedLeistung.FK5001);
                    Assert.Empty(privat.Details);

                    Assert.Equal(new[] { privateId }, proxy.GetDailyStatistic(AccountingMode.Privat, null, null, from, until, name, null, null, null, false, null, null, true, false).Select(r => r.Schein.ScheinId));
                    Assert.Empty(proxy.GetDailyStatistic(AccountingMode.All, null, null, from, until, name, null, null, null, false, null, "00031970", true, false));
                }
            }
            finally
            {
                foreach (long id in leistungen)
                    services.DeleteLeistungAndPhrEntry(id);
                services.Dispose();
                Sql("DELETE d FROM ScheinDiagnosis s JOIN CustomDiagnosis d ON d.custom_diagnosis_id = s.custom_diagnosis_id WHERE s.patient_visit_id = @p0; DELETE FROM ScheinDiagnosis WHERE patient_visit_id = @p0; " +
                    "DELETE FROM CustomDiagnosis WHERE patient_nr = @p1; DELETE FROM ContinuousDiagnosisSchein WHERE ScheinId = @p2; DELETE FROM ContinuousDiagnosis WHERE patient_nr = @p1; " +
                    "DELETE FROM PatientVisit WHERE IdPatientVisit = @p0; DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = @p1; " +
                    "DELETE FROM Schein WHERE PatientId = @p1; DELETE FROM KVK WHERE PatientID = @p1; DELETE FROM Patient WHERE PatientID = @p1", visitId, patientId, ambulantId);
            }
        }

        [Fact]
        public void RequestsTheServicesRefuseOrAnswerEmpty()
        {
            long patientId;
            using (var patients = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                patientId = patients.CreateNewPatient(new Patient { Name = "Statistik" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Erika", BirthDate = "01.02.1970", Gender = GenderDef.Female, CostCenterId = _CostCenterId }).PatientID;
            long detailId;
            using (DbContext db = new DbContext())
                new ScheinDataAccess(db).CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = 22024, CreationDate = new DateTime(2024, 5, 6), SurgeryId = _CostCenterId }, out detailId);
            try
            {
                using (var proxy = _Host.Address(new DailyStatisticServiceProxy(), "DailyStatisticService"))
                {
                    DateTime from = new DateTime(2024, 4, 1), until = new DateTime(2024, 6, 30);
                    // A patient id that is no number gives an empty statistic.
                    Assert.Empty(proxy.GetDailyStatistic(AccountingMode.All, null, null, from, until, "abc", null, null, null, true, null, null, true, false));
                    // A Schein without an insurance card fails its rule check.
                    Assert.Throws<SoapException>(() => proxy.GetDailyStatistic(AccountingMode.All, null, null, from, until, patientId.ToString(), null, null, null, true, null, null, true, false));
                    // The cost center has no IV Scheine.
                    Assert.Empty(proxy.GetIvDailyStatistic(_CostCenterId, null, IVDailyStatisticType.Quartal, from, until, null, null, null, ScheinAccountingState.AccountingClosed, null, true, false, 400, 1));
                }
                using (var proxy = _Host.Address(new PatientReceiptManagementServiceProxy(), "PatientReceiptManagementService"))
                {
                    Assert.Throws<SoapException>(() => proxy.InsertPatientReceipt(null));
                    Assert.Throws<SoapException>(() => proxy.UpdatePatientReceipt(null));
                    Assert.Throws<SoapException>(() => proxy.GetPatientReceiptsByFilter(null));
                }
            }
            finally
            {
                Sql("DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = @p0; DELETE FROM Schein WHERE PatientId = @p0; DELETE FROM Patient WHERE PatientID = @p0", patientId);
            }
        }

        [Fact]
        public void PatientReceiptsOfAScheinAreStoredAndFoundByFilter()
        {
            string name = "Quittung" + Guid.NewGuid().ToString("N").Substring(0, 8);
            long patientId;
            using (var patients = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                patientId = patients.CreateNewPatient(new Patient { Name = name, FirstName = "Max", BirthDate = "03.04.1960", Gender = GenderDef.Male, CostCenterId = _CostCenterId }).PatientID;
            long scheinId = Convert.ToInt64(Sql("INSERT INTO Schein (ScheinType, PatientId, PraxisId) VALUES (0, @p0, @p1); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", patientId, _CostCenterId));
            // Deleting a receipt looks its record entry up under the practice's entry type "Shopping" (768).
            long entryType = Convert.ToInt64(Sql("SELECT IF(EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 768), 0, 1)"));
            if (entryType == 1)
                entryType = Convert.ToInt64(Sql("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) VALUES ('EK', 'Einkauf', 768); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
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

                    // The quarter receipts of the cost center's quarter by the patient's name, printed or not.
                    ReceiptManagementSearchResult[] found = proxy.GetPatientReceiptsByFilter(new ReceiptManagementSearchFilter { DateFilterType = ReceiptType.Quarter, Date = new DateTime(2024, 4, 1),
                        CostCenterID = _CostCenterId, NameFragment = name, ShowAlsoPrintedReceipts = true });
                    Assert.Equal(new[] { quarterId }, found.Select(r => r.PatientReceipt.PatientReceiptID));
                    Assert.Equal(new object[] { name, scheinId, "Testpraxis Mitte" }, new object[] { found[0].Patient.Name, found[0].Schein.ScheinId, found[0].CostCenterName });
                    // The day's receipt is printed; the Schein's quarter receipt is not.
                    Assert.Empty(proxy.GetPatientReceiptsByFilter(new ReceiptManagementSearchFilter { DateFilterType = ReceiptType.Day, Date = new DateTime(2024, 5, 2), NameFragment = name }));
                    Assert.Equal(new[] { quarterId }, proxy.GetPatientReceiptsByFilter(new ReceiptManagementSearchFilter { DateFilterType = ReceiptType.QuarterReceipt, ScheinID = scheinId })
                        .Select(r => r.PatientReceipt.PatientReceiptID));
                }
                finally
                {
                    proxy.DeletePatientReceipt(dayId);
                    proxy.DeletePatientReceipt(quarterId);
                    Sql("DELETE FROM Schein WHERE ScheinId = @p0; DELETE FROM Patient WHERE PatientID = @p1", scheinId, patientId);
                    Sql("DELETE FROM EntryType WHERE IdEntryType = @p0", entryType);
                }
                Assert.Null(proxy.GetPatientReceiptByID(dayId));
                Assert.Empty(proxy.GetPatientReceiptsByScheinID(scheinId));
            }
        }

        /// <summary>
        /// The point value a receipt prints with is that of the period holding the receipt's day
        /// (the cost center's receipt options, as 017's receipt service gives them where none are
        /// stored): on a period's last day also in the afternoon, not the value of the last period.
        /// </summary>
        [Fact]
        public void ThePointValueOfAPeriodHoldsOnItsLastDayAtAnyTime()
        {
            Assert.Equal(0.119339, new PatientReceiptOptions(_CostCenterId).GetValidPointValue(new DateTime(2024, 12, 31, 15, 30, 0)));
        }

        [Fact]
        public void OpenInvoicesAreListedForTheOpenItemsAndTheDunningsAndTheirStatesChange()
        {
            string name = "Rechnung" + Guid.NewGuid().ToString("N").Substring(0, 8);
            long patientId;
            using (var patients = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                patientId = patients.CreateNewPatient(new Patient { Name = name, FirstName = "Max", BirthDate = "03.04.1960", Gender = GenderDef.Male, CostCenterId = _CostCenterId }).PatientID;
            using (var proxy = _Host.Address(new PrivateLiquidationServiceProxy(), "PrivateLiquidationService"))
            {
                // A payment or state change refreshes the invoice's record entry under the practice's entry type INVOICE (436).
                long entryType = Convert.ToInt64(Sql("SELECT IF(EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 436), 0, 1)"));
                if (entryType == 1)
                    entryType = Convert.ToInt64(Sql("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) VALUES ('RE', 'Rechnung', 436); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                DateTime day = new DateTime(2024, 5, 2);
                var invoice = new InvoiceExtended { Nr = "R-" + Guid.NewGuid().ToString("N").Substring(0, 8), Date = day, CostCenterID = _CostCenterId, PatientID = patientId, State = InvoiceState.Printed };
                invoice.AddInvoicePosition(new InvoicePosition { Ziffer = "1", Quantity = 2, BaseAmount = 5 });
                invoice.AddInvoicePosition(new InvoicePosition { Ziffer = "5", Quantity = 1, BaseAmount = 10 });
                InvoiceExtended saved = proxy.InvoiceToDB(invoice, InvoiceDataTo.All);
                var payment = new PaymentExtended { CostCenterID = _CostCenterId, PaymentDate = day.AddDays(8), Amount = 10 };
                payment.AddDetail(new PaymentDetail { InvoiceID = saved.InvoiceID, Amount = 5 });
                long paymentId = proxy.PaymentToDB(payment, PaymentDataTo.All).PaymentID;
                DunningState reminder = proxy.DunningStateToDB(new DunningState { CostCenterID = _CostCenterId, State = 1, Description = "Zahlungserinnerung", PeriodDays = 14 });
                DunningState dunning = proxy.DunningStateToDB(new DunningState { CostCenterID = _CostCenterId, State = 2, Description = "1. Mahnung", PeriodDays = 14, Charge = 5 });
                try
                {
                    Invoice listed = proxy.GetInvoiceList(null, _CostCenterId, null, null, null, null, name, null, null).Single();
                    Assert.Equal(new object[] { saved.InvoiceID, 20.0, 5.0, day.AddDays(8), "Testpraxis Mitte" }, new object[] { listed.InvoiceID, listed.Amount, listed.Payed, listed.LastPayed, listed.CostCenterName });
                    // Open items: 15 are still open.
                    Assert.Equal(new[] { saved.InvoiceID }, proxy.GetInvoiceOPLList(new OpenInvoiceRequest { CostCenterId = _CostCenterId, PatientName = name, MaxDate = day.AddDays(1), MinAmount = 15 }).Select(i => i.InvoiceID));
                    Assert.Empty(proxy.GetInvoiceOPLList(new OpenInvoiceRequest { CostCenterId = _CostCenterId, PatientName = name, MaxDate = day.AddDays(1), MinAmount = 16 }));

                    // Due for the reminder 14 days after the invoice's date; reminded, for the dunning 14 days after that.
                    Func<DateTime, InvoiceDunningList[]> due = date => proxy.GetInvoiceDunningList(new DunningRequest { CostCenterId = _CostCenterId, Date = date, PatientId = (int)patientId });
                    Assert.Empty(due(day.AddDays(13)));
                    Assert.Equal("Zahlungserinnerung", due(day.AddDays(15)).Single().NextDunningState.Description);
                    Assert.True(proxy.SetInvoiceDunningState(saved.InvoiceID, reminder.DunningStateID, day.AddDays(15), 0));
                    Assert.Empty(due(day.AddDays(20)));
                    InvoiceDunningList reminded = due(day.AddDays(30)).Single();
                    Assert.Equal(new object[] { "Zahlungserinnerung", "1. Mahnung", 5.0 }, new object[] { reminded.DunningState.Description, reminded.NextDunningState.Description, reminded.NextDunningState.Charge });

                    // The invoice's state follows its dunning; void, it is no open item.
                    Assert.True(proxy.SetInvoiceStateAutomatically(saved.InvoiceID));
                    Assert.Equal(InvoiceState.Dunning, proxy.InvoiceFromDB(saved.InvoiceID, InvoiceDataTo.All).State);
                    Assert.True(proxy.SetInvoiceState(saved.InvoiceID, (int)InvoiceState.Void, day.AddDays(31)));
                    Assert.Empty(proxy.GetInvoiceOPLList(new OpenInvoiceRequest { CostCenterId = _CostCenterId, PatientName = name, MaxDate = day.AddDays(1) }));
                    proxy.InvoicePositionDelete(proxy.InvoiceFromDB(saved.InvoiceID, InvoiceDataTo.All).Positions[0].InvPositionID, null, true);
                    Assert.Equal(1, proxy.InvoiceFromDB(saved.InvoiceID, InvoiceDataTo.All).CountPos);

                    // The payment's state follows its parts: half used, then none left; cancelled, it stays so.
                    Assert.True(proxy.SetPaymentStateAutomatically(paymentId));
                    Assert.Equal(PaymentState.booked, proxy.PaymentFromDB(paymentId, PaymentDataTo.All).State);
                    proxy.PaymentDetailDelete(null, paymentId, null, true);
                    proxy.SetPaymentStateAutomatically(paymentId);
                    Assert.Equal(PaymentState.waiting_for_assignment, proxy.PaymentFromDB(paymentId, PaymentDataTo.All).State);
                    proxy.SetPaymentState(paymentId, (int)PaymentState.cancelled, day.AddDays(40));
                    proxy.SetPaymentStateAutomatically(paymentId);
                    Assert.Equal(PaymentState.cancelled, proxy.PaymentFromDB(paymentId, PaymentDataTo.All).State);
                }
                finally
                {
                    proxy.PaymentDelete(paymentId);
                    proxy.InvoiceDelete(saved.InvoiceID);
                    Sql("DELETE FROM PaymentDetail WHERE PaymentID = @p0; DELETE FROM Payment WHERE PaymentID = @p0; DELETE FROM DunningState WHERE DunningStateID IN (@p1, @p2); DELETE FROM Patient WHERE PatientID = @p3; DELETE FROM EntryType WHERE IdEntryType = @p4",
                        paymentId, reminder.DunningStateID, dunning.DunningStateID, patientId, entryType);
                }
            }
        }

        [Fact]
        public void APatientsDirectDebitAndScheinOverviewWithTheirFeesAreKept()
        {
            long patientId = 900000000 + new Random().Next(1000000);
            long q2 = Convert.ToInt64(Sql("INSERT INTO Schein (ScheinType, PatientId, PraxisId, FK4101, CreationDate) VALUES (0, @p0, @p1, 22024, '2024-05-02'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", patientId, _CostCenterId));
            long q3 = Convert.ToInt64(Sql("INSERT INTO Schein (ScheinType, PatientId, PraxisId, FK4101, CreationDate) VALUES (0, @p0, @p1, 32024, '2024-07-02'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", patientId, _CostCenterId));
            Sql("INSERT INTO Praxisgebuehr (patient_id, create_date, is_paid, paid_sum, schein_id) VALUES (@p0, '2024-05-02', TRUE, 10, @p1)", patientId, q2);
            try
            {
                using (var proxy = _Host.Address(new PracticeFeeServiceProxy(), "PracticeFeeService"))
                {
                    Assert.Null(proxy.GetDirectDebit(patientId));
                    proxy.SetDirectDebit(new DirectDebit(patientId) { BankName = "Testbank", AccountHolder = "Max", HasDirectDebit = true });
                    proxy.SetDirectDebit(new DirectDebit(patientId) { BankName = "Testbank", AccountHolder = "Max", HasDirectDebit = true, DirectDebitIsCanceled = true, DirectDebitCancelationDate = new DateTime(2024, 6, 1) });
                    DirectDebit debit = proxy.GetDirectDebit(patientId);
                    Assert.Equal(new object[] { "Testbank", "Max", true, true, new DateTime(2024, 6, 1) }, new object[] { debit.BankName, debit.AccountHolder, debit.HasDirectDebit, debit.DirectDebitIsCanceled, debit.DirectDebitCancelationDate });

                    ScheinUebersicht quarter = proxy.GetScheinUebersichtAktuell(patientId, 22024).Single();
                    Assert.Equal(new object[] { q2, "Testpraxis Mitte", 10m, true }, new object[] { quarter.ScheinId, quarter.PraxisName, quarter.PaidSum, quarter.IsPaid });
                    // All Scheine, the latest quarter first; the one without a fee has none.
                    ScheinUebersicht[] all = proxy.GetScheinUebersichtGesamt(patientId);
                    Assert.Equal(new[] { q3, q2 }, all.Select(u => u.ScheinId));
                    Assert.Null(all[0].PaidSum);
                }
            }
            finally
            {
                Sql("DELETE FROM Praxisgebuehr WHERE patient_id = @p0; DELETE FROM Schein WHERE PatientId = @p0; DELETE FROM DirectDebit WHERE patient_id = @p0", patientId);
            }
        }

        [Fact]
        public void AnInvoiceIsDunnedLevelByLevelAndItsServicesCountAsAccounted()
        {
            long leistungId = 900000000 + new Random().Next(1000000);
            long patientId;
            using (var patients = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                patientId = patients.CreateNewPatient(new Patient { Name = "Mahnung" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Max", BirthDate = "03.04.1960", Gender = GenderDef.Male, CostCenterId = _CostCenterId }).PatientID;
            // A dunning refreshes the invoice's record entry under the practice's entry type INVOICE (436).
            long entryType = Convert.ToInt64(Sql("SELECT IF(EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 436), 0, 1)"));
            if (entryType == 1)
                entryType = Convert.ToInt64(Sql("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) VALUES ('RE', 'Rechnung', 436); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
            using (var proxy = _Host.Address(new PrivateLiquidationServiceProxy(), "PrivateLiquidationService"))
            {
                var invoice = new InvoiceExtended { Nr = "R-" + Guid.NewGuid().ToString("N").Substring(0, 8), Date = new DateTime(2024, 5, 2), CostCenterID = _CostCenterId, PatientID = patientId, State = InvoiceState.Printed };
                invoice.AddInvoicePosition(new InvoicePosition { Ziffer = "1", Quantity = 1, BaseAmount = 5, LeistungID = leistungId });
                InvoiceExtended saved = proxy.InvoiceToDB(invoice, InvoiceDataTo.All);
                DunningState reminder = proxy.DunningStateToDB(new DunningState { CostCenterID = _CostCenterId, State = 1, Description = "Zahlungserinnerung", PeriodDays = 14 });
                DunningState dunning = proxy.DunningStateToDB(new DunningState { CostCenterID = _CostCenterId, State = 2, Description = "1. Mahnung", PeriodDays = 14, Charge = 5 });
                try
                {
                    Assert.Equal(Dorrezo.Evlerio.Beo.HausarztPlus.AccountingState.Accounted, proxy.GoaeGetAccountingStateForLeistung(leistungId));
                    Assert.Equal(Dorrezo.Evlerio.Beo.HausarztPlus.AccountingState.Unaccounted, proxy.GoaeGetAccountingStateForLeistung(leistungId + 1));

                    Func<object[]> level = () => { InvoiceExtended read = proxy.InvoiceFromDB(saved.InvoiceID, InvoiceDataTo.All); return new object[] { read.DunningStateID, read.Charges }; };
                    proxy.CreateDunningAutomaticState(saved, false);
                    Assert.Equal(new object[] { reminder.DunningStateID, 0.0 }, level());
                    proxy.CreateDunningAutomaticState(saved, false);
                    Assert.Equal(new object[] { dunning.DunningStateID, 5.0 }, level());
                    // The highest level stays.
                    proxy.CreateDunningAutomaticState(saved, false);
                    Assert.Equal(new object[] { dunning.DunningStateID, 5.0 }, level());
                }
                finally
                {
                    proxy.InvoiceDelete(saved.InvoiceID);
                    Sql("DELETE FROM DunningState WHERE DunningStateID IN (@p0, @p1); DELETE FROM Patient WHERE PatientID = @p2; DELETE FROM EntryType WHERE IdEntryType = @p3", reminder.DunningStateID, dunning.DunningStateID, patientId, entryType);
                }
            }
        }

        [Fact]
        public void AnInvoiceIsCreatedFromTheServicesOfAPrivateScheinWithItsRecordEntry()
        {
            long patientId;
            using (var patients = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                patientId = patients.CreateNewPatient(new Patient { Name = "Privat" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Max", BirthDate = "03.04.1960", Gender = GenderDef.Male, CostCenterId = _CostCenterId }).PatientID;
            long scheinId = Convert.ToInt64(Sql("INSERT INTO Schein (ScheinType, PatientId, PraxisId, CreationDate) VALUES (4, @p0, @p1, '2024-05-02'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", patientId, _CostCenterId));
            // A consultation of 80 GOÄ points at factor 2.3, and twice 4.66 euro.
            long consultation = Convert.ToInt64(Sql("INSERT INTO Leistung (ScheinId, VergabeDatum, FK4121, FK5001, Anzahl, Bewertung, BewertungEinheit, Steigerungsfaktor, Leistungstext) VALUES (@p0, '2024-05-02', 3, '1', 1, 80, 1, 2.3, 'Beratung'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", scheinId));
            long examination = Convert.ToInt64(Sql("INSERT INTO Leistung (ScheinId, VergabeDatum, FK4121, FK5001, Anzahl, Bewertung, BewertungEinheit, Leistungstext) VALUES (@p0, '2024-05-02', 3, '5', 2, 4.66, 2, 'Untersuchung'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", scheinId));
            long entryType = Convert.ToInt64(Sql("SELECT IF(EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 436), 0, 1)"));
            if (entryType == 1)
                entryType = Convert.ToInt64(Sql("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) VALUES ('RE', 'Rechnung', 436); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
            var invoiceIds = new System.Collections.Generic.List<long>();
            using (var proxy = _Host.Address(new PrivateLiquidationServiceProxy(), "PrivateLiquidationService"))
            {
                try
                {
                    var request = new InvoiceRequest { CostCenterId = _CostCenterId, PatientId = patientId, ScheinId = scheinId, InvoiceTitle = "Rechnung" };
                    request.Leistungen.AddRange(new[] { consultation, examination });
                    invoiceIds.Add(proxy.CreateInvoice(request));
                    InvoiceExtended invoice = proxy.InvoiceFromDB(invoiceIds[0], InvoiceDataTo.All);
                    Assert.StartsWith("Sehr geehrter Herr ", invoice.Salutation);
                    Assert.Equal(new object[] { InvoiceState.Created, 2, 20.04, scheinId }, new object[] { invoice.State, invoice.CountPos, invoice.Amount, invoice.ScheinId });
                    Assert.Equal(new double?[] { 10.72, 4.66 }, invoice.Positions.Select(p => p.BaseAmount));
                    Assert.Equal(1L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM PatientRecordEntry WHERE PatientID = @p0 AND IdEntryDetail = @p1", patientId, invoiceIds[0])));

                    // The Schein's services are billed: a second invoice of the Schein has the next number and no position.
                    var again = new InvoiceRequest { CostCenterId = _CostCenterId, PatientId = patientId, ScheinId = scheinId };
                    again.Scheine.Add(scheinId);
                    invoiceIds.Add(proxy.CreateInvoice(again));
                    InvoiceExtended second = proxy.InvoiceFromDB(invoiceIds[1], InvoiceDataTo.All);
                    Assert.Equal(new object[] { (long.Parse(invoice.Nr) + 1).ToString(), 0 }, new object[] { second.Nr, second.CountPos });
                }
                finally
                {
                    foreach (long id in invoiceIds)
                        proxy.InvoiceDelete(id);
                    Sql("DELETE p FROM InvoicePosition p JOIN Invoice i ON i.InvoiceID = p.InvoiceID WHERE i.PatientID = @p0; DELETE FROM Invoice WHERE PatientID = @p0; " +
                        "DELETE FROM PatientRecordEntry WHERE PatientID = @p0; DELETE FROM Leistung WHERE ScheinId = @p1; DELETE FROM Schein WHERE ScheinId = @p1; DELETE FROM Patient WHERE PatientID = @p0; DELETE FROM EntryType WHERE IdEntryType = @p2",
                        patientId, scheinId, entryType);
                }
            }
        }

        [Fact]
        public void ThePrivateAccountingRunReadsTheUnbilledServicesAndThePVSExportItsInvoices()
        {
            string name = "Lauf" + Guid.NewGuid().ToString("N").Substring(0, 8);
            long patientId;
            using (var patients = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                patientId = patients.CreateNewPatient(new Patient { Name = name, FirstName = "Max", BirthDate = "03.04.1960", Gender = GenderDef.Male, CostCenterId = _CostCenterId }).PatientID;
            long kvkId = Convert.ToInt64(Sql("INSERT INTO KVK (PatientID) VALUES (@p0); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", patientId));
            long privateId, detailId;
            using (DbContext db = new DbContext())
                privateId = new ScheinDataAccess(db).CreateSchein(new PrivatSchein(ScheinType.PrivatSchein) { PatientId = patientId, CreationDate = new DateTime(2024, 5, 2), KvkId = kvkId, SurgeryId = _CostCenterId }, out detailId);
            long igelId = Convert.ToInt64(Sql("INSERT INTO Schein (ScheinType, PatientId, PraxisId, CreationDate) VALUES (5, @p0, @p1, '2024-05-03'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", patientId, _CostCenterId));
            // 80 GOÄ points at factor 2.3 (10.72) on the private Schein, twice 4.66 euro (9.32) on the IGeL Schein.
            long consultation = Convert.ToInt64(Sql("INSERT INTO Leistung (ScheinId, VergabeDatum, FK4121, FK5001, Anzahl, Bewertung, BewertungEinheit, Steigerungsfaktor) VALUES (@p0, '2024-05-02', 3, '1', 1, 80, 1, 2.3); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", privateId));
            long examination = Convert.ToInt64(Sql("INSERT INTO Leistung (ScheinId, VergabeDatum, FK4121, FK5001, Anzahl, Bewertung, BewertungEinheit) VALUES (@p0, '2024-05-03', 3, '5', 2, 4.66, 2); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", igelId));
            long visitId = Convert.ToInt64(Sql("INSERT INTO PatientVisit (IdSchein, StartTime) VALUES (@p0, '2024-05-02'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", privateId));
            Sql("INSERT INTO CustomDiagnosis (custom_diagnosis_text, patient_nr, mandator_id, fk6001) VALUES ('Infekt', @p0, 1, 'J06.9'); " +
                "INSERT INTO ScheinDiagnosis (date, patient_visit_id, mandator_id, FK6003, custom_diagnosis_id) VALUES ('2024-05-02', @p1, 1, 1, LAST_INSERT_ID()); " +
                "INSERT INTO PatientFlag (PatientId, Short, CypherGoae) VALUES (@p0, 'Impfung', '375')", patientId, visitId);
            long entryType = Convert.ToInt64(Sql("SELECT IF(EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 436), 0, 1)"));
            if (entryType == 1)
                entryType = Convert.ToInt64(Sql("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) VALUES ('RE', 'Rechnung', 436); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
            long invoiceId = 0;
            using (var proxy = _Host.Address(new PrivateLiquidationServiceProxy(), "PrivateLiquidationService"))
            {
                try
                {
                    Func<bool, float, AccountingDataCacheResponse> run = (pre, minimum) => proxy.GetAccountingData(new AccountingDataCacheRequest(_CostCenterId)
                        { PatientName = name, From = new DateTime(2024, 5, 1), Until = new DateTime(2024, 5, 31), VertragsArt = VertragsartPrivat.Alle, IsPreAccount = pre, MinimumAmount = minimum });
                    AccountingDataCacheResponse all = run(false, 0);
                    Assert.Equal(new[] { consultation, examination }, all.Leistungen.Select(l => l.LeistungId).OrderBy(id => id));
                    Assert.Equal(new[] { typeof(PrivatSchein), typeof(IGELSchein) }, all.Scheine.OrderBy(s => s.ScheinId).Select(s => s.GetType()));
                    Assert.Equal(new object[] { patientId, kvkId }, new object[] { all.Patients.Single().PatientID, all.KVKs.Single().KVKID });
                    // The patient's flag names a GOÄ code the private Schein lacks.
                    Assert.Equal(privateId, all.ScheineWithAdvices.Single().Schein.ScheinId);
                    // A Schein whose services come to less than the minimum is left out; the pre-accounting run reads the Scheine's diagnoses.
                    Assert.Equal(new[] { consultation }, run(false, 10).Leistungen.Select(l => l.LeistungId));
                    Assert.Equal("J06.9", run(true, 0).ScheinDiagnoses.Single().ICDCode);

                    var request = new InvoiceRequest { CostCenterId = _CostCenterId, PatientId = patientId, ScheinId = privateId, InvoiceTitle = "Rechnung" };
                    request.Leistungen.Add(consultation);
                    invoiceId = proxy.CreateInvoice(request);
                    Assert.Equal(new[] { examination }, run(false, 0).Leistungen.Select(l => l.LeistungId));

                    var pvs = new PVSDataRequest(_CostCenterId) { MemberShipNo = "4711", VolumeName = "PVS01", FileName = "RECHNUNG.TXT" };
                    pvs.AddInvoiceId(invoiceId);
                    string nr = proxy.InvoiceFromDB(invoiceId, InvoiceDataTo.All).Nr;
                    Assert.Equal(new[] { "PVS;4711;PVS01;RECHNUNG.TXT;1", "RE;" + nr + ";", "POS;20240502;1;1;2.3;10.72;0" },
                        proxy.GetPVSData(pvs).Select((line, i) => i == 1 ? line.Substring(0, nr.Length + 4) : line));
                    PVSPrintAccompanyingDocumentResponse document = proxy.GetPVSPrintAccompanyingDocument(pvs);
                    PVSPrintAccDocRow row = document.Data.Single();
                    Assert.Equal(new object[] { nr, name + ", Max", 10.72, 1, new DateTime(2024, 5, 2) }, new object[] { row.InvoiceNumber, row.PatientName, row.InvoiceSum, row.NumberOfPositions, document.MaxLeistungDate });
                    Assert.Throws<SoapException>(() => proxy.GetPVSData(null));
                }
                finally
                {
                    if (invoiceId > 0)
                        proxy.InvoiceDelete(invoiceId);
                    Sql("DELETE p FROM InvoicePosition p JOIN Invoice i ON i.InvoiceID = p.InvoiceID WHERE i.PatientID = @p0; DELETE FROM Invoice WHERE PatientID = @p0; DELETE FROM PatientRecordEntry WHERE PatientID = @p0; " +
                        "DELETE FROM ScheinDiagnosis WHERE patient_visit_id = @p1; DELETE FROM CustomDiagnosis WHERE patient_nr = @p0; DELETE FROM PatientVisit WHERE IdPatientVisit = @p1; " +
                        "DELETE l FROM Leistung l JOIN Schein s ON s.ScheinId = l.ScheinId WHERE s.PatientId = @p0; DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = @p0; " +
                        "DELETE FROM Schein WHERE PatientId = @p0; DELETE FROM KVK WHERE PatientID = @p0; DELETE FROM PatientFlag WHERE PatientId = @p0; DELETE FROM Patient WHERE PatientID = @p0; DELETE FROM EntryType WHERE IdEntryType = @p2", patientId, visitId, entryType);
                }
            }
        }

        /// <summary>
        /// A patient of the test cost center for the analyses: a card; an ambulant Schein of the
        /// second quarter of 2024 with it, two services 03000 and one 03230 on 6 May, the visit's
        /// diagnoses J06.9 and I10.90; a postponed private Schein of 9 May without a card; a
        /// permanent diagnosis E11.9; a findings entry of 6 May with an unread file.
        /// </summary>
        private sealed class AnalysesPatient : IDisposable
        {
            public static readonly DateTime Day = new DateTime(2024, 5, 6, 10, 0, 0);
            public readonly long PatientId, AmbulantId, PrivateId, EntryType;

            public AnalysesPatient(HostFixture host, long costCenterId)
            {
                using (var patients = host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                    PatientId = patients.CreateNewPatient(new Patient { Name = "Analyse" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Erika", BirthDate = "01.02.1970", Gender = GenderDef.Female, CostCenterId = costCenterId }).PatientID;
                long kvkId = Convert.ToInt64(Sql("INSERT INTO KVK (PatientID, MembershipID) VALUES (@p0, 'A123456789'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", PatientId));
                AmbulantId = Convert.ToInt64(Sql("INSERT INTO Schein (ScheinType, PatientId, PraxisId, FK4101, CreationDate, KvkId) VALUES (0, @p0, @p1, 22024, @p2, @p3); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", PatientId, costCenterId, Day.Date, kvkId));
                PrivateId = Convert.ToInt64(Sql("INSERT INTO Schein (ScheinType, PatientId, PraxisId, CreationDate, Zurueckgestellt) VALUES (4, @p0, @p1, @p2, TRUE); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", PatientId, costCenterId, Day.Date.AddDays(3)));
                Sql("INSERT INTO Leistung (ScheinId, VergabeDatum, FK4121, FK5001, Anzahl, Bewertung, BewertungEinheit) VALUES (@p0, @p1, 0, '03000', 2, 12.5, 2), (@p0, @p1, 0, '03000', 1, 12.5, 2), (@p0, @p1, 0, '03230', 1, 130, 1)", AmbulantId, Day);
                long visitId = Convert.ToInt64(Sql("INSERT INTO PatientVisit (IdSchein, StartTime) VALUES (@p0, @p1); SELECT CAST(LAST_INSERT_ID() AS SIGNED)", AmbulantId, Day));
                foreach (string code in new[] { "J06.9", "I10.90" })
                    Sql("INSERT INTO CustomDiagnosis (custom_diagnosis_text, patient_nr, mandator_id, fk6001) VALUES (@p0, @p1, 1, @p0); " +
                        "INSERT INTO ScheinDiagnosis (date, patient_visit_id, mandator_id, FK6003, custom_diagnosis_id) VALUES (@p2, @p3, 1, 1, LAST_INSERT_ID())", code, PatientId, Day, visitId);
                Sql("INSERT INTO CustomDiagnosis (custom_diagnosis_text, patient_nr, mandator_id, fk6001) VALUES ('Diabetes', @p0, 1, 'E11.9'); " +
                    "INSERT INTO ContinuousDiagnosis (FK3673, date, patient_nr, custom_diagnosis_id) VALUES ('E11.9', '2020-01-01', @p0, LAST_INSERT_ID())", PatientId);
                EntryType = Convert.ToInt64(Sql("INSERT INTO EntryType (TypeShort, TypeLong) VALUES ('BEF', 'Befund'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                Sql("INSERT INTO PatientRecordEntry (PatientID, IdEntryType, IdEntryDetail, TimeInserted, CostCenterId, DetailTextLong, AbrechnungsArt) VALUES (@p0, @p1, 0, @p2, @p3, 'Röntgen Thorax', 1); " +
                    "INSERT INTO PatientRecordEntryFile (IdPatientRecordEntry, FileDescription) VALUES (LAST_INSERT_ID(), 'Befundbericht')", PatientId, EntryType, Day, costCenterId);
            }

            public void Dispose()
            {
                Sql("DELETE f FROM PatientRecordEntryFile f JOIN PatientRecordEntry e ON e.IdEntry = f.IdPatientRecordEntry WHERE e.PatientID = @p0; DELETE FROM PatientRecordEntry WHERE PatientID = @p0; " +
                    "DELETE FROM EntryType WHERE IdEntryType = @p2; DELETE FROM PatientOpened WHERE PatientId = @p0; DELETE FROM ContinuousDiagnosis WHERE patient_nr = @p0; " +
                    "DELETE s FROM ScheinDiagnosis s JOIN PatientVisit v ON v.IdPatientVisit = s.patient_visit_id WHERE v.IdSchein = @p1; DELETE FROM PatientVisit WHERE IdSchein = @p1; " +
                    "DELETE FROM CustomDiagnosis WHERE patient_nr = @p0; DELETE FROM Leistung WHERE ScheinId = @p1; DELETE FROM Schein WHERE PatientId = @p0; " +
                    "DELETE FROM KVK WHERE PatientID = @p0; DELETE FROM Patient WHERE PatientID = @p0", PatientId, AmbulantId, EntryType);
            }
        }

        [Fact]
        public void TheDailyListShowsThePatientsWithEntriesOfTheDayWithTheirOpeningAndScheine()
        {
            using (var data = new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                proxy.SetPatientOpened(new PatientOpenedValues { CostCenterId = _CostCenterId, PatientId = data.PatientId, UserId = 1 });
                DailyList list = proxy.GetDailyList(new DailyListRequest { CostCenterId = _CostCenterId, CareProviderId = -1, From = AnalysesPatient.Day.Date, Until = AnalysesPatient.Day.Date });
                DailyListPatientContainer patient = list.Patients.Single(p => p.Patient.PatientId == data.PatientId);
                Assert.True(patient.Patient.Opened > DateTime.Now.AddHours(-1));
                Assert.Equal(new object[] { "Röntgen Thorax", "Befund" }, new object[] { patient.PHR.Single().DetailTextLong, patient.PHR.Single().EntryType.TypeLong });
                // The private Schein of 9 May lies outside the day.
                Assert.Equal(new[] { data.AmbulantId }, patient.Scheine.Select(s => s.ScheinId));
                // The entry is of the statutory accounting, not the private one.
                var privat = new DailyListRequest { CostCenterId = _CostCenterId, From = AnalysesPatient.Day.Date, Until = AnalysesPatient.Day.Date, AccountingMode = AccountingMode.Privat };
                Assert.DoesNotContain(proxy.GetDailyList(privat).Patients, p => p.Patient.PatientId == data.PatientId);
                // A service's entry is stored for all accounting modes (020): it is in each.
                Sql("INSERT INTO PatientRecordEntry (PatientID, IdEntryType, IdEntryDetail, TimeInserted, CostCenterId, DetailTextLong, AbrechnungsArt) VALUES (@p0, @p1, 0, @p2, @p3, '03000', 0)",
                    data.PatientId, data.EntryType, AnalysesPatient.Day, _CostCenterId);
                Assert.Equal("03000", proxy.GetDailyList(privat).Patients.Single(p => p.Patient.PatientId == data.PatientId).PHR.Single().DetailTextLong);
            }
        }

        [Fact]
        public void TheSchemeStatisticsCountSearchAndListTheScheineOfThePeriod()
        {
            using (var data = new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                DateTime from = new DateTime(2024, 4, 1), until = new DateTime(2024, 6, 30);
                ScheinListCount count = proxy.GetScheinListCount(new ScheinListCountRequest { CostCenterId = _CostCenterId, From = from, Until = until });
                Assert.Equal(new[] { 0, 4 }, count.Scheine.Select(c => (int)c.ScheinType));
                Assert.Equal(0, (int)proxy.GetScheinListCount(new ScheinListCountRequest { CostCenterId = _CostCenterId, From = from, Until = until, AccountingMode = AccountingMode.Gesetzlich }).Scheine.Single().ScheinType);

                // The postponed Scheine and those without a card: the private one, with its patient.
                foreach (ScheinSearchStatisticTypes type in new[] { ScheinSearchStatisticTypes.PostPoneScheine, ScheinSearchStatisticTypes.ScheineWithoutInsuranceCard })
                {
                    ScheinSearchStatisticRow row = proxy.GetScheinSearchStatistic(new ScheinSearchStatisticRequest { CostCenterId = _CostCenterId, From = from, Until = until, StatisticType = (int)type }).Data.Single();
                    Assert.Equal(new object[] { data.PrivateId, data.PatientId, "Erika" }, new object[] { row.Schein.ScheinId, row.Patient.PatientId, row.Patient.FirstName });
                }

                // The patients by a service: with 03000 the ambulant Schein and both its 03000; without 03230 none.
                PatientContainer byService = proxy.GetPatientListByLeistung(new PatientListByLeistungRequest { CostCenterId = _CostCenterId, From = from, Until = until, Leistung = "03000" }).Patients.Single();
                Assert.Equal(new object[] { data.PatientId, data.AmbulantId, "A123456789" }, new object[] { byService.Patient.PatientId, byService.Scheine.Single().ScheinId, byService.Scheine.Single().KVK.MemberShipId });
                Assert.Equal(new[] { "03000", "03000" }, byService.Leistungen.Select(l => l.FK5001));
                Assert.Equal(new[] { data.PrivateId }, proxy.GetPatientListByLeistung(new PatientListByLeistungRequest { CostCenterId = _CostCenterId, From = from, Until = until, Leistung = "03230", Negative = true })
                    .Patients.Single().Scheine.Select(s => s.ScheinId));
            }
        }

        [Fact]
        public void TheScheinCountOfADoctorCountsTheScheineOfHisServicesByTheirCardsKind()
        {
            using (var data = new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                // The ambulant Schein names no doctor, as the Scheinverwaltung saves it; its services are doctor 7's, its card a family member's.
                Sql("UPDATE Leistung SET CareProviderId = 7 WHERE ScheinId = @p0; UPDATE KVK SET Versichertenstatus = '3000' WHERE PatientID = @p1", data.AmbulantId, data.PatientId);
                Func<long, ScheinListCount> count = cp => proxy.GetScheinListCount(new ScheinListCountRequest { CostCenterId = _CostCenterId, CareProviderId = cp, From = new DateTime(2024, 4, 1), Until = new DateTime(2024, 6, 30) });
                ScheinListCount ofDoctor = count(7);
                Assert.Equal(new[] { 1, 1 }, new[] { ofDoctor.ScheinCount, ofDoctor.GetCountBy(ScheinType.AmbulanteBehandlung, InsurantTypes.Female) });
                Assert.Empty(count(8).Scheine);
                // All doctors: the private Schein without a card counts as Sonstige.
                Assert.Equal(1, count(-1).GetCountBy(ScheinType.Privat, InsurantTypes.Unknown));
            }
        }

        [Fact]
        public void ThePatientStatisticsFindTheChronicallyIllAndThe88192Patients()
        {
            using (var data = new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                Sql("UPDATE Patient SET HasChronicDisease = TRUE WHERE PatientID = @p0; INSERT INTO Leistung (ScheinId, VergabeDatum, FK4121, FK5001, Anzahl) VALUES (@p1, @p2, 0, '88192', 1)",
                    data.PatientId, data.AmbulantId, AnalysesPatient.Day);
                DateTime day = AnalysesPatient.Day.Date;
                Func<PatientList, long[]> ids = list => list.Patients.Select(p => p.PatientId).Where(id => id == data.PatientId).ToArray();
                Assert.Equal(new[] { data.PatientId }, ids(proxy.GetChroniclerStatistic(new DailyListRequest { CostCenterId = _CostCenterId, From = day, Until = day })));
                // Asked asynchronously, the statistic arrives through its own completed event.
                var arrived = new System.Threading.ManualResetEvent(false);
                PatientList asynchronous = null;
                proxy.GetChroniclerStatisticCompleted += (s, e) => { asynchronous = e.Result; arrived.Set(); };
                proxy.GetChroniclerStatisticAsync(new DailyListRequest { CostCenterId = _CostCenterId, From = day, Until = day });
                Assert.True(arrived.WaitOne(TimeSpan.FromSeconds(30)));
                Assert.Equal(new[] { data.PatientId }, ids(asynchronous));
                Assert.Equal(new[] { data.PatientId }, ids(proxy.GetPseudoCypher88192Statistic(new DailyListRequest { CostCenterId = _CostCenterId, From = day, Until = day })));
                // A day before the service, the 88192 statistic has no one.
                Assert.Empty(ids(proxy.GetPseudoCypher88192Statistic(new DailyListRequest { CostCenterId = _CostCenterId, From = day.AddDays(-1), Until = day.AddDays(-1) })));
            }
        }

        [Fact]
        public void TheCypherStatisticSumsEachServiceByCountAndValue()
        {
            using (new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                CypherStatistic statistic = proxy.GetCypherStatistic(new CypherStatisticRequest { CostCenterId = _CostCenterId, From = new DateTime(2024, 4, 1), Until = new DateTime(2024, 6, 30) });
                Assert.Equal(new[] { "03000", "03230" }, statistic.CSL.Select(r => r.FK5001));
                Assert.Equal(new object[] { 3, 37.5, 0.0 }, new object[] { statistic.CSL[0].EBMCount, statistic.CSL[0].EuroValue, statistic.CSL[0].PointValue });
                Assert.Equal(130.0, statistic.CSL[1].PointValue);
                Assert.Empty(proxy.GetCypherStatistic(new CypherStatisticRequest { CostCenterId = _CostCenterId, From = new DateTime(2024, 4, 1), Until = new DateTime(2024, 6, 30), AccountingMode = AccountingMode.Privat }).CSL);
            }
        }

        [Fact]
        public void TheDiagnosesStatisticFiltersByCodesAndPermanentDiagnoses()
        {
            using (var data = new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                DateTime from = new DateTime(2024, 4, 1), until = new DateTime(2024, 6, 30);
                DiagnosesStatisticRow row = proxy.GetDiagnosesStatistic(new DiagnosesStatisticRequest { CostCenterId = _CostCenterId, From = from, Until = until, IncludeDiagnoses = "I10,E11" }).Data.Single();
                Assert.Equal(new object[] { "I10.90", data.PatientId, data.AmbulantId }, new object[] { row.DiagnosisCode, row.Patient.PatientId, row.Schein.ScheinId });
                Assert.Equal(new[] { "J06.9" }, proxy.GetDiagnosesStatistic(new DiagnosesStatisticRequest { CostCenterId = _CostCenterId, From = from, Until = until, ExcludeDiagnoses = "I10", IncludePermanentDiagnoses = "E11" }).Data.Select(d => d.DiagnosisCode));
                Assert.Empty(proxy.GetDiagnosesStatistic(new DiagnosesStatisticRequest { CostCenterId = _CostCenterId, From = from, Until = until, ExcludePermanentDiagnoses = "E11" }).Data);
                // The KRW list (104 through the Diagnoses service) gives all the period's diagnoses with their ids.
                KRWDiagnosesStatistic krw = proxy.GetKRWList(new KRWStatisticRequest { CostCenterId = _CostCenterId, From = from, Until = until, NumberOfMonth = 3 });
                Assert.Equal(new[] { "I10.90", "J06.9" }, krw.Data.Select(d => d.DiagnosisCode).OrderBy(c => c));
                Assert.All(krw.Data, d => Assert.True(d.ScheinDiagnosisId > 0 && d.CustomDiagnosisId > 0 && d.Schein.ScheinId == data.AmbulantId));
            }
        }

        [Fact]
        public void TheNewFilesListTheUnreadFilesOfTheEntriesOfThePeriod()
        {
            using (var data = new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                var request = new EntryFilesRequest { CostCenterId = _CostCenterId, From = new DateTime(2024, 5, 1), Until = new DateTime(2024, 5, 31) };
                request.IncludeEntryTypes.Add(data.EntryType);
                NewEntryFilesPatientContainer patient = proxy.GetEntryFiles(request).Patients.Single();
                Assert.Equal(new object[] { data.PatientId, "Befundbericht", "Befund", false }, new object[] { patient.Patient.PatientId, patient.EntryFiles.Single().FileDescription, patient.EntryFiles.Single().EntryTypeLong, patient.EntryFiles.Single().IsRead });
                request.IsRead = true;
                Assert.Empty(proxy.GetEntryFiles(request).Patients);
                // Recording an opening without its values is refused.
                Assert.Throws<SoapException>(() => proxy.SetPatientOpened(null));
            }
        }

        [Fact]
        public void TheTimeProfileSumsTheTestMinutesOfEachDayByTheCataloguesProfiles()
        {
            using (var data = new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                // 03000: 9 minutes, day and quarter profile; 03230: 600 seconds, quarter profile only.
                long file = Convert.ToInt64(Sql("INSERT INTO EBM_Stammdatei (KV_Bereich, Gueltig_Von, Gueltig_Bis) VALUES ('ZZ', '2024-05-06', '2024-05-06'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                try
                {
                    Sql("INSERT INTO EBM_Gebuehrennummer (Gebuehrennummer_GUID, Stammdatei_ID, Gebuehrenziffer, Legende_Ueberschrift, Pruefzeitangabe, Pruefzeiteinheit, PruefzeitProfilart) " +
                        "VALUES (UUID(), @p0, '03000', 'Versichertenpauschale', 9, '2', '3'), (UUID(), @p0, '03230', 'Gespräch', 600, '1', '2')", file);
                    var statistic = proxy.GetTimeProfileStatistic(new TimeProfileStatisticRequest { CostCenterId = _CostCenterId, From = new DateTime(2024, 5, 1), Until = new DateTime(2024, 5, 31) });
                    var row = statistic.Data.Single();
                    // Three 03000 (27 minutes) on the day profile, and 03230's 10 minutes on the quarter's.
                    Assert.Equal(new object[] { AnalysesPatient.Day.Date, 27, 37 }, new object[] { row.VergabeDatum, row.ProfileTimeDay, row.ProfileTimeQuarter });
                    Assert.Equal(new object[] { data.PatientId, 27, 37 }, new object[] { row.Patients.Single().PatientId, row.Patients.Single().ProfileTimeDay, row.Patients.Single().ProfileTimeQuarter });
                    // The day after the master file's validity has no test times.
                    Assert.Empty(proxy.GetTimeProfileStatistic(new TimeProfileStatisticRequest { CostCenterId = _CostCenterId, From = new DateTime(2024, 5, 7), Until = new DateTime(2024, 5, 31) }).Data);
                }
                finally
                {
                    Sql("DELETE FROM EBM_Gebuehrennummer WHERE Stammdatei_ID = @p0; DELETE FROM EBM_Stammdatei WHERE Stammdatei_ID = @p0", file);
                }
            }
        }

        /// <summary>Two prescriptions of the analyses' patient, as 106 saves them: a statutory one of 6 May with two packages, a private one of 7 May.</summary>
        private static void Prescribe(long costCenterId, long patientId)
        {
            foreach (var p in new[] { new object[] { 1, "2024-05-06 10:00", "Kassenrezept" }, new object[] { 3, "2024-05-07 10:00", "Privatrezept" } })
                Sql("INSERT INTO MedicamentPrescription (MedicamentPrescriptionGUID, Type, ReferenceKey, UserID, CostCenterID, PatientID, Description, FormularType, CreatedDate) " +
                    "VALUES (UUID(), 0, '4711', 1, @p0, @p1, @p3, @p2, @p4)", costCenterId, patientId, p[0], p[2], DateTime.Parse((string)p[1]));
            Sql("INSERT INTO MedicamentPrescriptionPackage (MedicamentPrescriptionPackageGUID, MedicamentPrescriptionGUID, PrescriptionIndex, PCN, PackageName, SalesPrice, DateOfPrescription, ATC, IK) " +
                "SELECT UUID(), m.MedicamentPrescriptionGUID, x.i, x.pcn, x.name, x.price, m.CreatedDate, x.atc, '101234567' FROM MedicamentPrescription m " +
                "JOIN (SELECT 1 AS f, 1 AS i, '1234567' AS pcn, 'Ramipril 5 mg' AS name, 12.34 AS price, 'C09AA05' AS atc UNION SELECT 1, 2, '07654321', 'Metformin 1000', 15.10, 'A10BA02' " +
                "UNION SELECT 3, 1, '02222222', 'Ibuprofen 400', 4.99, 'M01AE01') x ON x.f = m.FormularType WHERE m.PatientID = @p0", patientId);
        }

        [Fact]
        public void ThePrescriptionStatisticListsThePatientsPackagesByFormAndSearch()
        {
            using (var data = new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                try
                {
                    Prescribe(_CostCenterId, data.PatientId);
                    DateTime from = new DateTime(2024, 5, 1), until = new DateTime(2024, 5, 31);
                    var patient = proxy.GetPrescriptionStatistic(new PrescriptionStatisticRequest { CostCenterId = _CostCenterId, From = from, Until = until, FormularType = PrescriptionFormularType.All }).Data.Single();
                    Assert.Equal(data.PatientId, patient.PatientId);
                    Assert.Equal(new[] { "01234567", "07654321", "02222222" }, patient.Data.Select(d => d.PCN));
                    Assert.Equal(new object[] { "C09AA05", 12.34, "101234567", PrescriptionFormularType.KV }, new object[] { patient.Data[0].ATC, patient.Data[0].Price, patient.Data[0].IK, patient.Data[0].FormularType });
                    Assert.Equal(new[] { "Ibuprofen 400" }, proxy.GetPrescriptionStatistic(new PrescriptionStatisticRequest { CostCenterId = _CostCenterId, From = from, Until = until, FormularType = PrescriptionFormularType.Private })
                        .Data.Single().Data.Select(d => d.PackageName));
                    Assert.Equal(new[] { "Metformin 1000" }, proxy.GetPrescriptionStatistic(new PrescriptionStatisticRequest { CostCenterId = _CostCenterId, From = from, Until = until, FormularType = PrescriptionFormularType.All, SearchTerm = "A10" })
                        .Data.Single().Data.Select(d => d.PackageName));
                    Assert.Empty(proxy.GetPrescriptionStatistic(new PrescriptionStatisticRequest { CostCenterId = _CostCenterId, From = from, Until = until, FormularType = PrescriptionFormularType.All, PatientId = data.PatientId + 1 }).Data);
                }
                finally
                {
                    Sql("DELETE k FROM MedicamentPrescriptionPackage k JOIN MedicamentPrescription m ON m.MedicamentPrescriptionGUID = k.MedicamentPrescriptionGUID WHERE m.PatientID = @p0; DELETE FROM MedicamentPrescription WHERE PatientID = @p0", data.PatientId);
                }
            }
        }

        [Fact]
        public void TheRGVStatisticFindsTheStatutoryCasesAndNeedsACareProviderForItsOptions()
        {
            using (var data = new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                var request = new RGVStatisticRequest { CostCenterId = _CostCenterId, From = new DateTime(2024, 4, 1), Until = new DateTime(2024, 6, 30) };
                // The statutory Schein's patient is found; the options are kept per care provider, so none given is refused.
                Assert.Equal("InvalidOperationException", Assert.Throws<SoapException>(() => proxy.GetRGVStatistic(request)).Code.Name);
                // The private Schein's patient alone is no case: nothing is found, and nothing refused.
                Sql("UPDATE Schein SET deleted = TRUE WHERE ScheinId = @p0", data.AmbulantId);
                Assert.Empty(proxy.GetRGVStatistic(request).Data);
            }
        }

        [Fact]
        public void TheOBVINORListShowsThePatientsDocumentsOfTheDayByDataTypeWithTheirData()
        {
            using (var data = new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                try
                {
                    // An eAU and an eArztbrief of the day, the letter with a diagnoses text; an eAU of the next day.
                    foreach (var d in new[] { new object[] { 1, "AU-1", AnalysesPatient.Day }, new object[] { 2, "AB-1", AnalysesPatient.Day }, new object[] { 1, "AU-2", AnalysesPatient.Day.AddDays(1) } })
                        Sql("INSERT INTO OBVINORDocument (CostCenterId, PatientId, DataType, DocumentIdentifikator, Created) VALUES (@p0, @p1, @p2, @p3, @p4)", _CostCenterId, data.PatientId, d[0], d[1], d[2]);
                    Sql("INSERT INTO OBVINORDocumentData (DocumentId, DataType, Text) SELECT ID, 2, 'J06.9' FROM OBVINORDocument WHERE PatientId = @p0 AND DataType = 2", data.PatientId);
                    Func<int, string, DailyListPatientContainer> list = (type, id) => proxy.GetOBVINORList(new DailyListRequest { CostCenterId = _CostCenterId, From = AnalysesPatient.Day.Date, Until = AnalysesPatient.Day.Date, ID1 = type, AdditionalCriteria = id })
                        .Patients.Single(p => p.Patient.PatientId == data.PatientId);
                    DailyListPatientContainer all = list(0, null);
                    Assert.Equal(new[] { "AU-1", "AB-1" }, all.Documents.Select(d => d.DocumentIdentificator));
                    Assert.Equal(new[] { data.AmbulantId }, all.Scheine.Select(s => s.ScheinId));
                    Assert.Equal("J06.9", all.Documents[1].Data.Single().Text);
                    Assert.Equal(new[] { "AB-1" }, list(2, null).Documents.Select(d => d.DocumentIdentificator));
                    Assert.Equal(new[] { "AU-1" }, list(0, "AU").Documents.Select(d => d.DocumentIdentificator));
                }
                finally
                {
                    Sql("DELETE x FROM OBVINORDocumentData x JOIN OBVINORDocument d ON d.ID = x.DocumentId WHERE d.PatientId = @p0; DELETE FROM OBVINORDocument WHERE PatientId = @p0", data.PatientId);
                }
            }
        }

        [Fact]
        public void TheCombinedSearchFindsThePatientsWhoseEntriesAndZipCodeFitAllCriteria()
        {
            using (var data = new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                // The findings entry a month ago; A: a findings entry with "Röntgen" since the time given; B: the zip code 10115 or 10117.
                Sql("UPDATE Patient SET ZipCode = '10117' WHERE PatientID = @p0; UPDATE PatientRecordEntry SET TimeInserted = NOW() - INTERVAL 1 MONTH WHERE PatientID = @p0", data.PatientId);
                Func<TimeOperator, long, Operator, long, PatientCombinedSearchStatisticRequest> request = (from, fromCount, op, count) =>
                {
                    var r = new PatientCombinedSearchStatisticRequest { CostCenterId = _CostCenterId, ListShort = "RÖ" };
                    var a = new PatientCombinedCriteria { RowNumber = "A", EntryType = new EntryType { IdEntryType = data.EntryType, TypeShort = "BEF" }, CriteriaContent = "Röntgen", Operator = op, Count = count };
                    a.DateRange.From = from;
                    a.DateRange.FromCount = fromCount;
                    a.DateRange.Until = TimeOperator.unendlich;
                    r.Criterias.Add(a);
                    r.Criterias.Add(new PatientCombinedCriteria { RowNumber = "B", CriteriaType = CriteriaType.Zip, CriteriaContent = "10115, 10117" });
                    return r;
                };
                var found = proxy.GetPatientCombinedSearchStatistic(request(TimeOperator.M, 2, Operator.keiner, 0));
                Assert.Equal("RÖ", found.Short);
                var patient = found.Patients.Single();
                Assert.Equal(data.PatientId, patient.Patient.PatientId);
                Assert.Equal(new[] { "A", "B" }, patient.Entries.Select(e => e.RowNumber));
                Assert.True(patient.Entries.All(e => e.Fits));
                Assert.Equal("Röntgen Thorax", patient.Entries[0].DetailTextLong);
                // The entry lies before the last seven days, twice is more than it has, and 10119 is another zip code.
                Assert.Empty(proxy.GetPatientCombinedSearchStatistic(request(TimeOperator.T, 7, Operator.keiner, 0)).Patients);
                Assert.Empty(proxy.GetPatientCombinedSearchStatistic(request(TimeOperator.M, 2, Operator.MinimumEqual, 2)).Patients);
                Sql("UPDATE Patient SET ZipCode = '10119' WHERE PatientID = @p0", data.PatientId);
                Assert.Empty(proxy.GetPatientCombinedSearchStatistic(request(TimeOperator.M, 2, Operator.keiner, 0)).Patients);
            }
        }

        [Fact]
        public void TheCombinedSearchKeepsAPatientWhoFitsOneOfTwoCriteriaCombinedByOr()
        {
            using (var data = new AnalysesPatient(_Host, _CostCenterId))
            using (var proxy = _Host.Address(new AnalysesServiceProxy(), "AnalysesService"))
            {
                // A: a findings entry with "Röntgen"; B: at least two of them. The patient has one: A fits, B does not, and "A or B" keeps him.
                var r = new PatientCombinedSearchStatisticRequest { CostCenterId = _CostCenterId, CriteriaOrder = "(A&B)" };
                r.Criterias.Add(new PatientCombinedCriteria { RowNumber = "A", EntryType = new EntryType { IdEntryType = data.EntryType, TypeShort = "BEF" }, CriteriaContent = "Röntgen", Operator = Operator.keiner, Count = 0 });
                r.Criterias.Add(new PatientCombinedCriteria { RowNumber = "B", EntryType = new EntryType { IdEntryType = data.EntryType, TypeShort = "BEF" }, CriteriaContent = "Röntgen", Operator = Operator.MinimumEqual, Count = 2 });
                Assert.Equal(new[] { data.PatientId }, proxy.GetPatientCombinedSearchStatistic(r).Patients.Select(p => p.Patient.PatientId));
            }
        }

        private static object Sql(string sql, params object[] values)
        {
            using (var context = new DbContext())
            using (var cmd = context.GetSqlStringCommandWrapper(sql))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.AddInParameter("@p" + i, System.Data.DbType.Object, values[i]);
                return context.ExecuteScalar(cmd);
            }
        }
    }
}
