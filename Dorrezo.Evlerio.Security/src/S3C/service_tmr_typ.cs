using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class service_tmr_typ
    {
        public string V { get; set; }
    }
}
