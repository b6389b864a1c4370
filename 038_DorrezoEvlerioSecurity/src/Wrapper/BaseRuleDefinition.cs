using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class BaseRule
    {
        public Dorrezo.Evlerio.Security.Wrapper.BaseRule Clone() { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Security.Wrapper.ConditionContainer Conditions { get; set; }
        public object Error { get; set; }
        public bool IsInRange(int p0, object p1, System.DateTime p2) { throw new NotImplementedException(); }
        public System.DateTime ValidFrom { get; set; }
        public System.DateTime ValidUntil { get; set; }
    }
}
