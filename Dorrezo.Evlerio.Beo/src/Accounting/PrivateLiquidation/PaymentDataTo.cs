using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Which parts of a payment are read or written; None reads as All.
    /// </summary>
    [Flags]
    [Serializable]
    public enum PaymentDataTo
    {
        None = 0,
        All = 0x7FFFFFFF,
        Detail = 2,
        FullDataSingleEntry = 4,
        Invoices = 8,
        invoicing = 16,
        Main = 32,
        OpenPayments = 64,
        patient = 128,
        PaymentDetails = 256,
    }
}
