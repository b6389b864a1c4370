using System;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>083's proxy against the host's EmergencyManagementService (103 EmDatabaseAccess) and MariaDB.</summary>
    public class EmergencyManagementServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;
        private readonly long _Patient = 800000000 + new Random().Next(1, 99999999);

        public EmergencyManagementServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private EmergencyManagementServiceProxy Proxy()
        {
            return _Host.Address(new EmergencyManagementServiceProxy(), "EmergencyManagementService");
        }

        [Fact]
        public void APatientsEmergencyMedicationsAreListedFoundByPznAndDeleted()
        {
            using (EmergencyManagementServiceProxy proxy = Proxy())
            {
                long first = proxy.InsertEmergencyMedication(new EmergencyMedication { PatientID = _Patient, PharmaceuticalCentralNumber = "01234567", Group = EmergencyMedicationGroup.BetaBlocker, Date = "01.2024", Sorting = 2 });
                long second = proxy.InsertEmergencyMedication(new EmergencyMedication { PatientID = _Patient, PharmaceuticalCentralNumber = "07654321", Group = EmergencyMedicationGroup.Diuretika, Sorting = 1 });

                Assert.Equal(new[] { second, first }, proxy.GetEmergencyMedicationsByPatientID(_Patient).Select(m => m.EmergencyMedicationID).ToArray());
                EmergencyMedication found = proxy.CheckEmergencyMedicationExistsForPatientID("01234567", _Patient);
                Assert.Equal(new object[] { first, EmergencyMedicationGroup.BetaBlocker, "01.2024" }, new object[] { found.EmergencyMedicationID, found.Group, found.Date });
                Assert.Null(proxy.CheckEmergencyMedicationExistsForPatientID("99999999", _Patient));
                // The data layer refuses an empty PZN.
                Assert.Throws<SoapException>(() => proxy.CheckEmergencyMedicationExistsForPatientID("", _Patient));

                proxy.DeleteEmergencyMedicationByID(first);
                Assert.Null(proxy.GetEmergencyMedicationByID(first));
                proxy.DeleteEmergencyMedicationByID(second);
                Assert.Empty(proxy.GetEmergencyMedicationsByPatientID(_Patient) ?? new EmergencyMedication[0]);
            }
        }

        [Fact]
        public void DiagnosesAndOperationsAreStoredUpdatedAndTyped()
        {
            using (EmergencyManagementServiceProxy proxy = Proxy())
            {
                long diagnosis = proxy.InsertEmergencyDiagnosisOps(new EmergencyDiagnosisOps { PatientId = _Patient, IsDiagnosis = true, DiaOpsKey = "I10.0", DiaOpsName = "Hypertonie", Sorting = 1 });
                EmergencyDiagnosisOps operation = new EmergencyDiagnosisOps { PatientId = _Patient, IsDiagnosis = false, DiaOpsKey = "5-470", DiaOpsName = "Appendektomie", Sorting = 2 };
                operation.EmergencyDiagnosisOpsId = proxy.InsertEmergencyDiagnosisOps(operation);
                operation.EmergencyDiagnosisOpsDate = "03.2019";
                proxy.UpdateEmergencyDiagnosisOps(operation);

                EmergencyDiagnosisOps[] stored = proxy.GetEmergencyDiagnosisOpsOfPatient(_Patient);
                Assert.Equal(new[] { diagnosis, operation.EmergencyDiagnosisOpsId }, stored.Select(d => d.EmergencyDiagnosisOpsId).ToArray());
                Assert.Equal(new[] { EmergencyDiagnosisOps.EmergencyDiagnosisOpsType.Diagnosis, EmergencyDiagnosisOps.EmergencyDiagnosisOpsType.Operation }, stored.Select(d => d.Type).ToArray());
                Assert.Equal("03.2019", stored[1].EmergencyDiagnosisOpsDate);

                proxy.DeleteEmergencyDiagnosisOps(diagnosis);
                proxy.DeleteEmergencyDiagnosisOps(operation.EmergencyDiagnosisOpsId);
                Assert.Empty(proxy.GetEmergencyDiagnosisOpsOfPatient(_Patient) ?? new EmergencyDiagnosisOps[0]);
            }
        }

        [Fact]
        public void OnlyIncompatibilitiesMarkedForEmergenciesAreInTheEmergencyData()
        {
            using (EmergencyManagementServiceProxy proxy = Proxy())
            {
                long penicillin = proxy.InsertIncompatibility(new Incompatibility { PatientId = _Patient, WhoDiagnosisCode = "Z88.0", IncompatibilityName = "Penicillin", IsEmergency = true, Sorting = 1 });
                Incompatibility lactose = new Incompatibility { PatientId = _Patient, IncompatibilityName = "Laktose", Sorting = 2 };
                lactose.IncompatibilityId = proxy.InsertIncompatibility(lactose);
                lactose.Reaction = "Bauchschmerzen";
                proxy.UpdateIncompatibility(lactose);

                Assert.Equal(new[] { "Penicillin", "Laktose" }, proxy.GetIncompatibilitiesOfPatient(_Patient).Select(i => i.IncompatibilityName).ToArray());
                Assert.Equal("Bauchschmerzen", proxy.GetIncompatibilitiesOfPatient(_Patient)[1].Reaction);
                Assert.Equal(penicillin, proxy.GetEmergencyIncompatibilitiesOfPatient(_Patient).Single().IncompatibilityId);

                proxy.DeleteIncompatibility(penicillin);
                proxy.DeleteIncompatibility(lactose.IncompatibilityId);
                Assert.Empty(proxy.GetIncompatibilitiesOfPatient(_Patient) ?? new Incompatibility[0]);
            }
        }
    }
}
