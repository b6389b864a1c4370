using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Which parts of an invoice are read or written; None reads as All.
    /// </summary>
    [Flags]
    [Serializable]
    public enum InvoiceDataTo
    {
        None = 0,
        All = 0x7FFFFFFF,
        DataPatientScheinVersion = 2,
        FullDataSingleEntry = 4,
        HeaderOnly = 8,
        InvoiceData = 16,
        InvoiceEx = 32,
        InvoicePositions = 64,
        Main = 128,
        OpenPayments = 256,
        PayExtractData = 512,
        Payments = 1024,
        Register = 2048,
        RetriveInvoicePositions = 4096,
        UpdateDetailDataOnly = 8192,
    }
}
