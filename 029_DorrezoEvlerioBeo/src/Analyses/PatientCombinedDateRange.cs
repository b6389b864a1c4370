using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    [Serializable]
    public partial class PatientCombinedDateRange
    {
        public object AsText { get; set; }
        public Dorrezo.Evlerio.Beo.Analyses.TimeOperator From { get; set; }
        public int FromCount { get; set; }
        public Dorrezo.Evlerio.Beo.Analyses.TimeOperator Until { get; set; }
        public int UntilCount { get; set; }
    }
}
