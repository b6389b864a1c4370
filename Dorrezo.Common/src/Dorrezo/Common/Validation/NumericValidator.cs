/*
 * Reports one error when an available target value is not an integer, as judged by
 * ValidatorHelper.IsIntValue. A missing value passes. The error text is the configured Message, or
 * a resource naming the value and the numeric type.
 */
using System.Globalization;
using Dorrezo.Common.Resources;
using Dorrezo.Fxr.Common.Validation;

namespace Dorrezo.Common.Validation
{
    public sealed class NumericValidator : FormElementValidatorBase
    {
        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            NotificationCollection notifications = new NotificationCollection();
            if (IsTargetValueAvailable(value))
            {
                if (!ValidatorHelper.IsIntValue(value.Value))
                    notifications.AddError(CreateNotificationWhileValidationFails(value, GetMessageInternal(value)));
            }

            return notifications;
        }

 
        /// <summary>
        /// messageValues is not used here; the fallback text is built only from the target value
        /// and the type name.
        /// </summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            string temp = Message;
            if (string.IsNullOrEmpty(temp))
                temp = string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorIsNotType, target.Value, AppResources.TypeNumeric);

            return temp;
        }

        /// <summary>
        /// The clone gets Id and Message, and receives only attributes whose value is non-empty,
        /// through UpdateAttribute.
        /// </summary>
        public override object Clone()
        {
            NumericValidator clonedValidator = new NumericValidator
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
