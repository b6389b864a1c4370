/*
 * Builds a multi-line text for the patient's health insurance fund: the fund name, optionally
 * followed by a street or post-box line and a postal-code-and-city line. OnBind reads the patient,
 * cost center, Schein management service and Schein from the binding context into fields, and
 * GetBindingResult then reads those fields, so OnBind must fill them first. The printed name and
 * the address come from an IKTService obtained through ServiceManager. The lookups are keyed by
 * the card's VKNR and IK and by the Schein's FK4106 and creation date.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using System;

    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding;
    using BindingBase = Dorrezo.Fxr.Foundation.BindingBase;
    using BindingContext = Dorrezo.Fxr.Foundation.BindingContext;
    using IBindable = Dorrezo.Fxr.Foundation.IBindable;
    using Dorrezo.Evlerio.Beo.ScheinManagement;

    /// <summary>
    /// PatientHealthFundBinding
    /// </summary>
    [ExcludeFromCodeCoverage("This is an 'Empty' BindingClass with only 'Empty' class name and binding key errors.")]
    public class PatientHealthInsuranceFundAddressBinding : BindingBase
    {
        #region Public Properties

        /// <summary>
        /// Contains the Key to Identify this Binding.
        /// </summary>
        public const string BindingKey = "/Patient/HealthInsuranceFundAddress";

        #endregion // Public Properties

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientHealthInsuranceFundAddressBinding"/> class.
        /// </summary>
        public PatientHealthInsuranceFundAddressBinding()
            : base(BindingKey)
        {
        }

        #endregion // Public Constructors

        #region Protected Methods

        /// <summary>
        /// OnBind.
        /// </summary>
        /// <param name="instance">IBindable.</param>
        /// <param name="context">BindingContext.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            // Each bind overwrites these fields, so their values reflect only the most recent
            // call.
            this._Patient = context.Get<Patient>();
            this._CostCenter = context.Get<Dorrezo.Evlerio.Security.CostCenterBase>();
            this._SmService = context.Get<IScheinManagementService>();
            this._Schein = context.Get<Schein>();

            // When the context carries no Schein, the service's current Schein is used instead.
            if (this._Schein == null && this._SmService != null)
            {
                this._Schein = this._SmService.CurrentSchein;
            }

            bool isBg = this._Schein is BGSchein;
            bool isIGel = this._Schein is IGELSchein;
            bool isPrivat = this._Schein is PrivatSchein;

            // The value is applied only when both the patient and the cost center are present;
            // otherwise Apply is not called.
            if (this._Patient != null && this._CostCenter != null)
            {
                instance.Apply(this.GetBindingResult());
            }
        }

        /// <summary>
        /// GetBindingResult.
        /// </summary>
        /// <returns>Information on the Patients Health Insurance Fund.</returns>
        private string GetBindingResult()
        {
            string result = string.Empty;
            // The card comes from patient.GetKvk(), not from a match on the Schein's KvkId.
            var kvk = this._Patient.GetKvk();

            if (kvk != null)
            {
                // For a private or IGeL Schein, a card whose insurance type is not private yields
                // an empty string.
                if (this._Schein is PrivatSchein || this._Schein is IGELSchein)
                {
                    // Avoid Exception.
                    if (kvk.InsuranceType != InsuranceTypes.Private)
                    {
                        return result;
                    }
                }

                var kts = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IKTService>();

                // When no IKTService is registered, the empty result is returned.
                if (kts != null)
                {
                    // Without a VKNR or a Schein, only the card's KVName is returned, with no
                    // address lines.
                    if (string.IsNullOrEmpty(kvk.VKNR) || this._Schein == null)
                    {
                        result = kvk.KVName;
                    }
                    else
                    {
                        string kasseBedruckt = kts.GetKassennameBedruckung(kvk.VKNR, this._Schein.FK4106, this._Schein.CreationDate);
                        // The printed fund name wins; an empty lookup result falls back to KVName.
                        result = string.IsNullOrEmpty(kasseBedruckt) ? kvk.KVName : kasseBedruckt;
                        var stammSatz = kts.KTGetStammsatzByIk(kvk.IK, this._Schein.CreationDate);

                        // A street address takes precedence over a post box. For example, street
                        // "Hauptstr", house number "5", postal code "12345" and city "Ort" append
                        // two lines, "Hauptstr 5" and "12345 Ort". If neither is set, the result
                        // is the name alone.
                        if (stammSatz != null && stammSatz.Adresse != null)
                        {
                            if (!string.IsNullOrEmpty(stammSatz.Adresse.StrasseKtAdresse))
                            {
                                result += Environment.NewLine + stammSatz.Adresse.StrasseKtAdresse + (!string.IsNullOrEmpty(stammSatz.Adresse.HausnrKtAdresse) ? " " + stammSatz.Adresse.HausnrKtAdresse : string.Empty) +
                                    Environment.NewLine + stammSatz.Adresse.PlzKtAdresse + " " + stammSatz.Adresse.OrtKtAdresse;
                            }
                            else if (!string.IsNullOrEmpty(stammSatz.Adresse.Postfach))
                            {
                                result += Environment.NewLine + stammSatz.Adresse.Postfach + Environment.NewLine + stammSatz.Adresse.PlzPostfach + " " + stammSatz.Adresse.OrtPostfach;
                            }
                        }
                    }
                }
            }

            return result;
        }

        #endregion // Protected Methods

        #region Private Members

        private Patient _Patient;
        private Dorrezo.Evlerio.Security.CostCenterBase _CostCenter;
        private IScheinManagementService _SmService;
        private Schein _Schein;

        #endregion // Private Members
    }
}
