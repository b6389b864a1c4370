using Dorrezo.Evlerio.Beo.Diagnoses;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    /// <summary>
    /// Kodierrichtwert diagnose statistic data container
    /// </summary>
    public class KRWDiagnosesStatistic
    {
        /// <summary>
        /// The list can be replaced through Data; Count then reads the new list, so it must not be
        /// set to null.
        /// </summary>
        private List<KRWDiagnosesStatisticRow> _Data;
        /// <summary>
        /// Constructor
        /// </summary>
        public KRWDiagnosesStatistic()
        {
            _Data = new List<KRWDiagnosesStatisticRow>();
        }

        /// <summary>
        /// Data list, <see cref="KRWDiagnosesStatisticRow"/>
        /// </summary>
        public List<KRWDiagnosesStatisticRow> Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// Counts the list entries
        /// </summary>
        public int Count
        {
            get { return _Data.Count; }
        }
    }

    /// <summary>
    /// Kodierrichtwert daignose statistic row container
    /// </summary>
    public class KRWDiagnosesStatisticRow : DiagnosesStatisticRow
    {
        /// <summary>
        /// Schein diagnosis id
        /// </summary>
        public long ScheinDiagnosisId { get; set; }

        /// <summary>
        /// Custom id
        /// </summary>
        public long CustomDiagnosisId { get; set; }

        /// <summary>
        /// PRE Id
        /// </summary>
        public long PREId { get; set; }

        /// <summary>
        /// Side localisation
        /// </summary>
        public SideLocalization SideLocalization { get; set; }

        /// <summary>
        /// Liste der kodierregeln
        /// </summary>
        public List<kodierregel_liste_typ> KRWRules { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public KRWDiagnosesStatisticRow()
            : base()
        {
            // Starts with an empty list, so the message getter has nothing to loop over until
            // rules are added.
            KRWRules = new List<kodierregel_liste_typ>();
        }

        /// <summary>
        /// Hinweistext
        /// </summary>
        public string KRWRUleMessage
        {
            get
            {
                // Collects one line per rule that has an error handling note; an empty string
                // means no notes.
                System.Text.StringBuilder krwMessage = new System.Text.StringBuilder();
                if (KRWRules != null)
                {
                    foreach (var rule in KRWRules)
                    {
                        // This reads rule.kodierregel without a null check, so every rule list
                        // entry needs a non-null inner list.
                        foreach(var r in rule.kodierregel)
                        {
                            if (r.fehlerbehandlung != null && r.fehlerbehandlung.hinweis != null)
                                krwMessage.AppendLine(r.fehlerbehandlung.hinweis.V);
                        }
                    }
                }
                return krwMessage.ToString();
            }
        }

    }

}
