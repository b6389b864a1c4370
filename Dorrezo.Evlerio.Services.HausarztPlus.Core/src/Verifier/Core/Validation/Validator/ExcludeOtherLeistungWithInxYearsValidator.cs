/*
 * Reports an error when another Leistung with the configured excluded Leistungsziffer lies within
 * a given number of calendar years of the Leistung being checked. OnValidate applies the validity
 * window and DoCheck and requires VerifierHistoricData in the context. It then calls
 * OtherLeistungsZifferWasPrescribedWithInxYears, which records the first conflicting Leistung in
 * _FoundExcludedLeistung for the notification builder. The distance is measured in whole calendar
 * years, not in days.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class ExcludeOtherLeistungWithInxYearsValidator : LeistungsValidatorBase
    {
        private readonly IValidatorNotificationBuilder _NotificationBuilder;
        private readonly string _LeistungsZifferToExclude = "LeistungsZifferToExclude";
        private readonly string _CalendarYears = "CalendarYears";

        /// <summary>
        /// Starts as an empty instance and is replaced only when the search finds a conflict; the
        /// notification builder receives whatever it holds.
        /// </summary>
        private VerifierLeistung _FoundExcludedLeistung = new VerifierLeistung();

        public ExcludeOtherLeistungWithInxYearsValidator() : this(new ExcludeOtherLeistungNotificationBuilder())
        {
            AddAttribute(new ValidatorAttribute(_LeistungsZifferToExclude, Priority.Required));
            AddAttribute(new ValidatorAttribute(_CalendarYears, Priority.Required));
        }

        internal ExcludeOtherLeistungWithInxYearsValidator(IValidatorNotificationBuilder builder)
        {
            _NotificationBuilder = builder;
        }

        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");

            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                // A ValidUntil of DateTime.MinValue means the validity window has no end.
                if (ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        var historicData = context.Get<VerifierHistoricData>();

                        // Missing historic data is reported through ValidatorExceptionProvider
                        // instead of being treated as "no conflict".
                        if (historicData == null)
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());

                        if (OtherLeistungsZifferWasPrescribedWithInxYears(leistung, historicData))
                        {
                            CheckLeistungBeschreibung(leistung, historicData);
                            _NotificationCollection.AddError(_NotificationBuilder.CreateNotification(leistung, _FoundExcludedLeistung, ErrorProperties));
                        }
                    }
                }
            }
            return _NotificationCollection;
        }

        internal bool OtherLeistungsZifferWasPrescribedWithInxYears(VerifierLeistung leistung, VerifierHistoricData historicData)
        {
            var foundExcludedLeistung = false;
            // Convert.ToInt32 throws on non-numeric text. A value of 0 is raised to 1 so that the
            // rule covers at least the same calendar year.
            var calendarYears = Convert.ToInt32(GetAttributeValue(_CalendarYears));

            if (calendarYears == 0)
            {
                calendarYears = 1;
            }

            //Search for excluding leistung with data and ensure we don't find this leistung
            var foundLeistung = historicData.Leistungen.Find(x =>
                {
                    if (x.Leistungsziffer == GetAttributeValue(_LeistungsZifferToExclude))
                    {
                        // Only the year numbers are compared, so month and day play no part. With
                        // CalendarYears 2 and a Leistung in year N, entries in N-1, N and N+1
                        // match because the difference is 0 or 1, while N-2 does not. With 1, only
                        // year N matches, so the last day of one year and the first day of the
                        // next never conflict. A negative CalendarYears never matches.
                        if (Math.Abs(x.Date.Year - leistung.Date.Year) < calendarYears)
                            return x.P4mLeistungID != leistung.P4mLeistungID;
                    }
                    return false;
                });

            if (foundLeistung != null)
            {
                foundExcludedLeistung = true;
                _FoundExcludedLeistung = foundLeistung;
            }
            return foundExcludedLeistung;
        }

        internal VerifierLeistung FoundExcludedLeistung
        {
            get { return _FoundExcludedLeistung; }
        }
    }
}
