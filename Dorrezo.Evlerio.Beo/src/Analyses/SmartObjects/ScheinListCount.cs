/*
 * Holds per-group Schein counts as ScheinListCountContainer entries, each a Schein type, an
 * insurant type and a total, and sums them in several ways. The list has no setter and is filled
 * in place. Each sum is recomputed by a full scan on every call, so results follow the current
 * contents.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {
    public class ScheinListCount {
        private List<ScheinListCountContainer> _Scheine;

        public ScheinListCount() {
            this._Scheine = new List<ScheinListCountContainer>();
        }

        public List<ScheinListCountContainer> Scheine {
            get {
                return this._Scheine;
            }
        }

        public int ScheinCount {
            get {
                var i = 0;
                foreach (ScheinListCountContainer scs in this._Scheine) {
                    i += scs.Total;
                }
                return i;
            }
        }

        /// <summary>
        /// Adds the totals of every entry matching both types, so several entries with the same
        /// pair are summed. Entries (X, P, 3), (X, M, 2) and (Y, P, 4) give 3 for X and P, 5 for X
        /// alone, and a ScheinCount of 9.
        /// </summary>
        public int GetCountBy(ScheinType st, InsurantTypes it) {
            var i = 0;
            foreach (ScheinListCountContainer scs in this._Scheine) {
                if (scs.ScheinType.Equals(st) && scs.InsurantType.Equals(it))
                    i += scs.Total;
            }
            return i;
        }

        public int GetCountBy(ScheinType st) {
            var i = 0;
            foreach (ScheinListCountContainer scs in this._Scheine) {
                if (scs.ScheinType.Equals(st))
                    i += scs.Total;
            }
            return i;
        }

        public List<ScheinType> ScheinTypes {
            get {
                // Builds a new list of distinct types in first-seen order on each read, so the
                // entries above give X, then Y.
                var l = new List<ScheinType>();
                foreach (var scs in this._Scheine) {
                    if (!l.Contains(scs.ScheinType))
                        l.Add(scs.ScheinType);
                }
                return l;
            }
        }

        public string getScheinTypeText(ScheinType st) {
            return st.GetDisplayText();
        }
    }
}
