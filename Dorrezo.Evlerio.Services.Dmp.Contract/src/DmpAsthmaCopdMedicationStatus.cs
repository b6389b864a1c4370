using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// One asthma/COPD medication line: on demand, long-time, none or contra-indicated.
    /// Null means not answered.
    /// </summary>
    public class DmpAsthmaCopdMedicationStatus
    {
        public bool? OnDemand { get; set; }

        public bool? LongTimeMedication { get; set; }

        public bool? None { get; set; }

        public bool? ContraIndication { get; set; }
    }
}
