using System;
using System.Xml.Serialization;

/// <summary>
/// Master data of the blank remedy prescription (Blankoverordnung): the lists of indications it
/// may be issued for.
/// </summary>
public partial class sdhmbv_stammdaten
{
    [XmlElement("indikation_liste")]
    public sdhmbv_stammdatenIndikation_liste[] Items { get; set; }
}

[Serializable]
[XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhmbv/001")]
public partial class sdhmbv_stammdatenIndikation_liste
{
    [XmlElement("indikation")]
    public sdhmbv_stammdatenIndikation_listeIndikation[] indikation { get; set; }
}

/// <summary>
/// One indication: a diagnosis group, a first ICD code (with an optional second one) and age
/// bounds; an empty or missing criterion holds for all.
/// </summary>
[Serializable]
[XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhmbv/001")]
public partial class sdhmbv_stammdatenIndikation_listeIndikation
{
    [XmlElement("diagnosegruppe")]
    public sdhmbv_wert_typ[] diagnosegruppe { get; set; }

    [XmlElement("erster_icd_code")]
    public sdhmbv_stammdatenIndikation_listeIndikationErster_icd_code[] erster_icd_code { get; set; }

    [XmlElement("hoechstalter_jahre")]
    public sdhmbv_wert_typ[] hoechstalter_jahre { get; set; }

    [XmlElement("mindestalter_jahre")]
    public sdhmbv_wert_typ[] mindestalter_jahre { get; set; }
}

[Serializable]
[XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhmbv/001")]
public partial class sdhmbv_stammdatenIndikation_listeIndikationErster_icd_code
{
    [XmlAttribute]
    public string V { get; set; }

    [XmlElement("zweiter_icd_code")]
    public sdhmbv_wert_typ[] zweiter_icd_code { get; set; }
}

[Serializable]
[XmlType(Namespace = "urn:ehd/sdhmbv/001")]
public partial class sdhmbv_wert_typ
{
    [XmlAttribute]
    public string V { get; set; }
}
