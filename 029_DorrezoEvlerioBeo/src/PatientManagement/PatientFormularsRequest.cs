using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Query for the forms of a patient's record.
    /// </summary>
    [Serializable]
    public class PatientFormularsRequest
    {
        public long PatientId { get; set; }

        public long CostCenterId { get; set; }

        public long? PatientClusterId { get; set; }

        public DateTime? From { get; set; }

        public DateTime? Until { get; set; }
    }
}
