using System;
using System.Xml.Serialization;

// Roots of the remedy schemas the remedy service hands out besides sdhm_stammdaten: the data of
// the remedy form (sdhma), the previous SDHM version and the blank prescription data (sdhmbv).

namespace Dorrezo.Evlerio.Beo.RemedyData
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhma/001")]
    [XmlRoot(Namespace = "urn:ehd/sdhma/001", IsNullable = false)]
    public partial class sdhma_stammdaten
    {
        /// <summary>
        /// The entries of special prescription need (BVB) and long-term remedy need (LHM).
        /// </summary>
        [XmlArray("verordnungsbedarf_liste")]
        [XmlArrayItem("verordnungsbedarf")]
        public sdhma_stammdatenVerordnungsbedarf[] verordnungsbedarf_liste { get; set; }
    }

    /// <summary>
    /// One prescription-need entry: its ICD code, the KV region it is valid in (none: every
    /// region) and the remedies it covers.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhma/001")]
    public partial class sdhma_stammdatenVerordnungsbedarf
    {
        public wert icd_code { get; set; }
        public wert geltungsbereich_kv { get; set; }
        public heilmittel_liste heilmittel_liste { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:ehd/sdhma/001")]
    public partial class heilmittel_liste
    {
        [XmlElement("heilmittel")]
        public heilmittel[] heilmittel { get; set; }
    }

    /// <summary>
    /// A remedy of a prescription-need entry: the agreement annex (BVB or LHM), the secondary ICD
    /// code, the age limits, the chapters with their diagnosis groups, the time frame of the acute
    /// event and its hint text.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/sdhma/001")]
    public partial class heilmittel
    {
        public wert anlage_heilmittelvereinbarung { get; set; }
        public wert sekundaercode { get; set; }
        public heilmittelUntere_altersgrenze untere_altersgrenze { get; set; }
        public heilmittelObere_altersgrenze obere_altersgrenze { get; set; }
        public kapitel_liste kapitel_liste { get; set; }
        public heilmittelZeitraum_akutereignis zeitraum_akutereignis { get; set; }
        public wert hinweistext { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:ehd/sdhma/001")]
    public partial class kapitel_liste
    {
        [XmlElement("kapitel")]
        public kapitel[] kapitel { get; set; }
    }

    /// <summary>
    /// A chapter of the remedy catalogue (its name in V, e.g. "Maßnahmen der Physiotherapie")
    /// with the diagnosis groups the entry covers.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/sdhma/001")]
    public partial class kapitel
    {
        [XmlArray("diagnosegruppe_liste")]
        [XmlArrayItem("diagnosegruppe")]
        public diagnosegruppe[] diagnosegruppe_liste { get; set; }

        [XmlAttribute]
        public string V { get; set; }
    }

    /// <summary>
    /// A diagnosis group by its short name (V), e.g. "WS".
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/sdhma/001")]
    public partial class diagnosegruppe
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    /// <summary>
    /// A plain value element (V attribute).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/sdhma/001")]
    public partial class wert
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhma/001")]
    public partial class heilmittelUntere_altersgrenze
    {
        [XmlAttribute]
        public string V { get; set; }

        [XmlAttribute]
        public heilmittelUntere_altersgrenzeU U { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhma/001")]
    public partial class heilmittelObere_altersgrenze
    {
        [XmlAttribute]
        public string V { get; set; }

        [XmlAttribute]
        public heilmittelObere_altersgrenzeU U { get; set; }
    }

    /// <summary>
    /// Longest time since the acute event for which the need holds: the number in V, the unit
    /// in U.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhma/001")]
    public partial class heilmittelZeitraum_akutereignis
    {
        [XmlAttribute]
        public string V { get; set; }

        [XmlAttribute]
        public heilmittelZeitraum_akutereignisU U { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhma/001")]
    public enum heilmittelUntere_altersgrenzeU
    {
        Tage,
        Wochen,
        Monate,
        Jahre
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhma/001")]
    public enum heilmittelObere_altersgrenzeU
    {
        Tage,
        Wochen,
        Monate,
        Jahre
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhma/001")]
    public enum heilmittelZeitraum_akutereignisU
    {
        Tage,
        Wochen,
        Monate,
        Jahre
    }
}

namespace Dorrezo.Evlerio.Beo.RemedyPrevious
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhm/001")]
    [XmlRoot(Namespace = "urn:ehd/sdhm/001", IsNullable = false)]
    public partial class sdhm_stammdaten
    {
    }
}

[Serializable]
[XmlType(AnonymousType = true, Namespace = "urn:ehd/sdhmbv/001")]
[XmlRoot(Namespace = "urn:ehd/sdhmbv/001", IsNullable = false)]
public partial class sdhmbv_stammdaten
{
}
