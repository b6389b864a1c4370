/*
 * Billing strategy that maps the statutory, IV and private flags directly onto the ribbon, so
 * HausarztPlus is shown only when the IV flag is set. It always enables the statutory billing
 * commands and the billing overview, and finally hides the eGK form.
 */
using Dorrezo.Evlerio.Client.Services;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Common;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Accounting.GUI
{
    internal class P4MAccountingStrategy :
        BaseAccountingStrategy
    {
        internal P4MAccountingStrategy(AccountingTypes accModes, IUIService ui)
        {
            _AccountingModes = accModes;
            _UIservice = ui;
            SetVisibility();
        }

        protected override void ProcessAccountingModes()
        {
            bool gesetzlich = (_AccountingModes & AccountingTypes.Gesetzlich) != 0;
            bool iv = (_AccountingModes & AccountingTypes.IV) != 0;
            bool privat = (_AccountingModes & AccountingTypes.Privat) != 0 &&
                                FeatureProvider.hasFunction(AppClientLicenseFunction.Privatabrechnung);

            SetGKVVisible(gesetzlich);
            SetHPBillingVisible(iv);
            SetPrivateVisible(privat);
            SetGKVEnabled(true);

            SetBillingOverviewVisible(true);
            SetBillingOverviewEnable(true);
        }

        protected override void CustomAdjustments()
        {
            // Runs after SetGKVVisible restored this item's earlier visibility, so the item ends
            // hidden whatever the modes are.
            _UIservice["Com.eGK.Form"].Visible = false;
        }
    }
}
