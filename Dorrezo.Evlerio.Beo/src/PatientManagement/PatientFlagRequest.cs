using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Query for patient flags. Ids of 0 and unset values leave that filter out.
    /// </summary>
    [Serializable]
    public class PatientFlagRequest
    {
        public PatientFlagRequest()
        {
        }

        public PatientFlagRequest(long costCenterId)
        {
            CostCenterId = costCenterId;
        }

        public long PatientFlagId { get; set; }

        public long CostCenterId { get; set; }

        public long PatientId { get; set; }

        public long? PatientClusterId { get; set; }

        public DateTime? From { get; set; }

        public DateTime? Until { get; set; }

        public DateTime? Date { get; set; }

        public DateTime? ValidFrom { get; set; }

        public DateTime? ValidUntil { get; set; }

        public PatientFlagType? PatientFlagType { get; set; }
    }
}
