using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Remedy
{
    /// <summary>
    /// A quantity with its narrower values: by highest age, by age in years, by ICD code, and the
    /// ICD codes such a value holds for (read in order; the remedy helper lets the last one that
    /// applies win).
    /// </summary>
    public partial class mengen_typ
    {
        [XmlElement("orientierende_behandlungsmenge_hoechstalter", typeof(verordnungsmengeOrientierende_behandlungsmengeOrientierende_behandlungsmenge_hoechstalter))]
        [XmlElement("hoechstalter_jahre", typeof(verordnungsmengeOrientierende_behandlungsmengeHoechstalter_jahre))]
        [XmlElement("orientierende_behandlungsmenge_icd_code", typeof(verordnungsmengeOrientierende_behandlungsmengeOrientierende_behandlungsmenge_icd_code))]
        [XmlElement("icd_code_liste", typeof(verordnungsmengeOrientierende_behandlungsmengeIcd_code_liste))]
        public object[] Items { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class verordnungsmengeOrientierende_behandlungsmengeOrientierende_behandlungsmenge_hoechstalter
    {
        [XmlAttribute]
        public int V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class verordnungsmengeOrientierende_behandlungsmengeHoechstalter_jahre
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class verordnungsmengeOrientierende_behandlungsmengeOrientierende_behandlungsmenge_icd_code
    {
        [XmlAttribute]
        public int V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class verordnungsmengeOrientierende_behandlungsmengeIcd_code_liste
    {
        [XmlElement("icd_code")]
        public icd_code_typ[] icd_code { get; set; }
    }
}
