using System;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>094 through the host: the contract's proxy and DmpService as the host serves it, as a logged-in user.</summary>
    public class DmpServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public DmpServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void TheDocumentationsStartThirtyMonthsBackForEveryCostCenter()
        {
            Assert.Contains("DmpService", _Host.ServiceNames);
            using (DmpServiceProxy proxy = _Host.Address(new DmpServiceProxy(), "DmpService"))
            {
                DateTime before = DateTime.Now.AddMonths(-30);
                DateTime oldest = proxy.GetDateFromOldesDpmdocumentation(4711, null);

                Assert.InRange(oldest, before.AddMinutes(-1), DateTime.Now.AddMonths(-30).AddMinutes(1));
            }
        }

        /// <summary>
        /// An osteoporosis documentation saved as 073 saves it (a new one, with the creation
        /// context of the cost center) is stored with its participation and read back with its
        /// answers.
        /// </summary>
        [Fact]
        public void AnOsteoporosisDocumentationIsSavedAndReadBack()
        {
            string name = "Dmp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) "
                + "SELECT 0, UUID(), o.PartyID, 0, '" + name + "', 'Olga', '03041950', 2 FROM SecOrganisation o WHERE o.Token = 'TESTORG'");
            string patients = "(SELECT PatientID FROM Patient WHERE Name = '" + name + "')";
            // The record entry type of the DMP documentations is the practice's data (system type
            // DataDmpDocumentation); the test adds it where the database has none.
            RoundRobinServiceTests.Run("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) SELECT '" + name + "', 'DMP', 170 FROM DUAL "
                + "WHERE NOT EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 170)");
            try
            {
                long patient;
                using (DbContext context = new DbContext())
                using (DBCommandWrapper select = context.GetSqlStringCommandWrapper("SELECT PatientID FROM Patient WHERE Name = '" + name + "'"))
                    patient = Convert.ToInt64(context.ExecuteScalar(select));

                DmpDocumentationOsteoporose doc = new DmpDocumentationOsteoporose
                {
                    KbvIdentifierDmp = (int)DmpKbvIdentifier.Osteoporose, IsFirstDocumentation = true, CreatedDate = DateTime.Today,
                    Status = DmpDocumentStatus.NotChecked, FractureLast12Months = true, FallsLast6Months = 2,
                    RegularPhysicalTraining = RegularSportsTraining.NeinNichtMoeglich
                };
                doc.DmpPatientParticipation.PatientId = patient;
                doc.DmpPatientParticipation.IdentifyingName = doc.DocumentationType;
                doc.DmpPatientParticipation.DmpFallNummer = "4711";

                using (DmpServiceProxy proxy = _Host.Address(new DmpServiceProxy(), "DmpService"))
                {
                    long id = proxy.SaveDmpDocumentation(doc, new DmpQueryContext { CostCenterId = 1 }).DmpDocumentationId;
                    Assert.True(id > 0);

                    DmpDocumentationOsteoporose read = Assert.IsType<DmpDocumentationOsteoporose>(proxy.GetDmpDocumentation(id, new DmpQueryContext()));
                    Assert.Equal(patient, read.DmpPatientParticipation.PatientId);
                    Assert.Equal("4711", read.DmpPatientParticipation.DmpFallNummer);
                    Assert.Equal(DmpDocumentStatus.NotChecked, read.Status);
                    Assert.True(read.FractureLast12Months);
                    Assert.Equal(2, read.FallsLast6Months);
                    Assert.Equal(RegularSportsTraining.NeinNichtMoeglich, read.RegularPhysicalTraining);
                }
            }
            finally
            {
                string participations = "(SELECT DmpPatientParticipationId FROM DmpPatientParticipation WHERE PatientId IN " + patients + ")";
                RoundRobinServiceTests.Run("DELETE FROM DmpDocumentationOst WHERE DmpDocumentationId IN (SELECT DmpDocumentationId FROM DmpDocumentation WHERE DmpPatientParticipationId IN " + participations + ")");
                RoundRobinServiceTests.Run("DELETE FROM DmpDocumentation WHERE DmpPatientParticipationId IN " + participations);
                RoundRobinServiceTests.Run("DELETE FROM DmpPatientParticipation WHERE PatientId IN " + patients);
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientId IN " + patients);
                RoundRobinServiceTests.Run("DELETE FROM Patient WHERE Name = '" + name + "'");
                RoundRobinServiceTests.Run("DELETE FROM EntryType WHERE TypeShort = '" + name + "'");
            }
        }
    }
}
