using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    [Serializable]
    public partial class fa_gr_typeFa_gruppeHf_kennzeichenAlter_ab65
    {
        public decimal V { get; set; }
    }
}
