using System;

namespace Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement
{
    /// <summary>
    /// Kind of a receipt. Ticket and Day are other names of the day receipt, Quarter of the
    /// quarter receipt, so a receipt made under one name is read under the other.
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
        Ticket = DayReceipt,
        Day = DayReceipt,
        Quarter = QuarterReceipt,
    }
}
