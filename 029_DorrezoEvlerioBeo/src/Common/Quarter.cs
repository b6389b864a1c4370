using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Common
{
    [Serializable]
    public partial class Quarter
    {
        public static int Compare(Dorrezo.Evlerio.Beo.Common.Quarter p0, Dorrezo.Evlerio.Beo.Common.Quarter p1) { throw new NotImplementedException(); }
        public int CompareTo(Dorrezo.Evlerio.Beo.Common.Quarter p0) { throw new NotImplementedException(); }
        public System.DateTime GetEndDate() { throw new NotImplementedException(); }
        public System.DateTime GetStartDate() { throw new NotImplementedException(); }
        public static bool IsInQuarter(object p0, System.DateTime p1) { throw new NotImplementedException(); }
        public int QuarterIndex { get; set; }
        public static int ToInt32(Dorrezo.Evlerio.Beo.Common.Quarter p0) { throw new NotImplementedException(); }
        public int Year { get; set; }
    }
}
