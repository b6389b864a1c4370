/*
 * Flags a Leistung when the patient's insurance number on the VerifierKVK from the validation
 * context does not match a configured regular expression. OnValidate checks the validity window
 * and DoCheck, requires the KVK context data and calls InsuranceNumberHasCorrectFormat. A false
 * result adds an error through ValidatorErrorMessageProvider to the shared notification
 * collection.
 */
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class InsuranceNumberValidator : LeistungsValidatorBase
    {
        private readonly string _InsuranceNumberRegEx = "InsuranceNumberRegEx";

        public InsuranceNumberValidator()
        {
            AddAttribute(new ValidatorAttribute(_InsuranceNumberRegEx));
        }

        /// <summary>
        /// Validation logic for Leistungen with condition for the correct insurance number of the patient.
        /// </summary>
        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");

            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                // A ValidUntil equal to DateTime.MinValue means the validator has no end date, so
                // every Leistung from ValidFrom on is checked.
                if (ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        VerifierKVK kvk = context.Get<VerifierKVK>();

                        if (kvk == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierKVK).ToString());
                        }

                        // A false result makes this Leistung fail; the KVK data is shared by all
                        // Leistungen validated with the same context.
                        if (!InsuranceNumberHasCorrectFormat(kvk))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                        }
                    }
                }
            }
            return _NotificationCollection;
        }

        /// <summary>
        /// This function checks the insurance number. 
        /// </summary>
        internal bool InsuranceNumberHasCorrectFormat(VerifierKVK kvk)
        {
            Guard.ArgumentNotNull(kvk, "kvk");
            // Regex.IsMatch succeeds on a match anywhere in the input, so only a pattern anchored
            // with ^ and $ tests the whole number. A null number or pattern makes IsMatch throw
            // ArgumentNullException.
            return Regex.IsMatch(kvk.Versichertennummer, GetAttributeValue(_InsuranceNumberRegEx));
        }
    }
}
