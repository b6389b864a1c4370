using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <summary>
    /// Validates if a leistung was directly after the given leistungen
    /// </summary>
    public class AllowedOnNextDayAfterOtherLeistungenValidator : LeistungsValidatorBase
    {
        /// <summary>
        /// The service is allowed only after one of these services, and never on the same day as
        /// one of them.
        /// </summary>
        private readonly string _OtherLeistungen = "OtherLeistungen";

        public AllowedOnNextDayAfterOtherLeistungenValidator()
        {
            AddAttribute(new ValidatorAttribute(_OtherLeistungen, Priority.Mandatory)); // Semicolon separated list of cyphers
        }

        /// <summary>
        /// Validates if the current leistung was done after any of the configured leistungen
        /// </summary>
        /// <param name="leistung"></param>
        /// <param name="context"></param>
        /// <returns>validation result</returns>
        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");
            if (ValidatorIdentity.ValidFrom <= leistung.Date &&
                (ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil) &&
                DoCheck(leistung, context))
            {
                var historicLeistungen = TryGetHistoricLeistungenFromContext(context);

                var ziffer = GetAttributeValue(_OtherLeistungen).Split(';');

                ValidateDatesIfZifferIsContainedInHistoricLeistungen(leistung, historicLeistungen, ziffer);
            }
            return _NotificationCollection;
        }

        /// <summary>
        /// Checks if given leistung was done directly after the other leistungen
        /// </summary>
        /// <param name="leistung"></param>
        /// <param name="historicLeistungen"></param>
        /// <param name="ziffern"></param>
        private void ValidateDatesIfZifferIsContainedInHistoricLeistungen(VerifierLeistung leistung, VerifierHistoricData historicLeistungen, string[] ziffern)
        {
            var ziffernList = new List<string>(ziffern);
            // Any listed service on the same calendar day fails the check, even if an earlier one
            // also exists.
            var leistungenWithSameDate = historicLeistungen.Leistungen.FindAll(x => ziffernList.Contains(x.Leistungsziffer) && x.Date.Date == leistung.Date.Date);

            // Despite the name, this collects every listed service dated on or before the previous
            // day, not only those on the day before.
            var leistungenOfIndexDay = historicLeistungen.Leistungen.FindAll(x => ziffernList.Contains(x.Leistungsziffer) && x.Date.Date <= leistung.Date.Date.AddDays(-1));
           
            // Flagged when a listed service shares the day, or when no listed service lies before
            // it.
            if (leistungenWithSameDate.Count > 0 || leistungenOfIndexDay.Count ==0)
            {
                CheckLeistungBeschreibung(leistung, historicLeistungen);
                // The error text receives the joined list of required numbers.
                ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ValidatorErrorMessageProvider.BuildConcatenatedStringForErrorMessage(ziffern), ErrorProperties);
            }
        }

        /// <summary>
        /// Tries to get historic leistungen from validation context and returns it. Throws a exception if it was not possible to get the historic leistungen from validation  context.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private VerifierHistoricData TryGetHistoricLeistungenFromContext(ValidationContext context)
        {
            VerifierHistoricData historicLeistungen = context.Get<VerifierHistoricData>();
            if (historicLeistungen == null)
                ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());
            return historicLeistungen;
        }
    }
}
