using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class WaitingRoomEntry
    {
        public bool IsDate { get; set; }
        public string Note { get; set; }
        public long PatientID { get; set; }
        public WaitingPriority Priority { get; set; }
        public long QueueNumber { get; set; }
        public System.DateTime Time { get; set; }
        public long UserID { get; set; }
        public long WaitingRoomEntryID { get; set; }
        public long WaitingRoomID { get; set; }
    }
}
