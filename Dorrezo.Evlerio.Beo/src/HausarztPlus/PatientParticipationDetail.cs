using System;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// A patient's participation in a contract as the participation dialogs request and show it:
    /// who takes part where, the event template of a digital declaration, and the stored
    /// participation once there is one.
    /// </summary>
    [Serializable]
    public class PatientParticipationDetail
    {
        public long PatientParticipationId { get; set; }
        public long PatientID { get; set; }
        public long CareProviderID { get; set; }
        public string CareProviderName { get; set; }
        public long CostCenterId { get; set; }
        public string ContractName { get; set; }
        public string IdentifyingName { get; set; }
        public string IdentifyingContractName { get; set; }
        public ParticipationType TypeOfParticipation { get; set; }
        public bool ActivParticipationExists { get; set; }
        public DateTime? ParticipationRequested { get; set; }
        public DateTime? ParticipationFrom { get; set; }
        public DateTime? ParticipationUntil { get; set; }
        public DateTime? CareProviderParticipationFrom { get; set; }
        public DateTime? DirectActivation { get; set; }
        public string PhysicianAlternation { get; set; }
        public string EventTemplateId { get; set; }
        public string EventTemplateType { get; set; }
        public int EventTemplateVersionNr { get; set; }
        public DateTime LastChange { get; set; }
        public DateTime? HandlingPeriodFrom { get; set; }
        public DateTime? HandlingPeriodUntil { get; set; }
        public string SpecimenCopy { get; set; }
        public int SpecimenCopyHandedOver { get; set; }
        public PatientParticipation Participation { get; set; }
        public string PatientBirthdate { get; set; }
    }
}
