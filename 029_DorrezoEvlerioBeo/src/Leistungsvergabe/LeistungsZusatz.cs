using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    [Serializable]
    public partial class LeistungsZusatz
    {
        public int GroupPosition { get; set; }
        public object LeistungId { get; set; }
        public object LeistungsZusatzId { get; set; }
        public Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe Zusatzangabe { get; set; }
        public string Zusatztext { get; set; }
    }
}
