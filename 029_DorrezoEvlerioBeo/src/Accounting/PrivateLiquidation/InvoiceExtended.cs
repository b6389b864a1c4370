using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class InvoiceExtended
    {
        public void AddInvoicePosition(InvoicePosition position) { Positions.Add(position); }
        public void AddOpenPayment(Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Payment p0) { throw new NotImplementedException(); }
        public void AddPayment(Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDetailExtended p0) { throw new NotImplementedException(); }
        public object Amount { get; set; }
        public object Charges { get; set; }
        public object CostCenterID { get; set; }
        public object DunningDate { get; set; }
        public object DunningState { get; set; }
        public int DunningStateID { get; set; }
        public long InvoiceID { get; set; }
        public object PatientID { get; set; }
        public object PDFData { get; set; }
        public List<InvoicePosition> Positions { get; set; } = new List<InvoicePosition>();
        public System.DateTime PrintDate { get; set; }
        public long ScheinId { get; set; }
        public object State { get; set; }
        public Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType { get; set; }
        public string ToPatientRecordString() { throw new NotImplementedException(); }
        public string ToPatientRecordStringShort() { throw new NotImplementedException(); }
        public object Type { get; set; }
    }
}
