namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    #region Using Directives

    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Fxr.Foundation;
    using System.Text;

    #endregion

    /// <summary>
    /// PatientHzVersichertenDatenBinding
    /// </summary>
    [ExcludeFromCodeCoverage("This is an 'Empty' BindingClass with only 'Empty' class name and binding key errors.")]
    public class PatientHzvInsuredDataPersonBinding : BindingBase
    {
        #region Public Properties

        private const string BindingKey = "/Patient/HzvVersicherterDaten";

        #endregion // Public Properties 

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientHzvInsuredDataPersonBinding"/> class. 
        /// </summary>
        public PatientHzvInsuredDataPersonBinding()
                : base(BindingKey)
        {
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
            // Nothing is applied without a patient.
            var patient = context.Get<Patient>();            
            if (patient != null)
            {
                instance.Apply(GetBindingResult(patient));
            }

        }

        /// <summary>
        /// Generates the value of this binding.
        /// </summary>
        /// <returns>
        /// Returns name, first name, membership id, zip code and city of the insured person.
        /// </returns>
        private static string GetBindingResult(Patient patient)
        {
            // Fields are joined with ", " and nothing is cut to a length; a missing
            // patient.KVK leaves the membership id empty.
            var result = new StringBuilder();            
            result.Append(patient.Name).Append(", ");
            result.Append(patient.FirstName).Append(", ");
            result.Append(patient.KVK?.MembershipID).Append(", ");
            result.Append(patient.ZipCode).Append(", ");
            result.Append(patient.City);

            return result.ToString();
        }

        #endregion // Protected Methods
    }
}
