using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>One invoice line of the accompanying document sent with invoices to the billing office (PVS).</summary>
    [Serializable]
    public class PVSPrintAccDocRow
    {
        public string InvoiceNumber { get; set; }
        public double InvoiceSum { get; set; }
        public DateTime MinimumDate { get; set; }
        public DateTime MaximumDate { get; set; }
        public int NumberOfPositions { get; set; }
        public string PatientName { get; set; }
    }
}
