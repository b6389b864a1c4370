using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class bereich_typ : vergleichswert_typ
    {
        public personen_vergleichswert_typPersonen_art personen_art { get; set; }
        public object V { get; set; }
    }
}
