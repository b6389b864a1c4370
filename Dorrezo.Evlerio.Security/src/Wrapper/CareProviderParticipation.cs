using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class CareProviderParticipation
    {
        public object CancellationFormCompleted { get; set; }
        public long CareProviderId { get; set; }
        public long CareProviderParticipationId { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.CauseOfCancellation CauseOfCancellation { get; set; }
        public long CostCenterID { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.DispatchType DefaultDispatchType { get; set; }
        public object Deleted { get; set; }
        public string FeeAnnexIdentifyingName { get; set; }
        public string Group { get; set; }
        public string IdentifyingContractName { get; set; }
        public bool IsDeleted { get; set; }
        public string LANR { get; set; }
        public System.DateTime? ParticipationFrom { get; set; }
        public object ParticipationSegmentId { get; set; }
        public System.DateTime? ParticipationUntil { get; set; }
        public System.DateTime? RequestDate { get; set; }
        public object TimeSegment { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.ParticipationType TypeOfParticipation { get; set; }
    }
}
