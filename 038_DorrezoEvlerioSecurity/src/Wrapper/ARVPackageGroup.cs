using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class ARVPackageGroup
    {
        public bool HasPackages { get; set; }
        public object Packages { get; set; }
    }
}
