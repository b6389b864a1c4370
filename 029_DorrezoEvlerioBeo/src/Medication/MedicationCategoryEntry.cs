using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Medication
{
    [Serializable]
    public partial class MedicationCategoryEntry
    {
        public object EntryData { get; set; }
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntryType EntryType { get; set; }
        public long MedicationCategoryEntryID { get; set; }
        public long MedicationCategoryID { get; set; }
        public string SerializedEntryData { get; set; }
    }
}
