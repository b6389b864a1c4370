using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Query for recalls. Ids of 0 and unset dates or texts leave that filter out.
    /// </summary>
    [Serializable]
    public class RecallRequest
    {
        public RecallRequest()
        {
        }

        public RecallRequest(long costCenterId)
        {
            CostCenterId = costCenterId;
        }

        public long RecallId { get; set; }

        public long CostCenterId { get; set; }

        public long PatientId { get; set; }

        public long? PatientClusterId { get; set; }

        public DateTime? From { get; set; }

        public DateTime? Until { get; set; }

        public string Description { get; set; }
        public RecallType? RecallType { get; set; }
        public RecallState? RecallState { get; set; }
    }
}
