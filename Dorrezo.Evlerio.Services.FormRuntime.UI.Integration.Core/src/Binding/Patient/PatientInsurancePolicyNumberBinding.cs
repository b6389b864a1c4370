/*
 * Produces the insurance membership number for a form. Initialize stores patient, cost center and
 * Schein service from the context and succeeds only when all three exist; GetBindingResult relies
 * on those fields, so it must run only after Initialize returned true.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding for form elemements related to the insurance policy number of a patient.
    /// </summary>
    public class PatientInsurancePolicyNumberBinding : BindingBase
    {
        private Patient _Patient;
        private CostCenterBase _CostCenter;
        private IScheinManagementService _ScheinMgntService;

        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/InsurancePolicyNumber";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientInsurancePolicyNumberBinding()
            : base(BindingKey)
        {
        }

        /// <summary>
        /// Performs the select operation
        /// </summary>
        /// <param name="instance">The instance to bind.</param>
        /// <param name="context">The binding context.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            if (Initialize(context))
                instance.Apply(GetBindingResult());
        }

        internal bool Initialize(BindingContext context)
        {
            _Patient = context.Get<Patient>();
            _CostCenter = context.Get<CostCenterBase>();
            _ScheinMgntService = context.Get<IScheinManagementService>();

            return _Patient is not null && _CostCenter is not null && _ScheinMgntService is not null;
        }

        internal string GetBindingResult()
        {
            string outValue = string.Empty;
            KVK kvk = _Patient.GetKvk();
            // The Schein always comes from the current quarter's valid Schein, never from the
            // context.
            Schein schein = _ScheinMgntService.GetValidScheinForCurrentQuarter();

            if (kvk is not null)
            {
                // Private and IGeL Scheins give an empty value unless the card is a foreign
                // insurance.
                if (schein is PrivatSchein || schein is IGELSchein)
                    if (kvk.InsuranceType != InsuranceTypes.Auslänndische)
                        return outValue;

                // A card with a LastRead value prints its MembershipID directly.
                if (kvk.LastRead is not null)
                    outValue = kvk.MembershipID;
                else
                {
                    // Otherwise the current SKT additional data is preferred, passed to SaveTrim
                    // with a limit of 12 (2 * 6); only when it is empty does the card's
                    // MembershipID serve as fallback, and with neither the value stays empty.
                    string sktTemp = _ScheinMgntService.GetCurrentSktZusatzangaben();

                    if (!string.IsNullOrEmpty(sktTemp))
                        outValue = StringHelper.SaveTrim(sktTemp, 2 * 6);
                    else if (!string.IsNullOrEmpty(kvk.MembershipID))
                        outValue = kvk.MembershipID;
                }
            }

            // No card at all also yields an empty string.
            return outValue;
        }
    }
}
