using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to data object for patients surname form element.
    /// </summary>
    public class PatientSurenameBinding : BindingBase
    {
        /// <summary>
        /// Surnames longer than this are cut off, not wrapped.
        /// </summary>
        private const int MaxCharactersForBindingValue = 30;

        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/Surname";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientSurenameBinding()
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
            // An empty name leaves the element untouched.
            if (patient is not null && !string.IsNullOrEmpty(patient.Name))
                instance.Apply(TrimValueToKBVRestrictions(patient.Name));
        }

        private static string TrimValueToKBVRestrictions(string value)
        {
            // Example: a 35-character surname keeps its first 30 characters.
            if (!string.IsNullOrEmpty(value) && (value.Length > MaxCharactersForBindingValue))
            {
                value = value.Substring(0, MaxCharactersForBindingValue);
            }

            return value;
        }
    }
}
