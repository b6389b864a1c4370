using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class InvoiceExtended : Invoice
    {
        public void AddInvoicePosition(InvoicePosition position) { Positions.Add(position); }
        /// <summary>An open payment of the invoice's patient; others are ignored (as PaymentExtended.AddOpenPayment).</summary>
        public void AddOpenPayment(Payment openPayment)
        {
            if (openPayment != null && openPayment.PatientID == PatientID)
                OpenPayments.Add(openPayment);
        }
        public void AddPayment(PaymentDetailExtended payment)
        {
            if (payment != null)
                Payments.Add(payment);
        }
        public List<Payment> OpenPayments { get; set; } = new List<Payment>();
        public List<PaymentDetailExtended> Payments { get; set; } = new List<PaymentDetailExtended>();
        public List<InvoicePosition> Positions { get; set; } = new List<InvoicePosition>();
    }
}
