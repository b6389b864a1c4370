using System;
using System.Drawing;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.Patient.HausarztPlus
{
    /// <summary>
    /// One row of the contract lists of the patient (existing and possible participations): the
    /// contract, the participation's dates and state, and the participation itself once one exists.
    /// </summary>
    public class PatientParticipationDisplay
    {
        public string IdentifyingContractName { get; set; }
        public string ContractName { get; set; }
        public ParticipationType TypeOfParticipation { get; set; }

        public long CareProviderID { get; set; }
        public string CareProviderName { get; set; }
        public long CareProviderParticipationId { get; set; }
        public long PatientParticipationId { get; set; }

        public DateTime? ParticipationFrom { get; set; }
        public DateTime? ParticipationUntil { get; set; }
        public DateTime? ParticipationRequest { get; set; }
        public DateTime? HandedOver { get; set; }
        public DateTime? Received { get; set; }
        public DateTime LastChange { get; set; }
        public string ParticipationCanceledBy { get; set; }
        public string PhysicianAlternation { get; set; }

        public ParticipationStatus ValidityStatus { get; set; }
        public Bitmap ValidityBitmap { get; set; }

        public string EventTemplateId { get; set; }
        public string EventTemplateVersionNr { get; set; }
        public string TemplateType { get; set; }

        /// <summary>
        /// The stored participation; null for a contract the patient may still join.
        /// </summary>
        public PatientParticipation Participation { get; set; }

        /// <summary>
        /// True for a participation by event template (DETE).
        /// </summary>
        public bool IsDETE
        {
            get { return !string.IsNullOrEmpty(EventTemplateId); }
        }

        /// <summary>
        /// Sorts the latest participation first: the start date counted down from the last day
        /// (an unstarted one sorts last).
        /// </summary>
        public string SortOrderDesc
        {
            get
            {
                long ticks = ParticipationFrom.HasValue ? DateTime.MaxValue.Ticks - ParticipationFrom.Value.Ticks : DateTime.MaxValue.Ticks;
                return ticks.ToString("D19");
            }
        }
    }
}
