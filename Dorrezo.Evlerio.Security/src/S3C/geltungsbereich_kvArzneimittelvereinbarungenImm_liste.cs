using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class geltungsbereich_kvArzneimittelvereinbarungenImm_liste
    {
        [System.Xml.Serialization.XmlElement("immliste")]
        public imm_regelung_typ[] immliste { get; set; }
        public string prioritaet { get; set; }
    }
}
