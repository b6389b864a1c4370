using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to data object for patients forename form element.
    /// </summary>    
    public class PatientForenameBinding : BindingBase
    {
        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/Forename";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientForenameBinding()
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
            // When no patient is bound, the element is left untouched instead of being set to
            // empty.
            Patient patient = context.Get<Patient>();

            if (patient is not null)
            {
                // Joins title, first name, name affix and prefix word with single spaces, limited
                // to 21 characters. Any leading or trailing blanks from empty parts are then
                // removed by the Trim below.
                string bindingResult = StringHelper.CombineAndTrim(" ", 21, patient.Title, patient.FirstName, patient.NameAffix, patient.VorsatzWort);
                instance.Apply(bindingResult.Trim());
            }
        }
    }
}
