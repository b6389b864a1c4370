/*
 * Flags a Leistung when the validity end date on the patient's VerifierKVK, taken as text, does
 * not match the configured KVKValidityDateFormat regular expression. OnValidate checks the
 * validity window and DoCheck, requires the KVK context data and passes its BisDatumDerGueltigkeit
 * to IsInvalidKVKValidityDateFormat. A true result adds an error to the shared notification
 * collection.
 */
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class KVKValidityDateFormatValidator : LeistungsValidatorBase
    {
        private readonly string _KVKValidityDateFormat = "KVKValidityDateFormat";

        public KVKValidityDateFormatValidator()
        {
            AddAttribute(new ValidatorAttribute(_KVKValidityDateFormat));
        }

        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");

            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                if (ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        VerifierKVK kvk = context.Get<VerifierKVK>();

                        if (kvk == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierKVK).ToString());
                        }

                        // Checks only the shape of the text, not whether it parses as a date or
                        // whether that date has passed.
                        if (IsInvalidKVKValidityDateFormat(kvk.BisDatumDerGueltigkeit))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                        }
                    }
                }
            }
            return _NotificationCollection;
        }

        internal bool IsInvalidKVKValidityDateFormat(string validityDate)
        {
            // Negates the match so that true means an error. An unanchored pattern passes if it
            // matches any part of the text, and a null date string makes Regex.IsMatch throw
            // ArgumentNullException.
            return !Regex.IsMatch(validityDate, GetAttributeValue(_KVKValidityDateFormat));
        }
    }
}
