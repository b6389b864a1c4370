using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class InvoiceExtended : Invoice
    {
        public void AddInvoicePosition(InvoicePosition position) { Positions.Add(position); }
        public void AddOpenPayment(Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Payment p0) { throw new NotImplementedException(); }
        public void AddPayment(Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDetailExtended p0) { throw new NotImplementedException(); }
        public List<InvoicePosition> Positions { get; set; } = new List<InvoicePosition>();
    }
}
