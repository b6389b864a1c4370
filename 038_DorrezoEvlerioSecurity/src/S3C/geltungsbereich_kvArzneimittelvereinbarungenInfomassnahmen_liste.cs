using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste
    {
        public object infomassnahmenregelung { get; set; }
        public string prioritaet { get; set; }
    }
}
