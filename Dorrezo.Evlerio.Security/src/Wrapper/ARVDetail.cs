using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// The quotas and target price of an ARV entry.
    /// </summary>
    [Serializable]
    public partial class ARVDetail
    {
        public Dorrezo.Evlerio.Security.Wrapper.ARVDetail Clone() { return (ARVDetail)MemberwiseClone(); }
        public double DDD { get; set; }
        public double Gross { get; set; }
        public double Prescription { get; set; }
        public double TargetPrice { get; set; }
    }
}
