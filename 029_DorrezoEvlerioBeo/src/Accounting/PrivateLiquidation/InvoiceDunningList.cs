using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class InvoiceDunningList : Invoice
    {
        public object NextDunningState { get; set; }
    }
}
