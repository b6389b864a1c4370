using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Dorrezo.Common.Data;
using Dorrezo.Common.Services;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communication.Telematics.RecordContainerStorage;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Diagnosis;
using Dorrezo.Evlerio.Tests.Security;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Xunit;
using BloodPressure = Dorrezo.Communication.Data.BloodPressure;
using Code = Dorrezo.Communication.Data.Code;
using Diagnosis = Dorrezo.Communication.Data.Diagnosis;
using SR = Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR;

namespace Dorrezo.Evlerio.Tests.Communication
{
    /// <summary>
    /// 102's diagnoses view of a patient's health record: the entries the record container
    /// storage (077's proxy, the host, MariaDB) holds, as the plugin's grid shows them.
    /// </summary>
    public class TelematicsRecordViewTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly long _PatientId = 910000000 + new Random().Next(10000000);

        public TelematicsRecordViewTests(HostFixture host)
        {
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IRecordContainerStorageService),
                host.Address(new RecordContainerStorageServiceProxy(), "RecordContainerStorageService")));
        }

        [Fact]
        public void TheDiagnosesViewShowsTheStoredDiagnosesAsNew()
        {
            Store(new Diagnosis { EntryId = "d1", VersionId = "1", Code = new Code { Value = "J45.0" }, Text = "Asthma" });
            Store(new Diagnosis { EntryId = "d2", VersionId = "1", Code = new Code { Value = "I10.90" }, Text = "Hypertonie" });
            Store(new BloodPressure { EntryId = "b1", VersionId = "1" });

            DiagnosisPlugin plugin = new DiagnosisPlugin(new Storage<Diagnosis>(_PatientId, new TelematicsContainer { CareProviderId = 7 }, HealthRecordEntryType.Diagnosis));
            DataTable rows = ((DataSet)plugin.GetGridElement().DataSource).Tables[0];

            Assert.Equal(new[] { "d1", "d2" }, rows.Rows.Cast<DataRow>().Select(r => (string)r[SR.EntryId]));
            Assert.Equal(new[] { "J45.0", "I10.90" }, rows.Rows.Cast<DataRow>().Select(r => (string)r[SR.DiagnoseCode]));
            Assert.Equal(new[] { "Asthma", "Hypertonie" }, rows.Rows.Cast<DataRow>().Select(r => (string)r[SR.DiagnoseName]));
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.False((bool)r[SR.IsReaded]));
            Assert.Equal(2, plugin.RecordContainer.RecordEntryCounts.DiagnosisNewCount);
            Assert.NotNull(plugin.LastUpdated);
        }

        private void Store(BaseHealthRecordEntry entry)
        {
            StringWriter xml = new StringWriter();
            new XmlSerializer(typeof(BaseHealthRecordEntry[])).Serialize(xml, new[] { entry });
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetStoredProcCommandWrapper("RCS_SaveEntry"))
            {
                cmd.AddInParameter("patientId", DbType.Int64, _PatientId);
                cmd.AddInParameter("careProviderId", DbType.Int64, 7L);
                cmd.AddInParameter("systemId", DbType.Int64, 1L);
                cmd.AddInParameter("entryType", DbType.Int32, (int)entry.EntryType);
                cmd.AddInParameter("entryId", DbType.String, entry.EntryId);
                cmd.AddInParameter("version", DbType.String, entry.VersionId);
                cmd.AddInParameter("entryCreationDate", DbType.DateTime, null);
                cmd.AddInParameter("xmlData", DbType.String, xml.ToString());
                context.ExecuteNonQuery(cmd);
            }
        }

        public void Dispose()
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetSqlStringCommandWrapper("DELETE FROM RecordContainerStorage WHERE PatientId = @p"))
            {
                cmd.AddInParameter("@p", DbType.Int64, _PatientId);
                context.ExecuteNonQuery(cmd);
            }
        }
    }
}
