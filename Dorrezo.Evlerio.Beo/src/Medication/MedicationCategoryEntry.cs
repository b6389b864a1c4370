using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Medication
{
    [Serializable]
    public partial class MedicationCategoryEntry
    {
        [System.Xml.Serialization.XmlIgnore]
        public object EntryData { get; set; }
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntryType EntryType { get; set; }
        public long MedicationCategoryEntryID { get; set; }
        public long MedicationCategoryID { get; set; }
        // The entry's data as it is stored and sent: the client sets EntryData (a
        // PharmaceuticalOccurence, the only entry type) and reads the stored entries through this.
        public string SerializedEntryData
        {
            get { return EntryData == null ? null : Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(EntryData); }
            set { EntryData = String.IsNullOrEmpty(value) ? null : Dorrezo.Evlerio.Beo.Common.ContainerTools.DeserializeObjectFromXml<PharmaceuticalOccurence>(value); }
        }
    }
}
