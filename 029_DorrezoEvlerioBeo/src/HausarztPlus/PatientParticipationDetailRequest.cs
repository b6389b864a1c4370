using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class PatientParticipationDetailRequest
    {
        public object Active { get; set; }
        public object Cancelled { get; set; }
        public object CareProviderID { get; set; }
        public object CostCenterId { get; set; }
        public object Declined { get; set; }
        public object EndDate { get; set; }
        public object IdentifyingName { get; set; }
        public object PhysicianAlternationRequested { get; set; }
        public object Requested { get; set; }
        public object StartDate { get; set; }
    }
}
