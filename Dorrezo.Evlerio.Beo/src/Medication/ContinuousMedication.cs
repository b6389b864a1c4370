using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Medication
{
    [Serializable]
    public partial class ContinuousMedication : Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail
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

        /// <summary>
        /// The record-level detail ID is the ContinuousMedicationID; -1 while unsaved.
        /// </summary>
        public override long IdDetail
        {
            get { return ContinuousMedicationID ?? -1; }
            set { ContinuousMedicationID = value; }
        }

        // Always the ContinuousMedication entry type; the setter ignores assigned values.
        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType
        {
            get { return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.ContinuousMedication; }
            set { }
        }

        /// <summary>
        /// Medication name, amount and directions.
        /// </summary>
        public override string ToPatientRecordString()
        {
            string text = ToPatientRecordStringShort();
            if (!string.IsNullOrEmpty(Amount))
                text += " " + Amount;
            if (!string.IsNullOrEmpty(Directions))
                text += " " + Directions;
            return text.Trim();
        }

        public override string ToPatientRecordStringShort()
        {
            return PharmaceuticalOccurence == null ? (PharmaceuticalCentralNumber ?? string.Empty) : PharmaceuticalOccurence.LongName;
        }

        public override bool IsModified { get { return false; } }

        public override bool Editable { get { return true; } }

        public override void ShowAndEdit()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail ParseText(string text)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
