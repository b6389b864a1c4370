using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class PVSDataRequest
    {
        public void AddInvoiceId(long invoiceId) { InvoiceIds.Add(invoiceId); }
        public string FileName { get; set; }
        public List<long> InvoiceIds { get; set; } = new List<long>();
        public string MemberShipNo { get; set; }
        public string VolumeName { get; set; }
    }
}
