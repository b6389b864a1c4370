using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    [Serializable]
    public partial class fa_gr_typeFa_gruppeHf_kennzeichenAlter_5064
    {
        public decimal V { get; set; }
    }
}
