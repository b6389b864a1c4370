using System;
using System.Xml.Serialization;

// Classes of the SDHM master data schema (urn:ehd/sdhm/001) that SdhmDataSet.cs names but does not
// hold, written in the same xsd.exe shape from the elements the remedy dialogs read.

namespace Dorrezo.Evlerio.Beo.Remedy
{
    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class diagnosegruppeHinweis
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class diagnosegruppeIcd_code
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class erkrankung_liste
    {
        [XmlElement("erkrankung")]
        public erkrankung[] erkrankung { get; set; }
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class erkrankung
    {
        [XmlAttribute]
        public string V { get; set; }
        [XmlAttribute]
        public string DN { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class leitsymptomatik_liste
    {
        [XmlElement("leitsymptomatik")]
        public leitsymptomatik[] leitsymptomatik { get; set; }
        public leitsymptomatik_listePatientenindividuelle_leitsymptomatik patientenindividuelle_leitsymptomatik { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class leitsymptomatik_listePatientenindividuelle_leitsymptomatik
    {
        [XmlAttribute]
        public bool V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class leitsymptomatik
    {
        [XmlArrayItem("erlaeuterung", IsNullable=false)]
        public erlaeuterung[] erlaeuterung_liste { get; set; }
        [XmlAttribute]
        public string V { get; set; }
        [XmlAttribute]
        public string DN { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnung
    {
        [XmlArrayItem("vorrangiges_heilmittel", IsNullable=false)]
        public heilmittelverordnungVorrangiges_heilmittel[] vorrangiges_heilmittel_liste { get; set; }
        public heilmittelverordnungStandardisierte_heilmittel_kombination standardisierte_heilmittel_kombination { get; set; }
        [XmlArrayItem("ergaenzendes_heilmittel", IsNullable=false)]
        public ergaenzendes_heilmittel[] ergaenzendes_heilmittel_liste { get; set; }
        public heilmittelverordnungFrequenzempfehlung_liste frequenzempfehlung_liste { get; set; }
        public verordnungsmenge verordnungsmenge { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungVorrangiges_heilmittel
    {
        public heilmittelverordnungVorrangiges_heilmittelName name { get; set; }
        public heilmittelverordnungVorrangiges_heilmittelReihenfolge reihenfolge { get; set; }
        [XmlArrayItem("positionsnr", IsNullable=false)]
        public positionsnr[] positionsnr_liste { get; set; }
        public heilmittelverordnungVorrangiges_heilmittelMassagetechnik massagetechnik { get; set; }
        public heilmittelverordnungVorrangiges_heilmittelErforderliche_leitsymptomatik erforderliche_leitsymptomatik { get; set; }
        public heilmittelverordnungVorrangiges_heilmittelHoechstalter_jahre hoechstalter_jahre { get; set; }
        public heilmittelverordnungVorrangiges_heilmittelMindestalter_jahre mindestalter_jahre { get; set; }
        [XmlArrayItem("icd_code", IsNullable=false)]
        public heilmittelverordnungVorrangiges_heilmittelIcd_code[] erforderliche_diagnosen { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungVorrangiges_heilmittelName
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungVorrangiges_heilmittelReihenfolge
    {
        [XmlAttribute]
        public int V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungVorrangiges_heilmittelMassagetechnik
    {
        [XmlAttribute]
        public bool V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungVorrangiges_heilmittelErforderliche_leitsymptomatik
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungVorrangiges_heilmittelHoechstalter_jahre
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungVorrangiges_heilmittelMindestalter_jahre
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungVorrangiges_heilmittelIcd_code
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungStandardisierte_heilmittel_kombination
    {
        public heilmittelverordnungStandardisierte_heilmittel_kombinationName name { get; set; }
        [XmlArrayItem("positionsnr", IsNullable=false)]
        public positionsnr[] positionsnr_liste { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungStandardisierte_heilmittel_kombinationName
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class ergaenzendes_heilmittelMassagetechnik
    {
        [XmlAttribute]
        public bool V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungFrequenzempfehlung_liste
    {
        public heilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlungstyp frequenzempfehlungstyp { get; set; }
        [XmlElement("frequenzempfehlung")]
        public heilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlung[] frequenzempfehlung { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlungstyp
    {
        [XmlAttribute]
        public heilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlungstypV V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlung
    {
        public wert_typ minimale_anzahl { get; set; }
        public wert_typ maximale_anzahl { get; set; }
        public heilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlungRichtlinie richtlinie { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class heilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlungRichtlinie
    {
        [XmlAttribute]
        public bool V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class wert_typ
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class verordnungsmenge
    {
        public mengen_typ hoechstmenge_verordnung { get; set; }
        public mengen_typ orientierende_behandlungsmenge { get; set; }
        public mengen_typ orientierende_behandlungsmenge_standardisiert { get; set; }
        public mengen_typ orientierende_behandlungsmenge_massage { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class mengen_typ
    {
        [XmlAttribute]
        public int V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public enum heilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlungstypV
    {
        Woche,
        Tag,
        Woche_x
    }
}
