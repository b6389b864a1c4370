using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Query for patient hints. Ids of 0 and unset values leave that filter out.
    /// </summary>
    [Serializable]
    public class PatientHintRequest
    {
        public long PatientHintId { get; set; }

        public long CostCenterId { get; set; }

        public long PatientId { get; set; }

        public long? PatientClusterId { get; set; }

        public DateTime? From { get; set; }

        public DateTime? Until { get; set; }

        public DateTime? Date { get; set; }

        public PatientHintType? HintType { get; set; }
    }
}
