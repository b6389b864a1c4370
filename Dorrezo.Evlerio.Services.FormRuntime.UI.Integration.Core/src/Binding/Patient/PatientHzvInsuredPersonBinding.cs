namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using System;
    using System.Globalization;
    using System.Text;

    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client.Services;
    using BindingBase = Dorrezo.Fxr.Foundation.BindingBase;
    using BindingContext = Dorrezo.Fxr.Foundation.BindingContext;
    using IBindable = Dorrezo.Fxr.Foundation.IBindable;

    /// <summary>
    /// PatientHzVersichertenBinding
    /// </summary>
    [ExcludeFromCodeCoverage("This is an 'Empty' BindingClass with only 'Empty' class name and binding key errors.")]
    public class PatientHzvInsuredPersonBinding : BindingBase
    {
        #region Public Properties

        private const string BindingKey = "/Patient/HzvVersicherter";

        #endregion // Public Properties

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientHzvInsuredPersonBinding"/> class. 
        /// </summary>
        public PatientHzvInsuredPersonBinding()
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
            // The service is passed on, but GetBindingResult does not use it.
            var patient = context.Get<Patient>();
            var patGmtService = context.Get<IPatientManagementService>();
            if (patient != null)
            {
                instance.Apply(GetBindingResult(patient, patGmtService));
            }
        }

        /// <summary>
        /// Generates the value of this binding.
        /// </summary>
        /// <returns>
        /// Returns name, first name, birthday, zip code and membership id of the insured person.
        /// </returns>
        private static string GetBindingResult(Patient patient, IPatientManagementService service)
        {
            var result = new StringBuilder();
            result.Append(patient.Name).Append(", ");
            result.Append(patient.FirstName).Append(", ");
            result.Append(GetPatientBirthdate(patient)).Append(", ");
            result.Append(patient.ZipCode).Append(", ");
            result.Append(patient.KVK?.MembershipID);

            // Above 65 characters, the excess is cut from the end of the first name. Example: 70
            // characters with a 10-letter first name keeps 5 letters. If the excess is at least as
            // long as the first name, it is kept whole and the line stays over 65.
            if (result.ToString().Length > 65)
            {
                var cutNumber = result.ToString().Length - 65;
                result.Remove(0, result.Length);
                result.Append(patient.Name).Append(", ");
                result.Append(patient.FirstName.Length - cutNumber > 0 ? patient.FirstName.Substring(0, patient.FirstName.Length - cutNumber) : patient.FirstName);
                result.Append(", ");
                // This rebuilt line uses FormattedBirthDateYY instead of GetPatientBirthdate, so
                // the date format may differ from the first attempt.
                result.Append(patient.FormattedBirthDateYY).Append(", ");
                result.Append(patient.ZipCode).Append(", ");
                result.Append(patient.KVK?.MembershipID);
            }

            return result.ToString();
        }

        /// <summary>
        /// Gets the patient birthDate as dd.mm.yy
        /// </summary>
        /// <param name="patient"> The patient.</param>
        /// <returns> Patient birthday in formatted dd.mm.yy</returns>
        private static string GetPatientBirthdate(Patient patient)
        {
            DateTime? birthday = null;

            //// Format DDMMYYYY -> DD.MM.YY
            string result = patient.BirthDate ?? string.Empty;
            // An 8-character "DDMMYYYY" such as "24121980" becomes "24.12" and then "24.12.80".
            // Shorter strings are kept as they are.
            if (result.Length >= 8)
            {
                result = result.Substring(0, result.Length - 4);

                //// Insert the separators after day and month.
                result = result.Insert(2, ".");
                result = result.Insert(5, ".");

                //// Get 2-year 'YY' at the end
                result += patient.BirthDate.Substring(patient.BirthDate.Length - 2);
            }

            // A parsed date, if there is one, overrides the string-sliced result above and is
            // formatted culture-independently as dd.MM.yy.
            if (patient.BirthDayAsDateTime.HasValue)
            {
                birthday = patient.BirthDayAsDateTime;
            }
            else
            {
                var dateTime = DateTime.MinValue;
                // TryParse uses the current culture, so a digits-only string like "24121980"
                // usually fails to parse and the sliced result is kept.
                if (!string.IsNullOrEmpty(patient.BirthDate) && DateTime.TryParse(patient.BirthDate, out dateTime))
                {
                    birthday = dateTime;
                }
            }

            if (birthday.HasValue)
            {
                result = birthday.Value.ToString(@"dd.MM.yy", CultureInfo.InvariantCulture).Trim();
            }

            return result;
        }

        #endregion
    }
}
