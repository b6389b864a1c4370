using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class PaymentDataTo
    {
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDataTo All { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDataTo Detail { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDataTo FullDataSingleEntry { get; set; }
        public bool HasValue { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDataTo Invoices { get; set; }
        public static object invoicing { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDataTo Main { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDataTo None { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDataTo OpenPayments { get; set; }
        public static object patient { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDataTo PaymentDetails { get; set; }
        public Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDataTo Value { get; set; }
    }
}
