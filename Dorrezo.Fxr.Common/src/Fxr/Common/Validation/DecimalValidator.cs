/*
 * Reports an error when a non-blank value cannot be read as a decimal number by
 * ValidatorHelper.IsFloatValue; blank or whitespace-only values return an empty collection.
 */
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    /// Validerar att en sträng kan konverteras till decimaltal.
    /// </summary>  
    public sealed class DecimalValidator :
        FormElementValidatorBase
    {
        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            NotificationCollection notifications = new NotificationCollection();

            if(IsTargetValueAvailable(value))
            {
                if (!ValidatorHelper.IsFloatValue(value.Value))
                {
                    notifications.AddError(CreateNotificationWhileValidationFails(value, 
                        GetMessageInternal(value)));
                }
            }

            return notifications;
        }

        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            var message = Message;

            // The default text is formatted with the rejected value and the decimal type name;
            // DecimalIntervalValidator bypasses it by setting Message before each call.
            if (string.IsNullOrEmpty(message))
                message = string.Format(CultureInfo.InvariantCulture,
                          Dorrezo.Fxr.Common.Resources.AppResources.ValidationErrorIsNotType, target.Value, Dorrezo.Fxr.Common.Resources.AppResources.TypeDecimal);

            return message;
        }

        public override object Clone()
        {
            // Id and Message are set in the initializer; the loop then copies each attribute that
            // has a non-empty value.
            DecimalValidator newValidator = new DecimalValidator { Id = this.Id, Message = this.Message };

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
