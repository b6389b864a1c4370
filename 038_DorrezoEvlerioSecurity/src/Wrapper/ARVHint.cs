using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class ARVHint
    {
        public Dorrezo.Evlerio.Security.Wrapper.ARVHint Clone() { throw new NotImplementedException(); }
        public object Links { get; set; }
        public char Text { get; set; }
    }
}
