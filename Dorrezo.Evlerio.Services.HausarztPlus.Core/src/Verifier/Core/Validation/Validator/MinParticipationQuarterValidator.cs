/*
 * Flags a Leistung performed before the patient has reached a configured quarter of participation
 * in the current contract. OnValidate checks the validity window and DoCheck and requires both
 * VerifierContract and VerifierPatient in the context. It finds the patient's participation whose
 * ContractIdentifier equals the contract's IdentifyingName and passes that participation's start
 * date to IsValidParticipationQuarterForLeistung. A false result adds an error through
 * ValidatorErrorMessageProvider.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    public class MinParticipationQuarterValidator : LeistungsValidatorBase
    {
        private readonly string _RequiredQuarter = "RequiredQuarter";

        public MinParticipationQuarterValidator()
        {
            AddAttribute(new ValidatorAttribute(_RequiredQuarter));
        }

        /// <summary>
        /// Validation logic for Leistungen that can only be prescribed from a certain quarter of the patient's contract participation on. 
        /// For example a Leistung may only be performed from the third quarter of participation on.
        /// </summary>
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
                        VerifierContract contract = context.Get<VerifierContract>();
                        VerifierPatient patient = context.Get<VerifierPatient>();

                        if (contract == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierContract).ToString());
                            return _NotificationCollection;
                        }

                        if (patient == null)
                        {
                            ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierPatient).ToString());
                            return _NotificationCollection;
                        }

                        // Find takes the first participation for this contract. If there is none,
                        // null is passed on and the Leistung fails.
                        VerifierPatientParticipation participation = patient.PatientParticipations.Find(x => x.ContractIdentifier == contract.IdentifyingName);

                        if (!IsValidParticipationQuarterForLeistung(leistung, participation == null ? (DateTime?)null : participation.ParticipationFrom))
                        {
                            CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                            ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                        }
                    }
                }
            }
            return _NotificationCollection;
        }

        internal bool IsValidParticipationQuarterForLeistung(VerifierLeistung leistung, DateTime? participationFrom)
        {
            // number of months to check for validity
            if (!participationFrom.HasValue)
            {
                // Without a participation start, the required quarter can never be reached.
                return false;
            }

            // RequiredQuarter counts from 1: quarter 1 adds 0 months, and quarter 3 adds (3-1)*3 =
            // 6. A participation starting on the 10th of a month therefore allows the Leistung
            // from the 10th, six months later, onward. A null attribute becomes 0, which gives -3
            // months, and non-numeric text throws FormatException.
            var checkForMonth = (Convert.ToInt32(GetAttributeValue(_RequiredQuarter)) - 1) * 3;
            // AddMonths keeps the day but clamps it to the length of the target month, so a start
            // on the 31st plus 6 months can land on the 30th or earlier.
            participationFrom = participationFrom.Value.AddMonths(checkForMonth);
            // A Leistung dated on or after the shifted start passes. The comparison is exact,
            // including any time of day.
            if (leistung.Date < participationFrom)
            {
                return false;
            }
            return true;
        }
    }
}
