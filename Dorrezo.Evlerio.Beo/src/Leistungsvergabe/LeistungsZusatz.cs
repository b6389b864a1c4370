using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    [Serializable]
    public partial class LeistungsZusatz
    {
        public LeistungsZusatz() { }

        public LeistungsZusatz(long leistungId, Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe zusatzangabe, string zusatztext)
            : this(leistungId, zusatzangabe, zusatztext, 0) { }

        public LeistungsZusatz(long leistungId, Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe zusatzangabe, string zusatztext, int groupPosition)
        {
            LeistungId = leistungId;
            Zusatzangabe = zusatzangabe;
            Zusatztext = zusatztext;
            GroupPosition = groupPosition;
        }

        public int GroupPosition { get; set; }
        public long LeistungId { get; set; }
        public long LeistungsZusatzId { get; set; }
        public Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe Zusatzangabe { get; set; }
        public string Zusatztext { get; set; }
    }
}
