namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using System.Text;

    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
    using Dorrezo.Fxr.Foundation;

    /// <summary>
    /// Provides the 3rd row for Patient Data in the form header.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The Binding provides the patient data like this:
    /// <code>PATIENT_NAME[x(21)] BIRTHDAY_FORMATTET[x(8)]</code>.
    /// </para>
    /// </remarks>
    public class PatientFormularKopfZeile3Binding : BindingBase
    {
        /// <summary>
        /// Contains the Key to Identify this Binding.
        /// </summary>
        public const string BindingKey = "/Patient/FormularKopfZeile3";

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientFormularKopfZeile3Binding"/> class.
        /// </summary>
        public PatientFormularKopfZeile3Binding()
            : base(PatientFormularKopfZeile3Binding.BindingKey)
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
        /// Returns the name and birthday of the patient.
        /// </returns>
        private string GetBindingResult(BindingContext context)
        {
            // Initialize with blanks for data-missing case.
            var patient = context.Get<Beo.PatientManagement.Patient>();
            string patientName = null;
            string birthday = null;

            if (patient != null)
            {
                // Official forms always use the legal first name; other forms prefer AltFirstName
                // when it is set.
                var patientFirstName = context.IsSpecialFormWithOfficialData ? patient.FirstName : !string.IsNullOrEmpty(patient.AltFirstName) ? patient.AltFirstName : patient.FirstName;
                // CombineAndTrim limits the joined name to 21 characters; the check below still
                // truncates or pads to exactly 21.
                patientName = StringHelper.CombineAndTrim(" ", 21, patient.Title, patientFirstName, patient.NameAffix, patient.VorsatzWort);
                birthday = patient.FormattedBirthDateYY;
            }

            if (string.IsNullOrWhiteSpace(patientName))
            {
                patientName = new string(' ', 21); // [X(21)]
            }

            var builder = new StringBuilder();
            if (patientName.Length > 21)
            {
                builder.Append(patientName.Substring(0, 21)); // [X(21)]
            }
            else
            {
                builder.Append(patientName.PadRight(21, ' ')); // [X(21)]
            }

            builder.Append(" ");
            // The birthday is appended as delivered; only a missing value is replaced by 8 blanks,
            // and its length is not enforced.
            builder.Append(string.IsNullOrEmpty(birthday) ? new string(' ', 8) : birthday);
            return builder.ToString();
        }

        /// <summary>
        /// This method is private and nothing in this class calls it.
        /// </summary>
        private static string GetWOP(BindingContext context)
        {
            var patient = context.Get<Beo.PatientManagement.Patient>();
            var scheinMgntService = context.Get<IScheinManagementService>();
            var schein = context.Get<Beo.ScheinManagement.Schein>();
            if (schein == null && scheinMgntService != null)
            {
                schein = scheinMgntService.CurrentSchein;
            }

            bool excludedScheinType = schein is Beo.ScheinManagement.BGSchein || schein is Beo.ScheinManagement.IGELSchein || schein is Beo.ScheinManagement.PrivatSchein;

            // Unlike the row-1 variant, this reads patient.KVK rather than the KVK selected by the
            // Schein.
            if (patient != null && !excludedScheinType && patient.GetKvk() != null && !string.IsNullOrWhiteSpace(patient.KVK.WOP))
            {
                string wop = patient.KVK.WOP;
                if (wop.Length > 2)
                {
                    // Only the last two characters are kept, so "123" becomes "23"; a single
                    // character is zero-padded, so "7" becomes "07".
                    return wop.Substring(wop.Length - 2, 2);
                }
                else
                {
                    return wop.PadLeft(2, '0');
                }
            }

            return new string(' ', 2);
        }
    }
}
