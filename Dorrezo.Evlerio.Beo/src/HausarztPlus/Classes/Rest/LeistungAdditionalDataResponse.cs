using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    [Serializable]
    public partial class LeistungAdditionalDataResponse
    {
        // 005's GetLeistungAdditionalData fills them with the audit's logs and the services' data.
        public List<AuditResultLog> AuditResultLogs { get; set; }
        public List<LeistungAdditionalData> LeistungsData { get; set; }
    }
}
