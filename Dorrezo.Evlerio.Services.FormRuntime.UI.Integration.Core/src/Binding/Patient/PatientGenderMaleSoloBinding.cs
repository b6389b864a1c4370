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
    public class PatientGenderMaleSoloBinding : BindingBase
    {
        #region Public Properties

        /// <summary>
        /// Contains the Key to Identify this Binding.
        /// </summary>
        public const string BindingKey = "/Patient/Gender/IsMaleSolo";
        /// <summary>
        /// Group and value identify this radio button within the shared "Gender" group.
        /// </summary>
        private const string _Group = "Gender";
        private const string _Value = "M";

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientGenderMaleSoloBinding"/> class. 
        /// </summary>
        public PatientGenderMaleSoloBinding()
                : base(BindingKey)
        {
            // Rebinds on every pass instead of once, so a changed gender is reflected.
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
            // A missing patient applies nothing, and the button keeps its prior state.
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
            // Checked only when Gender is Male.
            return new RadioButtonBindingInfo(patient.Gender == Beo.PatientManagement.GenderDef.Male, _Group, _Value);
        }

        #endregion // Private Methods
    }
}
