using System.Globalization;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Validation
{
	/// <summary>
	/// RequiredFieldValidator is used to validate the 'prescence' of a value.
	/// Note: Only the presence is validated - syntax rules such as regex expressions, for example, are not considered.
	/// </summary>
	public sealed class RequiredFieldValidator : FormElementValidatorBase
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

            // Presence is all this checks; any non-empty value passes.
            if (!IsTargetValueAvailable(value))
            {
                notifications.AddError(CreateNotificationWhileValidationFails(value, GetMessageInternal(value)));
            }

            return notifications;
        }

        /// <summary>
        ///   if the message value inside this validator is remaining empty
        ///   the resources error messages is used, if the validation fails
        /// </summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            var message = Message;
            if(string.IsNullOrEmpty(message))
                message = string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorFieldIsBlank);
            return message;
        }

        /// <summary>
        ///   create a deep memberwise clone
        /// </summary>
        public override object Clone()
        {
            // Id, Message and non-empty attributes are carried over.
            var validator = new RequiredFieldValidator
            {
                Id = Id,
                Message = Message
            };

            foreach (var attr in Attributes)
            {
                // Only attributes with a value are copied.
                if (!string.IsNullOrEmpty(attr.Value))
                    validator.UpdateAttribute(attr.Name, attr.Value);
            }

            return validator;
        }
		#endregion
	}
}
