namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    /// Klasse zum Speichern von verschiedenen durchsuchten und gefundenen RecordEntries
    /// </summary>
    public class NewRecordEntryCounts
    {
        #region Constructors
        /// <summary>
        /// Counters start at zero and the ids at 0 until they are set.
        /// </summary>
        public NewRecordEntryCounts() { }
        #endregion

        #region Members
        /// <summary>
        /// Plain holders; nothing here checks that the counts are non-negative or that the ids
        /// point to existing records.
        /// </summary>
        private int _DiagnosisNewCount;
        private int _MedicationNewCount;
        private int _DocumentNewCount;
        private int _AllergyNewCount;
        private int _VaccinationNewCount;
        private int _BloodPressureNewCount;
        private int _TemperatureNewCount;
        private long _PatientId;
        private long _CareProviderId;
        #endregion

        /// <summary>
        /// Anzahl der neuen Diagnosen
        /// </summary>
        public int DiagnosisNewCount
        {
            get { return _DiagnosisNewCount; }
            set { _DiagnosisNewCount = value; }
        }

        /// <summary>
        /// Anzahl der neuen Medikationen
        /// </summary>
        public int MedicationNewCount
        {
            get { return _MedicationNewCount; }
            set { _MedicationNewCount = value; }
        }

        /// <summary>
        /// Anzahl der neuen Dokumente
        /// </summary>
        public int DocumentNewCount
        {
            get { return _DocumentNewCount; }
            set { _DocumentNewCount = value; }
        }

        /// <summary>
        /// Anzahl der neuen Allergien
        /// </summary>
        public int AllergyNewCount
        {
            get { return _AllergyNewCount; }
            set { _AllergyNewCount = value; }
        }

        /// <summary>
        /// Anzahl der neuen Impfungen
        /// </summary>
        public int VaccinationNewCount
        {
            get { return _VaccinationNewCount; }
            set { _VaccinationNewCount = value; }
        }

        /// <summary>
        /// Anzahl von neuen Blutdruckwerten
        /// </summary>
        public int BloodPressureNewCount
        {
            get { return _BloodPressureNewCount; }
            set { _BloodPressureNewCount = value; }
        }

        /// <summary>
        /// Anzahl der neuen Temperaturwerte
        /// </summary>
        public int TemperatureNewCount
        {
            get { return _TemperatureNewCount; }
            set { _TemperatureNewCount = value; }
        }

        /// <summary>
        /// PatientId
        /// </summary>
        public long PatientId
        {
            get { return _PatientId; }
            set { _PatientId = value; }
        }

        /// <summary>
        /// CareProviderId
        /// </summary>
        public long CareProviderId
        {
            get { return _CareProviderId; }
            set { _CareProviderId = value; }
        }
    }
}
