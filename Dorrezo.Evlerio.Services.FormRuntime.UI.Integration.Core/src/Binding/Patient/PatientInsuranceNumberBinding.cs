using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to data object for patients insurance number form element.
    /// </summary>
    public class PatientInsuranceNumberBinding : BindingBase
    {
        /// <summary>Unique binding key.</summary>    
        public const string BindingKey = "/Patient/InsuranceNumber";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientInsuranceNumberBinding()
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
            // The element is only updated when a patient is bound.
            Patient patient = context.Get<Patient>();

            if (patient is not null)
                instance.Apply(GetBindingResult(patient));
        }

        /// <summary>
        /// Always uses patient.KVK. With no card the result is empty, and a null MembershipID is
        /// passed on as it is.
        /// </summary>
        private static string GetBindingResult(Patient patient)
        {
            string outValue = string.Empty;

            if (patient.KVK is not null)
                outValue = patient.KVK.MembershipID;

            return outValue;
        }
    }
}
