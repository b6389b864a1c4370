using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class ApplyForPhysicianAlternationInfo
    {
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation> CareProviderParticipations { get; set; }
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient { get; set; }
        public List<Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation> PatientParticipations { get; set; } = new List<Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation>();
        public Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein Schein { get; set; }
        public long SelectedCareproviderId { get; set; }
        public long SelectedCostCenterId { get; set; }
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation SelectedPatientParticipation { get; set; }
    }
}
