using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class vp_verordnungs_typ : vergleichswert_typ
    {
    }
}
