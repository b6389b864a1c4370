/*
 * Turns a cost center's three billing-type flags into one AccountingTypes value by adding 1, 2 and
 * 4 for the flags that are set, then casting the sum. The result is stored in a field and
 * returned, so a null cost center returns whatever the previous call produced, or the field's
 * default on the first call.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Accounting.DailyStatistic;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Accounting.GUI
{
    using SR = Dorrezo.Evlerio.Module.Accounting.DailyStatistic.SR;
    internal class AccountingProfiler
    {
        private AccountingTypes _AccTypes;
        private IUIService _UIService = null;

        public AccountingProfiler(IUIService userInterfaceService)
        {
            Guard.ArgumentNotNull(userInterfaceService, "UIService");

            _UIService = userInterfaceService;
        }

        internal AccountingTypes GetCostCenterAccountingModes(CostCenterBase cc)
        {
            int accMode = 0;

            if (cc != null)
            {
                try
                {
                    if (cc.AbrechnungsArtGesetzlich) accMode++;
                    if (cc.AbrechnungsArtIV) accMode += 2;
                    if (cc.AbrechnungsArtPrivat) accMode += 4;

                    // Example: statutory plus private gives 1 + 4 = 5, and all three flags give 7.
                    _AccTypes = (AccountingTypes)accMode;
                }
                catch (InvalidCastException e)
                {
                    throw new ApplicationException(SR.InvalidAccountingMode, e);
                }
            }

            return _AccTypes;
        }
    }
}
