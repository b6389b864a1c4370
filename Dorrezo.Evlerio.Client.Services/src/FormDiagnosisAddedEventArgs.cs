using Dorrezo.Evlerio.Beo.Diagnoses;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Delegate für das Ereignis "FormDiagnosis hinzugefügt".
    /// </summary>
    public class FormDiagnosisAddedEventArgs : System.EventArgs
    {
        private FormDiagnosis _FormDiagnosis;
        private long _PatientId;

        /// <summary>
        /// FormDiagnoses
        /// </summary>
        public FormDiagnosis FormDiagnosis
        {
            get
            {
                return _FormDiagnosis;
            }
        }


        /// <summary>
        /// PatientId of the FormDiagnoses
        /// </summary>
        public long PatientId
        {
            get
            {
                return _PatientId;
            }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        public FormDiagnosisAddedEventArgs(FormDiagnosis formDiagnosis, long patientId)
        {
            // Neither argument is checked, so FormDiagnosis may be null.
            _FormDiagnosis = formDiagnosis;
            _PatientId = patientId;
        }
    }
}
