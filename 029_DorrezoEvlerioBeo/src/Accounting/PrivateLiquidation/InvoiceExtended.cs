using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class InvoiceExtended : Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail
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
        public InvoiceState State { get; set; }
        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType { get; set; }
        public override string ToPatientRecordString() { throw new NotImplementedException(); }
        public override string ToPatientRecordStringShort() { throw new NotImplementedException(); }
        /// <summary>The invoice's id.</summary>
        public override long IdDetail { get { return InvoiceID; } set { InvoiceID = value; } }
        /// <summary>An invoice opens in the private liquidation, not from its record entry.</summary>
        public override void ShowAndEdit() { throw new NotSupportedException(); }
        public override Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail ParseText(string text) { throw new NotSupportedException(); }
        public override bool IsModified { get { return false; } }
        public override bool Editable { get { return false; } }
        public object Type { get; set; }
    }
}
