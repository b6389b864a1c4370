/*
 * Reports a Leistung when no historic Leistung with one of the configured Leistungsziffern exists
 * on the same calendar day. OnValidate applies the validity window and DoCheck, requires
 * VerifierHistoricData from the context, and calls AtLeastOneLeistungWasFoundForTheSameDate. When
 * that returns false, the error message goes into the shared notification collection.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class IncludeAtLeastOneOtherLeistungOnTheSameDayValidator : LeistungsValidatorBase
    {
        public IncludeAtLeastOneOtherLeistungOnTheSameDayValidator()
        {
            base.AddAttribute(new Dorrezo.Common.Validation.ValidatorAttribute(_LeistungsZiffernToInclude, Dorrezo.Common.Validation.Priority.VeryHigh));

        }

        private readonly string _LeistungsZiffernToInclude = "LeistungsZiffernToInclude";


        protected override Dorrezo.Common.Validation.NotificationCollection OnValidate(VerifierLeistung leistung, Dorrezo.Common.Validation.ValidationContext context)
        {
            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                if (ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        VerifierHistoricData historicData = context.Get<VerifierHistoricData>();
                        if (historicData == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());
                        }

                        if (!AtLeastOneLeistungWasFoundForTheSameDate(leistung, historicData))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());

                            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                        }
                    }
                }
            }

            return _NotificationCollection;
        }

        /// <summary>
        /// Tries each configured ziffer in order against the historic Leistungen; it returns true
        /// on the first hit and false if none is found.
        /// </summary>
        internal bool AtLeastOneLeistungWasFoundForTheSameDate(VerifierLeistung leistung, VerifierHistoricData historicData)
        {
            // Split keeps empty entries, so "01;" also tries "", which matches only a historic
            // Leistung whose Leistungsziffer is empty. With "01;02", a same-day "02" is still
            // found after "01" finds nothing.
            string[] includedLeistungen = GetAttributeValue(_LeistungsZiffernToInclude).Split(';');

            foreach (var zifferToInclude in includedLeistungen)
            {
                // Date equality compares the calendar day only, time of day ignored. The first
                // match ends the search.
                if (historicData.Leistungen.Find(x => x.Leistungsziffer == zifferToInclude && x.Date.Date == leistung.Date.Date) != null)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
