using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    // The rules of the ARV agreement lists (me-too, info measures, rebate, IMM), as S3CAMContainer reads them.

    /// <summary>An info-measure rule: the drugs it names (each included or excluded), its conditions, warning and documents.</summary>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class verweis_dokument_typ
    {
        public service_tmr_typ service_tmr { get; set; }
        [XmlElement("atc4", typeof(verweis_dokument_typArzneimittel))]
        [XmlElement("atc5", typeof(verweis_dokument_typArzneimittel))]
        [XmlElement("pzn", typeof(verweis_dokument_typArzneimittel))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public verweis_dokument_typArzneimittel[] Items { get; set; }
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType26[] ItemsElementName { get; set; }
        [XmlArrayItem("bedingung", IsNullable = false)]
        public bedingung_typBedingung[] bedingungs_liste { get; set; }
        public warnhinweis_pvs warnhinweis_pvs { get; set; }
        [XmlElement("verweis_dokument")]
        public verweis_dokument[] verweis_dokument { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class verweis_dokument_typArzneimittel
    {
        [XmlAttribute]
        public string V { get; set; }
        [XmlAttribute]
        public bool einschluss { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class me_too_regelung_typ
    {
        public service_tmr_typ service_tmr { get; set; }
        [XmlElement("me_too")]
        public me_too_regelung_typMe_too[] me_too { get; set; }
        [XmlArrayItem("bedingung", IsNullable = false)]
        public bedingung_typBedingung[] bedingungs_liste { get; set; }
    }

    /// <summary>The drugs of a me-too rule, its text and the alternatives to prescribe.</summary>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class me_too_regelung_typMe_too
    {
        [XmlElement("atc4", typeof(medicine_form_imm_type))]
        [XmlElement("atc5", typeof(atc5))]
        [XmlElement("pzn", typeof(pzn))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public medicine_form_imm_type[] Items { get; set; }
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType5[] ItemsElementName { get; set; }
        public text_typ text { get; set; }
        [XmlElement("verordnungsalternative")]
        public me_too_regelung_typMe_tooVerordnungsalternative[] verordnungsalternative { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class me_too_regelung_typMe_tooVerordnungsalternative
    {
        [XmlElement("atc5", typeof(atc5))]
        [XmlElement("pzn", typeof(pzn))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType6[] ItemsElementName { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class rabattlisten_regelung_typ
    {
        public service_tmr_typ service_tmr { get; set; }
        [XmlElement("verordnungen")]
        public rabattlisten_regelung_typVerordnungen[] verordnungen { get; set; }
        [XmlArrayItem("bedingung", IsNullable = false)]
        public bedingung_typBedingung[] bedingungs_liste { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class rabattlisten_regelung_typVerordnungen
    {
        [XmlElement("atc4", typeof(medicine_form_imm_type))]
        [XmlElement("atc5", typeof(atc5))]
        [XmlElement("pzn", typeof(pzn))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public medicine_form_imm_type[] Items { get; set; }
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType7[] ItemsElementName { get; set; }
        public text_typ text { get; set; }
        [XmlElement("verordnungsalternative")]
        public rabattlisten_regelung_typVerordnungenVerordnungsalternative[] verordnungsalternative { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class rabattlisten_regelung_typVerordnungenVerordnungsalternative
    {
        [XmlElement("pzn", typeof(pzn))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType8[] ItemsElementName { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class imm_regelung_typ
    {
        public service_tmr_typ service_tmr { get; set; }
        [XmlElement("verordnungen")]
        public imm_regelung_typVerordnungen[] verordnungen { get; set; }
        [XmlArrayItem("bedingung", IsNullable = false)]
        public bedingung_typBedingung[] bedingungs_liste { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class imm_regelung_typVerordnungen
    {
        [XmlElement("atc4", typeof(medicine_form_imm_type))]
        [XmlElement("atc5", typeof(atc5))]
        [XmlElement("pzn", typeof(pzn))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public medicine_form_imm_type[] Items { get; set; }
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType13[] ItemsElementName { get; set; }
        public text_typ text { get; set; }
        [XmlElement("verordnungsalternative")]
        public imm_regelung_typVerordnungenVerordnungsalternative[] verordnungsalternative { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class imm_regelung_typVerordnungenVerordnungsalternative
    {
        [XmlElement("pzn", typeof(pzn))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType14[] ItemsElementName { get; set; }
    }

    /// <summary>An age limit of a condition: from and to (years), counted from the reference.</summary>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class zeitraum_complex_typ
    {
        [XmlAttribute]
        public string von { get; set; }
        [XmlAttribute]
        public string bis { get; set; }
        [XmlAttribute]
        public bezug_typ bezug { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public partial class bedingung_typBedingungDiagnose_oder_liste
    {
        [XmlElement("diagnose")]
        public diagnose_typ[] diagnose { get; set; }
        [XmlAttribute]
        public bool einschluss { get; set; }
    }
}
