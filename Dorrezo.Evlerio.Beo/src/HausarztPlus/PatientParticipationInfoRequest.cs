using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class PatientParticipationInfoRequest
    {
        public long? CareProviderId { get; set; }
        public long CostcenterId { get; set; }
        public string IdentifiyingName { get; set; }
        public long PatientId { get; set; }
    }
}
