using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class PVSDataRequest
    {
        public PVSDataRequest() { }
        /// <summary>The PVS export of the cost center (017's shipping view).</summary>
        public PVSDataRequest(long costCenterId) { CostCenterId = costCenterId; }
        public long CostCenterId { get; set; }
        public void AddInvoiceId(long invoiceId) { InvoiceIds.Add(invoiceId); }
        public string FileName { get; set; }
        public List<long> InvoiceIds { get; set; } = new List<long>();
        public string MemberShipNo { get; set; }
        public string VolumeName { get; set; }
    }
}
