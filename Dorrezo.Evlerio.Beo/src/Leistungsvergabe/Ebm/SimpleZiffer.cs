using System;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm
{
    /// <summary>
    /// A fee number of the catalogue with its id and short text only.
    /// </summary>
    [Serializable]
    public struct SimpleZiffer
    {
        public Guid Id { get; set; }
        public string Gebuehrenziffer { get; set; }
        public string Kurztext { get; set; }

        /// <summary>
        /// The catalogue entry (Gebuehrennummer, GoaeCypher, WeldelorCypher) this number was taken
        /// from, so that converting it back gives that entry again; not sent over the wire.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object Source { get; set; }
    }
}
