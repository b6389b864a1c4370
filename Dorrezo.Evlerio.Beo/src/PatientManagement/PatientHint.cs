/*
 * Patient sub-record with a date, a hint type kept in a backing field, and an Informed flag, all
 * freely settable.
 */
using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    public class PatientHint : BasePatientSubData
    {
        private PatientHintType _HintType;

        public DateTime Date { get; set; }

        public PatientHintType HintType
        {
            get { return _HintType; }
            set { _HintType = value; }
        }

        public bool Informed { get; set; }
    }
}
