using System;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Diese Methoden werden aufgerufen, wenn ein Patientenflag aktualisiert wird
    /// </summary>
    public class PatientFlagUpdatedEventArgs : System.EventArgs
    {
        private long _PatientId;
        private long _PatientFlagId;
        private PatientFlag _PatientFlag;

        /// <summary>
        /// PatientId des geänderte <see cref="PatientFlag"/>.
        /// </summary>
        public long PatientId
        {
            get { return _PatientId; }
        }

        /// <summary>
        /// FlagId des geänderte <see cref="PatientFlag"/>.
        /// </summary>
        public long PatientFlagId
        {
            get { return _PatientFlagId; }
        }

        /// <summary>
        /// Das PatientFlag
        /// </summary>
        public PatientFlag PatientFlag
        {
            get
            {
                return _PatientFlag;
            }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="patientId">PatientId des geänderte <see cref="PatientFlag"/>.</param>
        /// <param name="patientFlagId">FlagId des geänderte <see cref="PatientFlag"/>.</param>
        public PatientFlagUpdatedEventArgs(long patientId, long patientFlagId)
        {
            // IDs below 1 are refused; the patient ID is not checked.
            if (patientFlagId < 1)
                throw new ArgumentOutOfRangeException("patientFlagId");
            _PatientFlagId = patientFlagId;
            _PatientId = patientId;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="flag">Das PatientFlag.</param>
        public PatientFlagUpdatedEventArgs(PatientFlag flag)
        {
            // The parameter name passed to the exception holds a space and matches no real
            // parameter.
            if (flag == null)
                throw new ArgumentNullException("patient flag");
            _PatientId = flag.PatientId;
            _PatientFlag = flag;
        }
    }
}
