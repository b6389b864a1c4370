/*
 * Builds a compact insurance status code for a form from the patient's card and the selected care
 * provider numbers. OnBind reads patient, cost center and both services from the context and
 * applies the code when patient and cost center exist.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding for form elemements related to the insurance policy state with additional patient data of a patient.
    /// </summary>
    public class PatientInsurancePolicyStateWithAdditionalBinding : BindingBase
    {
        private Patient _Patient;
        private CostCenterBase _CostCenter;
        private IScheinManagementService _ScheinMgntService;

        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/InsurancePolicyStateWithAdditional";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientInsurancePolicyStateWithAdditionalBinding()
            : base(BindingKey)
        {
        }

        /// <summary>
        /// Performs the binding operation
        /// </summary>
        /// <param name="instance">The instance to bind.</param>
        /// <param name="context">The binding context.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            _Patient = context.Get<Patient>();
            _CostCenter = context.Get<CostCenterBase>();
            _ScheinMgntService = context.Get<IScheinManagementService>();

            IUserManagementService userMgntService = context.Get<IUserManagementService>();

            if (_Patient is not null && _CostCenter is not null)
                instance.Apply(GetBindinResult(userMgntService));
        }

        private string GetBindinResult(IUserManagementService userMgntService)
        {
            string bindingValue = string.Empty;
            KVK kvk = _Patient.GetKvk();

            // Missing cards, foreign insurance cards and Private or IGeL Scheins leave the value
            // empty; a missing Schein service just skips the Schein check.
            if (kvk is not null && kvk.InsuranceType != InsuranceTypes.Auslänndische)
            {
                Schein schein = _ScheinMgntService?.GetValidScheinForCurrentQuarter();
                if (schein is PrivatSchein || schein is IGELSchein)
                    return bindingValue;

                // Only the first character of Versichertenstatus is used, and a null or empty
                // status contributes nothing, shortening the code by one character.
                string vers = kvk.Versichertenstatus;

                if (string.IsNullOrEmpty(vers))
                    vers = string.Empty;
                else if (vers.Length > 1)
                    vers = vers.Substring(0, 1);

                // Both group fields contribute their enum's numeric value, padded to two digits
                // when the code is assembled.
                string ptg = kvk.BesPersonengruppe != 0 ? ((int)(kvk.BesPersonengruppe)).ToString() : "0";

                string dmp = kvk.DmpKennzeichen != 0 ? ((int)kvk.DmpKennzeichen).ToString() : "0";

                // More than one selected care provider number sets the last digit to 1 instead of
                // 0.
                string[] mehrfachaufruf = userMgntService.SelectedCareProviderNumber.Value;
                bool isMehrfachaufruf = false;

                if (mehrfachaufruf.Length > 1)
                {
                    isMehrfachaufruf = true;
                }

                int vkStatus = 0;
                int flag = 0;
                bool isAsv = false;
                string wop = flag != 0 ? "1" : "0";

                string mp = "0";
                if (isMehrfachaufruf)
                    mp = "1";

                if (vkStatus != 0)
                    mp = "4";

                if (isAsv)
                    mp = "7";

                // Layout is status, two-digit group, two-digit DMP mark, one digit, one digit:
                // status "1000", group 4, DMP 0 and a single care provider give "1" + "04" + "00"
                // + "0" + "0" = "1040000".
                bindingValue = vers + ptg.PadLeft(2, '0') + dmp.PadLeft(2, '0') + wop + mp;
            }

            return bindingValue;
        }
    }
}
