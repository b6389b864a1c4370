using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to data object for patients gender type male form element.
    /// </summary>
    public class PatientIsMaleBinding : BindingBase
    {
        private const string _Group = "Gender";
        private const string _Value = "M";

        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/Gender/IsMale";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientIsMaleBinding()
            : base(BindingKey)
        {
            // Re-evaluated on each bind, so the selection follows changes to the patient.
            IsOneTimeBinding = false;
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
                instance.Apply(GetBindingResult(patient));
        }

        private static RadioButtonBindingInfo GetBindingResult(Patient patient)
        {
            // Male or Diverse checks this button. Diverse checks the female button as well.
            return new(patient.Gender == GenderDef.Male || patient.Gender == GenderDef.Diverse, _Group, _Value);
        }
    }
}
