using System.Globalization;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    ///   This validator validates a target value against a given pattern (regular expression).
    ///   It ensures that the structure of the value matches the given pattern.
    /// </summary>
    /// <remarks>
    ///   The Pattern attribute must be provided and contains a regular expression pattern as string value.
    /// </remarks>
    public sealed class RegexValidator : FormElementValidatorBase
    {
        /// <summary>
        ///   Constant name of the pattern attribute
        /// </summary>
        public const string PatternAttributeName = "pattern";

        /// <summary>
        ///   Default constructor adds the attribute pattern to this validator
        /// </summary>
        public RegexValidator()
        {
            // The pattern starts empty, so CheckConfiguration fails until a pattern is set.
            AddAttribute(new ValidatorAttribute(PatternAttributeName));
        }

        #region Overrides of FormElementValidatorBase

        /// <summary>
        ///   Checks the configuration for the pattern attribute
        /// </summary>
        public override void CheckConfiguration()
        {
            // Only the pattern's presence is checked here; a malformed expression first fails when
            // Regex is built during validation.
            ThrowExceptionOnUnavailablePatternAttribute();
        }

        /// <summary>
        ///   Overriden OnValidate method is the internal implementation of the validation algorythm of this class.
        /// </summary>
        /// <param name="value">the target to validate with standart type information</param>
        /// <param name="context">validation context or null</param>
        /// <returns>validation notifications</returns>
        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            var notifications = new NotificationCollection();

            // An empty value passes, as MatchPattern would return false for it anyway.
            if (IsTargetValueAvailable(value))
            {
                // Match is unanchored unless the pattern anchors itself, so "\d" passes "a1b".
                if (!ValidatorHelper.MatchPattern(((IFDValidatorGenericTarget<string>)value).Value,
                    GetAttributeValue(PatternAttributeName)))
                {
                    notifications.AddError(
                        CreateNotificationWhileValidationFails(value, GetMessageInternal(value)));
                }
            }
            return notifications;
        }

        /// <summary>
        ///   Pattern attribute is checked for an value. the check is performed here
        /// </summary>
        private void ThrowExceptionOnUnavailablePatternAttribute()
        {
            var attribute = GetAttribute(PatternAttributeName);
            // A missing pattern throws with the pattern attribute attached, so callers can point
            // at it.
            if (string.IsNullOrEmpty(attribute.Value))
            {
                throw new ValidatorAttributeException(AppResources.RegexValidatorPatternRequiresPatternAttribute, attribute);
            }
        }

        /// <summary>
        ///   if the message value inside this validator is remaining empty
        ///   the resources error messages is used, if the validation fails
        /// </summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            var message = Message;
            // The default text shows both the rejected value and the pattern.
            if (string.IsNullOrEmpty(message))
                message = string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorPatternDoesNotMatch,
                    ((IFDValidatorGenericTarget<string>)target).Value, GetAttributeValue(PatternAttributeName));
            return message;
        }

        /// <summary>
        ///   create a deep memberwise clone
        /// </summary>
        public override object Clone()
        {
            // Id, Message and the pattern value are copied; an empty pattern stays empty in the
            // clone.
            var validator = new RegexValidator
            {
                Id = Id,
                Message = Message
            };

            foreach (var attr in Attributes)
            {
                // Empty values are skipped because the constructor already registers the attribute
                // empty.
                if (!string.IsNullOrEmpty(attr.Value))
                    validator.UpdateAttribute(attr.Name, attr.Value);
            }

            return validator;
        }

        #endregion
    }
}
