using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class PaymentState
    {
        public static object booked { get; set; }
        public static object cancelled { get; set; }
        public static object created { get; set; }
        public static object finished { get; set; }
        public bool HasValue { get; set; }
        public object Value { get; set; }
        public static Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentState waiting_for_assignment { get; set; }
    }
}
