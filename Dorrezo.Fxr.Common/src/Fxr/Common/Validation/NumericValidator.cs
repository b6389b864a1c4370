using System.Globalization;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Validation
{
	/// <summary>
	///   Numeric validator for a FixedSync context
	///   Performs checks for numeric values
	/// </summary>
	public sealed class NumericValidator : FormElementValidatorBase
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

            // An empty value passes; presence is left to RequiredFieldValidator.
            if (IsTargetValueAvailable(value))
            {
                // IsIntValue accepts invariant integers such as "-12", and digit-only strings of
                // any length through the regex.
                if (!ValidatorHelper.IsIntValue(((IFDValidatorGenericTarget<string>)value).Value))
                    notifications.AddError(CreateNotificationWhileValidationFails(value,
                        GetMessageInternal(value)));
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
            // The default text names the rejected value and the numeric type.
            if (string.IsNullOrEmpty(message))
                message = string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorIsNotType,
                    ((IFDValidatorGenericTarget<string>)target).Value, AppResources.TypeNumeric);
            return message;
        }

        /// <summary>
        ///   create a deep memberwise clone
        /// </summary>
        public override object Clone()
        {
            // Id, Message and non-empty attributes are carried over into a new instance.
            var validator = new NumericValidator
            {
                Id = Id,
                Message = Message
            };

            foreach (var attr in Attributes)
            {
                // Empty values are skipped; the new instance starts with its own attribute list.
                if (!string.IsNullOrEmpty(attr.Value))
                    validator.UpdateAttribute(attr.Name, attr.Value);
            }

            return validator;
        }
		#endregion
	}
}
