using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// A patient's waiting-room counts: the entries in the waiting room asked for and in all waiting rooms.
    /// </summary>
    [Serializable]
    public class PatientWaitingRoomDetail
    {
        public long PatientID { get; set; }

        public long CurrentWRID { get; set; }

        public int CurrentWRECount { get; set; }

        public int CommonWRECount { get; set; }
    }
}
