using System.Globalization;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Validation
{
	/// <summary>
	///   Numeric interval validator
	///   A value that has to be validated is checked if it is numeric
	///   and if the value is within the interval configured with min and max attributes
	/// </summary>
	public sealed class NumericIntervalValidator : IntervalValidatorBase
	{
        #region member variables

        // readonly numeric validator to check if the value is an integer value
        private readonly NumericValidator _NumericValidator = new NumericValidator();

        // member to store the lower bound value
        private int _LowerBound;

        // member to store the upper bound value
        private int _UpperBound;

        #endregion

        #region Overrides of FormElementValidatorBase

        /// <summary>
        ///   Overriden check configuration method
        ///   checks the stored string lower and upper bound values for valid int values
        /// </summary>
        public override void CheckConfiguration()
        {
            // The base presence and order checks run before parsing, so the integer parse below
            // always sees non-empty strings.
            base.CheckConfiguration();

            // This call also stores the parsed bounds in _LowerBound and _UpperBound, which
            // OnValidate relies on; without CheckConfiguration both stay zero.
            ThrowExceptionOnInvalidLowerAndBoundAttribute();
        }

        /// <summary>
        ///   Overriden OnValidate method is the internal implementation of the validation algorythm of this class.
        /// </summary>
        /// <param name="value">the target to validate with standartype information</param>
        /// <param name="context">validation context or null</param>
        /// <returns>validation notifications</returns>
        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            var notifications = new NotificationCollection();
            // An empty value passes, so a required value needs a RequiredFieldValidator as well.
            if (IsTargetValueAvailable(value))
            {
                // The integer check runs first, so a non-number gets one error and never reaches
                // the interval check.
                notifications = CheckIfValueIsInteger(value, context);
                if (!notifications.ContainsErrors)
                {
                    notifications = ValidateInternal(value);
                }
            }
            return notifications;
        }

        /// <summary>
        ///   the actual interval validation is performed here
        /// </summary>
        private NotificationCollection ValidateInternal(IFDValidatorTarget value)
        {
            var notifications = new NotificationCollection();
            // The integer overload of IsWithinInterval is used, so "5.0" fails even when 5 lies
            // inside the bounds.
            if (!ValidatorHelper.IsWithinInterval(((IFDValidatorGenericTarget<string>)value).Value, _LowerBound, _UpperBound))
            {
                notifications.AddError(CreateNotificationWhileValidationFails(value, 
                    GetMessageInternal(value, _LowerBound, _UpperBound)));
            }

            return notifications;
        }

        /// <summary>
        ///   check if the value is an int value
        /// </summary>
        private NotificationCollection CheckIfValueIsInteger(IFDValidatorTarget value, ValidationContext context)
        {
            // set an explicit message, in case the validation fails
            _NumericValidator.Message = GetMessageInternal(value, _LowerBound, _UpperBound);
            // The inner validator shares this validator's message, so both failures show the same
            // interval text.
            return _NumericValidator.Validate(value, context);
        }

        /// <summary>
        ///   if the message value inside this validator is remaining empty
        ///   the resources error messages is used, if the validation fails
        /// </summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            var message = Message;
            // The default text takes the raw value, the lower bound and the upper bound, in that
            // order, from messageValues[0] and [1].
            if (string.IsNullOrEmpty(message))
                message = string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorNotInInterval,
                    ((IFDValidatorGenericTarget<string>)target).Value, messageValues[0], messageValues[1]);
            return message;
        }

        /// <summary>
        ///   check the string value of the lower and upper bound for an integer value which was not checked
        /// </summary>
        private void ThrowExceptionOnInvalidLowerAndBoundAttribute()
        {
            // Both bounds unparsable gives one combined error; && stops at the first success, so
            // the single checks below parse again.
            if (!ValidatorHelper.TryToGetIntValue(GetAttributeValue(LowerBoundAttributeName), out _LowerBound) &&
                !ValidatorHelper.TryToGetIntValue(GetAttributeValue(UpperBoundAttributeName), out _UpperBound))
            {
                throw new ValidatorAttributeException(
                    string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorInvalidAttributes,
                        GetType().Name, AppResources.TypeNumeric), GetAttributes());
            }

            // Each bound is parsed again here, so the fields always hold the values taken from the
            // attributes.
            if (!ValidatorHelper.TryToGetIntValue(GetAttributeValue(LowerBoundAttributeName), out _LowerBound))
            {
                throw new ValidatorAttributeException(
                    string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorInvalidAttribute,
                        LowerBoundAttributeName, AppResources.TypeNumeric), GetAttribute(LowerBoundAttributeName));
            }

            if (!ValidatorHelper.TryToGetIntValue(GetAttributeValue(UpperBoundAttributeName), out _UpperBound))
            {
                throw new ValidatorAttributeException(
                    string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorInvalidAttribute,
                        UpperBoundAttributeName, AppResources.TypeNumeric), GetAttribute(UpperBoundAttributeName));
            }
        }

        /// <summary>
        ///   create a deep memberwise clone
        /// </summary>
        public override object Clone()
        {
            // The parsed bounds are not copied; the clone needs CheckConfiguration before it
            // validates against them.
            var validator = new NumericIntervalValidator
            {
                Id = Id,
                Message = Message
            };

            foreach (var attr in Attributes)
            {
                // Empty attributes are skipped because the constructor has already added them
                // empty.
                if (!string.IsNullOrEmpty(attr.Value))
                    validator.UpdateAttribute(attr.Name, attr.Value);
            }

            return validator;
        }
        #endregion
    }
}
