/*
 * Flags a Leistung when none of its configured companion Leistungsziffern appears in the patient's
 * history on the same calendar day. OnValidate checks the validator's validity window and DoCheck,
 * then takes VerifierHistoricData from the context. It splits the configured Ziffern list and
 * passes it to FindOtherLeistungOnSameDayAsActualLeistung. If that finds nothing, it builds a
 * placeholder Leistung from the configured Ziffer and description attributes, and the notification
 * builder turns it into an error added to the shared notification collection. An optional Weekday
 * attribute narrows a match to Monday through Friday.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class IncludeOtherLeistungOnTheSameDayValidator : LeistungsValidatorBase
    {
        private readonly IValidatorNotificationBuilder _NotificationBuilder;
        private readonly string _LeistungsZiffernToInclude = "LeistungsZifferToInclude";
        private readonly string _LeistungsBeschreibungToInclude = "LeistungsBeschreibungToInclude";
        private readonly string _Weekday = "Weekday";

        /// <summary>
        /// Chains to the internal constructor, which only stores the builder, and then registers
        /// the two required attributes and the optional Weekday one. An instance made through the
        /// internal constructor alone has no attributes registered.
        /// </summary>
        public IncludeOtherLeistungOnTheSameDayValidator() : this(new IncludeOtherLeistungNotificationBuilder())
        {
            AddAttribute(new ValidatorAttribute(_LeistungsZiffernToInclude));
            AddAttribute(new ValidatorAttribute(_LeistungsBeschreibungToInclude));
            AddAttribute(new ValidatorAttribute(_Weekday, Priority.Optional));
        }

        internal IncludeOtherLeistungOnTheSameDayValidator(IValidatorNotificationBuilder notificationBuilder)
        {
            _NotificationBuilder = notificationBuilder;
        }

        /// <summary>
        /// Validation logic for Leistung that can only be prescribed with some other Leistung on the same day.
        /// It could be abused for example for Leistung 03360, which could be prescribed with Leistungen 03360, 03361, 03362
        /// </summary>
        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            // A Leistung dated before ValidFrom is skipped. A ValidUntil equal to
            // DateTime.MinValue counts as an open end, so every later date passes the second
            // check.
            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                if (ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        VerifierHistoricData verifierHistoricData = context.Get<VerifierHistoricData>();

                        if (verifierHistoricData == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(),
                                                                                          typeof(VerifierHistoricData).ToString());
                        }

                        var ziffernToInclude = GetAttributeValue(_LeistungsZiffernToInclude);
                        Guard.ArgumentNotNull(ziffernToInclude, "ziffernToInclude");

                        // Entries are compared by exact string equality and are not trimmed, so
                        // "03360;03361" yields two Ziffern, while "03360; 03361" yields "03360"
                        // and " 03361".
                        var ziffernList = ziffernToInclude.Split(';');

                        if (!FindOtherLeistungOnSameDayAsActualLeistung(leistung, verifierHistoricData, new List<string>(ziffernList)))
                        {
                            // The placeholder carries the whole attribute value as its Ziffer,
                            // still joined by semicolons, not a single entry of ziffernList.
                            var neededLeistung = new VerifierLeistung()
                            {
                                Leistungsziffer = GetAttributeValue(_LeistungsZiffernToInclude),
                                Beschreibung = GetAttributeValue(_LeistungsBeschreibungToInclude),
                                Anzahl = 1,
                            };

                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                            _NotificationCollection.AddError(_NotificationBuilder.CreateNotification(leistung, neededLeistung, ErrorProperties));
                        }
                    }
                }
            }
            return _NotificationCollection;
        }

        internal bool FindOtherLeistungOnSameDayAsActualLeistung(VerifierLeistung leistung, VerifierHistoricData historicData, List<string> ziffernList)
        {
            // Returns the first historic entry whose Ziffer is in the list and whose calendar date
            // equals the Leistung's, ignoring time of day. Every possible hit shares that one
            // date, so checking the weekday of the first hit is enough.
            var leistungOnSameDayWithExportedLeistungTransposition =  historicData.Leistungen.Find(x => ziffernList.Exists(ziffer => ziffer.Equals(x.Leistungsziffer)) && (x.Date.Date.Equals(leistung.Date.Date)));
            var weekday = false;
            // A missing or unparsable Weekday value leaves weekday false, so any same-day hit
            // counts as found.
            bool.TryParse(GetAttributeValue(_Weekday), out weekday);

            if (leistungOnSameDayWithExportedLeistungTransposition != null)
            {
                if (weekday)
                {
                    if (weekday)
                    {
                        // DayOfWeek runs from Sunday (0) to Saturday (6), so the values strictly
                        // between are Monday through Friday. A same-day hit on a Saturday
                        // therefore returns false and leads to the error.
                        return leistungOnSameDayWithExportedLeistungTransposition.Date.DayOfWeek > DayOfWeek.Sunday && leistungOnSameDayWithExportedLeistungTransposition.Date.DayOfWeek < DayOfWeek.Saturday;
                    }
                    return false;
                }
                return true;
            }
            return false;
        }
    }
}
