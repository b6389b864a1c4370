/*
 * Flags a Leistung whose date is not between a configured StartDate and the current moment.
 * OnValidate applies the validity window and DoCheck, then calls LeistungHasValidStartDate. When
 * that returns false, it builds the error through ValidatorErrorMessageProvider.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class HeaderDateValidator : LeistungsValidatorBase
    {
        private readonly string _StartDate = "StartDate";

        public HeaderDateValidator()
        {
            AddAttribute(new ValidatorAttribute(_StartDate, Priority.Required));
        }

        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");

            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                if (ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        if (!LeistungHasValidStartDate(leistung))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                        }
                    }
                }
            }
            return _NotificationCollection;
        }

        internal bool LeistungHasValidStartDate(VerifierLeistung leistung)
        {
            // StartDate is parsed with Convert.ToDateTime under the current culture, so its text
            // must suit that culture, and unparsable text throws.
            var startDate = Convert.ToDateTime(GetAttributeValue(_StartDate));
            var endDate = DateTime.Now;
            var isAfter = false;

            // Both bounds are inclusive, and the upper one is DateTime.Now at the time of the
            // call. A Leistung dated after the current moment fails, as does one dated before
            // StartDate.
            if (leistung.Date >= startDate && leistung.Date <= endDate)
            {
                isAfter = true;
            }

            return isAfter;
        }
    }
}
