using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    [Serializable]
    public partial class CriteriaType
    {
        public static Dorrezo.Evlerio.Beo.Analyses.CriteriaType Empty { get; set; }
        public string GetDisplayText() { throw new NotImplementedException(); }
        public object InsuranceIK { get; set; }
        public static object None { get; set; }
        public Dorrezo.Evlerio.Beo.Analyses.CriteriaType Undefined { get; set; }
        public object Zip { get; set; }
    }
}
