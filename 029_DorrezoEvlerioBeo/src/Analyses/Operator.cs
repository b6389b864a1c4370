using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    [Serializable]
    public partial class Operator
    {
        public static Dorrezo.Evlerio.Beo.Analyses.Operator Contains { get; set; }
        public static object ExactlyAsCount { get; set; }
        public string GetDisplayText() { throw new NotImplementedException(); }
        public static Dorrezo.Evlerio.Beo.Analyses.Operator Greater { get; set; }
        public Dorrezo.Evlerio.Beo.Analyses.Operator keiner { get; set; }
        public static Dorrezo.Evlerio.Beo.Analyses.Operator Less { get; set; }
        public static object Maximum { get; set; }
        public static object MaximumEqual { get; set; }
        public static object Minimum { get; set; }
        public static object MinimumEqual { get; set; }
        public static Dorrezo.Evlerio.Beo.Analyses.Operator NotEqual { get; set; }
        public static object NotExisting { get; set; }
    }
}
