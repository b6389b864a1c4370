using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding to data object for patients insurance policy state form element.
    /// </summary>
    public class PatientPolicyStateBinding : BindingBase
    {
        private IScheinManagementService _SmService;
        private Schein _Schein;

        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/InsurancePolicyState";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientPolicyStateBinding()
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

            _SmService = context.Get<IScheinManagementService>();
            _Schein = context.Get<Schein>();

            if (_Schein is null && _SmService is not null)
            {
                _Schein = _SmService.CurrentSchein;
            }
            // A BG schein prints the status even for a private patient.
            bool isBgPatient = _Schein is BGSchein;

            // With no card, or an empty status, the element is left as it is.
            if (patient is not null && (!patient.IsPrivatePatient || isBgPatient) && patient.GetKvk() is not null && !string.IsNullOrEmpty(patient.GetKvk().Versichertenstatus))
            {
                // Only the first character of the status is printed.
                string versStatus = patient.GetKvk().Versichertenstatus;
                if (!string.IsNullOrEmpty(versStatus))
                    if (versStatus.Length > 1)
                        versStatus = versStatus.Substring(0, 1);

                instance.Apply(versStatus);
            }
        }
    }
}
