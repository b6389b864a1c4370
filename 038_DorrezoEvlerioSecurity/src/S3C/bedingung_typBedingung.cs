using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class bedingung_typBedingung
    {
        public object altersgrenze { get; set; }
        public object diagnose_oder_liste { get; set; }
        public bool einschluss { get; set; }
        public object geschlecht { get; set; }
        public bool geschlechtSpecified { get; set; }
    }
}
