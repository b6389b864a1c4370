using System;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Delegate to inform the presenter of the PrivateAccountingGUI
    /// surrounding tab to switch to the accounting tab for display of results
    /// </summary>
    internal delegate void StartAccountingProcess(Dorrezo.Evlerio.Beo.HausarztPlus.AccountingDataCacheRequest adcr);
}
