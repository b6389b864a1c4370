using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class InvoiceDunningList
    {
        public double Amount { get; set; }
        public double CancelDebts { get; set; }
        public double Charges { get; set; }
        public int CountPos { get; set; }
        public object Date { get; set; }
        public object DunningDate { get; set; }
        public object DunningStateDescription { get; set; }
        public int DunningStateID { get; set; }
        public long InvoiceID { get; set; }
        public object InvoiceNr { get; set; }
        public object NextDunningState { get; set; }
        public object Patient { get; set; }
        public object PatientID { get; set; }
        public double Payed { get; set; }
        public byte[] PDFData { get; set; }
        public object PrintDate { get; set; }
        public Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceState State { get; set; }
        public object StateText { get; set; }
        public string ToPatientRecordString() { throw new NotImplementedException(); }
    }
}
