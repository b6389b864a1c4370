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
