/*
 * Plain data holder for one recorded incompatibility of a patient: ids, a diagnosis code, names of
 * the incompatibility and medication, the medication's PZN, the reaction, an emergency flag and
 * two optional values. Properties read and write their fields without checks.
 */
namespace Dorrezo.Evlerio.Beo.EmergencyManagement
{
   public class Incompatibility
    { public long IncompatibilityId
        {
            get { return _IncompatibilityId; }
            set { _IncompatibilityId = value; }
        }
        private long _IncompatibilityId;
        public string WhoDiagnosisCode
        {
            get { return _WhoDiagnosisCode; }
            set { _WhoDiagnosisCode = value; }
        }
        private string _WhoDiagnosisCode;
        public string IncompatibilityName
        {
            get { return _IncompatibilityName; }
            set { _IncompatibilityName = value; }
        }
        private string _IncompatibilityName;
        public string MedicationName
        {
            get { return _MedicationName; }
            set { _MedicationName = value; }
        }
        private string _MedicationName;

        public string MedicationPZN
        {
            get { return _MedicationPZN; }
            set { _MedicationPZN = value; }
        }
        private string _MedicationPZN;
        public string Reaction
        {
            get { return _Reaction; }
            set { _Reaction = value; }
        }
        private string _Reaction;
        /// <summary>
        /// Nullable, so "not recorded" is kept apart from an explicit false.
        /// </summary>
        public bool? ExternalFinding
        {
            get { return _ExternalFinding; }
            set { _ExternalFinding = value; }
        }
        private bool? _ExternalFinding;
        /// <summary>
        /// Nullable, so an unset sort position stays distinct from 0.
        /// </summary>
        public int? Sorting
        {
            get { return _Sorting; }
            set { _Sorting = value; }
        }
        private int? _Sorting;
             public long PatientId
        {
            get { return _PatientId; }
            set { _PatientId = value; }
        }
        private long _PatientId;
        /// <summary>
        /// Defaults to false when never set.
        /// </summary>
        public bool IsEmergency
        {
            get { return _IsEmergency; }
            set { _IsEmergency = value; }
        }
        private bool _IsEmergency;

    }
}
