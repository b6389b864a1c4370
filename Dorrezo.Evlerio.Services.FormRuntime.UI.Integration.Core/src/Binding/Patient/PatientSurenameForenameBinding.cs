using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to data object for patients surname forename form element.
    /// </summary>
    public class PatientSurenameForenameBinding : BindingBase
    {
        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/SurenameForename";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientSurenameForenameBinding()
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

            if(patient is not null)
            {
                // Applied as the patient object supplies it, with no length limit or trimming.
                string bindingResult = patient.NameFirstname;
                instance.Apply(bindingResult);
            }   
        }
    }
}
