using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public enum PaymentDetailState
    {
        booked,
        created,
    }
}
