using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    [Serializable]
    public partial class kv_bereichScheinuntergruppe
    {
        public object V { get; set; }
    }
}
