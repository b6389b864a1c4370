using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Medication
{
    [Serializable]
    public partial class ContinuousMedication
    {
        public string Amount { get; set; }
        public long ContinuousMedicationID { get; set; }
        public string Directions { get; set; }
        public System.DateTime? IntakeEnd { get; set; }
        public System.DateTime IntakeStart { get; set; }
        public Dorrezo.Evlerio.Beo.Medication.MedicationState IntakeState { get; set; }
        public bool IsEmergencyInfo { get; set; }
        public bool IsSelfMedication { get; set; }
        public string Notice { get; set; }
        public long PatientID { get; set; }
        public string PharmaceuticalCentralNumber { get; set; }
        public object PharmaceuticalOccurence { get; set; }
        public long? PrescribedByID { get; set; }
        public string Reason { get; set; }
        public string SerializedPharmaceuticalOccurence { get; set; }
        public string ToPatientRecordStringShort() { throw new NotImplementedException(); }
    }
}
