using System;
using System.Globalization;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    ///   Date validator, checks for a valid date time in a form element value
    /// </summary>
    public sealed class ValidDateValidator : FormElementValidatorBase
    {
        #region Overrides of FormElementValidatorBase

        /// <summary>
        ///   Overriden OnValidate method is the internal implementation of the validation algorythm of this class.
        /// </summary>
        /// <param name="target">the target to validate with standart type information</param>
        /// <param name="context">validation context or null</param>
        /// <returns>validation notifications</returns>
        protected override NotificationCollection OnValidate(IFDValidatorTarget target, ValidationContext context)
        {
            var notifications = new NotificationCollection();

            // There is no presence check, so an empty value fails; parsing uses invariant date
            // formats.
            if (!DateTime.TryParse(((IFDValidatorGenericTarget<string>) target).Value,
                CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.None, out _))
                notifications.AddError(CreateNotificationWhileValidationFails(target, GetMessageInternal(target)));

            return notifications;
        }

        /// <summary>
        ///   if the message value inside this validator is remaining empty
        ///   the resources error messages is used, if the validation fails
        /// </summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            var message = Message;
            if (string.IsNullOrEmpty(message))
                message = string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorDateDoesNotExist);
            return message;
        }

        /// <summary>
        ///   create a deep memberwise clone
        /// </summary>
        public override object Clone()
        {
            // This validator has no attributes of its own, so only Id and Message are copied.
            var validator = new ValidDateValidator
            {
                Id = Id,
                Message = Message
            };

            return validator;
        }

        #endregion
    }
}
