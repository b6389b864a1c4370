using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class PatientParticipationSendInfoFilter
    {
        public object BeginDate { get; set; }
        public object CareProviderId { get; set; }
        public System.Collections.Generic.List<string> Contracts { get; set; }
        public System.Collections.Generic.List<long> CostCenterIds { get; set; }
        public object EndDate { get; set; }
        public bool GetNotSentContracts { get; set; }
        public object SendState { get; set; }
    }
}
