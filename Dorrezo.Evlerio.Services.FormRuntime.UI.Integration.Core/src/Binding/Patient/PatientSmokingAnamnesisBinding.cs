/*
 * Maps the patient's smoking anamnesis to the German text printed on a form.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to data object for patients smoking anamnesis form element.
    /// </summary>
    public class PatientSmokingAnamnesisBinding : BindingBase
    {
        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/SmokingAnamnesis";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientSmokingAnamnesisBinding()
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

            // A missing patient means Apply is not called at all, whereas an unknown value still
            // applies an empty string.
            if (patient is not null)
                instance.Apply(GetBindingResult(patient));
        }

        private static string GetBindingResult(Patient patient)
        {
            string result = string.Empty;

            // Enum.IsDefined filters out numeric values with no named member, which skip the
            // switch and return empty.
            if (Enum.IsDefined(typeof(SmokingAnamnesis), patient.SmokingAnamnesis))
                switch (patient.SmokingAnamnesis)
                {
                    // Unbekannt prints "Keine Angabe"; the other three named cases print their own
                    // German text, with Ex_Raucher written with a hyphen.
                    case SmokingAnamnesis.Unbekannt:
                        result = "Keine Angabe";
                        break;

                    case SmokingAnamnesis.Raucher:
                        result = "Raucher";
                        break;

                    case SmokingAnamnesis.Ex_Raucher:
                        result = "Ex-Raucher";
                        break;

                    case SmokingAnamnesis.Nichtraucher:
                        result = "Nichtraucher";
                        break;

                    // Any other named member reaching the switch also yields an empty string.
                    default:
                        result = string.Empty;
                        break;
                }

            return result;
        }
    }
}
