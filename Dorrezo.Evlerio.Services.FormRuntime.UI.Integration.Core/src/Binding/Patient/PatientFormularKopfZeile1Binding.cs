namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    #region Using Directives

    using System;
    using System.Text;

    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Fxr.Foundation;

    #endregion

    /// <summary>
    /// Provides the 1st row for Patient Data in the form header
    /// </summary>
    /// <remarks>
    /// <para>
    /// The Binding provides the patient data like this:
    /// <code>HEALTHFUND[x(24)]    INSURANCE_TYPE_CODE[x(2)]</code>
    /// </para>
    /// </remarks>
    public class PatientFormularKopfZeile1Binding : BindingBase
    {
        /// <summary>
        /// Contains the Key to Identify this Binding
        /// </summary>
        public const string BindingKey = "/Patient/FormularKopfZeile1";

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientFormularKopfZeile1Binding" /> class.
        /// </summary>
        public PatientFormularKopfZeile1Binding()
            : base(BindingKey)
        {
        }

        /// <summary>
        /// Executes as part of resolving/binding <see cref="IToken"/> instances to actual values
        ///             using the provided <see cref="BindingContext"/>.
        ///             This method is expected to interrogate the binding context to produce
        ///             a new derivative binding value.  The value is then applied to the specified <see cref="IBindable"/>
        ///             instance.
        /// </summary>
        /// <param name="instance">The binding element to apply the result of the binding operation.</param>
        /// <param name="context">The context for the operation including any associated passthrough data.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            instance.Apply(GetBindingResult(context));
        }

        /// <summary>
        /// Generates the value of this binding
        /// </summary>
        /// <param name="context">The context that contains the data for this binding.</param>
        /// <returns>
        /// Returns the current healthfund from the Patient.
        /// </returns>
        private string GetBindingResult(BindingContext context)
        {
            // Initialize with blanks for data-missing case.
            string healthFundName = null;

            // The fund name is delegated to PatientHealthInsuranceFundBinding; a failed initialize
            // leaves 24 blanks.
            var binding = new PatientHealthInsuranceFundBinding();
            if (binding.Initialize(context))
            {
                healthFundName = binding.GetBindingResult();
            }

            if (String.IsNullOrWhiteSpace(healthFundName))
            {
                healthFundName = new String(' ', 24); // [X(24)]
            }

            // WOP is blank for BG, IGeL and private Scheine, and when no KVK or no WOP exists.
            var wop = GetWOP(context);

            var builder = new StringBuilder();
            if (healthFundName.Length > 24)
            {
                builder.Append(healthFundName.Substring(0, 24)); // [X(24)]
            }
            else
            {
                builder.Append(healthFundName.PadRight(24, ' ')); // [X(24)]
            }

            // Row layout is 24 characters of fund name, 4 blanks and a 2-character WOP, for 30
            // characters in all.
            builder.Append(new String(' ', 4));
            builder.Append(wop);
            return builder.ToString();
        }

        #region exclude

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

            if (patient != null && !excludedScheinType)
            {
                var kvk = GetCurrentKVK(patient, schein);

                if (kvk != null && !String.IsNullOrWhiteSpace(kvk.WOP))
                {
                    string wop = kvk.WOP;
                    if (wop.Length > 2)
                    {
                        // Keeps the rightmost two characters, so "123" becomes "23"; a shorter
                        // value is zero-padded, so "5" becomes "05".
                        return wop.Substring(wop.Length - 2, 2);
                    }
                    else
                    {
                        return wop.PadLeft(2, '0');
                    }
                }
            }

            return new String(' ', 2);
        }

        /// <summary>
        /// Returns null when there is no Schein, so without a Schein the WOP stays blank even if
        /// the patient has a default KVK. This differs from the row-6 lookup.
        /// </summary>
        private static Beo.PatientManagement.KVK GetCurrentKVK(Beo.PatientManagement.Patient patient, Beo.ScheinManagement.Schein schein)
        {
            // based on Schein binding, populate the KVK
            if (patient == null || schein == null)
            {
                return null;
            }

            long kvkId = schein.KvkId;
            Beo.PatientManagement.KVK kvk = null;
            foreach (var k in patient.KVKs)
            {
                if (k.KVKID == kvkId)
                {
                    kvk = k;
                    break;
                }
            }

            // A Schein whose KvkId matches none of the patient's KVKs falls back to the default
            // KVK.
            if (kvk == null)
            {
                kvk = patient.GetKvk();
            }

            return kvk;
        }

        #endregion
    }
}
