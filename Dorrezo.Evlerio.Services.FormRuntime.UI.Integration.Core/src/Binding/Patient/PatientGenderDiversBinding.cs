namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding;
    using BindingBase = Dorrezo.Fxr.Foundation.BindingBase;
    using BindingContext = Dorrezo.Fxr.Foundation.BindingContext;
    using IBindable = Dorrezo.Fxr.Foundation.IBindable;
    using Dorrezo.Fxr.Elements;

    /// <summary>
    /// PatientGenderBinding
    /// </summary>
    [ExcludeFromCodeCoverage("This is an 'Empty' BindingClass with only 'Empty' class name and binding key errors.")]
    public class PatientGenderDiversBinding : BindingBase
    {
        #region Public Properties

        /// <summary>
        /// Contains the Key to Identify this Binding.
        /// </summary>
        public const string BindingKey = "/Patient/Gender/IsDivers";
        /// <summary>
        /// Group and value identify this radio button within the shared "Gender" group, next to the
        /// M, F and X buttons.
        /// </summary>
        private const string _Group = "Gender";
        private const string _Value = "D";

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientGenderDiversBinding"/> class. 
        /// </summary>
        public PatientGenderDiversBinding()
                : base(BindingKey)
        {
            // Rebinds on every pass, so the selection follows later changes to the patient's
            // gender.
            IsOneTimeBinding = false;
        }

        #endregion // Public Constructors

        #region Protected Methods

        /// <summary>
        /// Assign the <see ref="BindingContext"/> to the <see ref="IBindable"/> instance.
        /// </summary>
        /// <param name="instance">The editor control.</param>
        /// <param name="context">The context for the operation including any associated passthrough data.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            var patient = context.Get<Beo.PatientManagement.Patient>();
            // Without a patient nothing is applied, so the button keeps whatever state it had.
            if (patient != null)
            {
                instance.Apply(GetBindingResult(patient));
            }
        }

        #endregion // Protected Methods

        #region Private Methods

        /// <summary>
        /// Generates the RadioButtonBilndingInfo of this binding.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <returns>The RadioButtonBindingInfo.</returns>
        private static RadioButtonBindingInfo GetBindingResult(Beo.PatientManagement.Patient patient)
        {
            // Selected only for Diverse; every other gender leaves this button unchecked.
            return new RadioButtonBindingInfo(patient.Gender == Beo.PatientManagement.GenderDef.Diverse, _Group, _Value);
        }

        #endregion
    }
}
