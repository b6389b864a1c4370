/*
 * Fills a form field with a cost center number chosen by the patient's insurance card. It applies
 * only when both a cost center and a patient are in the context.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    public class MandatorNumberBinding : BindingBase
    {
        public const string BindingKey = "/Mandator/Number";

        public MandatorNumberBinding() : base(MandatorNumberBinding.BindingKey)
        {
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            var _costCenter = context.Get<CostCenterBase>();
            var _patient = context.Get<Patient>();

            if ((_costCenter != null) && (_patient != null))
            {
                instance.Apply(GetBindingResult(_costCenter, _patient));
            }
        }

        /// <summary>
        /// For a card with InsuranceType BG, the IKAbrechnungsnummer is returned as it is; for any
        /// other type, the BSNR is used if it has text. Without a card, or with an empty BSNR on a
        /// card that is not BG, the result is an empty string, and that empty string is still
        /// applied.
        /// </summary>
        private string GetBindingResult(CostCenterBase costCenter, Patient patient)
        {
            var result = string.Empty;

            var kvk = patient.GetKvk();
            if (kvk != null)
            {
                if (kvk.InsuranceType == InsuranceTypes.BG)
                {
                    result = costCenter.IKAbrechnungsnummer;
                }
                else if (!string.IsNullOrEmpty(costCenter.BSNR))
                {
                    result = costCenter.BSNR;
                }
            }
            return result;
        }
    }
}
