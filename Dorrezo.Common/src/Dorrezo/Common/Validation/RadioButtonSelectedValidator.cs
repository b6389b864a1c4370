/*
 * Fails when the target's value does not read as boolean true. It has no IsTargetValueAvailable
 * check, so every value goes straight to ValidatorHelper.IsBoolValueTrue. The fallback message
 * names the target's Id rather than its value.
 */
using System.Globalization;
using Dorrezo.Common.Resources;
using Dorrezo.Fxr.Common.Validation;

namespace Dorrezo.Common.Validation
{
    /// <summary>
    /// Validates value of a radiobutton. The value will only be valid
    /// if the radiobutton is 'checked'.
    /// </summary>
    public sealed class RadioButtonSelectedValidator : FormElementValidatorBase
    {
        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            NotificationCollection notifications = new NotificationCollection();
            // At most one error is ever added per call.
            if (!ValidatorHelper.IsBoolValueTrue(value.Value))
                notifications.AddError(CreateNotificationWhileValidationFails(value, GetMessageInternal(value)));
            return notifications;
        }

        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            string temp = Message;
            if (string.IsNullOrEmpty(temp))
                temp = string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorNoRadioButtonInGroupSelected, target.Id);

            return temp;
        }

        /// <summary>
        /// The clone gets Id and Message, plus only the attributes that have a non-empty value.
        /// </summary>
        public override object Clone()
        {
            RadioButtonSelectedValidator clonedValidator = new RadioButtonSelectedValidator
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
