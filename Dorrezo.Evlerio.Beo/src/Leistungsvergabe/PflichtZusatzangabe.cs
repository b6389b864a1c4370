using System;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// An additional information the catalogue requires on a fee number (Pflichtzusatzangabe),
    /// optionally under a condition. Deleted marks an entry the user removed from his own number.
    /// </summary>
    [Serializable]
    public class PflichtZusatzangabe
    {
        public Guid Id { get; set; }
        public Guid ZusatzangabeId { get; set; }
        public Guid BedingungAnzahlId { get; set; }
        public GnrZusatzangabe Code { get; set; }
        public string Bedingung { get; set; }
        public bool Deleted { get; set; }
    }
}
