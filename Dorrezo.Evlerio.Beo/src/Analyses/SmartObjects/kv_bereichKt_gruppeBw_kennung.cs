using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    [Serializable]
    public partial class kv_bereichKt_gruppeBw_kennung
    {
        public bool V { get; set; }
    }
}
