namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding;
    using BindingBase = Dorrezo.Fxr.Foundation.BindingBase;
    using BindingContext = Dorrezo.Fxr.Foundation.BindingContext;
    using IBindable = Dorrezo.Fxr.Foundation.IBindable;

    /// <summary>
    /// PatientGenderBinding
    /// </summary>
    [ExcludeFromCodeCoverage("This is an 'Empty' BindingClass with only 'Empty' class name and binding key errors.")]
    public class PatientGenderBinding : BindingBase
    {
        #region Public Properties

        /// <summary>
        /// Contains the Key to Identify this Binding.
        /// </summary>
        public const string BindingKey = "/Patient/Gender/GenderBinding";

        #endregion // Public Properties

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientGenderBinding"/> class.
        /// </summary>
        public PatientGenderBinding()
                : base(BindingKey)
        {
        }

        #endregion // Public Constructors

        #region Protected Methods

        /// <summary>
        /// OnBind
        /// </summary>
        /// <param name="instance">instance which implements the sink interface.</param>
        /// <param name="context">service provider results on a conditional look up.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            var patient = context.Get<Patient>();
            if (patient != null)
            {
                instance.Apply(GetBindingResult(patient));
            }
        }

        #endregion // Public Methods

        #region Private Methods

        /// <summary>
        /// GetBindingResult.
        /// </summary>
        /// <param name="patient"> The patient.</param>
        /// <returns> Male, Female, Undefined, Diverse.</returns>
        private static string GetBindingResult(Patient patient)
        {
            switch (patient.Gender)
            {
                case GenderDef.Male:
                    return "M";

                case GenderDef.Female:
                    // Female is written as "W". Unknown falls to the default and yields an empty
                    // string, unlike the with-unknown binding, which returns "U".
                    return "W";

                case GenderDef.Undefined:
                    return "X";

                case GenderDef.Diverse:
                    return "D";
                default:
                    return string.Empty;
            }
        }

        #endregion // Private Methods
    }
}
