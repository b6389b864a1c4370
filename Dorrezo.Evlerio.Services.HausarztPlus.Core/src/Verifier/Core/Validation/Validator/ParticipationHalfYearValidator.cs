/*
 * Flags a Leistung when its quantity, together with matching historic quantities in the same
 * half-year span, reaches the Amount attribute. OnValidate checks the validity window and DoCheck,
 * requires historic data from the context, and adds an error through ValidatorErrorMessageProvider
 * when OccurrenceOfLeistungInHalfYearIsInvalid returns true. That method selects historic entries
 * with the injected search helper and tests the half-year span with the injected date calculator.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <description>1x im Halbjahr des Teilnahmejahrs (u.a. Leistung auf Muki 38, 100, 138, 200, 238, 300)</description>
    public class ParticipationHalfYearValidator : LeistungsValidatorBase
    {
        private readonly string _Amount = "Amount";
        private readonly IDateCalculations _DateCalculator;
        private readonly ISearchHelper<VerifierLeistung> _SearchHelper;

        /// <summary>
        /// The public constructor supplies default collaborators and registers Amount; the internal
        /// one only stores the injected helpers.
        /// </summary>
        public ParticipationHalfYearValidator() : this(new DateCalculations(), new SearchHelper())
        {
            AddAttribute(new ValidatorAttribute(_Amount, Priority.Mandatory)); //Anzahl aktuelle Leistung + abgerechnete Leistungen
        }

        internal ParticipationHalfYearValidator(IDateCalculations dateCalculator, ISearchHelper<VerifierLeistung> searchHelper)
        {
            _DateCalculator = dateCalculator;
            _SearchHelper = searchHelper;
        }

        /// <summary>
        /// Es wird geprüft ob eine (aggregiere)Leistung innerhalb der Diesselben Halbjahr in der Vergangenheit berechnet wurde.
        /// Falls diese vorhanden ist , wird der Validation Fehler aufgerufen.
        /// Dabei spielt die Anzahl eine Rolle
        /// </summary>
        /// <param name="leistung"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");
            // A ValidUntil equal to DateTime.MinValue leaves the range open-ended.
            if (ValidatorIdentity.ValidFrom <= leistung.Date &&
                (ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil) &&
                DoCheck(leistung, context))
            {
                VerifierHistoricData historicLeistungen = context.Get<VerifierHistoricData>();
                if (historicLeistungen == null)
                    ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());

                if (OccurrenceOfLeistungInHalfYearIsInvalid(leistung, historicLeistungen))
                {
                    CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                    ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                }
            }
            return _NotificationCollection;
        }

        internal bool OccurrenceOfLeistungInHalfYearIsInvalid(VerifierLeistung leistung, VerifierHistoricData historicLeistungen)
        {
            // Starting at Anzahl - 1 turns the check into current plus historic quantity exceeding
            // Amount. With Amount 1: Anzahl 1 and no same-span history gives 0, which is valid;
            // one same-span entry of Anzahl 1, or a current Anzahl of 2, gives 1, which is
            // invalid.
            var totalLeistungenCount = leistung.Anzahl - 1;
            var foundLeistungen = _SearchHelper.GetAllElementsForZiffer(leistung, historicLeistungen.Leistungen);

            foreach (var childLeistung in foundLeistungen)
            {
                // Historic entries outside the half-year span reported by the calculator are
                // ignored, whatever their quantity.
                if (_DateCalculator.DatesAreInSameHalfYearSpan(leistung.Date, childLeistung.Date))
                {
                    totalLeistungenCount += childLeistung.Anzahl;
                }
            }

            if (totalLeistungenCount < Convert.ToInt32(GetAttributeValue(_Amount)))
                return false;

            return true;
        }
    }

}
