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
        /// <summary>The position's price for one (empty where the row holds none).</summary>
        public double? BaseAmount { get; set; }
        public double Steigerungsfaktor { get; set; }
        public double SpecialCosts { get; set; }
        public bool Deleted { get; set; }

        /// <summary>The position's amount: its price times its quantity plus its special costs (as the invoice print adds it up).</summary>
        public double Amount
        {
            get { return BaseAmount.GetValueOrDefault() * Quantity + SpecialCosts; }
        }

        /// <summary>The position's amount as the invoice lists count it, negated where <paramref name="negative"/> (017's credit and income lists).</summary>
        public double PosAmount(bool negative)
        {
            return negative ? -Amount : Amount;
        }
    }
}
