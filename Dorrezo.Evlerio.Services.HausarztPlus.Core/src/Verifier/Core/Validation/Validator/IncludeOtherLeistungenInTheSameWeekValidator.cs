/*
 * Flags a Leistung unless the patient's history holds one of a semicolon-separated set of Ziffern
 * in the same week, or within an optional range of weeks around it. OnValidate first stores the
 * Leistung and the context in fields. ExistsAnyHistoricZifferInSameWeek and
 * TryGetHistoricLeistungenFromContext read those fields instead of taking parameters, so they
 * depend on OnValidate having set them first. Week arithmetic is handed to the injected
 * IDateCalculations, and on failure the full Ziffern array goes to the notification builder.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class IncludeOtherLeistungenInTheSameWeekValidator : LeistungsValidatorBase
    {
        private readonly IDateCalculations _DateCalculator;
        private readonly IValidatorNotificationBuilder _NotificationBuilder;
        private VerifierLeistung _Leistung;
        private ValidationContext _Context;

        private readonly string _LeistungsZiffernToInclude = "LeistungsZiffernToInclude";
        private readonly string _WeeksBefore = "WeeksBefore";
        private readonly string _WeeksAfter = "WeeksAfter";

        /// <summary>
        /// Supplies the default date calculator and notification builder. Attributes are registered
        /// in the internal constructor, so both construction paths register the same three
        /// attributes.
        /// </summary>
        public IncludeOtherLeistungenInTheSameWeekValidator() : this(new DateCalculations(), new IncludeOtherLeistungNotificationBuilder())
        {
        }

        internal IncludeOtherLeistungenInTheSameWeekValidator(IDateCalculations dateCalculator, IValidatorNotificationBuilder notificationBuilder)
        {
            _DateCalculator = dateCalculator;
            _NotificationBuilder = notificationBuilder;

            AddAttribute(new ValidatorAttribute(_LeistungsZiffernToInclude));
            AddAttribute(new ValidatorAttribute(_WeeksAfter, Priority.Optional));
            AddAttribute(new ValidatorAttribute(_WeeksBefore, Priority.Optional));
        }

        /// <summary>
        /// Validation logic for Leistungen that can only be prescribed in the same week as some other Leistung.
        /// It could be abused for example for Leistung 03360, which could be only prescribed in the same week as 
        /// Leistungen 03360, 03361, 03362
        /// </summary>
        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            // Set on each call and read by the helpers below, so these fields always belong to the
            // Leistung currently being validated.
            _Leistung = leistung;
            _Context = context;

            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                if (ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        var ziffernToInclude = GetAttributeValue(_LeistungsZiffernToInclude);
                        Guard.ArgumentNotNull(ziffernToInclude, "ziffernToInclude");

                        var ziffernList = ziffernToInclude.Split(';');

                        var historicLeistungen = TryGetHistoricLeistungenFromContext();
                        if (!ExistsAnyHistoricZifferInSameWeek(historicLeistungen, new List<string>(ziffernList)))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                            _NotificationCollection.AddError(_NotificationBuilder.CreateNotification(leistung, ziffernList, ErrorProperties));
                        }
                    }
                }
            }
            return _NotificationCollection;
        }

        private bool ExistsAnyHistoricZifferInSameWeek(List<VerifierLeistung> historicLeistungen, List<string> ziffernList)
        {
            // Both optional values go through Convert.ToInt32, which maps a null attribute value
            // to 0 and throws FormatException on non-numeric text.
            var weeksAfter = Convert.ToInt32(GetAttributeValue(_WeeksAfter));
            var weeksBefore = Convert.ToInt32(GetAttributeValue(_WeeksBefore));

            // When neither range is configured, only the same week counts. If either value is
            // nonzero, the range check is used with both values, and the unset one is 0.
            if (weeksBefore == 0 && weeksAfter == 0)
            {
                // Exists stops at the first historic entry whose Ziffer exactly matches a listed
                // one and whose date passes the week test against the stored Leistung's date.
                return historicLeistungen.Exists(historic => ziffernList.Find(ziffer => ziffer == historic.Leistungsziffer && _DateCalculator.DatesAreInSameWeek(_Leistung.Date, historic.Date)) != null);
            }
            // Passes weeksAfter before weeksBefore, in the calculator's parameter order as called
            // here.
            return historicLeistungen.Exists(historic => ziffernList.Find(ziffer => ziffer == historic.Leistungsziffer && _DateCalculator.DatesAreInWeekRange(_Leistung.Date, historic.Date, weeksAfter, weeksBefore)) != null);
        }

        private List<VerifierLeistung> TryGetHistoricLeistungenFromContext()
        {
            // Missing history data is reported through ValidatorExceptionProvider, with this
            // validator's type name and the expected context type.
            var historic = _Context.Get<VerifierHistoricData>();
            if (historic == null)
            {
                ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());
            }
            return historic.Leistungen;
        }
    }
}
