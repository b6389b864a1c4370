using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class bq_intervall_regel_typ
    {
        public string ID { get; set; }
        public object indikator { get; set; }
        public object Item { get; set; }
    }
}
