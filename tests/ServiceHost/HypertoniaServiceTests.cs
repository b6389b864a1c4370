using System;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.HypertoniaDocumentation;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// The host started with a doctor of the test practice in the database, which its World
    /// loads at start (SecCareProvider).
    /// </summary>
    public sealed class DoctorHostFixture : IDisposable
    {
        // A care provider's token has at most four characters (038 CareProviderData).
        private readonly string _Token = "D" + Guid.NewGuid().ToString("N").Substring(0, 3).ToUpperInvariant();

        public DoctorHostFixture()
        {
            SecurityServiceTests.AddTestUser();
            RoundRobinServiceTests.Run("INSERT INTO SecCareProvider (OrganisationID, Name, FirstName, Token) SELECT o.PartyID, 'Hausarzt', 'Hanna', '" + _Token + "' FROM SecOrganisation o WHERE o.Token = 'TESTORG'");
            using (DbContext context = new DbContext())
            using (DBCommandWrapper select = context.GetSqlStringCommandWrapper("SELECT PartyID FROM SecCareProvider WHERE Token = '" + _Token + "'"))
                Doctor = Convert.ToInt64(context.ExecuteScalar(select));
            try
            {
                Host = new HostFixture();
            }
            catch
            {
                RoundRobinServiceTests.Run("DELETE FROM SecCareProvider WHERE Token = '" + _Token + "'");
                throw;
            }
        }

        public long Doctor { get; private set; }

        public HostFixture Host { get; private set; }

        public void Dispose()
        {
            Host.Dispose();
            RoundRobinServiceTests.Run("DELETE FROM SecCareProvider WHERE Token = '" + _Token + "'");
        }
    }

    /// <summary>083's proxy against the host's HypertoniaService (103 HypertoniaDataAccess) and MariaDB.</summary>
    public class HypertoniaServiceTests : IClassFixture<DoctorHostFixture>
    {
        private readonly HostFixture _Host;
        private readonly long _Doctor;

        public HypertoniaServiceTests(DoctorHostFixture fixture)
        {
            _Host = fixture.Host;
            _Doctor = fixture.Doctor;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private HypertoniaServiceProxy Proxy()
        {
            return _Host.Address(new HypertoniaServiceProxy(), "HypertoniaService");
        }

        private static long AddPatient(string name)
        {
            RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) "
                + "SELECT 0, UUID(), o.PartyID, 0, '" + name + "', 'Hans', '03041955', 1 FROM SecOrganisation o WHERE o.Token = 'TESTORG'"); // born DDMMYYYY, as the documentation reads it
            using (DbContext context = new DbContext())
            using (DBCommandWrapper select = context.GetSqlStringCommandWrapper("SELECT PatientID FROM Patient WHERE Name = '" + name + "'"))
                return Convert.ToInt64(context.ExecuteScalar(select));
        }

        /// <summary>
        /// The doctor of the host's World is known: a documentation for an unknown patient is
        /// refused for the patient, another doctor for the doctor.
        /// </summary>
        [Fact]
        public void ADoctorTheHostDoesNotKnowIsRefused()
        {
            string name = "Hypertonie" + Guid.NewGuid().ToString("N").Substring(0, 8);
            long patient = AddPatient(name);
            try
            {
                using (HypertoniaServiceProxy proxy = Proxy())
                {
                    Assert.Contains("doctor", Assert.Throws<SoapException>(() => proxy.CreateDocumentationByIds(patient, -4711)).Message);
                    Assert.Contains("patientId", Assert.Throws<SoapException>(() => proxy.CreateDocumentationByIds(-4711, _Doctor)).Message);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM Patient WHERE Name = '" + name + "'");
            }
        }

        /// <summary>
        /// A documentation started for a patient and saved as 087 saves it is read back. The
        /// client reads the doctor from its own World, loaded from the host as its login does.
        /// </summary>
        [Fact]
        public void ASavedDocumentationIsLoaded()
        {
            string name = "Hypertonie" + Guid.NewGuid().ToString("N").Substring(0, 8);
            long patient = AddPatient(name);
            World.Initialize(_Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security"));
            try
            {
                using (HypertoniaServiceProxy proxy = Proxy())
                using (PhrServiceProxy phr = _Host.Address(new PhrServiceProxy(), "Phr"))
                {
                    Beo.HypertoniaDocumentation.HypertoniaDocumentation doc = proxy.CreateDocumentationByIds(patient, _Doctor);
                    doc.UserId = 1;
                    doc.CarePlan.MaintainBloodPressure = true;
                    Assert.True(((Beo.HypertoniaDocumentation.HypertoniaDocumentation)doc.Clone()).CarePlan.MaintainBloodPressure);
                    PatientRecordEntry entry = new PatientRecordEntry { PatientId = patient, EntryDetail = doc, DetailText = doc.ToPatientRecordString(),
                        EntryType = phr.GetEntryTypeBySystemEntryType(SystemEntryType.HypertoniaDocumentation), ThirdPartyId = string.Empty,
                        TimeInserted = DateTime.Now, UserId = 1, CostCenterId = 1 };
                    long id = ((Beo.HypertoniaDocumentation.HypertoniaDocumentation)proxy.SaveDocumentation(entry).EntryDetail).Id.Value;

                    Beo.HypertoniaDocumentation.HypertoniaDocumentation read = proxy.LoadDocumentation(id, null);
                    Assert.Equal(id, read.Id);
                    Assert.Equal(patient, read.PatientContext.Patient.PatientID);
                    Assert.Equal(_Doctor, read.DoctorId);
                    proxy.DeleteDocumentation(id);
                }
            }
            finally
            {
                World.TearDown();
                RoundRobinServiceTests.Run("DELETE FROM HypertoniaDocumentation WHERE PatientId IN (SELECT PatientID FROM Patient WHERE Name = '" + name + "')");
                RoundRobinServiceTests.Run("DELETE FROM Patient WHERE Name = '" + name + "'");
            }
        }

        /// <summary>
        /// A documentation the host starts opens in 087's sections: the anamnesis' date editor is
        /// bound to the date the documentation holds (left empty, the editor's emptying failed with
        /// 'Nullable object must have a value').
        /// </summary>
        [Fact]
        public void AStartedDocumentationOpensInItsSections()
        {
            string name = "Hypertonie" + Guid.NewGuid().ToString("N").Substring(0, 8);
            long patient = AddPatient(name);
            World.Initialize(_Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security"));
            try
            {
                using (HypertoniaServiceProxy proxy = Proxy())
                {
                    Beo.HypertoniaDocumentation.HypertoniaDocumentation doc = proxy.CreateDocumentationByIds(patient, _Doctor);
                    using (new Module.Forms.HypertoniaDocumentation.HypertoniaControl(doc))
                        Assert.Equal(DateTime.Today, doc.Anamnesis.DiagnoseKnownSince);
                }
            }
            finally
            {
                World.TearDown();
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
