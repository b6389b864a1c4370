/*
 * Event data that carries a patient object, stored as given, to handlers told that a patient was
 * modified; handlers can read it or replace it through UpdatedPatient.
 */
using System;

using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.Patient
{
    internal class PatientModifiedEventArgs : EventArgs
    {
        #region Private Members
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;
        #endregion
        #region Constructor
        public PatientModifiedEventArgs(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
            : base()
        {
            _Patient = patient;
        }
        #endregion
        #region Public Properties
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient UpdatedPatient
        {
            get { return _Patient; }
            set { _Patient = value; }
        }
        #endregion
    }
}
