using System;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
    /// <summary>
    /// Provides the event data for the DiagnosesChanged event.
    /// </summary>
    public class DiagnosesChangedEventArgs : EventArgs
    {
        #region fields
        private long _patientID;
        #endregion fields

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagnosesChangedEventArgs" /> class.
        /// </summary>
        public DiagnosesChangedEventArgs() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagnosesChangedEventArgs" /> class.
        /// </summary>
        public DiagnosesChangedEventArgs(long patientID)
        {
            // The parameterless constructor leaves PatientId at 0.
            _patientID = patientID;
        }
        #endregion construction

        #region properties
        /// <summary>
        /// Settable so a handler or raiser can assign the patient after construction.
        /// </summary>
        public long PatientId
        {
            get
            {
                return _patientID;
            }
            set
            {
                _patientID = value;
            }
        }
        #endregion
    }
}
