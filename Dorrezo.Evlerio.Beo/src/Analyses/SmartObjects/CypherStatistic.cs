/*
 * Holds a statistic as a flat list of rows. CypherStatistic only wraps a List of
 * CypherStatisticRow, which the constructor creates empty and CSL can replace. Each row pairs an
 * FK5001 string with six integer counts, a point value and a euro value.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {
    public class CypherStatistic {
        private List<CypherStatisticRow> _CSL;

        public CypherStatistic() {
            this._CSL = new List<CypherStatisticRow>();
        }

        public List<CypherStatisticRow> CSL {
            get {
                return this._CSL;
            }
            set {
                this._CSL = value;
            }
        }
    }

    /// <summary>
    /// Plain data row. Nothing here computes PointValue or EuroValue from the counts, so whoever
    /// fills the row sets every field.
    /// </summary>
    public class CypherStatisticRow {
        public string FK5001 {
            get;
            set;
        }

        public int BMAECount {
            get;
            set;
        }

        public int EGOCount {
            get;
            set;
        }

        public int SKTCount {
            get;
            set;
        }

        public int EBMCount {
            get;
            set;
        }

        public int WELDELORCount {
            get;
            set;
        }

        public int PrivatCount {
            get;
            set;
        }

        public double PointValue {
            get;
            set;
        }

        public double EuroValue {
            get;
            set;
        }
    }
}
