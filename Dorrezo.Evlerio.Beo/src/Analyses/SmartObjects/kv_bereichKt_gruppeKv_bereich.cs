using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    [Serializable]
    public partial class kv_bereichKt_gruppeKv_bereich
    {
        public object V { get; set; }
    }
}
