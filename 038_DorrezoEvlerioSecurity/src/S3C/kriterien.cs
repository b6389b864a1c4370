using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class kriterien
    {
        public object formel { get; set; }
        public object kassen_ik_zuordung { get; set; }
    }
}
