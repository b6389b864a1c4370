/*
 * Billing strategy that always shows the HausarztPlus group and enables the statutory billing
 * commands, while private billing still needs both the mode flag and the Privatabrechnung license.
 * Its custom adjustments then force the KV forms tab visible, hide the eGK form, and replace the
 * GKV group's visibility with the flag from the KVDT accounting service.
 */
using Dorrezo.Evlerio.Client.Services;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Module.Accounting.KVDT;

namespace Dorrezo.Evlerio.Module.Accounting.GUI
{
    internal class HPAccountingStrategy :
        BaseAccountingStrategy
    {
        internal HPAccountingStrategy(AccountingTypes accModes, IUIService ui)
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

            // Forced true, so the IV mode flag computed above has no effect here.
            iv = true;  
             
            SetGKVVisible(gesetzlich);
            SetHPBillingVisible(iv);
            SetPrivateVisible(privat);
            SetGKVEnabled(true);

            SetBillingOverviewVisible(true);
            SetBillingOverviewEnable(true);
        }

        protected override void CustomAdjustments()
        {
            _UIservice.GetTab("KV Formulare").Visible = true;
            _UIservice["Com.eGK.Form"].Visible = false;
            ConfigureGkvVisibility();
        }

        private void ConfigureGkvVisibility()
        {
            // Replaces the visibility that SetGKVVisible gave this group earlier from the
            // statutory mode flag.
            var hasGkv = GetGkvProperty();
            _UIservice.GetGroup("ribbon.billing.gkv", "ribbon.billing").Visible = hasGkv;
        }

        private bool GetGkvProperty()
        {
            return KVDTAccountingService.Instance.GetGkvEnabledProperty();
        }
    }
}
