using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class DunningRequest
    {
        public DunningRequest() { }
        /// <summary>The dunning run of the cost center (017's dunning view).</summary>
        public DunningRequest(long costCenterId) { CostCenterId = costCenterId; }
        public long? CareProviderId { get; set; }
        public long CostCenterId { get; set; }
        public System.DateTime Date { get; set; }
        public long DunningStateId { get; set; }
        public double MinAmount { get; set; }
        public int PatientId { get; set; }
    }
}
