using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class LeistungSearchValidationInfo
    {
        public int Quarter { get; set; }
        public System.DateTime ScheinDate { get; set; }
        public System.DateTime ScheinValidFrom { get; set; }
        public System.DateTime ScheinValidUntil { get; set; }
        public System.DateTime? SelectedDate { get; set; }
    }
}
