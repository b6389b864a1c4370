using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Lab
{
    [Serializable]
    public partial class DataPackageFooter
    {
        public int? PackageLength { get; set; }
        public int? RecordLengthFooter { get; set; }
    }
}
