using System;
using System.Xml.Serialization;

// The HzV remedy catalogue: per remedy its original name and the forms (Ausprägungen) it may be
// prescribed under, each with its price and validity.

namespace Dorrezo.Evlerio.Beo.Remedy
{
    [Serializable]
    [XmlRoot(IsNullable = false)]
    public partial class hzvheilmittel_katalog
    {
        [XmlElement("heilmittel")]
        public hzvheilmittel_katalogHeilmittel[] hzv_heilmittel { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class hzvheilmittel_katalogHeilmittel
    {
        public string original_name { get; set; }

        [XmlElement("hzv_heilmittelauspraegung")]
        public hzvheilmittel_katalogHeilmittelHzv_heilmittelauspraegung[] hzv_heilmittelauspraegung { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public partial class hzvheilmittel_katalogHeilmittelHzv_heilmittelauspraegung
    {
        public string bezeichnung { get; set; }
        public string preis { get; set; }
        public string von { get; set; }
        public string bis { get; set; }
    }
}
