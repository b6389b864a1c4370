/*
 * Checks that a target value is an integer within a configured lower and upper bound.
 * CheckConfiguration must run first: it reads both bound attributes into fields, and until then
 * both bounds are 0. Validation first delegates the integer check to an inner NumericValidator.
 * The range check runs only if that check produced no error. A missing target value produces no
 * notifications at all.
 */
using System.Globalization;
using Dorrezo.Common.Resources;
using Dorrezo.Fxr.Common.Validation;

namespace Dorrezo.Common.Validation
{
    public sealed class NumericIntervalValidator : IntervalValidatorBase
    {
        #region Member Variables

        private int _LowerBound;
        private int _UpperBound;
        /// <summary>
        /// A single instance is shared by all validations. Its Message is overwritten on every call
        /// to CheckIfValueIsInteger.
        /// </summary>
        private readonly NumericValidator _NumericValidator = new NumericValidator();
        #endregion

        #region Methods

        /// <summary>
        /// Runs the base class checks first, then parses and stores the bounds. If either bound is
        /// not an integer, it throws here.
        /// </summary>
        public override void CheckConfiguration()
        {
            base.CheckConfiguration();
            ThrowExceptionOnInvalidLowerAndBoundAttribute();
        }

        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            NotificationCollection notifications = new NotificationCollection();
            if (IsTargetValueAvailable(value))
            {
                // If the value is not an integer, this result is returned as it is. Otherwise it
                // is replaced by the range result, and any non-error notifications from the
                // integer check are discarded.
                notifications = CheckIfValueIsInteger(value, context);
                if (!notifications.ContainsErrors)
                {
                    notifications = ValidateInternal(value);
                }
            }
            return notifications;
        }

        private NotificationCollection ValidateInternal(IFDValidatorTarget value)
        {
            NotificationCollection notifications = new NotificationCollection();
            // How the two ends of the interval are compared is decided by
            // ValidatorHelper.IsWithinInterval.
            if (!ValidatorHelper.IsWithinInterval(value.Value, _LowerBound, _UpperBound))
            {
                notifications.AddError(CreateNotificationWhileValidationFails(value, GetMessageInternal(value, new object[] { _LowerBound, _UpperBound })));
            }
            return notifications;
        }

        private NotificationCollection CheckIfValueIsInteger(IFDValidatorTarget value, ValidationContext context)
        {
            // Uses this validator's interval message, so a non-integer value is reported with the
            // same text as an out-of-range value.
            _NumericValidator.Message = GetMessageInternal(value, new object[] { _LowerBound, _UpperBound });
            return _NumericValidator.Validate(value, context);
        }

        /// <summary>
        /// A configured Message always wins. Otherwise the interval resource is filled with the
        /// target value and the first two messageValues, which must then hold the lower and upper
        /// bounds.
        /// </summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            string temp = Message;
            if (string.IsNullOrEmpty(temp))
                temp = string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorNotInInterval, target.Value, messageValues[0], messageValues[1]);

            return temp;
        }


        private void ThrowExceptionOnInvalidLowerAndBoundAttribute()
        {
            // With &&, the upper bound is parsed here only when the lower one fails. The exception
            // lists all attributes only when both fail.
            if (!ValidatorHelper.TryToGetIntValue(GetAttributeValue(LowerBoundAttributeName), out _LowerBound) && !ValidatorHelper.TryToGetIntValue(GetAttributeValue(UpperBoundAttributeName), out _UpperBound))
            {
                throw new ValidatorAttributeException(string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorInvalidAttributes, GetType().Name, AppResources.TypeNumeric), GetAttributes());
            }
            // Both bounds are parsed again, so each field holds its final value only after these
            // checks. For example, lower "5" with upper "x" passes the first test and this one,
            // then throws on the upper attribute.
            if (!ValidatorHelper.TryToGetIntValue(GetAttributeValue(LowerBoundAttributeName), out _LowerBound))
            {
                throw new ValidatorAttributeException(string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorInvalidAttribute, LowerBoundAttributeName, AppResources.TypeNumeric), GetAttribute(LowerBoundAttributeName));
            }
            if (!ValidatorHelper.TryToGetIntValue(GetAttributeValue(UpperBoundAttributeName), out _UpperBound))
            {
                throw new ValidatorAttributeException(string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorInvalidAttribute, UpperBoundAttributeName, AppResources.TypeNumeric), GetAttribute(UpperBoundAttributeName));
            }
        }
        #endregion

        /// <summary>
        /// Copies Id, Message and every attribute with a non-empty value. The copied bound fields
        /// start at 0 until the clone's CheckConfiguration runs.
        /// </summary>
        public override object Clone()
        {
            NumericIntervalValidator clonedValidator = new NumericIntervalValidator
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
