using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class ARVType
    {
        public object Alternative { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.ARVType Clone() { throw new NotImplementedException(); }
        public char Name { get; set; }
        public object NoAlternative { get; set; }
    }
}
