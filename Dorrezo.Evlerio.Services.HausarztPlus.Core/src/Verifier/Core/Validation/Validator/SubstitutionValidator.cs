/*
 * Swaps a Leistung's cypher for a configured replacement once a given error has actually appeared.
 * OnValidate skips Leistungen outside the validator identity's date window, then, if DoCheck
 * passes, searches the context's ActuallyAppearedErrors for an error whose key equals the
 * ErrorCode attribute. On a match, with a patient in the context and a non-empty
 * SubstituteByCypher attribute, it keeps the old cypher in OriginalCypher, writes the new one and
 * sets RestartValidation on the patient.
 */
using System;

using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <summary>
    /// Validates the "Substitution" for a specific <see cref="VerifierLeistung"/>.
    /// </summary>
    public class SubstitutionValidator : LeistungsValidatorBase
    {
        private readonly IValidatorNotificationBuilder _NotificationBuilder;
        private readonly string _SubstituteByCypher = "SubstituteByCypher";
        private readonly string _ErrorCode = "ErrorCode";

        /// <summary>
        /// Hold the arguments of the latest OnValidate call. HasCypherToSubstitute reads _Context,
        /// so OnValidate must set it first.
        /// </summary>
        private VerifierLeistung _Leistung;
        private ValidationContext _Context;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SubstitutionValidator"/> class.
        /// </summary>
        public SubstitutionValidator()
            : this(new IncludeOtherLeistungNotificationBuilder())
        {}

        internal SubstitutionValidator(IValidatorNotificationBuilder notificationBuilder)
        {
            _NotificationBuilder = notificationBuilder;
            AddAttribute(new ValidatorAttribute(_SubstituteByCypher, Priority.Low));
            AddAttribute(new ValidatorAttribute(_ErrorCode, Priority.Low));
        }

        /// <summary>
        ///  When implemented in a deriving class, provides custom validation logic.
        /// </summary>
        /// <param name="leistung">The <see cref="VerifierLeistung"/> to validate.</param>
        /// <param name="context">The current <see cref="ValidationContext"/>.</param>
        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            Guard.ArgumentNotNull(leistung, "leistung");

            _Leistung = leistung;
            _Context = context;

            // Validator-Merkmale anwenden
            if (ValidatorIdentity.ValidFrom > leistung.Date)
                return _NotificationCollection;
            // A ValidUntil of DateTime.MinValue means no end date. Otherwise a Leistung dated
            // after it, such as 2021-01-02 against 2021-01-01, is returned untouched.
            if (!ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) && leistung.Date > ValidatorIdentity.ValidUntil)
                return _NotificationCollection;

            if (DoCheck(leistung, context))
            {
                string errorCode = GetAttributeValue(_ErrorCode);
                Guard.ArgumentNotNull(errorCode, "errorCode");

                if (HasCypherToSubstitute(errorCode))
                {
                    VerifierPatient patient = _Context.Get<VerifierPatient>();

                    if (patient != null)
                    {
                        string substituteWithCyther = GetAttributeValue(_SubstituteByCypher);
                        if (string.IsNullOrEmpty(substituteWithCyther) == false)
                        {
                            patient.RestartValidation = true;
                            // OriginalCypher must be saved before the overwrite, since
                            // CypherSubstituted then compares it with the new Leistungsziffer and
                            // turns true.
                            _Leistung.OriginalCypher = _Leistung.Leistungsziffer;
                            _Leistung.Leistungsziffer = substituteWithCyther;
                        }
                    }
                }
            }

            return _NotificationCollection;
        }

        private bool HasCypherToSubstitute(string errorCode)
        {
            bool result = false;

            foreach (Notification notification in _Context.ActuallyAppearedErrors)
            {
                // Only notifications marked as errors count, and the key must equal the code
                // exactly.
                if (notification.IsError && notification.Key.Equals(errorCode))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }
    }
}
