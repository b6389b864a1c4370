using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class LeistungSearchValidationInfo
    {
        public int Quarter { get; set; }
        public System.DateTime ScheinDate { get; set; }
        public object ScheinValidFrom { get; set; }
        public object ScheinValidUntil { get; set; }
        public System.DateTime? SelectedDate { get; set; }
    }
}
