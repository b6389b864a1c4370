using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common.Util;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator
{
    /// <summary>
    /// Validates the "Lebenswoche" for a specific <see cref="VerifierLeistung"/>.
    /// </summary>
    public class WeekOfLifeIntervalValidator : LeistungsValidatorBase
    {
        /// <summary>
        /// The bounds are inclusive week-of-life numbers, where week 1 is days 0 to 6 after birth.
        /// </summary>
        private readonly string _WeekOfLifeMin = "WeekOfLifeMin";
        private readonly string _WeekOfLifeMax = "WeekOfLifeMax";
        /// <summary>
        /// When "true", the service is valid only inside the range; when "false", it is valid only
        /// outside it.
        /// </summary>
        private readonly string _Include = "Include";

        /// <summary>
        /// Initializes a new instance of the <see cref="WeekOfLifeIntervalValidator"/> class.
        /// </summary>
        public WeekOfLifeIntervalValidator()
        {
            AddAttribute(new ValidatorAttribute(_WeekOfLifeMin, Priority.Low));
            AddAttribute(new ValidatorAttribute(_WeekOfLifeMax, Priority.Low));
            AddAttribute(new ValidatorAttribute(_Include, Priority.Low));
        }

        /// <summary>
        ///  When implemented in a deriving class, provides custom validation logic.
        /// </summary>
        /// <param name="leistung">The <see cref="VerifierLeistung"/> to validate.</param>
        /// <param name="context">The current <see cref="ValidationContext"/>.</param>
        protected override NotificationCollection OnValidate(VerifierLeistung leistung, ValidationContext context)
        {
            // Validator-Merkmale anwenden
            if (ValidatorIdentity.ValidFrom > leistung.Date)
                return _NotificationCollection;
            // A ValidUntil of DateTime.MinValue means open-ended validity.
            if (!ValidatorIdentity.ValidUntil.Equals(System.DateTime.MinValue) && leistung.Date > ValidatorIdentity.ValidUntil)
                return _NotificationCollection;

            if (DoCheck(leistung, context))
            {
                VerifierPatient patient = context.Get<VerifierPatient>();
                // The provider call is expected to throw; otherwise patient.Birthdate below
                // dereferences null.
                if (patient == null)
                {
                    ValidatorExceptionProvider.ThrowExceptionOnMissingContextData(GetType().ToString(), typeof(VerifierPatient).ToString());
                }

                // MIRWIS-3595 - Get the patients birthday from data
                if (CheckInterval(leistung.Date, patient.Birthdate) == false)
                {
                    // To add missing leistungsziffer information
                    CheckLeistungBeschreibung(leistung, context.Get<VerifierHistoricData>());
                    ValidatorErrorMessageProvider.BuildErrorMessage(_NotificationCollection, leistung, this.ErrorProperties);
                }
            }

            return _NotificationCollection;
        }

        /// <summary>
        /// Convert given date to a week of life from birthdate.
        /// </summary>
        private bool CheckInterval(System.DateTime referenceDate, string birthDateString)
        {
            System.DateTime birthDate = ConvertUtil.ConvertString2Date(birthDateString);
            System.TimeSpan timeDiff = referenceDate - birthDate;
            // Counts whole days, so day 0 to 6 is week 1 and day 14 is week 3; a date before birth
            // yields week 0 or less.
            int weeksDiff365 = timeDiff.Days / 7 + 1;

            // Convert.ToBoolean accepts only "True" or "False" in any case, and a null value gives
            // false.
            bool include = System.Convert.ToBoolean(GetAttributeValue(_Include));
            bool contained = (weeksDiff365 >= System.Convert.ToInt32(GetAttributeValue(_WeekOfLifeMin)) &&
                                             weeksDiff365 <= System.Convert.ToInt32(GetAttributeValue(_WeekOfLifeMax)));

            if (include)
            {
                return contained;
            }
            return !contained;
        }
    }
}
