/*
 * Flags a Leistung when its quantity, together with the quantities of matching historic Leistungen
 * in the same quarter span, reaches a configured maximum. OnValidate checks the validity window
 * and DoCheck, requires VerifierHistoricData from the context, and adds an error from the
 * notification builder only when OccurrenceOfLeistungInQuartersIsInvalid returns true. That method
 * picks historic entries with the injected search helper and tests their dates with the injected
 * date calculator.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <summary>
    /// Allows a limited amount of leistungen per quarter if they occur in a given list of quarters.
    /// If they do occur in other quarters, the limit is not reached.
    /// </summary>
    public class AllowedOccurrencePerSpecifiedQuartersValidator : LeistungsValidatorBase
    {
        private readonly string _MaxOccurrence = "MaxOccurrence";
        private readonly string _Quarter = "Quarter";
        private readonly IDateCalculations _DateCalculator;
        private readonly ISearchHelper<VerifierLeistung> _SearchHelper;
        private readonly IValidatorNotificationBuilder _NotificationBuilder;

        /// <summary>
        /// Chains to the internal constructor with default collaborators and then registers both
        /// attributes; the internal constructor on its own registers no attributes.
        /// </summary>
        public AllowedOccurrencePerSpecifiedQuartersValidator() : this(new DateCalculations(), new SearchHelper(),
                                                                       new AllowedOccurencePerSpecifiedQuarterNotificationBuilder())
        {
            AddAttribute(new ValidatorAttribute(_MaxOccurrence, Priority.Mandatory)); // amount of maximum of allowed cypher in one quarter
            AddAttribute(new ValidatorAttribute(_Quarter, Priority.Mandatory)); // in which quarter
        }

        internal AllowedOccurrencePerSpecifiedQuartersValidator(IDateCalculations dateCalculator, ISearchHelper<VerifierLeistung> searchHelper, IValidatorNotificationBuilder builder)
        {
            _DateCalculator = dateCalculator;
            _SearchHelper = searchHelper;
            _NotificationBuilder = builder;
        }

        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");
            // A ValidUntil equal to DateTime.MinValue means there is no upper bound, so only
            // ValidFrom limits the date.
            if (ValidatorIdentity.ValidFrom <= leistung.Date
                && (ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                && DoCheck(leistung, context))
            {
                VerifierHistoricData historicLeistungen = context.Get<VerifierHistoricData>();
                if (historicLeistungen == null)
                    ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());

                if (OccurrenceOfLeistungInQuartersIsInvalid(leistung, historicLeistungen))
                {
                    CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                    _NotificationCollection.AddError(_NotificationBuilder.CreateNotification(leistung, Convert.ToInt32(GetAttributeValue(_Quarter)), ErrorProperties));
                }
            }
            return _NotificationCollection;
        }

        internal bool OccurrenceOfLeistungInQuartersIsInvalid(VerifierLeistung leistung, VerifierHistoricData historicLeistungen)
        {
            // Starting at Anzahl - 1 turns the final comparison into asking whether current plus
            // historic quantity exceeds MaxOccurrence. Example with MaxOccurrence 2: Anzahl 1 and
            // one same-span historic entry of Anzahl 1 gives 0 + 1 = 1, which is below 2, so the
            // Leistung is valid; a second such entry gives 2, so it is invalid.
            var totalLeistungenCount = leistung.Anzahl - 1;
            var foundLeistungen = _SearchHelper.GetAllElementsForZiffer(leistung, historicLeistungen.Leistungen);

            foreach (var childLeistung in foundLeistungen)
            {
                // Only historic entries for which the date calculator reports the same span add
                // their Anzahl; the Quarter attribute is passed as the third argument.
                if (_DateCalculator.DatesAreInSameQuarterSpan(leistung.Date, childLeistung.Date, Convert.ToInt32(GetAttributeValue(_Quarter))))
                {
                    totalLeistungenCount += childLeistung.Anzahl;
                }
            }

            if (totalLeistungenCount < Convert.ToInt32(GetAttributeValue(_MaxOccurrence)))
                return false;

            return true;
        }

    }
}
