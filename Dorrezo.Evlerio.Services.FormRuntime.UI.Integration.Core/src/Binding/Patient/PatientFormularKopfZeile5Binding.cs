namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using System.Globalization;
    using System.Text;

    using Dorrezo.Fxr.Foundation;

    /// <summary>
    /// Provides the 5th row for Patient Data in the form header.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The Binding provides the address of the patient like this:
    /// <code>CITYADRESS_LEFT[x(24)] KVK_EXPIRATIONDATE[MM\/yy]</code>.
    /// </para>
    /// </remarks>
    public class PatientFormularKopfZeile5Binding : BindingBase
    {
        /// <summary>
        /// Contains the Key to Identify this Binding.
        /// </summary>
        public const string BindingKey = "/Patient/FormularKopfZeile5";

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientFormularKopfZeile5Binding"/> class.
        /// </summary>
        public PatientFormularKopfZeile5Binding()
            : base(PatientFormularKopfZeile5Binding.BindingKey)
        {
        }

        /// <summary>
        /// Executes as part of resolving/binding <see cref="IToken"/> instances to actual values
        /// using the provided <see cref="BindingContext"/>. This method is expected to interrogate
        /// the binding context to produce a new derivative binding value. The value is then applied
        /// to the specified <see cref="IBindable"/> instance.
        /// </summary>
        /// <param name="instance">The binding element to apply the result of the binding operation.</param>
        /// <param name="context">The context for the operation including any associated passthrough data.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            instance.Apply(this.GetBindingResult(context));
        }

        /// <summary>
        /// Generates the value of this binding.
        /// </summary>
        /// <param name="context">The context that contains the data for this binding.</param>
        /// <returns>
        /// Returns the address of the patient.
        /// </returns>
        private string GetBindingResult(BindingContext context)
        {
            // Initialize with blanks for data-missing case.
            var patient = context.Get<Beo.PatientManagement.Patient>();
            string cityAdress = null;
            string expirationDate = null;

            if (patient != null)
            {
                // Special forms with official data use the official city; other forms use the
                // alternate city. Both are asked for at most 24 characters.
                cityAdress = context.IsSpecialFormWithOfficialData ? patient.GetCityforDynforms(isUdt: true, maxlength: 24) : patient.GetAlternateCityforDynforms(isUdt: true, maxlength: 24);
                var kvk = patient.GetKvk();
                if (kvk != null)
                {
                    if (kvk.ValidUntil.HasValue)
                    {
                        // The expiry is printed as month and year, "MM/yy", for example "03/27",
                        // which is 5 characters.
                        expirationDate = kvk.ValidUntil.Value.ToString(@"MM\/yy", CultureInfo.CurrentCulture);
                    }
                }
            }

            // A whitespace-only city counts as missing and becomes 24 blanks.
            if (string.IsNullOrWhiteSpace(cityAdress))
            {
                cityAdress = new string(' ', 24); // [X(24)]
            }

            if (string.IsNullOrWhiteSpace(expirationDate))
            {
                expirationDate = new string(' ', 5); // [X(5)]
            }

            var builder = new StringBuilder();
            // The city is forced to exactly 24 characters, so the expiry date always starts at the
            // 26th column.
            if (cityAdress.Length > 24)
            {
                builder.Append(cityAdress.Substring(0, 24)); // [X(24)]
            }
            else
            {
                builder.Append(cityAdress.PadRight(24, ' ')); // [X(24)]
            }

            builder.Append(" ");
            builder.Append(expirationDate);
            return builder.ToString();
        }
    }
}
