/*
 * Default billing strategy that applies the statutory and private modes to the ribbon. It always
 * hides the HausarztPlus group and disables the KVDT, daily statistic and receipt commands, while
 * keeping the billing overview shown and enabled.
 */
using Dorrezo.Evlerio.Client.Services;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Common;
using Dorrezo.Evlerio.Security;


namespace Dorrezo.Evlerio.Module.Accounting.GUI
{
    internal class GenericAccountingStrategy : BaseAccountingStrategy
    {
        internal GenericAccountingStrategy(AccountingTypes accModes, IUIService ui)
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
            // Overrides the IV flag computed above, so the HausarztPlus group is hidden for any
            // mode combination.
            iv = false;
            SetGKVVisible(gesetzlich);
            SetHPBillingVisible(iv);
            SetPrivateVisible(privat);
            SetGKVEnabled(false);

            SetBillingOverviewVisible(true);
            SetBillingOverviewEnable(true);
        }

        protected override void CustomAdjustments()
        {
        }
    }
}
