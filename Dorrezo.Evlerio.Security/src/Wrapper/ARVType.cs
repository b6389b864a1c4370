using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// The kind of an ARV entry with its hints for the cases with and without an alternative.
    /// </summary>
    [Serializable]
    public partial class ARVType
    {
        public string Alternative { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.ARVType Clone() { return (ARVType)MemberwiseClone(); }
        public string Name { get; set; }
        public string NoAlternative { get; set; }
    }
}
