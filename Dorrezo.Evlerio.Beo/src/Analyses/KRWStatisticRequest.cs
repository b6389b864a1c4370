using System;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    /// <summary>
    /// Query for the diagnosis statistic: a cost center, optionally a care provider and patient, a period (From/Until, else the months before Until) and a filter.
    /// </summary>
    [Serializable]
    public class KRWStatisticRequest
    {
        public long CostCenterId { get; set; }

        public long? CareProviderId { get; set; }

        public long PatientId { get; set; }

        public DateTime? From { get; set; }

        public DateTime? Until { get; set; }

        public int NumberOfMonth { get; set; }

        public long FilterId { get; set; }

        public int ID1 { get; set; }

        public string AdditionalCriteria { get; set; }
    }
}
