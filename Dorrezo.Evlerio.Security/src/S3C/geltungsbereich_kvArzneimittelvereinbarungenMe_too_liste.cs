using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste
    {
        [System.Xml.Serialization.XmlElement("me_too_regelung")]
        public me_too_regelung_typ[] me_too_regelung { get; set; }
        public string prioritaet { get; set; }
    }
}
