using System;
using Dorrezo.Common.Resources;
using Dorrezo.Fxr.Common.Validation;

namespace Dorrezo.Common.Validation
{
    /// <summary>
    /// Validate that the value is a real number within the specified interval.
    /// Use when minValue can not be null and maxValue can not be null and the
    /// property minValue is less than maxValue.
    /// Requires attributes lowerbound and upperbound.
    /// Note only this validator only takes decimals as inputs.
    /// </summary>
    public sealed class DecimalIntervalValidator : IntervalValidatorBase
    {
        /// <summary>
        /// These are filled only by CheckConfiguration and stay 0 until it runs. Clone does not
        /// copy them, so a clone also needs CheckConfiguration before validating.
        /// </summary>
        private float _LowerBound;
        private float _UpperBound;
        /// <summary>
        /// Each instance has one DecimalValidator, and its Message is overwritten on every
        /// validation.
        /// </summary>
        private readonly DecimalValidator _DecimalValidator = new DecimalValidator();

        /// <summary>
        /// DecimalIntervalValidator check configuration.
        /// </summary>
        public override void CheckConfiguration()
        {
            // The base checks run first; the bounds are parsed only if they pass.
            base.CheckConfiguration();
            ThrowExceptionOnInvalidLowerAndBoundAttribute();
        }

        /// <summary>
        /// On validate.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="context">validation context.</param>
        /// <returns></returns>
        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            NotificationCollection notification = new NotificationCollection();
            if (IsTargetValueAvailable(value))
            {
                //Because of the old interval validator we need to make sure it is a decimal value and that lowerbound
                //and upperbound have been set as decimal attributes, otherwise we will cause a breaking change
                notification = CheckIfValueIsADecimal(value, context);
                // The interval check runs only for a value the decimal check accepted, so a
                // non-decimal gets a single error.
                if(notification.ContainsErrors == false)
                {
                    notification = ValidateInternal(value);
                }
            }

            return notification;
        }
        private NotificationCollection ValidateInternal(IFDValidatorTarget value)
        {
            NotificationCollection notification = new NotificationCollection();
            //check if the value is within the interval
            //if the value is within the range the errors list will be empty
            if (ValidatorHelper.IsWithinInterval(value.Value, _LowerBound, _UpperBound) == false)
            {
                notification.AddError(CreateNotificationWhileValidationFails(value,
                    GetMessageInternal(value, _LowerBound, _UpperBound)));
            }

            return notification;
        }
        private NotificationCollection CheckIfValueIsADecimal(IFDValidatorTarget value, ValidationContext context)
        {
            // This is set before Validate so that a non-decimal value reports the same interval
            // text as an out-of-range one.
            _DecimalValidator.Message = GetMessageInternal(value, _LowerBound, _UpperBound);
            return _DecimalValidator.Validate(value, context);
        }

        /// <summary>
        /// The Message given to the user about the validation result
        /// </summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            string errorMessage = Message;
            if (String.IsNullOrEmpty(errorMessage))
                errorMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, 
                    AppResources.ValidationErrorNotInInterval, target.Value, messageValues[0], messageValues[1]);
            return errorMessage;
        }
        private void ThrowExceptionOnInvalidLowerAndBoundAttribute()
        {
            // Because && short-circuits, the upper bound is only parsed here if the lower one
            // failed. When both fail, one exception lists all attributes. The two checks below
            // parse each bound again, so both fields are filled whenever no exception is thrown.
            if (ValidatorHelper.TryToGetFloatValue(GetAttributeValue(LowerBoundAttributeName), out _LowerBound) == false && ValidatorHelper.TryToGetFloatValue(GetAttributeValue(UpperBoundAttributeName), out _UpperBound) == false)
            {
                throw new ValidatorAttributeException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        AppResources.ValidationErrorInvalidAttributes,
                        GetType().Name, AppResources.TypeDecimal), GetAttributes());
            }

            if (ValidatorHelper.TryToGetFloatValue(GetAttributeValue(LowerBoundAttributeName), out _LowerBound) == false)
            {
                throw new ValidatorAttributeException(
                        string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        AppResources.ValidationErrorInvalidAttribute,
                        LowerBoundAttributeName, AppResources.TypeDecimal), GetAttribute(LowerBoundAttributeName));
            }

            if (ValidatorHelper.TryToGetFloatValue(GetAttributeValue(UpperBoundAttributeName), out _UpperBound) == false)
            {
                throw new ValidatorAttributeException(
                        string.Format(System.Globalization.CultureInfo.InvariantCulture, 
                        AppResources.ValidationErrorInvalidAttribute,
                            UpperBoundAttributeName, AppResources.TypeDecimal), GetAttribute(UpperBoundAttributeName));
            }
        }

        /// <summary>
        /// Called when a validator is cloned, should override this to properly copy
        /// all information that is specific to the validator, is called by Clone method
        /// </summary>
        /// <returns>The cloned validator object.</returns>
        public override Object Clone()
        {
            DecimalIntervalValidator validator = new DecimalIntervalValidator();
            validator.Id = Id;
            validator.Message = Message;

            foreach (ValidatorAttribute attri in Attributes)
            {
                if (String.IsNullOrEmpty(attri.Value) == false)
                {
                    validator.UpdateAttribute(attri.Name, attri.Value);
                }
            }
            return validator;
        }
    }
}
