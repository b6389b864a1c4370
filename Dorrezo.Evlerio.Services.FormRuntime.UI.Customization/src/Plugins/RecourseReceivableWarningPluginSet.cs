/*
 * Shows a warning about a missing proof of insurance when a page changes on any of the listed
 * prescription and referral forms. RegisterRecourseWarningPlugin attaches
 * CheckIfProofOfInsuranceExists to each form key at initialization. On every page change the
 * handler checks three things in turn: that the last opened form is a listed form opened from the
 * menu, that the current Schein is not a BG, IGeL or private one, and that Initialize found
 * patient, services and cost center. The services, patient, cost center and card found by
 * Initialize are kept in fields that the same handler call then reads.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility.Dsl;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// PluginSet to install the necessary plugins to trigger a warning on forms in case of recourse receivables.
    /// </summary>
    public class RecourseReceivableWarningPluginSet : FormPluginSet
    {
        /// <summary>
        /// Used twice: as the forms that get the page-changed plugin, and as the forms
        /// IsFormLoadedFromRibbon matches the last opened form against by UniqueName and ValidFrom.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys =
        {
               FormularDefinitions.Muster06,
               FormularDefinitions.Muster06Rev1,
               FormularDefinitions.Muster10,
               FormularDefinitions.Muster10Rev1,
               FormularDefinitions.Muster13,
               FormularDefinitions.Muster13Rev1,
               FormularDefinitions.Muster13Rev2,
               FormularDefinitions.Muster13Rev3,
               FormularDefinitions.Muster13Rev4,
               FormularDefinitions.Muster14,
               FormularDefinitions.Muster14Rev1,
               FormularDefinitions.Muster14Rev2,
               FormularDefinitions.Muster14Rev3,
               FormularDefinitions.Muster14Rev4,
               FormularDefinitions.Muster18,
               FormularDefinitions.Muster18Rev1,
               FormularDefinitions.Muster18Rev2,
               FormularDefinitions.Muster18Rev3,
               FormularDefinitions.Muster18Rev4,
               FormularDefinitions.Muster13Phys,
               FormularDefinitions.Muster13Podo,
               FormularDefinitions.Muster14Logo,
               FormularDefinitions.Muster18Ergo,
               FormularDefinitions.Muster39,
               FormularDefinitions.Muster39Rev2,
               FormularDefinitions.Muster39Rev3,
               FormularDefinitions.MusterBTMRezept,
               FormularDefinitions.MusterBTMRezept_Rev1,
               FormularDefinitions.MusterKVRezept,
               FormularDefinitions.MusterKVRezept_Rev1,
               FormularDefinitions.MusterKVRezept_Rev2
        };

        /// <summary>
        /// These five fields are overwritten by Initialize on each page change and read right
        /// afterwards in the same handler call.
        /// </summary>
        private IPatientManagementService _PmService;
        private IScheinManagementService _SmService;
        private Patient _Patient;
        private CostCenterBase _CostCenter;
        private KVK _Kvk;

        /// <summary>
        /// Initializes the <see cref="RecourseReceivableWarningPluginSet" />.
        /// </summary>
        /// <param name="formService">
        /// The form factory service to initialize with.
        /// </param>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            this.RegisterRecourseWarningPlugin(formService);

            base.OnInitialize(formService);
        }

        private void RegisterRecourseWarningPlugin(IFormFactoryService formService)
        {
            foreach (var key in _FormKeys)
            {
                // A separate plugin instance is built for each key, and all of them point at the
                // same handler on this instance.
                var checkKvk = At.FormPageChangedPluginPoint().Plugin(this.CheckIfProofOfInsuranceExists);
                formService.CachePlugin(key, checkKvk);
            }
        }

        private void CheckIfProofOfInsuranceExists(PageChangedEventArgs args)
        {
            // A new dialog service is created for each page change; it is only used when a warning
            // has to be shown.
            IMessageDialogService messageService = new MessageDialogService();

            if (IsFormLoadedFromRibbon())
            {
                var schein = args.BindingContext.Get<Schein>();
                // These three Schein types skip every warning below, including the one for a
                // missing card.
                var isUndocumentedScheinArt = (schein is BGSchein || schein is IGELSchein || schein is PrivatSchein);

                // Initialize is the left operand, so it runs and refreshes the fields even when
                // the Schein type is one that is skipped.
                if (this.Initialize(args) && !isUndocumentedScheinArt)
                {
                    if (_Kvk != null)
                    {
                        // A card that exists counts as missing only when both LastRead and
                        // ApprovalDate are null; either one alone suppresses the warning.
                        var kvkVorhanden = _Kvk.LastRead != null;
                        var pinVorhanden = _Kvk.ApprovalDate != null;
                        if (!kvkVorhanden && !pinVorhanden)
                        {
                            // The general warning is used when the Schein service's current
                            // quarter equals the quarter of today's date; otherwise the message
                            // names today's quarter.
                            if (_SmService.GetCurrentQuarter() == _SmService.GetQuarter(System.DateTime.Now.Date))
                            {
                                messageService.OkWarning(SR.Caption_Warning, SR.RecourseReceivableWarning_current);
                            }
                            else
                            {
                                // The two format arguments are the quarter value's part above and
                                // below 10000: for example 32024 gives 32024 / 10000 = 3 and 32024
                                // % 10000 = 2024.
                                var quarter = _SmService.GetQuarter(System.DateTime.Now.Date);
                                messageService.OkWarning(
                                    SR.Caption_Warning, 
                                    string.Format(SR.RecourseReceivableWarning_explicit, quarter / 10000, quarter % 10000),
                                    AppRuntime.MainWindow);
                            }
                        }
                    }  
                
                    // A null card is only reached here, since the block above needs a card; so a
                    // patient without any card gets the general warning.
                    if (_Kvk == null)
                    {
                        messageService.OkWarning(SR.Caption_Warning, SR.RecourseReceivableWarning_current);
                    }
                }    
            }
        }

        private static bool IsFormLoadedFromRibbon()
        {
            // LastOpenedForm may be null, and then no key matches and the method returns false.
            var formInfo = Client.Services.ServiceManager.GetService<IFormInfoService>().LastOpenedForm;
            foreach (var item in _FormKeys)
            {
                if (formInfo != null && formInfo.UniqueName.Equals(item.UniqueName) && formInfo.ValidFrom.Equals(item.ValidFrom))
                {
                    // The first key that matches by name and ValidFrom decides the result; forms
                    // that are not in the list give false.
                    return formInfo.IsLoadedFromMenu;
                }
            }
            return false;
        }

        private bool Initialize(PageChangedEventArgs args)
        {
            _PmService = Client.Services.ServiceManager.GetService<IPatientManagementService>();
            _SmService = args.BindingContext.Get<IScheinManagementService>();
            _Patient = args.BindingContext.Get<Patient>();
            var userService = Client.Services.ServiceManager.GetService<IUserManagementService>();
            _CostCenter = userService.GetSelectedCostCenter();

            // When patient or service is null the card is not refreshed, but then Initialize
            // returns false and the card is not read.
            if (_Patient != null && _PmService != null)
            {
                _Kvk = _Patient.GetKvk();
            }

            // True only when all four lookups succeeded; the card itself may still be null and is
            // checked by the caller.
            return _Patient != null
                && _SmService != null
                && _PmService != null
                && _CostCenter != null;
        }
    }
}
