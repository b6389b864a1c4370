using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Heilmittel
{
    [Serializable]
    public partial class OwnPriceForHeilmittel
    {
        public bool DoNotDelete { get; set; }
        public System.DateTime Gueltig_ab { get; set; }
        public int HoechstpreisInCent { get; set; }
        public string RemedyPositionNumber { get; set; }
        public long RemedyPriceID { get; set; }
    }
}
