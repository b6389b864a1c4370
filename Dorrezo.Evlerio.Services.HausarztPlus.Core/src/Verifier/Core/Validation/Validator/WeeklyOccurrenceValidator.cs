using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <summary>
    /// Validates the "Häufigkeit" für a specific <see cref="VerifierLeistung"/>.
    /// </summary>
    public class WeeklyOccurrenceValidator : LeistungsValidatorBase
    {
        /// <summary>
        /// Limit per calendar week; the week boundaries come from
        /// IDateCalculations.DatesAreInSameWeek.
        /// </summary>
        private readonly string _MaxWeeklyOccurrences = "MaxWeeklyOccurrences";
        private readonly string _InSumWithOtherCyphers = "InSumWithOtherCyphers";
        private readonly IDateCalculations _DateCalculator;
        private readonly ISearchHelper<VerifierLeistung> _SearchHelper;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WeeklyOccurrenceValidator"/> class.
        /// </summary>
        public WeeklyOccurrenceValidator()
            : this(new DateCalculations(), new SearchHelper())
        {
            // define required attributes
            AddAttribute(new ValidatorAttribute(_MaxWeeklyOccurrences, Priority.Low));
            // An optional semicolon-separated list of further codes that share the weekly limit,
            // for example "03001;03002".
            AddAttribute(new ValidatorAttribute(_InSumWithOtherCyphers, Priority.Medium));
        }

        /// <summary>
        /// This constructor registers no attributes; only the default constructor adds
        /// MaxWeeklyOccurrences and InSumWithOtherCyphers.
        /// </summary>
        public WeeklyOccurrenceValidator(IDateCalculations dateCalculator, ISearchHelper<VerifierLeistung> searchHelper)
        {
            _DateCalculator = dateCalculator;
            _SearchHelper = searchHelper;
        }

        /// <summary>
        ///  When implemented in a deriving class, provides custom validation logic.
        /// </summary>
        /// <param name="leistung">The <see cref="VerifierLeistung"/> to validate.</param>
        /// <param name="context">The current <see cref="ValidationContext"/>.</param>
        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");

            // Validator-Merkmale anwenden
            if (ValidatorIdentity.ValidFrom > leistung.Date)
                return _NotificationCollection;
            // A ValidUntil of DateTime.MinValue means open-ended validity.
            if (!ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) && leistung.Date > ValidatorIdentity.ValidUntil)
                return _NotificationCollection;

            if (DoCheck(leistung, context))
            {
                VerifierHistoricData historyData = context.Get<VerifierHistoricData>();
                // The provider call is expected to throw; otherwise the count below dereferences
                // null.
                if (historyData == null)
                {
                    ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());
                }

                if (WeeklyOccurrencesOfLeistungExceedsMaxCount(leistung, historyData))
                {
                    // To add missing leistungsziffer information
                    CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                    ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, this.ErrorProperties);
                }
            }

            return _NotificationCollection;
        }

        /// <summary>
        /// Returns true when the week total reaches the maximum. With Anzahl 2, one other same-week
        /// entry of 1 and a max of 2, the sum is 1+1=2, which is flagged.
        /// </summary>
        internal bool WeeklyOccurrencesOfLeistungExceedsMaxCount(VerifierLeistung leistung, VerifierHistoricData historicLeistungen)
        {
            // Im Datensatz des Leistungspatienten ist die Leistung bereits gezählt worden, 
            // somit fehlt noch die Summierung über die anderen Leistungsdatensätze.
            int sum = leistung.Anzahl - 1;

            // Die Summierung bezieht sich nicht nur auf die Leistungsziffer selbst, 
            // dazu können noch andere Leistungsziffern addiert werden. 
            // Diese werden durch ein Semikolon voneinander getrennt angegeben. 
            // Wenn die Zählung also ohne Addition einer anderen Ziffer erfolgen soll, 
            // dann existiert der entsprechende Merker nicht.
            string summationCypher = GetAttributeValue(_InSumWithOtherCyphers);
            
            // The service's own code is always added to the list, so its own repeats in the week
            // count toward the total.
            List<string> cypherList = new List<string>();
            if (string.IsNullOrEmpty(summationCypher) == false)
            {
                // RemoveEmptyEntries ignores stray or trailing semicolons.
                cypherList.AddRange(summationCypher.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
            }
            cypherList.Add(leistung.Leistungsziffer);

            foreach (VerifierLeistung h in historicLeistungen.Leistungen)
            {
                // Excluding entries with the same P4mLeistungID keeps the service from counting
                // itself when it also appears in the history.
                if (cypherList.Contains(h.Leistungsziffer) && 
                    h.P4mLeistungID != leistung.P4mLeistungID &&
                    _DateCalculator.DatesAreInSameWeek(leistung.Date, h.Date))
                {
                    sum += h.Anzahl;
                }
            }
            int count = System.Convert.ToInt32(this.GetAttributeValue("MaxWeeklyOccurrences"));
            // The comparison uses "<", so the flag is raised when the sum is equal to the maximum,
            // not only above it.
            if (sum < count)
            {
                return false;
            }
            return true;
        }
    }
}
