using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>
    /// State of a payment.
    /// </summary>
    [Serializable]
    public enum PaymentState
    {
        created = 0,
        booked = 1,
        cancelled = 2,
        finished = 3,
        waiting_for_assignment = 4,
    }
}
