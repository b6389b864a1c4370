using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class Invoice : Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail
    {
        public double Amount { get; set; }
        public long BankAccountID { get; set; }
        public double CancelDebts { get; set; }
        public double Charges { get; set; }
        /// <summary>The invoice's data as an InvoiceExtended (no positions or payments), as the service stores it.</summary>
        public InvoiceExtended CopyTo()
        {
            InvoiceExtended copy = new InvoiceExtended();
            foreach (System.Reflection.PropertyInfo property in typeof(Invoice).GetProperties())
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(copy, property.GetValue(this, null), null);
            return copy;
        }
        public long CostCenterID { get; set; }
        public string CostCenterName { get; set; }
        public int CountPos { get; set; }
        public System.DateTime? Date { get; set; }
        public bool Deleted { get; set; }
        public string DueText { get; set; }
        public System.DateTime? DunningDate { get; set; }
        public Dorrezo.Evlerio.Security.DunningState DunningState { get; set; } = new Dorrezo.Evlerio.Security.DunningState();
        public string DunningStateDescription { get; set; }
        public long DunningStateID { get; set; }
        public string EndText { get; set; }
        public string Footer { get; set; }
        public string Greetings { get; set; }
        public string Header { get; set; }
        public long InvoiceID { get; set; }
        public string InvoiceNr { get; set; }
        public bool IsDeleted { get; set; }
        public System.DateTime LastPayed { get; set; }
        public string Nr { get; set; }
        public AccountingPatient Patient { get; set; } = new AccountingPatient();
        public long PatientID { get; set; }
        public double Payed { get; set; }
        public byte[] PDFData { get; set; }
        public System.DateTime? PrintDate { get; set; }
        public string ReceiverAddress { get; set; }
        public string Salutation { get; set; }
        public long ScheinId { get; set; }
        public string StartText { get; set; }
        public Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceState State { get; set; }
        public System.DateTime? StateChanged { get; set; }
        public object StateText { get; set; }
        public string Title { get; set; }
        /// <summary>"Rechnung" with the invoice number and date.</summary>
        public override string ToPatientRecordString()
        {
            return string.Format("Rechnung {0} {1:d}", InvoiceNr, Date).Trim();
        }
        public override string ToPatientRecordStringShort() { return ToPatientRecordString(); }
        /// <summary>The record entry type the invoice is filed under (INVOICE).</summary>
        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType { get; set; } = Dorrezo.Evlerio.Beo.Phr.SystemEntryType.INVOICE;
        /// <summary>The invoice's id.</summary>
        public override long IdDetail { get { return InvoiceID; } set { InvoiceID = value; } }
        /// <summary>An invoice opens in the private liquidation, not from its record entry.</summary>
        public override void ShowAndEdit() { throw new NotSupportedException(); }
        public override Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail ParseText(string text) { throw new NotSupportedException(); }
        public override bool IsModified { get { return false; } }
        public override bool Editable { get { return false; } }
        public Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceType Type { get; set; }
    }
}
