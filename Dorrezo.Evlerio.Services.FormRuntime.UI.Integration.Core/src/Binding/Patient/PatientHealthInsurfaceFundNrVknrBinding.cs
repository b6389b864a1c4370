using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding for form element containing the health insurance no (VKNR) value
    /// of the currently selected healthfund.
    /// </summary>
    public class PatientHealthInsurfaceFundNrVknrBinding : BindingBase
    {
        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/HealthInsuranceFundVk";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientHealthInsurfaceFundNrVknrBinding()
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
            Patient patient = context.Get<Patient>();

            // This reads patient.KVK directly, not GetKvk(), so the schein's card is never taken
            // into account. An empty VKNR leaves the element untouched.
            if (patient is not null && patient.KVK is not null && !string.IsNullOrEmpty(patient.KVK.VKNR))
                instance.Apply(patient.KVK.VKNR);
        }
    }
}
