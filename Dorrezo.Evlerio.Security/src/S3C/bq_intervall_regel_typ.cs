using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/bq/001")]
    public partial class bq_intervall_regel_typ : bq_regelung_typ
    {
        [XmlAttribute]
        public string ID { get; set; }

        [XmlElement("intervall", typeof(bq_intervall_regel_typIntervall))]
        [XmlElement("zeitspanne", typeof(bq_intervall_regel_typZeitspanne))]
        public object Item { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/bq/001")]
    public partial class bq_intervall_regel_typIntervall
    {
        [XmlAttribute]
        public zeit_einheit_typ einheit { get; set; }

        [XmlAttribute]
        public int V { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/bq/001")]
    public partial class bq_intervall_regel_typZeitspanne
    {
        [XmlAttribute(DataType = "date")]
        public DateTime von { get; set; }

        [XmlAttribute(DataType = "date")]
        public DateTime bis { get; set; }

        [XmlAttribute]
        public int anzahl_nachrichten { get; set; }
    }
}
