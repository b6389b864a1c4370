using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class bq_sub_regelung_typ
    {
        public object alternativen { get; set; }
        public object bedingung { get; set; }
        public object dokumentenverweis { get; set; }
        public object text { get; set; }
    }
}
