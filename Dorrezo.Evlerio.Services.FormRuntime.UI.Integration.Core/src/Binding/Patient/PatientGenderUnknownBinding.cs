using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to data object for patients gender type unknown form element.
    /// </summary>
    public class PatientGenderUnknownBinding : BindingBase
    {
        /// <summary>
        /// The group name must be the same in all three gender bindings, so their radio buttons
        /// form one group. The value "U" identifies this button within that group.
        /// </summary>
        private const string _Group = "Gender";
        private const string _Value = "U";

        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/Gender/IsUnknown";	

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientGenderUnknownBinding()
            : base(BindingKey)
        {
            // This is a re-evaluated binding, so the checked state follows the patient whenever
            // the form is bound again.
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
            // Only GenderDef.None selects "unknown". Diverse is mapped onto both the male and the
            // female buttons, not onto this one.
            return new(patient.Gender == GenderDef.None, _Group, _Value);
        }
    }
}
