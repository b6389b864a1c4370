using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to data object for patients street form element.
    /// </summary>    
    public class PatientStreetBinding : BindingBase
    {
        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/Street";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientStreetBinding()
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
            if (patient is not null)
            {
                // The street text is limited to 30 characters and applied without trimming.
                string bindingResult = patient.GetStreetAddressForDynForms(true, 30);
                instance.Apply(bindingResult);
            }
        }
    }
}
