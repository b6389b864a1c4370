using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class DunningRequest
    {
        public long? CareProviderId { get; set; }
        public object CostCenterId { get; set; }
        public System.DateTime Date { get; set; }
        public int DunningStateId { get; set; }
        public double MinAmount { get; set; }
        public int PatientId { get; set; }
    }
}
