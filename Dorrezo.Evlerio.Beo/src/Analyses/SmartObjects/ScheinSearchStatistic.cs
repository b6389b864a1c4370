/*
 * Holds Schein search results as a list of rows, each pairing a Patient with one Schein. Every row
 * starts with new empty objects, so neither is null by default. Count reads the list currently
 * assigned to Data.
 */
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {
    public class ScheinSearchStatistic
    {
        private List<ScheinSearchStatisticRow> _Data;

        public ScheinSearchStatistic()
        {
            this._Data = new List<ScheinSearchStatisticRow>();
        }

        public List<ScheinSearchStatisticRow> Data{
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

    public class ScheinSearchStatisticRow
    {
        public ScheinSearchStatisticRow(){
            this.Patient = new Patient();
            this.Schein = new Schein();
        }

        public Schein Schein { get; set; }
        public Patient Patient { get; set; }
    }
}
