using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class geltungsbereich_kvArzneimittelvereinbarungenKostenvergleich_ddd_liste
    {
    }
}
