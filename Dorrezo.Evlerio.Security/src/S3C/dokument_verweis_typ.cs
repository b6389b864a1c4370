using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class dokument_verweis_typ
    {
        public service_tmr_typ service_tmr { get; set; }

        [XmlArrayItem("dokument", IsNullable = false)]
        public dokument_typ[] dokument_liste { get; set; }

        [XmlAttribute]
        public enum_dokumentenverweis_typ V { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class dokument_typ
    {
        public dokument_typName name { get; set; }

        public dokument_typTyp typ { get; set; }

        public service_tmr_typ service_tmr { get; set; }

        [XmlElement("quelle")]
        public dokument_typQuelle[] quelle { get; set; }

        public referenzen_typ referenzen { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class dokument_typName
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class dokument_typTyp
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class dokument_typQuelle
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class referenzen_typ
    {
        [XmlArrayItem("leistungserbringer_gruppe", IsNullable = false)]
        public referenzen_typLeistungserbringer_gruppe[] leistungserbringer_gruppe_liste { get; set; }

        [XmlArrayItem("versicherte_person_gruppe", IsNullable = false)]
        public referenzen_typVersicherte_person_gruppe[] versicherte_person_gruppe_liste { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class referenzen_typLeistungserbringer_gruppe
    {
        [XmlAttribute]
        public string ID { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class referenzen_typVersicherte_person_gruppe
    {
        [XmlAttribute]
        public string ID { get; set; }
    }
}
