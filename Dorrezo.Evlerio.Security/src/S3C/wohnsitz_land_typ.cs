using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class wohnsitz_land_typ : vergleichswert_typ
    {
    }
}
