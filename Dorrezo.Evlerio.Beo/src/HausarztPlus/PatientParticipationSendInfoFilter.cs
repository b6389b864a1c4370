using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class PatientParticipationSendInfoFilter
    {
        public System.DateTime? BeginDate { get; set; }
        public long? CareProviderId { get; set; }
        public System.Collections.Generic.List<string> Contracts { get; set; }
        public System.Collections.Generic.List<long> CostCenterIds { get; set; }
        public System.DateTime? EndDate { get; set; }
        public bool GetNotSentContracts { get; set; }
        public PatientParticipationSendState? SendState { get; set; }
    }
}
