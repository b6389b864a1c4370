using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste
    {
        public object me_too_regelung { get; set; }
        public string prioritaet { get; set; }
    }
}
