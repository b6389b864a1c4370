/*
 * Shared base for the billing ribbon strategies, which shows, hides, enables and disables ribbon
 * tabs, groups and commands through the UI service. The decisions depend on the accounting modes,
 * licenses, a stored setting, and the current patient and Schein. SetVisibility is the single
 * entry point, and subclasses must assign the UI service and modes before calling it. It fetches
 * the remaining services, sets the billing and communication tabs, runs the subclass's mode
 * handling, then the KVK check, and finally the subclass's custom adjustments, which can therefore
 * override anything set earlier.
 */
using Dorrezo.Evlerio.Client.Services;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.PatientManagement;


namespace Dorrezo.Evlerio.Module.Accounting.GUI
{
    internal abstract class BaseAccountingStrategy
    {

        #region Services defs

        /// <summary>
        /// Must be assigned before SetVisibility runs, since every helper reads it.
        /// </summary>
        protected IUIService _UIservice;
        protected IPatientRecordService _PatientRecordService;
        protected IUserManagementService _UMService;
        protected IScheinManagementService _SMService;
        /// <summary>
        /// Left at None, the billing tab is hidden unless a subclass assigns other modes before
        /// SetVisibility.
        /// </summary>
        protected AccountingTypes _AccountingModes = AccountingTypes.None;

        #endregion
        #region Abstract defs

        protected abstract void ProcessAccountingModes();
        protected abstract void CustomAdjustments();

        #endregion

        public void SetVisibility()
        {
            // Fetched here rather than in a constructor; ProcessKVKModes needs the patient record
            // and Schein services retrieved by these calls.
            _PatientRecordService = ServiceManager.GetService<IPatientRecordService>();
            _UMService = ServiceManager.GetService<IUserManagementService>();
            _SMService = ServiceManager.GetService<IScheinManagementService>();

            SetBillingTabVisible();
            SetCommunicationTabVisible();

            ProcessAccountingModes();
            ProcessKVKModes();

            // Runs last so that subclass-specific settings win over the generic ones applied
            // above.
            CustomAdjustments();

        }


        protected void SetBillingOverviewVisible(bool visible)
        {
            _UIservice["ribbon.billing.overview"].Visible = visible;
            _UIservice["General.Accounting.PracticeFeeStatus"].Visible = visible;
        }

        protected void SetBillingOverviewEnable(bool enable)
        {
            _UIservice["ribbon.billing.overview"].Enabled = enable;
            _UIservice["General.Accounting.PracticeFeeStatus"].Enabled = enable;
        }


        protected void SetEBMVisible(bool visible)
        {
            _UIservice.GetGroup("ribbon.administration.catalogs", "ribbon.administration").Visible = visible;
            _UIservice["General.Leistungsvergabe.MainContextMenu.Search"].Visible = visible;
            _UIservice["Entry.SearchEbm"].Visible = visible;
        }


        protected void SetHPBillingVisible(bool visible)
        {
            _UIservice.GetGroup("ribbon.billing.hausarztplus", "ribbon.billing").Visible = visible;
        }


        /// <summary>
        /// Showing or hiding statutory billing also toggles the KV forms tab, the GKV ribbon group,
        /// the EBM catalog items and the prescriptions command.
        /// </summary>
        protected void SetGKVVisible(bool visible)
        {
            _UIservice.GetTab("KV Formulare").Visible = visible;
            _UIservice.GetGroup("ribbon.billing.gkv", "ribbon.billing").Visible = visible;
            SetEBMVisible(visible);

            /// Die Kostenerstattung für Privat versicherte KVK-Daten werden unabhängig von der AAA-Lizenz aktualisiert
            bool visibilityTemp = _UIservice["Com.eGK.Form"].Visible;
            // Com.eGK.Form's visibility was captured just above and is written back after
            // Patient.Recipes changes, so it leaves this method as it entered.
            _UIservice["Patient.Recipes"].Visible = visible;
            _UIservice["Com.eGK.Form"].Visible = visibilityTemp;
        }

        protected void SetGKVEnabled(bool enabled)
        {
            _UIservice["General.Accounting.KVDT"].Enabled = enabled;
            _UIservice["General.Statistics.DailyStatistic"].Enabled = enabled;
            _UIservice["ReceiptManagement.OpenReceiptManagement"].Enabled = enabled;
        }

        protected void SetBillingTabVisible()
        {
            if (_AccountingModes == AccountingTypes.None)
            {
                _UIservice.GetTab("ribbon.billing").Visible = false;
            }
            else
            {
                _UIservice.GetTab("ribbon.billing").Visible = true;
            }
        }

        /// <summary>
        /// With either communication license, the tab follows the CommunicationTabVisible setting
        /// under System/Settings/, and it is hidden when the setting is absent or the container is
        /// null. With neither license, the tab is always shown.
        /// </summary>
        protected void SetCommunicationTabVisible()
        {
            if (FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.CommunicationDocumentation) || FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.CommunicationEPos))
            {
                IPropertyContainer container = PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("System/Settings/"), false);

                if (container != null)
                {
                    _UIservice.GetTab("ribbon.communication").Visible = container.GetBoolean("CommunicationTabVisible", false);
                }
                else
                {
                    _UIservice.GetTab("ribbon.communication").Visible = false;
                }
            }
            else
            {
                _UIservice.GetTab("ribbon.communication").Visible = true;
            }
        }

        protected void SetPrivateVisible(bool visible)
        {
            _UIservice.GetGroup("ribbon.billing.privat", "ribbon.billing").Visible = visible;
            _UIservice["General.Accounting.Private"].Visible = visible;
            _UIservice["General.Accounting.PVS"].Visible = visible;
            _UIservice["General.Accounting.Dunning"].Visible = visible;
        }

        /// <summary>
        /// With no current patient, the prescriptions command keeps its current enabled state. A
        /// patient without a KVK disables it, and otherwise the Schein and insurance check below
        /// decides.
        /// </summary>
        protected void ProcessKVKModes()
        {
            if (_PatientRecordService.CurrentPatient != null )
            {               
                KVK kvk = _PatientRecordService.CurrentPatient.GetKvk() as KVK;
                if (kvk != null)
                {
                    // True when a current Schein exists whose type is not one of those listed, or
                    // when no Schein exists and the patient's insurance type is not PKV. Example:
                    // a Schein of type Privat gives false, while no Schein and a non-PKV patient
                    // gives true.
                    var patientHasPkv = !(_SMService.CurrentSchein == null || _SMService.CurrentSchein.ScheinType == Beo.ScheinManagement.ScheinType.AmbulanteBehandlung || _SMService.CurrentSchein.ScheinType == Beo.ScheinManagement.ScheinType.Privat ||
                                         _SMService.CurrentSchein.ScheinType == Beo.ScheinManagement.ScheinType.PrivatRezept || _SMService.CurrentSchein.ScheinType == Beo.ScheinManagement.ScheinType.KVHausbesuch ||
                                         (_SMService.CurrentSchein.ScheinType == Beo.ScheinManagement.ScheinType.KvReSchein))  ||
                                         ((_SMService.CurrentSchein == null) && 
                                          (_PatientRecordService.CurrentPatient != null && _PatientRecordService.CurrentPatient.GetInsuranceType() != InsuranceTypes.PKV));
                    _UIservice["Patient.Recipes"].Enabled = patientHasPkv;
                }
                else
                {
                    _UIservice["Patient.Recipes"].Enabled = false;
                }
            }
        }

        private bool PatientHasPKV(Beo.PatientManagement.Patient patient)
        {
            KVK kvk = patient.GetKvk() as KVK;
            if (kvk != null)
            {
                if (kvk.InsuranceType == InsuranceTypes.PKV)
                    return true;
            }

            return false;
        }

    }
}
