namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;

    /// <summary>
    /// Provides the selection state of the Radio Button Group in Dynforms
    /// which decides wheter a LAE with employment or without employment is beeing created.
    /// </summary>
    public class PatientIsEmployedBinding : BindingBase
    {
        #region Private Constants

        /// <summary>
        /// Contains the Key to Identify this Binding.
        /// </summary>
        private const string BindingKey = @"/Patient/Employed/Yes";
        private const string Group = "Employed";
        private const string Value = "Yes";

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientIsEmployedBinding"/> class. 
        /// </summary>
        public PatientIsEmployedBinding()
            : base(BindingKey)
        {
            // Rebinds on every pass so the choice follows the stored employment state.
            IsOneTimeBinding = false;
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Assign the <see ref="BindingContext"/> to the <see ref="IBindable"/> instance.
        /// </summary>
        /// <param name="instance">The editor control.</param>
        /// <param name="context">The context for the operation including any associated passthrough data.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            var patientService = context.Get<IPatientManagementService>();
            var patient = context.Get<Patient>();

            // Both the service and the patient are required; otherwise nothing is applied and the
            // button keeps its state.
            if (patientService.IsNotNull() && patient.IsNotNull())
            {
                instance.Apply(GetBindingResult(patientService, patient));
            }
        }
        #endregion

        #region Private Methods
        private static RadioButtonBindingInfo GetBindingResult(IPatientManagementService service, Patient patient)
        {
            EmploymentState employmentState = service.GetEmploymentStateOfPatient(patient.PatientID);
            // Null state or an unset Employed flag counts as not employed, so "Yes" stays
            // unchecked.
            bool checkedTest = employmentState != null && employmentState.Employed.HasValue ? employmentState.Employed.Value : false;
            return new RadioButtonBindingInfo(checkedTest, Group, Value);
        }

        #endregion
    }
}
