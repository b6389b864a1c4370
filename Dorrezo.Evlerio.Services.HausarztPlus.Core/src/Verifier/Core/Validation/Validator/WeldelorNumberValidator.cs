/*
 * Flags a Leistung when the care provider's WeldelorMemberID does not match the regular expression
 * configured in WeldelorNumberRegEx. OnValidate applies the validity window and DoCheck and
 * requires a VerifierCareProvider in the context. It builds the error through
 * ValidatorErrorMessageProvider.
 */
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class WeldelorNumberValidator : LeistungsValidatorBase
    {
        private readonly string _WeldelorNumberRegEx = "WeldelorNumberRegEx";

        public WeldelorNumberValidator()
        {
            AddAttribute(new ValidatorAttribute(_WeldelorNumberRegEx, Priority.Required));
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
                        var provider = context.Get<VerifierCareProvider>();

                        if (provider == null)
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierCareProvider).ToString());

                        if (WeldelorNumberIsNotValid(provider))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());

                            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                        }
                    }
                }
            }
            return _NotificationCollection;
        }

        internal bool WeldelorNumberIsNotValid(VerifierCareProvider careProvider)
        {
            // Regex.IsMatch succeeds on a match anywhere in the text, so the configured pattern
            // needs ^ and $ anchors to make the whole ID conform. The pattern is read from the
            // attribute on every call.
            if (!Regex.IsMatch(careProvider.WeldelorMemberID, GetAttributeValue(_WeldelorNumberRegEx)))
            {
                return true;
            }
            return false;
        }
    }
}
