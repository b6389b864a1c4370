using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Module.EmergencyManagement;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Modules
{
    /// <summary>
    /// The emergency data of a patient (080): the entries of the record's latest version, read
    /// back by their type as the emergency data control shows them.
    /// </summary>
    public class EmergencyDataTests
    {
        private static EmergencyRecordEntry Entry(EmergencyRecordEntryType type, object content)
        {
            return new EmergencyRecordEntry { ContentType = type, RawContent = ContainerTools.SerializeObjectToXml(content) };
        }

        [Fact]
        public void TheLatestVersionsEntriesAreReadByTheirTypeAndUnsavedOnesGetATemporaryId()
        {
            EmergencyRecordVersion version = new EmergencyRecordVersion();
            version.Entries.Add(Entry(EmergencyRecordEntryType.Diagnosis, new EmergencyDiagnosisOps { EmergencyDiagnosisOpsId = 7, EmergencyDiagnosisOpsName = "Asthma bronchiale" }));
            version.Entries.Add(Entry(EmergencyRecordEntryType.Medication, new EmergencyMedication()));
            version.Entries.Add(Entry(EmergencyRecordEntryType.Incompatibility, new Incompatibility { IncompatibilityId = 3 }));
            EmergencyRecord record = new EmergencyRecord { Versions = new List<EmergencyRecordVersion> { version } };
            EmergencyRecordManager manager = new EmergencyRecordManager(record, new NativeWindow()) { LatestVersion = version };

            EmergencyDiagnosisOps diagnosis = Assert.Single(manager.GetDOPs());
            Assert.Equal(7, diagnosis.EmergencyDiagnosisOpsId);
            Assert.Equal("Asthma bronchiale", diagnosis.EmergencyDiagnosisOpsName);
            Assert.True(Assert.Single(manager.GetMeds()).EmergencyMedicationID < 0);
            Assert.Equal(3, Assert.Single(manager.GetAUs()).IncompatibilityId);
        }
    }
}
