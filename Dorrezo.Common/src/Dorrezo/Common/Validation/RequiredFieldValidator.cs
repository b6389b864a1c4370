/*
 * Adds one error when the target has no available value, as decided by IsTargetValueAvailable. Any
 * available value passes, whatever its content.
 */
using System.Globalization;
using Dorrezo.Common.Resources;

namespace Dorrezo.Common.Validation
{
    public sealed class RequiredFieldValidator : FormElementValidatorBase
    {
        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            NotificationCollection notifications = new NotificationCollection();
            if (!IsTargetValueAvailable(value))
            {
                notifications.AddError(CreateNotificationWhileValidationFails(value, GetMessageInternal(value)));
            }
            return notifications;
        }

        /// <summary>
        /// The fallback resource is formatted with no arguments, so the message carries nothing
        /// from the target.
        /// </summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            string temp = Message;
            if (string.IsNullOrEmpty(temp))
                temp = string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorFieldIsBlank);

            return temp;
        }

        /// <summary>
        /// The clone gets Id and Message, plus every attribute with a non-empty value.
        /// </summary>
        public override object Clone()
        {
            RequiredFieldValidator clonedValidator = new RequiredFieldValidator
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
