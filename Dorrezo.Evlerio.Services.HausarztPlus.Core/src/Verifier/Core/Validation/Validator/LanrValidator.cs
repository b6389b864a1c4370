/*
 * Flags a Leistung when the care provider's LANR from the validation context fails
 * LANRValidator.Validate. OnValidate checks the validity window and DoCheck and requires
 * VerifierCareProvider in the context. On failure it calls CheckLeistungBeschreibung and then adds
 * an error to the shared notification collection.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class LanrValidator : LeistungsValidatorBase
    {
        public LanrValidator()
        {
            AddAttribute(new ValidatorAttribute("LanrRegex"));
        }

        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");

            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                // A Leistung before ValidFrom, or after a set ValidUntil, is not checked. A
                // ValidUntil of DateTime.MinValue means there is no end date.
                if (ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        VerifierCareProvider careProvider = context.Get<VerifierCareProvider>();

                        if (careProvider == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierCareProvider).ToString());
                        }

                        // The care provider comes from the context, so every Leistung validated
                        // with the same context gets the same result here.
                        if (!LANRValidator.Validate(careProvider.Lanr))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                        }
                    }
                }
            }
            return _NotificationCollection;
        }
    }
}
