using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class date_compare_offset_typ : vergleichswert_typ
    {
    }
}
