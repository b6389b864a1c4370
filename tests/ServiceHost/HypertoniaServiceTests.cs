using System;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.HypertoniaDocumentation;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>083's proxy against the host's HypertoniaService (103 HypertoniaDataAccess) and MariaDB.</summary>
    public class HypertoniaServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public HypertoniaServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private HypertoniaServiceProxy Proxy()
        {
            return _Host.Address(new HypertoniaServiceProxy(), "HypertoniaService");
        }

        [Fact]
        public void ADocumentationIsStartedOnlyForAPatientAndADoctorTheHostKnows()
        {
            string name = "Hypertonie" + Guid.NewGuid().ToString("N").Substring(0, 8);
            RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) "
                + "SELECT 0, UUID(), o.PartyID, 0, '" + name + "', 'Hans', '03.04.1955', 1 FROM SecOrganisation o WHERE o.Token = 'TESTORG'");
            try
            {
                long patient;
                using (DbContext context = new DbContext())
                using (DBCommandWrapper select = context.GetSqlStringCommandWrapper("SELECT PatientID FROM Patient WHERE Name = '" + name + "'"))
                    patient = Convert.ToInt64(context.ExecuteScalar(select));

                using (HypertoniaServiceProxy proxy = Proxy())
                {
                    // The doctor is looked up among the care providers of the host's World.
                    Assert.Contains("doctor", Assert.Throws<SoapException>(() => proxy.CreateDocumentationByIds(patient, -4711)).Message);
                    Assert.Contains("patientId", Assert.Throws<SoapException>(() => proxy.CreateDocumentationByIds(-4711, -4711)).Message);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM Patient WHERE Name = '" + name + "'");
            }
        }

        [Fact]
        public void AStoredDocumentationIsDeleted()
        {
            long patient = 600000000 + new Random().Next(1, 99999999);
            long id;
            using (DbContext context = new DbContext())
            using (DBCommandWrapper insert = context.GetSqlStringCommandWrapper(
                "INSERT INTO HypertoniaDocumentation (PatientId, DoctorId, Document) VALUES (" + patient + ", 1, '<HypertoniaDocumentation/>'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"))
                id = Convert.ToInt64(context.ExecuteScalar(insert));

            using (HypertoniaServiceProxy proxy = Proxy())
                proxy.DeleteDocumentation(id);

            using (DbContext context = new DbContext())
            using (DBCommandWrapper count = context.GetSqlStringCommandWrapper("SELECT COUNT(*) FROM HypertoniaDocumentation WHERE PatientId = " + patient))
                Assert.Equal(0L, Convert.ToInt64(context.ExecuteScalar(count)));
        }
    }
}
