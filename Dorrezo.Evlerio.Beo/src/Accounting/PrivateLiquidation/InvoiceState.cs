using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>
    /// State of a private invoice.
    /// </summary>
    [Serializable]
    public enum InvoiceState
    {
        NONE = 0,
        CancelledByFine = 1,
        CancelledForward = 2,
        Created = 3,
        CreditNotePrinted = 4,
        CreditNoteRequested = 5,
        Deleted = 6,
        Dunning = 7,
        Locked = 8,
        Printed = 9,
        Sended = 10,
        StackPrint = 11,
        Void = 12,
    }
}
