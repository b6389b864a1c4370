using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Dorrezo.Common.Data;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communication.Telematics.RecordContainerStorage;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>077's RecordContainerStorageServiceProxy against the host's communication module and MariaDB.</summary>
    public class RecordContainerStorageServiceTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly HostFixture _Host;
        private readonly long _PatientId = 900000000 + new Random().Next(100000000);

        public RecordContainerStorageServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void StoredEntriesAreReadByTypeAndMarkedRead()
        {
            // The entries as the record's load stores them (RCS_SaveEntry).
            Store(new Diagnosis { EntryId = "d1", VersionId = "1" });
            Store(new Diagnosis { EntryId = "d2", VersionId = "1" });
            Store(new BloodPressure { EntryId = "b1", VersionId = "1", Comment = "morgens" });
            using (RecordContainerStorageServiceProxy proxy = _Host.Address(new RecordContainerStorageServiceProxy(), "RecordContainerStorageService"))
            {
                RecordEntriesContainer diagnoses = proxy.ReadFromDatabase(_PatientId, 7, new[] { HealthRecordEntryType.Diagnosis });
                Assert.Equal(new[] { "d1", "d2" }, diagnoses.RecordEntries.Select(e => e.EntryId));
                Assert.All(diagnoses.RecordEntries, e => Assert.IsType<Diagnosis>(e));
                Assert.NotNull(diagnoses.LastLoadDate);
                Assert.Equal(new[] { 2, 1 }, new[] { diagnoses.RecordEntryCounts.DiagnosisNewCount, diagnoses.RecordEntryCounts.BloodPressureNewCount });

                Assert.True(proxy.UpdateNewEntriesToReadByPatient(_PatientId, 7, new[] { "d1" }));
                Assert.False(proxy.UpdateNewEntriesToReadByPatient(_PatientId, 7, new[] { "x" }));
                RecordEntriesContainer all = proxy.ReadFromDatabase(_PatientId, 7, new[] { HealthRecordEntryType.Diagnosis, HealthRecordEntryType.BloodPressure });
                Assert.Equal(new[] { true, false, false }, all.RecordEntries.Select(e => e.IsRead));
                Assert.Equal("morgens", ((BloodPressure)all.RecordEntries[2]).Comment);
                Assert.Equal(1, all.RecordEntryCounts.DiagnosisNewCount);
                Assert.Empty(proxy.ReadFromDatabase(_PatientId, 8, new[] { HealthRecordEntryType.Diagnosis }).RecordEntries);
            }
        }

        [Fact]
        public void LoadingFromTheRecordReportsThePlatformsFailure()
        {
            TelematicsContainer container = new TelematicsContainer
            {
                Workplace = new WorkplaceSetting { ConnectorProtocol = "https://", ConnectorHostname = "127.0.0.1", WorkplaceID = "Platz 1" },
                System = new EhrSystem { SystemGroupID = 1, Name = "Akte", SystemLoginURL = "http://akte.example/login", SystemAppURL = "http://akte.example/app", MajorVersion = 7 },
                Account = new EhrAccount { SystemID = 1, PartyID = 7, ActiveInGroup = true, Username = "arzt", Password = "geheim" },
                CareProviderId = 7,
            };
            using (RecordContainerStorageServiceProxy proxy = _Host.Address(new RecordContainerStorageServiceProxy(), "RecordContainerStorageService"))
            {
                RecordEntriesContainer loaded = proxy.LoadFromLifeSensor(_PatientId, container, new[] { HealthRecordEntryType.Diagnosis });
                Assert.Equal(SimpleErrorCode.PlatformException, loaded.ErrorContainer.Code);
                Assert.Empty(loaded.RecordEntries);

                container.Account = null;
                Assert.Equal(SimpleErrorCode.AuthenticationError, proxy.LoadFromLifeSensor(_PatientId, container, new[] { HealthRecordEntryType.Diagnosis }).ErrorContainer.Code);
            }
        }

        private void Store(BaseHealthRecordEntry entry)
        {
            StringWriter xml = new StringWriter();
            new XmlSerializer(typeof(BaseHealthRecordEntry[])).Serialize(xml, new[] { entry });
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetStoredProcCommandWrapper("RCS_SaveEntry"))
            {
                cmd.AddInParameter("patientId", System.Data.DbType.Int64, _PatientId);
                cmd.AddInParameter("careProviderId", System.Data.DbType.Int64, 7L);
                cmd.AddInParameter("systemId", System.Data.DbType.Int64, 1L);
                cmd.AddInParameter("entryType", System.Data.DbType.Int32, (int)entry.EntryType);
                cmd.AddInParameter("entryId", System.Data.DbType.String, entry.EntryId);
                cmd.AddInParameter("version", System.Data.DbType.String, entry.VersionId);
                cmd.AddInParameter("entryCreationDate", System.Data.DbType.DateTime, null);
                cmd.AddInParameter("xmlData", System.Data.DbType.String, xml.ToString());
                context.ExecuteNonQuery(cmd);
            }
        }

        public void Dispose()
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetSqlStringCommandWrapper("DELETE FROM RecordContainerStorage WHERE PatientId = @p"))
            {
                cmd.AddInParameter("@p", System.Data.DbType.Int64, _PatientId);
                context.ExecuteNonQuery(cmd);
            }
        }
    }
}
