using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Medication
{
    [Serializable]
    public partial class MedicationCategory
    {
        public string CategoryName { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Medication.MedicationCategory> ChildMedicationCategories { get; set; }
        public long? MedicationCategoryID { get; set; }
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategory ParentMedicationCategory { get; set; }
        public long? ParentMedicationCategoryID { get; set; }
        public long UserID { get; set; }
    }
}
