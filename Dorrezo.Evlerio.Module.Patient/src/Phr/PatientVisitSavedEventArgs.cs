/*
 * Event data carrying the date of a saved patient visit, set once at construction and exposed
 * read-only.
 */
using System;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    public class PatientVisitSavedEventArgs : EventArgs
    {
        private DateTime _PatientVisitDate;

        public PatientVisitSavedEventArgs(DateTime patientVisitDate)
        {
            _PatientVisitDate = patientVisitDate;
        }

        public DateTime PatientVisitDate
        {
            get { return _PatientVisitDate; }
        }
    }
}
