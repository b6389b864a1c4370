/*
 * Reports an error when a check box's value is not counted as true by
 * ValidatorHelper.IsBoolValueTrue, using the configured message or a default resource text.
 */
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    /// Validerar att en CheckBox är ikryssad.
    /// </summary>   
    public sealed class CheckBoxSelectedValidator :
        FormElementValidatorBase
    {
        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            NotificationCollection validationNotifications = new NotificationCollection();

            // Unlike the value-based validators here there is no blank-value skip, so an empty or
            // null value goes to IsBoolValueTrue as it stands and is judged like any other value.
            if (!ValidatorHelper.IsBoolValueTrue(value.Value))
                validationNotifications.AddError(CreateNotificationWhileValidationFails(value, GetMessageInternal(value)));

            return validationNotifications;
        }

        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            var message = Message;

            if (string.IsNullOrEmpty(message))
                message = string.Format(CultureInfo.InvariantCulture,
                          Dorrezo.Fxr.Common.Resources.AppResources.ValidationErrorCheckBoxNotSelected);

            return message;
        }

        public override object Clone()
        {
            // The clone starts from the constructor's attributes; the loop then copies each
            // attribute that has a non-empty value over them.
            CheckBoxSelectedValidator newValidator = new CheckBoxSelectedValidator { Id = this.Id, Message = this.Message };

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
