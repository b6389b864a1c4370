using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    [Serializable]
    public partial class LeistungAdditionalDataResponse
    {
        public object AuditResultLogs { get; set; }
        public object LeistungsData { get; set; }
    }
}
