/*
 * Checks that the patient has at least one of a configured set of diagnoses, each with a required
 * Sicherheit, documented within a timespan, and raises an error otherwise. DiagnosesToCheck and
 * DiagnosisConfirmations are parallel semicolon-separated lists that BuildReferenceDiagnosis pairs
 * by position. SetTimespanForValidation fills _TimespanStart and _TimespanEnd, which
 * HasOneRequiredDiagnosis then reads, so it must be called first on each validation. The timespan
 * fields and helpers are protected or internal, so a derived validator can reuse the same timespan
 * and matching logic.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class HasOneOfGivenDiagnosesValidator : LeistungsValidatorBase
    {
        protected const string DiagnosesToCheck = "DiagnosesToCheck";
        protected const string DiagnosisConfirmations = "DiagnosisConfirmations";
        protected const string Timespan = "Timespan";
        private readonly IValidatorNotificationBuilder _NotificationBuilder;

        /// <summary>
        /// These bounds are inclusive and compared by date only. They are set on each validation by
        /// SetTimespanForValidation and keep the previous call's values until then.
        /// </summary>
        protected DateTime _TimespanStart;
        protected DateTime _TimespanEnd;

        ///<summary>
        /// Common diagnosis validator, which tests whether at least one of the given diagnoses are present within a given timespan.
        ///</summary>
        public HasOneOfGivenDiagnosesValidator() : this(new HasOneOfGivenDiagnosesNotificationBuilder())
        {
            AddAttribute(new ValidatorAttribute(DiagnosesToCheck, Priority.Required));
            AddAttribute(new ValidatorAttribute(DiagnosisConfirmations, Priority.Required));
            AddAttribute(new ValidatorAttribute(Timespan, Priority.Optional));
        }

        /// <summary>
        /// Common diagnosis validator, which tests whether at least one of the given diagnoses are present within a given timespan.
        /// </summary>
        /// <param name="builder"></param>
        public HasOneOfGivenDiagnosesValidator(IValidatorNotificationBuilder builder)
        {
            _NotificationBuilder = builder;
        }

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
                        var patient = TryGetPatientFromContext(context);

                        // Example: "A;B" with "X;KeineAngabe" yields two reference entries: A,
                        // which requires Sicherheit X, and B, which matches any Sicherheit.
                        var extractedDiagnosis = GetAttributeValue(DiagnosesToCheck).Split(';');

                        var extractedConfirmation = GetAttributeValue(DiagnosisConfirmations).Split(';');
                        var timespan = GetAttributeValue(Timespan) ?? string.Empty;
                        // The quarter is required even when Timespan is "day", because it is
                        // fetched and checked before the timespan is chosen.
                        var quarter = context.Get<Quarter>();

                        if (quarter == null)
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(Quarter).ToString());

                        SetTimespanForValidation(timespan, quarter, leistung.Date);

                        // Pairing by index needs equal counts, so "A;B" with only "X" is rejected
                        // here instead of reading past the end of the confirmations.
                        if (extractedDiagnosis.Length != extractedConfirmation.Length)
                            ValidatorExceptionProvider.ThrowExceptionOnInvalidValidatorAttributeValue(GetType().ToString());
  
                        var referenceDiagnosis = BuildReferenceDiagnosis(extractedDiagnosis, extractedConfirmation);

                        if (!HasOneRequiredDiagnosis(patient, referenceDiagnosis))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                            _NotificationCollection.AddError(_NotificationBuilder.CreateNotification(leistung, extractedDiagnosis, ErrorProperties));
                        }
                    }
                }
            }
            return Notifications;
        }

        internal void SetTimespanForValidation(string timespan,Quarter quarter, DateTime leistungDate)
        {
            // The comparison ignores case through ToLower, so "Day" or "DAY" selects the
            // Leistung's own date. An empty or any other value falls back to the whole quarter
            // taken from the context.
            var t = timespan.ToLower();
            if (t == "day")
            {
                _TimespanStart = leistungDate.Date;
                _TimespanEnd = leistungDate.Date;
                return;
            }

            _TimespanStart = quarter.GetStartDate();
            _TimespanEnd = quarter.GetEndDate();
        }

        protected VerifierPatient TryGetPatientFromContext(ValidationContext context)
        {
            var verifierPatient = context.Get<VerifierPatient>();
            if (verifierPatient == null)
            {
                ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierPatient).ToString());
            }
            return verifierPatient;
        }

        protected static List<VerifierDiagnose> BuildReferenceDiagnosis(IList<string> extractedDiagnosis, IList<string> extractedConfirmations)
        {
            var referenceList = new List<VerifierDiagnose>();
            for (int index = 0; index < extractedDiagnosis.Count; index++)    
            {
                // Empty codes, such as the one a trailing semicolon produces, are skipped. Their
                // confirmation slot must still exist to pass the length check.
                if (extractedDiagnosis[index].Length > 0)
                {
                    referenceList.Add(new VerifierDiagnose()
                    {
                        Code = extractedDiagnosis[index],
                        Sicherheit = extractedConfirmations[index]
                    });
                }
            }
            return referenceList;
        }

        protected bool HasOneRequiredDiagnosis(VerifierPatient patient, List<VerifierDiagnose> referenceDiagnosis)
        {
            // The check runs in two passes. References whose Sicherheit is "KeineAngabe" match a
            // patient diagnosis on code alone, and all others need both code and Sicherheit to
            // match exactly. Both passes also require the documentation date to fall inside the
            // timespan bounds inclusive, and a single hit in either pass satisfies the rule.
            var foundDiagnosisContentless = patient.Diagnoses.Exists(diagnosis =>
            {
                if (referenceDiagnosis.FindAll(x => x.Sicherheit == "KeineAngabe").Find(x => x.Code == diagnosis.Code && (diagnosis.DocumentationDate.Date >= _TimespanStart.Date && diagnosis.DocumentationDate.Date <= _TimespanEnd.Date)) == null)
                {
                    return false;
                }
                return true;
            });
            var foundDiagnosis = patient.Diagnoses.Exists(diagnosis =>
            {
                if (referenceDiagnosis.FindAll(x => x.Sicherheit != "KeineAngabe").Find(x => x.Code == diagnosis.Code && x.Sicherheit == diagnosis.Sicherheit && (diagnosis.DocumentationDate.Date >= _TimespanStart.Date && diagnosis.DocumentationDate.Date <= _TimespanEnd.Date)) == null)
                {
                    return false;
                }
                return true;
            });
            return foundDiagnosisContentless || foundDiagnosis;
        }
    }
}
