using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    [Serializable]
    public partial class fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichenAlter_1649
    {
        public decimal V { get; set; }
    }
}
