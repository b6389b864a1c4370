using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class personen_vergleichswert_typ : vergleichswert_typ
    {
    }
}
