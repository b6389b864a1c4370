using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/bq/001")]
    [XmlInclude(typeof(bq_intervall_regel_typ))]
    public partial class bq_regelung_typ
    {
        public bq_regelung_typIndikator indikator { get; set; }

        [XmlElement("regelung")]
        public bq_sub_regelung_typ[] regelung { get; set; }
    }

    /// <summary>The indicator of a rule: one of the choice elements (icd, pzn, atc5, ...), named by ItemElementName.</summary>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/bq/001")]
    public partial class bq_regelung_typIndikator
    {
        [XmlElement("Alter", typeof(vp_alter_typ))]
        [XmlElement("Heilmittel", typeof(string))]
        [XmlElement("Hilfsmittel", typeof(string))]
        [XmlElement("atc4", typeof(string))]
        [XmlElement("atc5", typeof(atc5))]
        [XmlElement("icd", typeof(diagnose_typ))]
        [XmlElement("kbv_muster", typeof(string))]
        [XmlElement("pzn", typeof(pzn))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType1 ItemElementName { get; set; }
    }
}
