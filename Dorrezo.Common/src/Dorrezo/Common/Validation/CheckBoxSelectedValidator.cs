using System;
using System.Security.Permissions;
using Dorrezo.Common.Resources;
using Dorrezo.Fxr.Common.Validation;

namespace Dorrezo.Common.Validation
{
    /// <summary>
    /// Checks if the widget is checked, requires < checkBox > widget
    /// </summary>
    public sealed class CheckBoxSelectedValidator : FormElementValidatorBase
    {
        /// <summary>
        /// Validate.
        /// </summary>
        /// <param name="value">widget value.</param>
        /// <param name="context">validation context.</param>
        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            // Any value the helper does not read as true adds exactly one error; otherwise the
            // returned collection is empty.
            var notification = new NotificationCollection();
            if (ValidatorHelper.IsBoolValueTrue(value.Value) == false)
                notification.AddError(CreateNotificationWhileValidationFails(value,
                    GetMessageInternal(value)));
            return notification;
        }
        ///<summary>
        /// The Message given to the user about the validation result
        ///</summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            var errorMessage = Message;

            // A configured Message always wins; the resource text is used only when Message is
            // null or empty.
            if (String.IsNullOrEmpty(errorMessage))
                errorMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    AppResources.ValidationErrorCheckBoxNotSelected);

            return errorMessage;
        }
        /// <summary>
        /// Called when a validator is cloned, should override this to properly copy
        /// all information that is specific to the validator, is called by Clone method
        /// </summary>
        /// <returns>The cloned validator object.</returns>
        public override Object Clone()
        {
            CheckBoxSelectedValidator validator = new CheckBoxSelectedValidator();
            validator.Id      = Id;
            validator.Message = Message;

            // Attributes with a null or empty value are skipped, so the clone keeps its own
            // defaults for them.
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
