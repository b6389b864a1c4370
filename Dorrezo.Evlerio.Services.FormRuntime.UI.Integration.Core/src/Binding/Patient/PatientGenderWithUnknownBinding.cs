namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding;
    using BindingBase = Dorrezo.Fxr.Foundation.BindingBase;
    using BindingContext = Dorrezo.Fxr.Foundation.BindingContext;
    using IBindable = Dorrezo.Fxr.Foundation.IBindable;

    /// <summary>
    /// PatientGender Binding which returns a flag about the gender of the patient.
    /// If the gender is unknown, the flag "U" is returned.
    /// </summary>
    /// <remarks>
    /// This binding should be used if the binding group is divers, male, female and uncertain.
    /// </remarks>
    [ExcludeFromCodeCoverage("This is an 'Empty' BindingClass with only 'Empty' class name and binding key errors.")]
    public class PatientGenderWithUnknownBinding : BindingBase
    {
        #region Public Properties

        /// <summary>
        /// Contains the Key to Identify this Binding.
        /// </summary>
        public const string BindingKey = "/Patient/Gender/GenderWithUnknownBinding";

        #endregion // Public Properties

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientGenderWithUnknownBinding"/> class.
        /// </summary>
        public PatientGenderWithUnknownBinding()
                : base(BindingKey)
        {
        }

        #endregion // Public Constructors

        #region Protected Methods

        /// <summary>
        /// <see cref="BindingBase.OnBind"/>
        /// </summary>
        /// <param name="instance">instance which implements the sink interface.</param>
        /// <param name="context">service provider results on a conditional look up.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            var patient = context.Get<Beo.PatientManagement.Patient>();
            // Without a patient no value is applied at all, which is different from applying an
            // empty string.
            if (patient != null)
            {
                instance.Apply(GetBindingResult(patient));
            }
        }

        #endregion // Protected Methods

        #region Private Methods

        /// <summary>
        /// Generates the value of this binding.
        /// </summary>
        /// <param name="patient">the patient to be evaluated.</param>
        /// <returns>Returns the gender of the patient.</returns>
        private static string GetBindingResult(Beo.PatientManagement.Patient patient)
        {
            switch (patient.Gender)
            {
                case GenderDef.Male:
                    return "M";

                case GenderDef.Female:
                    // Female is written as "W", not "F"; the radio binding for Female uses "F", so
                    // the two codes are not interchangeable.
                    return "W";

                case GenderDef.Undefined:
                    return "X";
                case GenderDef.Diverse:
                    return "D";
                case GenderDef.Unknown:
                    return "U";
                // Any other enum value yields an empty string, so no choice in the group matches.
                default:
                    return string.Empty;
            }
        }

        #endregion // Private Methods
    }
}
