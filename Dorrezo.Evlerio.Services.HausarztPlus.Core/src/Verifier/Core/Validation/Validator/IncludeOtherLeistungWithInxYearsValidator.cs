/*
 * Flags a Leistung when the patient's history has no other Leistung with the configured Ziffer
 * within a configured span of calendar years. OnValidate checks the validity window and DoCheck,
 * requires VerifierHistoricData in the context and calls
 * OtherLeistungsZifferWasPrescribedWithInxYears. A false result adds an error built from the
 * Leistung and a placeholder carrying the required Ziffer. The lookup also stores its result,
 * found or null, in a field exposed through FoundIncludedLeistung.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class IncludeOtherLeistungWithInxYearsValidator : LeistungsValidatorBase
    {
        private readonly IValidatorNotificationBuilder _NotificationBuilder;

        private readonly string _LeistungsZifferToInclude = "LeistungsZifferToInclude";
        private readonly string _CalendarYears            = "CalendarYears";
        /// <summary>
        /// Holds the result of the most recent lookup. It starts as an empty VerifierLeistung and
        /// becomes null after a lookup that finds nothing.
        /// </summary>
        private          VerifierLeistung _FoundIncludedLeistung = new VerifierLeistung();

        public IncludeOtherLeistungWithInxYearsValidator() : this(new IncludeOtherLeistungNotificationBuilder())
        {
            AddAttribute(new ValidatorAttribute(_LeistungsZifferToInclude));
            AddAttribute(new ValidatorAttribute(_CalendarYears));
        }

        internal IncludeOtherLeistungWithInxYearsValidator(IValidatorNotificationBuilder builder)
        {
            _NotificationBuilder = builder;
        }

        /// <summary>
        /// Validation logic for Leistungen that require some other Leistung to be prescribed within a given number of calendar years.
        /// </summary>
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
                        var verifierHistoricData = context.Get<VerifierHistoricData>();

                        if (verifierHistoricData == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());
                        }

                        if (!OtherLeistungsZifferWasPrescribedWithInxYears(leistung, verifierHistoricData))
                        {
                            CheckLeistungBeschreibung(leistung, verifierHistoricData);
                            _NotificationCollection.AddError(_NotificationBuilder.CreateNotification(leistung, new VerifierLeistung { Leistungsziffer = GetAttributeValue(_LeistungsZifferToInclude) }, ErrorProperties));
                        }
                    }
                }
            }
            return _NotificationCollection;
        }

        internal bool OtherLeistungsZifferWasPrescribedWithInxYears(VerifierLeistung leistung, VerifierHistoricData historicData)
        {
            bool success = true;
            // Convert.ToInt32 turns a null attribute value into 0 and throws FormatException on
            // non-numeric text. With 0 or less, no year difference can pass the check below, so
            // every checked Leistung fails.
            int calendarYears = Convert.ToInt32(GetAttributeValue(_CalendarYears));
            // Compares whole calendar years only. With CalendarYears 2 and a Leistung in year Y,
            // entries in Y-1, Y and Y+1 qualify, whatever the month. The P4mLeistungID comparison
            // stops the Leistung from satisfying its own requirement when it is already in the
            // history.
            var foundIncludedLeistung = historicData.Leistungen.Find(x => x.Leistungsziffer == GetAttributeValue(_LeistungsZifferToInclude) && Math.Abs(x.Date.Year - leistung.Date.Year) < calendarYears && x.P4mLeistungID != leistung.P4mLeistungID); 
            _FoundIncludedLeistung = foundIncludedLeistung; 

            if (foundIncludedLeistung == null)
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Returns the entry found by the last call of
        /// OtherLeistungsZifferWasPrescribedWithInxYears, so it reflects only that call and is
        /// overwritten by the next one.
        /// </summary>
        internal VerifierLeistung FoundIncludedLeistung
        {
            get { return _FoundIncludedLeistung; }
        }
    }
}
