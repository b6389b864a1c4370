using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class PatientParticipationWeldelorRequest
    {
        public long CareProviderId { get; set; }
        public List<string> ContractIdentifiyingNames { get; set; } = new List<string>();
        public long CostCenterId { get; set; }
        public System.DateTime Date { get; set; }
        public string IK { get; set; }
        public string Lanr { get; set; }
        public string MembershipId { get; set; }
        public long PatientId { get; set; }
    }
}
