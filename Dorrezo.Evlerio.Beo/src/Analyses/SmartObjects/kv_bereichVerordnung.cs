using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    [Serializable]
    public partial class kv_bereichVerordnung
    {
        public object V { get; set; }
        public object S { get; set; }
    }
}
