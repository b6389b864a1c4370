/*
 * Matches an available target value against a regular expression taken from the required "pattern"
 * attribute. The constructor registers that attribute. CheckConfiguration throws when the
 * attribute is left empty. A missing target value passes without a match attempt.
 */
using System.Globalization;
using Dorrezo.Common.Resources;
using Dorrezo.Fxr.Common.Validation;

namespace Dorrezo.Common.Validation
{
    public sealed class RegexValidator : FormElementValidatorBase
    {
        public const string PatternAttributeName = "pattern";

        public RegexValidator()
        {
            AddAttribute(new ValidatorAttribute(PatternAttributeName, Priority.Required));
        }

        /// <summary>
        /// Only the pattern attribute is checked here; the base CheckConfiguration is not called.
        /// </summary>
        public override void CheckConfiguration()
        {
            ThrowExceptionOnUnavailablePatternAttribute();
        }

        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            NotificationCollection notifications = new NotificationCollection();
            if (IsTargetValueAvailable(value))
            {
                // The pattern is read from the attribute on every validation, so a change made
                // with UpdateAttribute applies to the next call.
                if (!ValidatorHelper.MatchPattern(value.Value, GetAttributeValue(PatternAttributeName)))
                {
                    notifications.AddError(CreateNotificationWhileValidationFails(value, GetMessageInternal(value)));
                }
            }

            return notifications;
        }

        /// <summary>
        /// Throws when the pattern value is null or empty, with the pattern attribute attached to
        /// the exception.
        /// </summary>
        private void ThrowExceptionOnUnavailablePatternAttribute()
        {
            ValidatorAttribute attributeLength = GetAttribute(PatternAttributeName);

            if (string.IsNullOrEmpty(attributeLength.Value))
            {
                throw new ValidatorAttributeException(AppResources.RegexValidatorPatternRequiresPatternAttribute, attributeLength);
            }
        }

        /// <summary>
        /// The fallback text includes both the rejected value and the pattern it failed.
        /// </summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            string temp = Message;
            if (string.IsNullOrEmpty(temp))
                temp = string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorPatternDoesNotMatch, target.Value, GetAttributeValue(PatternAttributeName));

            return temp;
        }

        /// <summary>
        /// The clone gets Id and Message, and only pattern values that are non-empty are copied.
        /// </summary>
        public override object Clone()
        {
            RegexValidator clonedValidator = new RegexValidator
                {
                    Id = Id,
                    Message = Message
                };

            foreach (ValidatorAttribute a in Attributes)
            {
                if (!string.IsNullOrEmpty(a.Value))
                    clonedValidator.UpdateAttribute(a.Name, a.Value);
            }
            return clonedValidator;
        }
    }
}
