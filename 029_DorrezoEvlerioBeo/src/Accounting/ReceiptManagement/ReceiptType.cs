using System;

namespace Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement
{
    /// <summary>
    /// Kind of a receipt.
    /// </summary>
    [Serializable]
    public enum ReceiptType
    {
        TypeUndefined = 0,
        DayReceipt = 1,
        General = 2,
        QuarterReceipt = 3,
        ReceiptPatient = 4,
        TherapyPeriod = 5,
        TherapyTime = 6,
        Ticket = 7,
        Day = 8,
        Quarter = 9,
    }
}
