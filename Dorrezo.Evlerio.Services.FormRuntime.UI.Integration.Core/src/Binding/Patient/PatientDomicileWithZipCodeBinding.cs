using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to build patient domicile form with zip code
    /// </summary>
    public class PatientDomicileWithZipCodeBinding : BindingBase
    {
        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/DomicileWithZipcode";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientDomicileWithZipCodeBinding()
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
            // Without a patient in the context nothing is applied, so the element keeps whatever
            // value it already had.
            Patient patient = context.Get<Patient>();

            if (patient is not null)
                instance.Apply(GetBindingResult(patient));
        }

        /// <summary>
        /// Asks for the city text at most 24 characters wide. The trailing Trim strips surrounding
        /// blanks, so a padded result does not leave spaces in the field.
        /// </summary>
        private static string GetBindingResult(Patient patient)
            => patient.GetCityforDynforms(true, 24).Trim();
    }
}
