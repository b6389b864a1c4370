using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/bq/001")]
    public partial class bq_sub_regelung_typ
    {
        public bedingung_typ bedingung { get; set; }

        [XmlElement("text")]
        public bq_sub_regelung_typText[] text { get; set; }

        [XmlElement("alternativen")]
        public bq_sub_regelung_typAlternativen[] alternativen { get; set; }

        [XmlElement("dokumentenverweis")]
        public dokumentenverweisElement_typ[] dokumentenverweis { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/bq/001")]
    public partial class bq_sub_regelung_typText
    {
        [XmlAttribute]
        public int ord { get; set; }

        [XmlIgnore]
        public bool ordSpecified { get; set; }

        [XmlAttribute]
        public bool modal { get; set; }

        [XmlIgnore]
        public bool modalSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/bq/001")]
    public partial class bq_sub_regelung_typAlternativen
    {
        public string alternativen_hinweis { get; set; }

        [XmlElement("atc5", typeof(atc5))]
        [XmlElement("pzn", typeof(pzn))]
        public medicine_form_imm_type[] Items { get; set; }

        [XmlAttribute]
        public enum_modus_typ modus { get; set; }

        [XmlAttribute]
        public int ord { get; set; }
    }

    /// <summary>A condition: one logic (and/or/not) or comparison element, named by ItemElementName.</summary>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class bedingung_typ
    {
        [XmlElement("and", typeof(logik_typ))]
        [XmlElement("eq", typeof(vergleichswert_typ))]
        [XmlElement("ge", typeof(vergleichswert_typ))]
        [XmlElement("gt", typeof(vergleichswert_typ))]
        [XmlElement("is_sent", typeof(vergleichswert_typ))]
        [XmlElement("isset", typeof(vergleichswert_typ))]
        [XmlElement("le", typeof(vergleichswert_typ))]
        [XmlElement("lt", typeof(vergleichswert_typ))]
        [XmlElement("ne", typeof(vergleichswert_typ))]
        [XmlElement("not", typeof(logik_typ))]
        [XmlElement("or", typeof(logik_typ))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
    }

    /// <summary>A logic node: its children (Items) paired by index with their element names (ItemsElementName).</summary>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class logik_typ
    {
        [XmlElement("and", typeof(logik_typ))]
        [XmlElement("eq", typeof(vergleichswert_typ))]
        [XmlElement("ge", typeof(vergleichswert_typ))]
        [XmlElement("gt", typeof(vergleichswert_typ))]
        [XmlElement("interaktion", typeof(vergleichswert_typ))]
        [XmlElement("is_sent", typeof(vergleichswert_typ))]
        [XmlElement("isset", typeof(vergleichswert_typ))]
        [XmlElement("le", typeof(vergleichswert_typ))]
        [XmlElement("lt", typeof(vergleichswert_typ))]
        [XmlElement("ne", typeof(vergleichswert_typ))]
        [XmlElement("not", typeof(logik_typ))]
        [XmlElement("or", typeof(logik_typ))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName { get; set; }
    }

    /// <summary>A document link of a rule: title, author, date and one of V/barcode/url (ItemElementName).</summary>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class dokumentenverweisElement_typ
    {
        [XmlElement("V", typeof(string))]
        [XmlElement("barcode", typeof(string))]
        [XmlElement("url", typeof(object))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType2 ItemElementName { get; set; }

        [XmlAttribute]
        public string Titel { get; set; }

        [XmlAttribute]
        public string Autor { get; set; }

        [XmlAttribute]
        public string Datum { get; set; }

        [XmlAttribute]
        public string kurztext { get; set; }

        [XmlAttribute(DataType = "integer")]
        public string ord { get; set; }
    }
}
