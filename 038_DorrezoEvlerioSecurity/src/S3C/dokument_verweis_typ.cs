using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class dokument_verweis_typ
    {
        public object dokument_liste { get; set; }
        public object service_tmr { get; set; }
        public Dorrezo.Evlerio.Security.S3C.enum_dokumentenverweis_typ V { get; set; }
    }
}
