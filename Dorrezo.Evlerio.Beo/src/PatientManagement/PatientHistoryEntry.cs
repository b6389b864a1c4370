using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// One dated entry of a patient's measurements (blood pressure, height, weight, serum creatinine) with notes.
    /// </summary>
    [Serializable]
    public class PatientHistoryEntry
    {
        public PatientHistoryEntry()
        {
        }

        /// <summary>
        /// An entry of the measurements taken on the date (049's social anamnesis saves one).
        /// </summary>
        public PatientHistoryEntry(long patientHistoryEntryId, long patientId, DateTime? date, int? weight = null, int? height = null,
            int? bloodPressureSystolic = null, int? bloodPressureDiastolic = null, string smokerNote = null)
        {
            PatientHistoryEntryID = patientHistoryEntryId;
            PatientID = patientId;
            Date = date;
            Weight = weight;
            Height = height;
            BPSyst = bloodPressureSystolic;
            BPDiast = bloodPressureDiastolic;
            SmokerStatusNote = smokerNote;
        }

        public long PatientHistoryEntryID { get; set; }

        public long PatientID { get; set; }

        public DateTime? Date { get; set; }

        public int? BPDiast { get; set; }

        public int? BPSyst { get; set; }

        public int? Height { get; set; }

        public int? Weight { get; set; }
        public int? HipMeasurement { get; set; }
        public int? WaistMeasurement { get; set; }

        public string Note { get; set; }

        public string SmokerStatusNote { get; set; }

        public double? SerumCreatinineLevel { get; set; }

        public int? SerumCreatinineLevelUnit { get; set; }

        public DateTime? LaboratoryDate { get; set; }
    }
}
