/*
 * Collects DailyListPatientContainer entries in a list that starts empty and has no setter, so
 * callers add to it in place rather than replace it.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {
    public class DailyList {
        private List<DailyListPatientContainer> _Patients;

        public DailyList() {
            this._Patients = new List<DailyListPatientContainer>();
        }

        public List<DailyListPatientContainer> Patients {
            get {
                return this._Patients;
            }
        }
    }
}
