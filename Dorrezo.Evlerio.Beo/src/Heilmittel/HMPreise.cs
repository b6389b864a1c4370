using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Heilmittel
{
    /// <summary>
    /// The official remedy price list: one entry per remedy position number (HMP) with its
    /// maximum price and the date it is valid from.
    /// </summary>
    [Serializable]
    [XmlRoot("HMPreise", IsNullable = false)]
    public class HMPreise
    {
        [XmlElement("HMP")]
        public HMPreiseHMP[] Items { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class HMPreiseHMP
    {
        public string HMP4 { get; set; }
        public string Heilmittelbereich { get; set; }
        public string Bezeichnung { get; set; }
        public string Hoechstpreis { get; set; }
        public string Gueltig_ab { get; set; }

        /// <summary>Gueltig_ab under its short name.</summary>
        [XmlIgnore]
        public string Gueltig
        {
            get { return Gueltig_ab; }
        }
    }
}
