using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class PatientParticipationWeldelorRequest
    {
        public long CareProviderId { get; set; }
        public object ContractIdentifiyingNames { get; set; }
        public long CostCenterId { get; set; }
        public System.DateTime Date { get; set; }
        public string IK { get; set; }
        public string Lanr { get; set; }
        public string MembershipId { get; set; }
        public object PatientId { get; set; }
    }
}
