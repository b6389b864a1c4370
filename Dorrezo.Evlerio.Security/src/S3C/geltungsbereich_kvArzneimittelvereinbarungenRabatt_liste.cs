using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste
    {
        public string prioritaet { get; set; }
        [System.Xml.Serialization.XmlElement("rabattliste")]
        public rabattlisten_regelung_typ[] rabattliste { get; set; }
    }
}
