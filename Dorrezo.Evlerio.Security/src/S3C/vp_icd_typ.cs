using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class vp_icd_typ : vergleichswert_typ
    {
        public diagnose_typ icd { get; set; }
    }
}
