/*
 * Applies the diagnosis check of HasOneOfGivenDiagnosesValidator only when the historic data holds
 * one of the configured OtherLeistungen inside the same timespan. OnValidate sets the timespan and
 * looks for such a Leistung; if none exists it stops without an error. Otherwise it runs the base
 * validation, and if that reports errors, it replaces them with one combined notification naming
 * the found Leistung and the expected diagnoses. _FoundLeistung and _HistoricData are per-call
 * state filled in OnValidate and read by the search helper.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using VerifierDiagnose = Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract.VerifierDiagnose;
using VerifierLeistung = Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract.VerifierLeistung;
using VerifierPatient = Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract.VerifierPatient;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class HasOneOfGivenDiagnosesWithOtherLeistungenValidator : HasOneOfGivenDiagnosesValidator
    {
        private readonly IValidatorNotificationBuilder _NotificationBuilder;

        private VerifierLeistung _FoundLeistung;
        private VerifierHistoricData _HistoricData;

        private readonly string _OtherLeistungen = "OtherLeistungen";

        /// <summary>
        /// The chained internal constructor implicitly calls the base parameterless constructor.
        /// That registers DiagnosesToCheck, DiagnosisConfirmations and Timespan as well, and
        /// OtherLeistungen is added on top.
        /// </summary>
        public HasOneOfGivenDiagnosesWithOtherLeistungenValidator() : this(new HasOneOfGivenDiagnosesWithOtherLeistungenValidatorNotificationBuilder())
        {
            AddAttribute(new ValidatorAttribute(_OtherLeistungen, Priority.Required));
        }

        internal HasOneOfGivenDiagnosesWithOtherLeistungenValidator(IValidatorNotificationBuilder builder)
        {
            _NotificationBuilder = builder;
        }

        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(context, "context");

            if (ValidatorIdentity.ValidFrom <= leistung.Date)
            {
                if (ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil)
                {
                    if (DoCheck(leistung, context))
                    {
                        var timespan = GetAttributeValue(Timespan) ?? string.Empty;
                        var otherLeistungen = GetAttributeValue(_OtherLeistungen).Split(';');
                        var extractedDiagnosis = GetAttributeValue(DiagnosesToCheck).Split(';');
                        _HistoricData = context.Get<VerifierHistoricData>();

                        if (_HistoricData == null)
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierHistoricData).ToString());


                        var quarter = context.Get<Quarter>();

                        if (quarter == null)
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(Quarter).ToString());

                        // The timespan must be set before the search, because
                        // GetAtLeastOneOtherLeistungWithinTimepan filters by _TimespanStart and
                        // _TimespanEnd; base.OnValidate later sets the same bounds again from the
                        // same inputs.
                        SetTimespanForValidation(timespan,quarter, leistung.Date);

                        GetAtLeastOneOtherLeistungWithinTimepan(otherLeistungen);

                        // Without a matching other Leistung the rule does not apply, so the
                        // collection is returned with no new error.
                        if (_FoundLeistung == null)
                        {
                            return Notifications;
                        }

                        // validate complete leistung for all diagnosis within the given timespan
                        if (base.OnValidate(leistung, context).Errors.Count > 0)
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());

                            // The base error is cleared so that only the combined notification
                            // from this class's builder remains. ClearAllNotifications also drops
                            // anything else already in the collection.
                            _NotificationCollection.ClearAllNotifications();

                            _NotificationCollection.AddError(
                                _NotificationBuilder.CreateNotification(leistung, _FoundLeistung, extractedDiagnosis, ErrorProperties));
                        }
                    }
                }
            }
            return Notifications;
        }

        private void GetAtLeastOneOtherLeistungWithinTimepan(IEnumerable<string> extracted)
        {
            var ziffern = new List<string>(extracted);
            // Takes the first historic Leistung, in list order, whose Ziffer is one of the
            // configured ones and whose date lies within the inclusive bounds. _FoundLeistung is
            // null when none qualifies.
            _FoundLeistung = _HistoricData.Leistungen.Find(leistung =>
                {
                    if (ziffern.Find(x => x == leistung.Leistungsziffer && (leistung.Date.Date >= _TimespanStart.Date && leistung.Date.Date <= _TimespanEnd.Date)) == null)
                    {
                        return false;
                    }
                    return true;
                });
        }
    }
}
