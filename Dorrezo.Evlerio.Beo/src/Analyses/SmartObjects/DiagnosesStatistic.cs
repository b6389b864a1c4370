/*
 * Holds a diagnosis statistic as a list of rows, each bundling a Patient, a Schein and one
 * diagnosis's date, code, description and sureness. Count reads whatever list is currently
 * assigned through Data.
 */
using Dorrezo.Evlerio.Beo.Diagnoses;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {
    public class DiagnosesStatistic
    {
        private List<DiagnosesStatisticRow> _Data;

        public DiagnosesStatistic()
        {
            this._Data = new List<DiagnosesStatisticRow>();
        }

        public List<DiagnosesStatisticRow> Data{
            get{
                return this._Data;
            }
            set{
                this._Data = value;
            }
        }

        public int Count {
            get {
                return _Data.Count;
            }
        }
    }

    public class DiagnosesStatisticRow
    {
        /// <summary>
        /// Fills Patient and Schein with new empty objects, so a row that is read before assignment
        /// gives default values rather than null references.
        /// </summary>
        public DiagnosesStatisticRow(){
            this.Patient = new Patient();
            this.Schein = new Schein();
        }

        public Schein Schein { get; set; }
        public Patient Patient { get; set; }
        
        public System.DateTime DiagnosisDate { get; set; }
        public string DiagnosisCode { get; set; }
        public string DiagnosisDescription { get; set; }
        public DiagnosticSureness DiagnosticSureness { get; set; }
    }
}
