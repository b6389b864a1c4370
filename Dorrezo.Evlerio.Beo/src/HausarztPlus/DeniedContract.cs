using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>A contract the patient declined; a list of them shows the fields of 049's designer band (the others are not browsable).</summary>
    [Serializable]
    public partial class DeniedContract
    {
        [Browsable(false)]
        public object CareProviderId { get; set; }
        [Browsable(false)]
        public object Comment { get; set; }
        public long CostCenterId { get; set; }
        public System.DateTime DateOfDenial { get; set; }
        [Browsable(false)]
        public object DateOfDeregistration { get; set; }
        [Browsable(false)]
        public System.DateTime DateOfRegistration { get; set; }
        public object IdentifyingContractName { get; set; }
        [Browsable(false)]
        public object ParticipationPrerequisitesValue { get; set; }
        public object PatientId { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.ParticipationType TypeOfParticipation { get; set; }
    }
}
