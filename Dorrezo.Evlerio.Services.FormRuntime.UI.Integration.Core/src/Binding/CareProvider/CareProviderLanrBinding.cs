/*
 * Fills a form field with the care provider's number, but only for a patient who is not private or
 * when the current Schein is a BGSchein. The number comes from the first entry of the care
 * provider's own number list. If that entry is missing, it comes from the number selected in the
 * user management service. If neither has text, the field receives an empty string.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider
{
    using Dorrezo.Evlerio.Security;
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    public class CareProviderLanrBinding : BindingBase
    {
        public const string BindingKey = "/CareProvider/Number";

        /// <summary>
        /// Both fields are overwritten on every OnBind call and are read only within that call.
        /// </summary>
        private IScheinManagementService _SmService;
        private Schein _Schein;

        public CareProviderLanrBinding() : base(CareProviderLanrBinding.BindingKey)
        {
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            IUserManagementService _UserMgntService = context.Get<IUserManagementService>();
            Patient _Patient = context.Get<Patient>();
            CareProvider _CareProvider = context.Get<CareProvider>();

            _SmService = context.Get<IScheinManagementService>();
            _Schein = context.Get<Schein>();
            // A Schein passed in the context wins, and the service's current Schein is used only
            // without one. If both are missing, _Schein stays null and isBGSchein is false.
            if (_Schein == null && _SmService != null)
            {
                _Schein = _SmService.CurrentSchein;
            }
            bool isBGSchein = _Schein is BGSchein;

            // A BGSchein applies the number even when the patient is private or absent; otherwise
            // a patient who is not private is required. When neither holds, nothing is applied.
            if ((_Patient != null && !_Patient.IsPrivatePatient) || isBGSchein)
            {
                instance.Apply<string>(GetBindingResult(_UserMgntService, _CareProvider));
            }
        }

        /// <summary>
        /// The care provider's list is checked first, so a first entry there that has text always
        /// wins over the user's selected number.
        /// </summary>
        internal static string GetBindingResult(IUserManagementService userMgntService, CareProvider careProvider)
        {
            if (IsCareProviderLanrAvailable(careProvider))
            {
                return careProvider.CareProviderNumbers.Items[0];
            }
            else if (IsSelectedCareProviderLanrAvailable(userMgntService))
            {
                return userMgntService.SelectedCareProviderNumber.Value[0];
            }
            return string.Empty;
        }

        internal static bool IsSelectedCareProviderLanrAvailable(IUserManagementService userMgntService)
        {
            if (userMgntService != null)
            {
                return !string.IsNullOrEmpty(userMgntService.SelectedCareProviderNumber.Value[0]);
            }
            return false;
        }

        /// <summary>
        /// The checks run left to right and stop at the first false one, so a null provider, a null
        /// list, an empty list or an empty first entry each return false before any indexing
        /// happens.
        /// </summary>
        internal static bool IsCareProviderLanrAvailable(CareProvider careProvider)
        {
            return careProvider != null
                && careProvider.CareProviderNumbers.Items != null
                && careProvider.CareProviderNumbers.Items.Count > 0
                && !string.IsNullOrEmpty(careProvider.CareProviderNumbers.Items[0]);
        }
    }
}
