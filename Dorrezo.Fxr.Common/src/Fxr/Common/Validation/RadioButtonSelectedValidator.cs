using System.Globalization;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    ///   Validator to check if a radio button within a group is checked
    /// </summary>
    public sealed class RadioButtonSelectedValidator : FormElementValidatorBase
    {
        #region Overrides of FormElementValidatorBase

        /// <summary>
        ///   Overriden OnValidate method is the internal implementation of the validation algorythm of this class.
        /// </summary>
        /// <param name="value">the target to validate with standart type information</param>
        /// <param name="context">validation context or null</param>
        /// <returns>validation notifications</returns>
        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            var notifications = new NotificationCollection();

            // There is no presence check: only a value parsing as boolean true passes, so null,
            // empty and "false" all fail.
            if (!ValidatorHelper.IsBoolValueTrue(((IFDValidatorGenericTarget<string>)value).Value))
                notifications.AddError(CreateNotificationWhileValidationFails(value, GetMessageInternal(value)));

            return notifications;
        }

        /// <summary>
        ///   if the message value inside this validator is remaining empty
        ///   the resources error messages is used, if the validation fails
        /// </summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            var message = Message;
            // The default text names the target id, the group, not its value.
            if (string.IsNullOrEmpty(message))
                message = string.Format(CultureInfo.InvariantCulture,
                    AppResources.ValidationErrorNoRadioButtonInGroupSelected,
                    ((IFDValidatorGenericTarget<string>)target).Id);
            return message;
        }

        /// <summary>
        ///   create a deep memberwise clone
        /// </summary>
        public override object Clone()
        {
            // This validator adds no attributes of its own, so the loop copies only those present
            // on the base.
            var validator = new RadioButtonSelectedValidator
            {
                Id = Id,
                Message = Message
            };

            foreach (var attr in Attributes)
            {
                // Only attributes with a value are carried over.
                if (!string.IsNullOrEmpty(attr.Value))
                    validator.UpdateAttribute(attr.Name, attr.Value);
            }

            return validator;
        }

        #endregion
    }
}
