using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to data object for patients gender type female form element.
    /// </summary>
    public class PatientIsFemaleBinding : BindingBase
    {
        private const string _Group = "Gender";
        private const string _Value = "F";

        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/Gender/IsFemale";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientIsFemaleBinding()
            : base(BindingKey)
        {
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
            // Diverse selects both the female and the male buttons.
            RadioButtonBindingInfo info = new(patient.Gender == GenderDef.Female || patient.Gender == GenderDef.FemaleCorrespondingToBirthCertificate || patient.Gender == GenderDef.Diverse, _Group, _Value);
            return info;
        }
    }
}
