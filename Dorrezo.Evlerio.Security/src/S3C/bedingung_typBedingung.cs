using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class bedingung_typBedingung
    {
        [System.Xml.Serialization.XmlElement("altersgrenze")]
        public zeitraum_complex_typ[] altersgrenze { get; set; }
        [System.Xml.Serialization.XmlElement("diagnose_oder_liste")]
        public bedingung_typBedingungDiagnose_oder_liste[] diagnose_oder_liste { get; set; }
        public bool einschluss { get; set; }
        public geschlecht_typ geschlecht { get; set; }
        public bool geschlechtSpecified { get; set; }
    }
}
