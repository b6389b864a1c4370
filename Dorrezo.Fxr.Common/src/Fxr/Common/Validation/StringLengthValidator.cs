using System;
using System.Globalization;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    ///   StringLength validator validates a string against the configured minimum and maximum string length values
    /// </summary>
    public sealed class StringLengthValidator : IntervalValidatorBase
    {
        #region member variables

        // member to store the lower bound value
        private int _LowerBound;

        // member to store the upper bound value
        private int _UpperBound;

        /// <summary>
        ///   the constant string trim attribute name
        /// </summary>
        public const string TrimAttributeName = "trim";

        #endregion

        /// <summary>
        ///   Constructor of the StringLengthValidator sets the "Trim" ValidatorAttribute
        /// </summary>
        public StringLengthValidator()
        {
            // Trim is registered empty, and an empty trim means trimming is on.
            AddAttribute(new ValidatorAttribute(TrimAttributeName, Priority.High));
        }

        #region Overrides of FormElementValidatorBase
        
        /// <summary>
        ///   Overriden check configuration method
        ///   checks the stored string lower and upper bound values for valid int values
        /// </summary>
        public override void CheckConfiguration()
        {
            // The base presence and order checks run before the integer parse.
            base.CheckConfiguration();

            // Parsing also stores the bounds; validation before CheckConfiguration uses zero for
            // both.
            ThrowExceptionOnInvalidLowerAndBoundAttribute();
        }

        /// <summary>
        ///   Overriden OnValidate method is the internal implementation of the validation algorythm of this class.
        /// </summary>
        /// <param name="value">Target to validate</param>
        /// <param name="context">Validation context</param>
        /// <returns>Validation notifications</returns>
        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            var notifications = new NotificationCollection();
            // An empty value is not measured and passes.
            if (IsTargetValueAvailable(value))
            {
                notifications = ValidateInterval(value);
            }
            return notifications;
        }

        /// <summary>
        ///   Validates the value against the given threshold attributes for the min and max length
        /// </summary>
        private NotificationCollection ValidateInterval(IFDValidatorTarget value)
        {
            var notifications = new NotificationCollection();

            // The length is measured after trimming, so "a b" counts as 2 with trim on.
            var targetValue = TrimValue(((IFDValidatorGenericTarget<string>)value).Value);
            
            // A value that is all blanks trims to empty and fails even when the lower bound is 0.
            if (!ValidatorHelper.IsStringLengthWithinInterval(targetValue, _LowerBound, _UpperBound))
            {
                notifications.AddError(CreateNotificationWhileValidationFails(value, GetMessageInternal(value, _LowerBound, _UpperBound)));
            }

            return notifications;
        }

        /// <summary>
        ///   Trim the value, if the /"Trim/" attribute is not set or set to true
        ///   This will remove the surrounding whitespaces and all blanks from the value.
        /// </summary>
        private string TrimValue(string value)
        {
            var targetValue = value;
            // Trim is on when the attribute is empty; Convert.ToBoolean throws on text other than
            // true or false.
            if (string.IsNullOrEmpty(GetAttributeValue(TrimAttributeName)) ||
                Convert.ToBoolean(GetAttributeValue(TrimAttributeName)))
            {
                targetValue = targetValue.Trim();
                // Only space characters are removed inside the text; tabs and other whitespace
                // inside stay.
                targetValue = targetValue.Replace(" ", "");
            }
            return targetValue;
        }

        /// <summary>
        ///   if the message value inside this validator is remaining empty
        ///   the resources error messages is used, if the validation fails
        /// </summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            var message = Message;
            // The default text shows the untrimmed value.
            if (string.IsNullOrEmpty(message))
                message = string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorNotInInterval,
                    ((IFDValidatorGenericTarget<string>)target).Value, messageValues[0], messageValues[1]);
            return message;
        }

        /// <summary>
        ///   Check the string values of the lower and upper bound for an integer value which was not checked before.
        /// </summary>
        private void ThrowExceptionOnInvalidLowerAndBoundAttribute()
        {
            // Both bounds unparsable gives one combined error before the single-bound checks.
            if (!ValidatorHelper.TryToGetIntValue(GetAttributeValue(LowerBoundAttributeName), out _LowerBound) &&
                !ValidatorHelper.TryToGetIntValue(GetAttributeValue(UpperBoundAttributeName), out _UpperBound))
            {
                throw new ValidatorAttributeException(
                    string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorInvalidAttributes,
                        GetType().Name, AppResources.TypeNumeric), GetAttributes());
            }

            // Each bound is parsed again so the stored fields match the attributes.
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
        ///   Create a deep memberwise clone
        /// </summary>
        public override object Clone()
        {
            // The parsed bounds are not copied; CheckConfiguration must run on the clone.
            var validator = new StringLengthValidator
            {
                Id = Id,
                Message = Message
            };

            foreach (var attr in Attributes)
            {
                // Empty values are skipped, so an empty trim stays at its default.
                if (!string.IsNullOrEmpty(attr.Value))
                    validator.UpdateAttribute(attr.Name, attr.Value);
            }

            return validator;
        }
        #endregion
    }
}
