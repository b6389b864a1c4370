/*
 * Checks whether the patient's year of life at the Leistung date lies in a configured inclusive
 * range, and depending on Include requires it to be inside or outside that range. OnValidate
 * checks the validity window and DoCheck, requires the patient from the context, and adds an error
 * when HasValidAge returns false. HasValidAge derives the age from the birthdate through
 * GetAgeForGivenDate.
 */
using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common.Util;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <summary>
    /// Class to validate the age of a patient at a specific timestamp.
    /// 
    /// Both attributes YearOfLifeMin and YearOfLifeMax are required.
    /// </summary>
    public class YearOfLifeIntervalValidator : PatientAgeValidatorBase
    {
        private readonly string _YearOfLifeMin = "YearOfLifeMin";
        private readonly string _YearOfLifeMax = "YearOfLifeMax";
        private readonly string _Include = "Include";

        public YearOfLifeIntervalValidator()
        {
            AddAttribute(new ValidatorAttribute(_YearOfLifeMin, Priority.Mandatory)); // 0 - default for no min age
            AddAttribute(new ValidatorAttribute(_YearOfLifeMax, Priority.Mandatory));
            AddAttribute(new ValidatorAttribute(_Include, Priority.Mandatory)); //0 for exclude  and 1 for include
        }

        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            if (ValidatorIdentity.ValidFrom <= leistung.Date &&
                (ValidatorIdentity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= ValidatorIdentity.ValidUntil) &&
                DoCheck(leistung, context))
            {
                VerifierPatient patient = context.Get<VerifierPatient>();
                if (patient == null)
                    ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierPatient).ToString());

                if (!HasValidAge(patient, leistung))
                {
                    CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());

                    ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, ErrorProperties);
                }
            }
            return _NotificationCollection;
        }

        internal bool HasValidAge(VerifierPatient patient, VerifierLeistung leistung)
        {
            long yearOfLifeMin = Convert.ToInt64(GetAttributeValue(_YearOfLifeMin));
            long yearOfLifeMax = Convert.ToInt64(GetAttributeValue(_YearOfLifeMax));
            // Include goes through Convert.ToBoolean, which accepts the text true or false,
            // ignoring case.
            bool include = Convert.ToBoolean(GetAttributeValue(_Include));
            DateTime birthday = ConvertUtil.ConvertString2Date(patient.Birthdate, 2);

            var age = GetAgeForGivenDate(leistung.Date, birthday);
            // Age plus one gives the year of life. An age of 5 is the sixth year, so with min 6
            // and max 10 it is in range, because both bounds are inclusive.
            var validAge = (age + 1 >= yearOfLifeMin && age + 1 <= yearOfLifeMax);
            // With include false the result is inverted, so an age inside the range becomes
            // invalid and one outside it becomes valid.
            return include ? validAge : !validAge;
        }
    }
}
