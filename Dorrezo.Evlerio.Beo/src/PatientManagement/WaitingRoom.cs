using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class WaitingRoom
    {
        public bool ClearAfterCall { get; set; }
        public bool ClearEveryDay { get; set; }
        public long CostCenterAnnexId { get; set; }
        public long CostCenterId { get; set; }
        public string Description { get; set; }
        public bool Is_eTSWaitingRoom { get; set; }
        public bool IsActive { get; set; }
        public bool IsCategory { get; set; }
        public bool IsSchedule { get; set; }
        public static long NODATA_LONG { get; set; }
        public long ParentWaitingRoomID { get; set; }
        public long PartyID { get; set; }
        public int Sorting { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry> WaitingRoomEntries { get; set; }
        public long WaitingRoomID { get; set; }
        public string WaitingRoomName { get; set; }
    }
}
