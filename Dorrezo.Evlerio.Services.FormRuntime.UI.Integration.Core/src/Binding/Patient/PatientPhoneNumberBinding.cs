using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to data object for patients phone number form element.
    /// </summary>
    public class PatientPhoneNumberBinding : BindingBase
    {
        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/PhoneNr";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientPhoneNumberBinding()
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

            // An empty private phone number leaves the element untouched instead of clearing it.
            if (patient is not null && !string.IsNullOrEmpty(patient.PhonePrivate))
                instance.Apply(patient.PhonePrivate);
        }
    }
}
