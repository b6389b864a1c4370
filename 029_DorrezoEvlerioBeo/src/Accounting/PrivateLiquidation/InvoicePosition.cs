using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>A line of a private invoice: the service (fee number, texts) with quantity, amount and factor.</summary>
    [Serializable]
    public class InvoicePosition
    {
        public long InvPositionID { get; set; }
        public long InvoiceID { get; set; }
        public long ScheinID { get; set; }
        public long LeistungID { get; set; }
        public DateTime? VergabeDatum { get; set; }
        public string Ziffer { get; set; }
        public string ZifferKurzText { get; set; }
        public string ZifferLangText { get; set; }
        public string InvoiceText { get; set; }
        public int Quantity { get; set; }
        public double BaseAmount { get; set; }
        public double Steigerungsfaktor { get; set; }
        public double SpecialCosts { get; set; }
        public bool Deleted { get; set; }
    }
}
