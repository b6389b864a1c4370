using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class PatientParticipationDetailRequest
    {
        public bool Active { get; set; }
        public bool Cancelled { get; set; }
        public long CareProviderID { get; set; }
        public long CostCenterId { get; set; }
        public bool Declined { get; set; }
        public DateTime? EndDate { get; set; }
        public string IdentifyingName { get; set; }
        public bool PhysicianAlternationRequested { get; set; }
        public bool Requested { get; set; }
        public DateTime StartDate { get; set; }
    }
}
