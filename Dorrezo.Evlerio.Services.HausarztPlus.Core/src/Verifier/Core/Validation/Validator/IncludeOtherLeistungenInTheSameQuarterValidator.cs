/*
 * Reports a Leistung when no historic Leistung with one of the configured Leistungsziffern lies
 * within a configured quarter range of its date. OnValidate stores the Leistung and context in
 * fields, applies the validity window and DoCheck, and splits the LeistungsZiffernToInclude
 * attribute. It then fetches the historic Leistungen and asks
 * ExistsAnyHistoricZifferInSameQuarter. The range test is left to the injected IDateCalculations,
 * and the injected notification builder creates the error with the whole ziffer list.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class IncludeOtherLeistungenInTheSameQuarterValidator : LeistungsValidatorBase
    {
        /// <summary>
        /// Supplies the default date calculator and notification builder. The attributes are
        /// registered in the internal constructor, so both construction paths get them.
        /// </summary>
        public IncludeOtherLeistungenInTheSameQuarterValidator()
            : this(new DateCalculations(), new IncludeOtherLeistungNotificationBuilder())
        {
        }

        private readonly string _LeistungsZiffernToInclude = "LeistungsZiffernToInclude";
        private readonly string _QuartersBefore = "QuartersBefore";
        private readonly string _QuartersAfter = "QuartersAfter";

        private readonly IDateCalculations _DateCalculator;
        private readonly IValidatorNotificationBuilder _NotificationBuilder;

        /// <summary>
        /// Set at the start of each OnValidate call and read by the helper methods. Those helpers
        /// therefore depend on OnValidate having run first, and an instance handles one validation
        /// at a time.
        /// </summary>
        private VerifierLeistung _Leistung;
        private ValidationContext _Context;

        internal IncludeOtherLeistungenInTheSameQuarterValidator(IDateCalculations dateCalculator, IValidatorNotificationBuilder notificationBuilder)
        {
            _DateCalculator = dateCalculator;
            _NotificationBuilder = notificationBuilder;

            base.AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_LeistungsZiffernToInclude, Dorrezo.Common.Validation.Priority.VeryHigh));
            base.AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_QuartersAfter, Dorrezo.Common.Validation.Priority.Normal));
            base.AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_QuartersBefore, Dorrezo.Common.Validation.Priority.Normal));            
        }

        protected override Dorrezo.Common.Validation.NotificationCollection OnValidate(VerifierLeistung leistung, Dorrezo.Common.Validation.ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");

            _Leistung = leistung;
            _Context = context;

            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                if (ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        string ziffernToInclude = GetAttributeValue(_LeistungsZiffernToInclude);
                        // An unset ziffer list is rejected through Guard before Split would
                        // dereference it.
                        Guard.ArgumentNotNull(ziffernToInclude, "ziffernToInclude");

                        // Split keeps empty entries, so a trailing ';' adds "" to the list.
                        string[] ziffernArr = ziffernToInclude.Split(';');        
                        
                        List<VerifierLeistung> historicLeistungen = TryGetHistoricLeistungenFromContext();

                        if (!ExistsAnyHistoricZifferInSameQuarter(historicLeistungen, new List<string>(ziffernArr)))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());

                            _NotificationCollection.AddError(_NotificationBuilder.CreateNotification(leistung, ziffernArr, ErrorProperties));
                        }
                    }
                }
            }

            return _NotificationCollection;
        }

        /// <summary>
        /// Convert.ToInt32 maps a null string to 0, so an unset QuartersAfter or QuartersBefore
        /// means 0. A non-numeric value throws FormatException.
        /// </summary>
        private bool ExistsAnyHistoricZifferInSameQuarter(List<VerifierLeistung> historicLeistungen, List<string> ziffernList)
        {
            int quartersAfter = Convert.ToInt32(GetAttributeValue(_QuartersAfter));
            int quartersBefore = Convert.ToInt32(GetAttributeValue(_QuartersBefore));

            // Returns true as soon as one historic Leistung has a ziffer in the list and a date
            // that DatesAreInQuarterRange accepts relative to the current Leistung's date. The
            // after count is passed before the before count.
            return historicLeistungen.Exists(historic =>
            {
                if (ziffernList.Find(ziffer => ziffer == historic.Leistungsziffer
                    && _DateCalculator.DatesAreInQuarterRange(_Leistung.Date, historic.Date, quartersAfter, quartersBefore)) == null)
                {
                    return false;
                }

                return true;
            });
        }

        /// <summary>
        /// Reads from the stored context, so it must run after OnValidate has set _Context. Missing
        /// historic data is reported through the exception provider.
        /// </summary>
        private List<VerifierLeistung> TryGetHistoricLeistungenFromContext()
        {
            VerifierHistoricData historicData = _Context.Get<VerifierHistoricData>();
            if (historicData == null)
            {
                ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());
            }

            return historicData.Leistungen;
        }
    }
}
