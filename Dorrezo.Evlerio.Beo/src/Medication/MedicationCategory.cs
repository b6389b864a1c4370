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
        // The client chooses a parent by this reference and the data layer stores its id; the
        // reference is not sent (the tree's children would refer back to it).
        private Dorrezo.Evlerio.Beo.Medication.MedicationCategory _ParentMedicationCategory;
        [System.Xml.Serialization.XmlIgnore]
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategory ParentMedicationCategory
        {
            get { return _ParentMedicationCategory; }
            set
            {
                _ParentMedicationCategory = value;
                ParentMedicationCategoryID = value == null ? null : value.MedicationCategoryID;
            }
        }
        public long? ParentMedicationCategoryID { get; set; }
        public long UserID { get; set; }
    }
}
