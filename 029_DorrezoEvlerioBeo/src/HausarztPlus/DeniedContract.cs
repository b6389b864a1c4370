using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class DeniedContract
    {
        public object CareProviderId { get; set; }
        public object Comment { get; set; }
        public long CostCenterId { get; set; }
        public System.DateTime DateOfDenial { get; set; }
        public object DateOfDeregistration { get; set; }
        public System.DateTime DateOfRegistration { get; set; }
        public object IdentifyingContractName { get; set; }
        public object ParticipationPrerequisitesValue { get; set; }
        public object PatientId { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.ParticipationType TypeOfParticipation { get; set; }
    }
}
