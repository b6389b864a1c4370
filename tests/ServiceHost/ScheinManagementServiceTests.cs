using System;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// 037's ScheinManagement proxy against the host's ScheinManagementService (103's
    /// ScheinDataAccess) and MariaDB, over Scheine that 103 stores.
    /// </summary>
    public class ScheinManagementServiceTests : IClassFixture<AccountingServiceTests.CostCenterHost>
    {
        private readonly HostFixture _Host;
        private readonly long _CostCenterId;

        public ScheinManagementServiceTests(AccountingServiceTests.CostCenterHost host)
        {
            _Host = host.Host;
            _CostCenterId = host.CostCenterId;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void ListsReadsDeletesAndReactivatesTheScheineOfAPatient()
        {
            long patientId = DateTime.Now.Ticks % 1000000000 + 1000000000;
            DateTime today = DateTime.Today;
            long ambulantId, referralId, detailId;
            using (DbContext db = new DbContext())
            {
                ScheinDataAccess scheine = new ScheinDataAccess(db);
                ambulantId = scheine.CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = 12024, CreationDate = today, FK4102 = today,
                    InsuranceHolder = new InsuranceHolder { Name = "Muster", FirstName = "Max", City = "Berlin" } }, out detailId);
                referralId = scheine.CreateSchein(new Ueberweisung { PatientId = patientId, CreationDate = today, FK4219 = "Röntgen" }, out detailId);
            }

            using (ScheinManagementServiceProxy proxy = _Host.Address(new ScheinManagementServiceProxy(), "ScheinManagement"))
            {
                // The lists without the Scheine's details: 103 reads those while the list's reader
                // is open, which MariaDB does not allow on one connection (see README).
                Schein[] all = proxy.GetAllScheineOfPatient(patientId, false, ScheinDataToLoad.InsuranceHolder);
                Assert.Equal(new[] { ambulantId, referralId }, all.Select(s => s.ScheinId).OrderBy(id => id));
                Assert.Equal("Muster", all.Single(s => s.ScheinId == ambulantId).InsuranceHolder.Name);
                Assert.Equal("Röntgen", Assert.IsType<Ueberweisung>(proxy.GetScheinById(referralId)).FK4219);

                AmbulanteBehandlung ambulant = Assert.IsType<AmbulanteBehandlung>(proxy.GetScheinById(ambulantId));
                Assert.Equal(new[] { "Muster", "Max", "Berlin" }, new[] { ambulant.InsuranceHolder.Name, ambulant.InsuranceHolder.FirstName, ambulant.InsuranceHolder.City });
                Assert.Equal(new object[] { 12024, today }, new object[] { ambulant.FK4101, ambulant.FK4102 });
                Assert.True(proxy.GetPatientHasScheinOf(patientId, today, ScheinType.Ueberweisung));

                proxy.DeleteSchein(referralId);
                Assert.Equal(new[] { ambulantId }, proxy.GetAllScheineOfPatient(patientId, false, ScheinDataToLoad.InsuranceHolder).Select(s => s.ScheinId));
                Assert.False(proxy.GetPatientHasScheinOf(patientId, today, ScheinType.Ueberweisung));
                Assert.Equal(2, proxy.GetAllScheineOfPatient(patientId, true, ScheinDataToLoad.InsuranceHolder).Length);
                proxy.ReactivateSchein(referralId);
                Assert.True(proxy.GetPatientHasScheinOf(patientId, today, ScheinType.Ueberweisung));
            }
        }

        [Fact]
        public void AScheinIsMarkedAccountedOnce()
        {
            long patientId = DateTime.Now.Ticks % 1000000000 + 2000000000, detailId;
            long[] ids;
            using (DbContext db = new DbContext())
            {
                ScheinDataAccess scheine = new ScheinDataAccess(db);
                ids = new[] { 12024, 22024 }.Select(q => scheine.CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = q, CreationDate = DateTime.Today }, out detailId)).ToArray();
            }
            try
            {
                using (ScheinManagementServiceProxy proxy = _Host.Address(new ScheinManagementServiceProxy(), "ScheinManagement"))
                {
                    Assert.True(proxy.SetScheinAccounted(ids[0]));
                    Assert.False(proxy.SetScheinAccounted(ids[0]));
                    Assert.Equal(new[] { true, false }, ids.Select(id => proxy.GetScheinById(id).Accounted));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper("DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = " + patientId + "; DELETE FROM Schein WHERE PatientId = " + patientId))
                    db.ExecuteNonQuery(cmd);
            }
        }

        [Fact]
        public void AnIvScheinIsSavedAndReadBackWithItsDetails()
        {
            long patientId = DateTime.Now.Ticks % 1000000000 + 3000000000, participationId, detailId;
            using (DbContext db = new DbContext())
            using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper("INSERT INTO HA_Patient_Contract (PatientId, IdentifyingName) VALUES (" + patientId + ", 'HZV_TEST'); SELECT LAST_INSERT_ID()"))
                participationId = Convert.ToInt64(db.ExecuteScalar(cmd));
            try
            {
                using (ScheinManagementServiceProxy proxy = _Host.Address(new ScheinManagementServiceProxy(), "ScheinManagement"))
                {
                    long ivId = proxy.CreateSchein(new IvSchein { PatientId = patientId, CreationDate = DateTime.Today, LANR = "123456701",
                        RefererBSNR = "987654300", PatientParticipation = new PatientParticipation { PatientParticipationId = participationId } }, out detailId);
                    IvSchein read = Assert.Single(proxy.GetIvScheineOfPatientAndQuarter(patientId, DateTime.Today, false, ScheinDataToLoad.SciPhoxDetails));
                    Assert.Equal(new object[] { ivId, detailId, "123456701", "987654300", "HZV_TEST" },
                        new object[] { read.ScheinId, read.IvScheinId, read.LANR, read.RefererBSNR, read.PatientParticipation.IdentifyingContractName });

                    read.LANR = "765432101";
                    read.FollowUpExamination = true;
                    proxy.UpdateSchein(read);
                    IvSchein saved = Assert.IsType<IvSchein>(proxy.GetScheinDetails(proxy.GetScheinById(ivId)));
                    Assert.Equal(new object[] { "765432101", true, participationId }, new object[] { saved.LANR, saved.FollowUpExamination, saved.PatientParticipation.PatientParticipationId });
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper("DELETE d FROM IvScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.IvScheinId WHERE s.PatientId = " + patientId
                    + "; DELETE FROM Schein WHERE PatientId = " + patientId + "; DELETE FROM HA_Patient_Contract WHERE PatientId = " + patientId))
                    db.ExecuteNonQuery(cmd);
            }
        }

        [Fact]
        public void TheFilteredListGivesTheOpenScheineOfTheQuarterWithTheirDetails()
        {
            long patientId = DateTime.Now.Ticks % 1000000000 + 4000000000, detailId;
            using (DbContext db = new DbContext())
            {
                ScheinDataAccess scheine = new ScheinDataAccess(db);
                scheine.CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = 12024, CreationDate = DateTime.Today,
                    InsuranceHolder = new InsuranceHolder { Name = "Muster" } }, out detailId);
                scheine.CreateSchein(new Ueberweisung { PatientId = patientId, FK4101 = 12024, CreationDate = DateTime.Today, FK4219 = "Röntgen" }, out detailId);
                scheine.CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = 22024, CreationDate = DateTime.Today }, out detailId);
            }
            try
            {
                using (ScheinManagementServiceProxy proxy = _Host.Address(new ScheinManagementServiceProxy(), "ScheinManagement"))
                {
                    ScheinData[] list = proxy.GetFilteredScheinDataList(patientId, 1, 1, 0, 12024, null, null);
                    Assert.Equal(2, list.Length);
                    Assert.Equal("Muster", Assert.IsType<AmbulanteBehandlung>(list.Single(d => d.Schein is AmbulanteBehandlung).Schein).InsuranceHolder.Name);
                    Assert.Equal("Röntgen", Assert.IsType<Ueberweisung>(list.Single(d => d.Schein is Ueberweisung).Schein).FK4219);
                    Assert.Equal(2, proxy.GetCompleteScheinDatas(list.Select(d => d.Schein).ToArray()).Length);
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper("DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = " + patientId
                    + "; DELETE h FROM InsuranceHolder h JOIN Schein s ON s.ScheinId = h.ScheinId WHERE s.PatientId = " + patientId + "; DELETE FROM Schein WHERE PatientId = " + patientId))
                    db.ExecuteNonQuery(cmd);
            }
        }

        [Fact]
        public void MovingAScheinsContentTakesItsDiagnosesServicesAndDmpAndRemovesIt()
        {
            long patientId = DateTime.Now.Ticks % 1000000000 + 5000000000, detailId, sourceId, destinationId, customId;
            using (DbContext db = new DbContext())
            {
                ScheinDataAccess scheine = new ScheinDataAccess(db);
                sourceId = scheine.CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = 22024, CreationDate = new DateTime(2024, 5, 6),
                    InsuranceHolder = new InsuranceHolder { Name = "Muster" } }, out detailId);
                destinationId = scheine.CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = 22024, CreationDate = new DateTime(2024, 5, 6) }, out detailId);
                customId = Convert.ToInt64(Sql(db, "INSERT INTO CustomDiagnosis (mandator_id, fk6001, patient_nr) VALUES (990001, 'J06.9', " + patientId + "); SELECT LAST_INSERT_ID()"));
                Sql(db, "INSERT INTO PatientVisit (IdSchein, StartTime) VALUES (" + sourceId + ", '2024-05-06 09:30'), (" + destinationId + ", '2024-05-06 08:00');"
                    + "INSERT INTO ScheinDiagnosis (date, patient_visit_id, mandator_id, custom_diagnosis_id) SELECT '2024-05-06 09:30', IdPatientVisit, 990001, " + customId + " FROM PatientVisit WHERE IdSchein = " + sourceId + ";"
                    + "INSERT INTO Leistung (ScheinId, VergabeDatum, FK5001) VALUES (" + sourceId + ", '2024-05-06', '03000');"
                    + "INSERT INTO DmpDocumentation (DmpPatientParticipationId, ScheinId) VALUES (0, " + sourceId + ")");
            }
            try
            {
                using (ScheinManagementServiceProxy proxy = _Host.Address(new ScheinManagementServiceProxy(), "ScheinManagement"))
                {
                    proxy.MoveScheinContentToSchein(patientId, sourceId, destinationId);
                    Assert.Null(proxy.GetScheinById(sourceId));
                    Assert.Equal(new[] { destinationId }, proxy.GetAllScheineOfPatient(patientId, true, ScheinDataToLoad.InsuranceHolder).Select(s => s.ScheinId));
                }
                using (DbContext db = new DbContext())
                {
                    // The diagnosis stands at the destination's latest visit before its time now (08:00), as do the service and the DMP documentation.
                    Assert.Equal("2024-05-06 08:00", Sql(db, "SELECT DATE_FORMAT(v.StartTime, '%Y-%m-%d %H:%i') FROM ScheinDiagnosis d JOIN PatientVisit v ON v.IdPatientVisit = d.patient_visit_id WHERE v.IdSchein = " + destinationId));
                    Assert.Equal(2L, Convert.ToInt64(Sql(db, "SELECT (SELECT COUNT(*) FROM Leistung WHERE ScheinId = " + destinationId + ") + (SELECT COUNT(*) FROM DmpDocumentation WHERE ScheinId = " + destinationId + ")")));
                    Assert.Equal(0L, Convert.ToInt64(Sql(db, "SELECT COUNT(*) FROM InsuranceHolder WHERE ScheinId = " + sourceId)));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE d FROM ScheinDiagnosis d JOIN PatientVisit v ON v.IdPatientVisit = d.patient_visit_id WHERE v.IdSchein IN (" + sourceId + ", " + destinationId + ");"
                        + "DELETE FROM PatientVisit WHERE IdSchein IN (" + sourceId + ", " + destinationId + "); DELETE FROM CustomDiagnosis WHERE custom_diagnosis_id = " + customId + ";"
                        + "DELETE FROM Leistung WHERE ScheinId IN (" + sourceId + ", " + destinationId + "); DELETE FROM DmpDocumentation WHERE ScheinId IN (" + sourceId + ", " + destinationId + ");"
                        + "DELETE FROM InsuranceHolder WHERE ScheinId = " + sourceId + "; DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = " + patientId
                        + "; DELETE FROM Schein WHERE PatientId = " + patientId);
            }
        }

        private static object Sql(DbContext db, string sql)
        {
            using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper(sql))
                return db.ExecuteScalar(cmd);
        }

        [Fact]
        public void AReferralsValidityPeriodComesBackAsSavedOrNone()
        {
            long patientId = DateTime.Now.Ticks % 1000000000 + 6000000000, detailId;
            DateTime today = DateTime.Today;
            try
            {
                using (ScheinManagementServiceProxy proxy = _Host.Address(new ScheinManagementServiceProxy(), "ScheinManagement"))
                {
                    long without = proxy.CreateSchein(new Ueberweisung { PatientId = patientId, FK4101 = 42026, CreationDate = today }, out detailId);
                    long with = proxy.CreateSchein(new Ueberweisung { PatientId = patientId, FK4101 = 42026, CreationDate = today, FK4125Von = today, FK4125Bis = today.AddDays(14) }, out detailId);
                    Ueberweisung none = Assert.IsType<Ueberweisung>(proxy.GetScheinById(without)), period = Assert.IsType<Ueberweisung>(proxy.GetScheinById(with));
                    Assert.Equal(new DateTime?[] { null, null, today, today.AddDays(14) }, new[] { none.FK4125Von, none.FK4125Bis, period.FK4125Von, period.FK4125Bis });
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = " + patientId + "; DELETE FROM Schein WHERE PatientId = " + patientId);
            }
        }

        [Fact]
        public void ANewScheinIsStoredRecoverableNotAsImported()
        {
            long patientId = DateTime.Now.Ticks % 1000000000 + 7000000000, detailId;
            try
            {
                using (ScheinManagementServiceProxy proxy = _Host.Address(new ScheinManagementServiceProxy(), "ScheinManagement"))
                    Assert.True(proxy.GetScheinById(proxy.CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = 42026, CreationDate = DateTime.Today }, out detailId)).Recoverable);
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = " + patientId + "; DELETE FROM Schein WHERE PatientId = " + patientId);
            }
        }

        [Fact]
        public void AScheinComesWithTheErrorsOfItsRuleCheck()
        {
            long patientId = DateTime.Now.Ticks % 1000000000 + 8000000000, detailId;
            long[] ids;
            using (DbContext db = new DbContext())
            {
                // A card without postcode and check, and one with both.
                long[] kvks = new[] { "NULL, FALSE", "'20095', TRUE" }.Select(values => Convert.ToInt64(Sql(db,
                    "INSERT INTO KVK (PatientID, ZipCode, IsApproved) VALUES (" + patientId + ", " + values + "); SELECT LAST_INSERT_ID()"))).ToArray();
                ids = kvks.Select(kvk => new ScheinDataAccess(db).CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = 42026, CreationDate = DateTime.Today,
                    KvkId = kvk, SurgeryId = _CostCenterId }, out detailId)).ToArray();
            }
            try
            {
                using (ScheinManagementServiceProxy proxy = _Host.Address(new ScheinManagementServiceProxy(), "ScheinManagement"))
                {
                    Assert.Equal(2, proxy.GetCompleteScheinData(proxy.GetScheinById(ids[0]), null).ScheinErrors.Count);
                    Assert.Empty(proxy.GetCompleteScheinData(proxy.GetScheinById(ids[1]), null).ScheinErrors);
                    Assert.Equal(new[] { 2, 0 }, proxy.GetFilteredScheinDataList(patientId, _CostCenterId, 1, 0, 42026, null, null).OrderBy(d => d.Schein.ScheinId).Select(d => d.ScheinErrors.Count));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = " + patientId
                        + "; DELETE FROM Schein WHERE PatientId = " + patientId + "; DELETE FROM KVK WHERE PatientID = " + patientId);
            }
        }

        [Fact]
        public void ASaveWithoutScheinIsRefused()
        {
            using (ScheinManagementServiceProxy proxy = _Host.Address(new ScheinManagementServiceProxy(), "ScheinManagement"))
            {
                long detailId;
                Assert.Throws<SoapException>(() => proxy.CreateSchein(null, out detailId));
            }
        }
    }
}
