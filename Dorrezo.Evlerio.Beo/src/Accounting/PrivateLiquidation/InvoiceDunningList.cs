using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class InvoiceDunningList : Invoice
    {
        public Dorrezo.Evlerio.Security.DunningState NextDunningState { get; set; } = new Dorrezo.Evlerio.Security.DunningState();
    }
}
