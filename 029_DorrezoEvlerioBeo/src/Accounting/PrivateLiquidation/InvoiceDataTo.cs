using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class InvoiceDataTo
    {
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo All { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo DataPatientScheinVersion { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo FullDataSingleEntry { get; set; }
        public bool HasValue { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo HeaderOnly { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo InvoiceData { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo InvoiceEx { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo InvoicePositions { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo Main { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo None { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo OpenPayments { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo PayExtractData { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo Payments { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo Register { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo RetriveInvoicePositions { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo UpdateDetailDataOnly { get; set; }
        public Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceDataTo Value { get; set; }
    }
}
