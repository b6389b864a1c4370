using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class ARVDetail
    {
        public Dorrezo.Evlerio.Security.Wrapper.ARVDetail Clone() { throw new NotImplementedException(); }
        public object DDD { get; set; }
        public object Gross { get; set; }
        public object Prescription { get; set; }
        public object TargetPrice { get; set; }
    }
}
