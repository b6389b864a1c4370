using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste
    {
        [System.Xml.Serialization.XmlElement("infomassnahmenregelung")]
        public verweis_dokument_typ[] infomassnahmenregelung { get; set; }
        public string prioritaet { get; set; }
    }
}
