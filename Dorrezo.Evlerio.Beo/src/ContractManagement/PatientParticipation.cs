using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ContractManagement
{
    [Serializable]
    public partial class PatientParticipation
    {
        public long CareProviderId { get; set; }
        public long CareProviderParticipationID { get; set; }
        public long CostCenterId { get; set; }
        public System.DateTime? Deleted { get; set; }
        public System.DateTime DirectActivation { get; set; }
        public string DmpFallNummer { get; set; }
        public object DmpFallNummerFixed { get; set; }
        public string ErrorMessage { get; set; }
        public string EventTemplateId { get; set; }
        public string EventTemplateType { get; set; }
        /// <summary>The version of the event template (as the participation detail's).</summary>
        public int EventTemplateVersionNr { get; set; }
        public string File3Info { get; set; }
        public System.DateTime? HandedOver { get; set; }
        public bool HasError { get; set; }
        public bool HasResultBasedOnState { get; set; }
        public System.DateTime HPMAnnahmeZeitraumBis { get; set; }
        public System.DateTime HPMAnnahmeZeitraumVon { get; set; }
        public string HPMAnzeigeName { get; set; }
        public System.DateTime HPMBearbeitungsZeitRaumBis { get; set; }
        public System.DateTime HPMBearbeitungsZeitRaumVon { get; set; }
        public Dorrezo.Evlerio.Beo.ContractManagement.DETEDocument[] HPMDocuments { get; set; }
        public string HPMMindestSignaturEbene { get; set; }
        public string HPMUnterschriftenLeistung { get; set; }
        public string HzVState { get; set; }
        public string IdentifyingContractName { get; set; }
        public bool IsCancellableBasedOnState { get; set; }
        public bool IsDeleteableBasedOnState { get; set; }
        public bool IsDETE { get; set; }
        public bool IsParticipationByProxy { get; set; }
        public bool IsPrintableBasedOnState { get; set; }
        public bool IsRefreshableBasedOnState { get; set; }
        public bool IsSendableBasedOnState { get; set; }
        public System.DateTime LastChange { get; set; }
        public bool OK { get; set; }
        public System.DateTime? ParticipationDeclined { get; set; }
        public System.DateTime? ParticipationFrom { get; set; }
        public Dorrezo.Evlerio.Beo.ContractManagement.ParticipationInfoType ParticipationInfo { get; set; }
        public System.DateTime? ParticipationRequested { get; set; }
        public System.DateTime? ParticipationUntil { get; set; }
        /// <summary>
        /// Valid on a day from the start day through the end day (both included); without a start
        /// the enrolment has not begun, without an end it is open.
        /// </summary>
        public bool ParticipationValidAt(System.DateTime date)
        {
            return ParticipationFrom.HasValue && ParticipationFrom.Value.Date <= date.Date
                && (!ParticipationUntil.HasValue || ParticipationUntil.Value.Date >= date.Date);
        }
        public System.DateTime? PatientCancellationDate { get; set; }
        public long PatientId { get; set; }
        public long PatientParticipationId { get; set; }
        public string PhysicianAlternation { get; set; }
        public System.DateTime PrivacyPolicyAcknowledged { get; set; }
        public string ProcessIdentificator { get; set; }
        public System.DateTime? Received { get; set; }
        public string Secret { get; set; }
        public string SpecimenCopy { get; set; }
        public int SpecimenCopyHandedOver { get; set; }
        public string StateDisplayTime { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.ParticipationType TypeOfParticipation { get; set; }
    }
}
