/*
 * Wraps a list of PatientContainer objects, each holding a patient with its Scheine, Leistungen
 * and diagnoses. The list starts empty and can be replaced through the setter.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    public class PatientListWithSchein
    {
        private List<PatientContainer> _Patients;

        public PatientListWithSchein()
        {
            this._Patients = new List<PatientContainer>();
        }

        public List<PatientContainer> Patients
        {
            get
            {
                return _Patients;
            }
            set
            {
                _Patients = value;
            }
        }
    }
}
