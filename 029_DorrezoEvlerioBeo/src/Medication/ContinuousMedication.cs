using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Medication
{
    [Serializable]
    public partial class ContinuousMedication
    {
        public string Amount { get; set; }
        public long? ContinuousMedicationID { get; set; }
        public string Directions { get; set; }
        public System.DateTime? IntakeEnd { get; set; }
        public System.DateTime IntakeStart { get; set; }
        public Dorrezo.Evlerio.Beo.Medication.MedicationState IntakeState { get; set; }
        public bool IsEmergencyInfo { get; set; }
        public bool IsSelfMedication { get; set; }
        public string Notice { get; set; }
        public long PatientID { get; set; }
        public string PharmaceuticalCentralNumber { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence PharmaceuticalOccurence { get; set; }
        public long? PrescribedByID { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// The occurrence as XML, as the database keeps it; null and empty read back as null.
        /// </summary>
        public string SerializedPharmaceuticalOccurence
        {
            get { return PharmaceuticalOccurence == null ? null : Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(PharmaceuticalOccurence); }
            set { PharmaceuticalOccurence = String.IsNullOrEmpty(value) ? null : Dorrezo.Evlerio.Beo.Common.ContainerTools.DeserializeObjectFromXml<PharmaceuticalOccurence>(value); }
        }
        public string ToPatientRecordStringShort() { throw new NotImplementedException(); }
    }
}
