using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Import.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>091's Import proxy against the host's ImportService: 012's patients with their cards and permanent diagnoses.</summary>
    public class ImportServiceTests : IClassFixture<AccountingServiceTests.CostCenterHost>
    {
        private readonly HostFixture _Host;
        private readonly long _CostCenterId;

        public ImportServiceTests(AccountingServiceTests.CostCenterHost host)
        {
            _Host = host.Host;
            _CostCenterId = host.CostCenterId;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private Patient Imported(string name, string firstName, string ik, params string[] codes)
        {
            var patient = new Patient { Name = name, FirstName = firstName, BirthDate = "03041987", Gender = GenderDef.Female, CostCenterId = _CostCenterId };
            patient.KVK = new KVK { Name = name, FirstName = firstName, DateOfBirth = "03041987", IK = ik, MembershipID = "A123456789", CostCenterId = _CostCenterId };
            patient.PermanentDiagnoses = codes.Select(c => new PermanentDiagnosis { FK3673 = c, FK3674 = DiagnosticSureness.Assured, FK3676 = new List<string>(), FK3677 = new List<string>() }).ToList();
            return patient;
        }

        [Fact]
        public void PatientsAreCreatedWithTheirCardsAndPermanentDiagnosesAndAFaultyOneIsRolledBack()
        {
            string name = "Import" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                using (var proxy = _Host.Address(new ImportServiceProxy(), "Import"))
                {
                    var request = new ImportRequest
                    {
                        CostCenterId = _CostCenterId,
                        FilterOptions = new ImportFilterOption { AllPatients = true },
                        // The third names one diagnosis twice, which the data layer refuses.
                        Patients = new List<Patient> { Imported(name, "Erika", "109519005", "I10.90", "E11.90"), Imported(name, "Max", "108310400"), Imported(name, "Fehler", "109519005", "J45.9", "J45.9") }
                    };
                    ImportResponse response = proxy.ImportPatientData(request);
                    Assert.Equal(new object[] { 2, 1 }, new object[] { response.ImportedPatientCount, response.FaultyPatientCount });
                    Assert.Contains("Fehler", response.Errors.Single().ErrorMessage);
                    Assert.Equal(1, response.Errors.Single().ErrorType);

                    // Only possible participants of a contract: the host knows no contract of that name.
                    request.FilterOptions = new ImportFilterOption { IdentifyingContractName = "UNBEKANNT" };
                    Assert.Equal(0, proxy.ImportPatientData(request).ImportedPatientCount);
                }
                long[] ids = Column("SELECT PatientID FROM Patient WHERE Name = @p0 ORDER BY FirstName", name).Select(Convert.ToInt64).ToArray();
                Assert.Equal(2, ids.Length);
                Assert.Equal(new object[] { "109519005", "108310400" }, Column("SELECT k.IK FROM KVK k JOIN Patient p ON p.PatientID = k.PatientID WHERE p.Name = @p0 ORDER BY p.FirstName", name));
                using (var diagnoses = _Host.Address(new DiagnosesServiceProxy(), "Diagnoses"))
                {
                    PermanentDiagnosis[] erika = diagnoses.GetPermanentDiagnosisByPatient(ids[0]);
                    Assert.Equal(new[] { "I10.90", "E11.90" }, erika.Select(d => d.FK3673));
                    Assert.Equal(new[] { "I10.90", "E11.90" }, erika.Select(d => d.CustomDiagnosis.FK6001));
                    Assert.All(erika, d => Assert.Equal(DiagnosticSureness.Assured, d.FK3674));
                    Assert.Empty(diagnoses.GetPermanentDiagnosisByPatient(ids[1]));
                }
            }
            finally
            {
                Column("DELETE c FROM ContinuousDiagnosis c JOIN Patient p ON p.PatientID = c.patient_nr WHERE p.Name = @p0; " +
                    "DELETE d FROM CustomDiagnosis d JOIN Patient p ON p.PatientID = d.patient_nr WHERE p.Name = @p0; " +
                    "DELETE k FROM KVK k JOIN Patient p ON p.PatientID = k.PatientID WHERE p.Name = @p0; DELETE FROM Patient WHERE Name = @p0", name);
            }
        }

        private static List<object> Column(string sql, object value)
        {
            var values = new List<object>();
            using (var context = new DbContext())
            using (var cmd = context.GetSqlStringCommandWrapper(sql))
            {
                cmd.AddInParameter("@p0", System.Data.DbType.String, value);
                using (var reader = context.ExecuteReader(cmd))
                    while (reader.Read())
                        values.Add(reader[0]);
            }
            return values;
        }
    }
}
