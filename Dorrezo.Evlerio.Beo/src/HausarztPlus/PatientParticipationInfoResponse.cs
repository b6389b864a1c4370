using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class PatientParticipationInfoResponse
    {
        public string ContractName { get; set; }
        public string IdentifyingName { get; set; }
        public bool IsOnlyRequested { get; set; }
    }
}
