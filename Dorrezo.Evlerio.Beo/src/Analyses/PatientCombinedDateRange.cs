using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    [Serializable]
    public partial class PatientCombinedDateRange
    {
        public object AsText { get; set; }
        public Dorrezo.Evlerio.Beo.Analyses.TimeOperator From { get; set; }
        public long FromCount { get; set; }
        public Dorrezo.Evlerio.Beo.Analyses.TimeOperator Until { get; set; }
        public long UntilCount { get; set; }
    }
}
