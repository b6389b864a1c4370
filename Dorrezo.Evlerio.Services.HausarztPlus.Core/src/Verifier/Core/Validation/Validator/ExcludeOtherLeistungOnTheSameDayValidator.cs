/*
 * Reports an error when a Leistung is billed on the same calendar day as another Leistung that
 * carries the configured excluded Leistungsziffer. OnValidate first checks the validator's
 * validity window and DoCheck. It then takes the historic Leistungen from the context and passes
 * them to OtherLeistungsZifferWasPrescribedOnTheSameDay. That search stores its hit in
 * _FoundExcludedLeistung, which OnValidate then hands to the notification builder, so the search
 * must run before the notification is created. An optional Weekday flag limits the rule to Monday
 * through Friday.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class ExcludeOtherLeistungOnTheSameDayValidator : LeistungsValidatorBase
    {
        private readonly IValidatorNotificationBuilder _NotificationBuilder;

        private readonly string _LeistungsZifferToExclude = "LeistungsZifferToExclude";
        private readonly string _Weekday = "Weekday";
        /// <summary>
        /// Holds the conflicting Leistung found by the search. It starts as an empty instance
        /// rather than null and is overwritten only when a new conflict is found.
        /// </summary>
        private VerifierLeistung _FoundExcludedLeistung = new VerifierLeistung();

        public ExcludeOtherLeistungOnTheSameDayValidator() : this(new ExcludeOtherLeistungNotificationBuilder())
        {
            AddAttribute(new ValidatorAttribute(_LeistungsZifferToExclude, Priority.Required));
            AddAttribute(new ValidatorAttribute(_Weekday, Priority.Optional));
        }

        internal ExcludeOtherLeistungOnTheSameDayValidator(IValidatorNotificationBuilder builder)
        {
            _NotificationBuilder = builder;
        }

        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");

            // The rule applies only to Leistungen dated within the validator's validity window; a
            // ValidUntil of DateTime.MinValue means the window has no end.
            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                if (ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        var historicData = context.Get<VerifierHistoricData>();

                        // Missing historic data is reported through ValidatorExceptionProvider,
                        // not as a notification, because no comparison is possible without it.
                        if (historicData == null)
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());

                        if (OtherLeistungsZifferWasPrescribedOnTheSameDay(leistung, historicData))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());

                            _NotificationCollection.AddError(_NotificationBuilder.CreateNotification(leistung, _FoundExcludedLeistung, ErrorProperties));
                        }
                    }
                }
            }
            return _NotificationCollection;
        }

        internal bool OtherLeistungsZifferWasPrescribedOnTheSameDay(VerifierLeistung leistung, VerifierHistoricData historicData)
        {
            var foundExcludedLeistung = false;
            //Suche nach dem ausschließenden Datum und stelle sicher, dass wir nicht diese Leistung finden
            var foundLeistung = historicData.Leistungen.Find(x =>
                {
                    if (x.Leistungsziffer == GetAttributeValue(_LeistungsZifferToExclude))
                    {
                        // Time of day is ignored, so entries at 08:00 and 17:00 on the same day
                        // count as the same day.
                        if (x.Date.Date == leistung.Date.Date)
                            return x.P4mLeistungID != leistung.P4mLeistungID;
                    }
                    return false;
                });

            if (foundLeistung != null)
            {
                var evalWeekday = false;
                // An absent or unparsable Weekday value leaves evalWeekday false, so the conflict
                // counts on any day; "true" in any letter case turns on the weekday restriction.
                Boolean.TryParse(GetAttributeValue(_Weekday), out evalWeekday);

                // DayOfWeek runs from Sunday = 0 to Saturday = 6, so only values 1 to 5 (Monday to
                // Friday) pass here, and a Saturday or Sunday match makes the method return false.
                // The match shares the Leistung's date, so this is in effect the Leistung's own
                // weekday.
                if (!evalWeekday ||
                    (evalWeekday && ((Int32)foundLeistung.Date.DayOfWeek) > 0 && ((Int32)foundLeistung.Date.DayOfWeek) < 6))
                {
                    foundExcludedLeistung = true;
                    _FoundExcludedLeistung = foundLeistung;
                }
            }
            return foundExcludedLeistung;
        }

        internal VerifierLeistung FoundExcludedLeistung
        {
            get { return _FoundExcludedLeistung; }
        }
    }
}
