using System;
using System.Globalization;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to data object for patients id form element.
    /// </summary>
    public class PatientIdBinding : BindingBase
    {
        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/Id";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientIdBinding()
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
            // The id is formatted with the invariant culture, so the digits do not depend on the
            // user's locale.
            Patient patient = context.Get<Patient>();
            if (patient is not null)
                instance.Apply(Convert.ToString(patient.PatientID, CultureInfo.InvariantCulture));
        }
    }
}
