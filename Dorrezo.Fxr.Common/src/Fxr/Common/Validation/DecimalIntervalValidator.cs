/*
 * Checks that a value is a decimal number and lies between lower and upper bounds read from
 * attributes. CheckConfiguration parses both bounds into the float fields, and the base Validate
 * calls it before OnValidate, so the bounds are re-read on each validation. OnValidate runs an
 * inner DecimalValidator first and tests the interval only when that reports no error. Both
 * failures carry the same interval message.
 */
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    /// Validerar att ett decimaltal ligger i ett giltigt värdeintervall.
    /// </summary>
    public sealed class DecimalIntervalValidator :
        IntervalValidatorBase
    {
        /// <summary>
        /// Shared by every call on this instance; its Message is overwritten before each use.
        /// </summary>
        private readonly DecimalValidator _DecimalValidator = new DecimalValidator();

        /// <summary>
        /// These stay 0 until CheckConfiguration has run, and are rewritten each time it runs.
        /// </summary>
        private float _LowerBound;
        private float _UpperBound;

        public override void CheckConfiguration()
        {
            base.CheckConfiguration();
            ThrowExceptionOnInvalidLowerAndBoundAttribute();
        }

        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            NotificationCollection notifications = new NotificationCollection();
            
            if (IsTargetValueAvailable(value))
            {
                // A non-decimal value stops here, so the interval test never sees text that cannot
                // be read as a number.
                notifications = CheckIfValueIsADecimal(value, context);

                if (!notifications.ContainsErrors)
                {
                    notifications = ValidateInternal(value);
                }
            }
            return notifications;
        }
        private NotificationCollection ValidateInternal(IFDValidatorTarget value)
        {
            NotificationCollection notifications = new NotificationCollection();

            // Example: with bounds 1.5 and 10, the value "12" fails and adds one error whose
            // default message is formatted with "12", 1.5 and 10.
            if (!ValidatorHelper.IsWithinInterval(value.Value, _LowerBound, _UpperBound))
            {
                notifications.AddError(CreateNotificationWhileValidationFails(value, 
                    GetMessageInternal(value, _LowerBound, _UpperBound)));
            }

            return notifications;
        }


        private NotificationCollection CheckIfValueIsADecimal(IFDValidatorTarget value, ValidationContext context)
        {
            // The interval message is set on the inner validator, so a text such as "abc" gets the
            // same wording as an out-of-range number instead of the plain decimal-type text.
            _DecimalValidator.Message = GetMessageInternal(value, _LowerBound, _UpperBound);

            return _DecimalValidator.Validate(value, context);
        }

        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            var message = Message;

            if (string.IsNullOrEmpty(message))
                message = string.Format(CultureInfo.InvariantCulture,
                          Dorrezo.Fxr.Common.Resources.AppResources.ValidationErrorNotInInterval,
                          target.Value, messageValues[0], messageValues[1]);

            return message;
        }

        private void ThrowExceptionOnInvalidLowerAndBoundAttribute()
        {
            // Both parses run before any check, so both fields are written even when the method
            // then throws.
            var lowerBoundIsAValidFloat = ValidatorHelper.TryToGetFloatValue(GetAttributeValue(LowerBoundAttributeName), out _LowerBound);
            var upperBoundIsAValidFloat = ValidatorHelper.TryToGetFloatValue(GetAttributeValue(UpperBoundAttributeName), out _UpperBound);

            // When both bounds are invalid, one exception covers every attribute except message;
            // otherwise the first invalid bound, lower before upper, is reported alone.
            if (!lowerBoundIsAValidFloat && !upperBoundIsAValidFloat)
            {
                throw new ValidatorAttributeException(
                          string.Format(CultureInfo.InvariantCulture,
                          Dorrezo.Fxr.Common.Resources.AppResources.ValidationErrorInvalidAttributes, GetType().Name, Dorrezo.Fxr.Common.Resources.AppResources.TypeDecimal),
                          GetAttributes());
            }

            if (!lowerBoundIsAValidFloat)
            {
                throw new ValidatorAttributeException(
                          string.Format(CultureInfo.InvariantCulture,
                          Dorrezo.Fxr.Common.Resources.AppResources.ValidationErrorInvalidAttribute, LowerBoundAttributeName, Dorrezo.Fxr.Common.Resources.AppResources.TypeDecimal),
                          GetAttribute(LowerBoundAttributeName));
            }

            if (!upperBoundIsAValidFloat)
            {
                throw new ValidatorAttributeException(
                          string.Format(CultureInfo.InvariantCulture,
                          Dorrezo.Fxr.Common.Resources.AppResources.ValidationErrorInvalidAttribute, UpperBoundAttributeName, Dorrezo.Fxr.Common.Resources.AppResources.TypeDecimal),
                          GetAttribute(UpperBoundAttributeName));
            }
        }

        public override object Clone()
        {
            // Only attributes with a non-empty value are copied; others keep the new instance's
            // defaults.
            DecimalIntervalValidator newValidator = new DecimalIntervalValidator { Id = this.Id, Message = this.Message };

            foreach (ValidatorAttribute attribute in this.Attributes)
            {
                if (!string.IsNullOrEmpty(attribute.Value))
                {
                    newValidator.UpdateAttribute(attribute.Name, attribute.Value);
                }
            }

            return newValidator;
        }
    }    
}
