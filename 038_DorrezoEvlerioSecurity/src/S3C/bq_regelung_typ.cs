using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class bq_regelung_typ
    {
        public object indikator { get; set; }
    }
}
