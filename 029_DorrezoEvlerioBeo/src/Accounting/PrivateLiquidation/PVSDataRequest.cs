using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class PVSDataRequest
    {
        public void AddInvoiceId(long p0) { throw new NotImplementedException(); }
        public string FileName { get; set; }
        public object InvoiceIds { get; set; }
        public string MemberShipNo { get; set; }
        public string VolumeName { get; set; }
    }
}
