/*
 * Checks that the length of an available target value lies between two integer bounds read from
 * attributes. An optional "trim" attribute decides whether spaces are removed before measuring.
 * CheckConfiguration must run before validation: it fills the bound fields, which stay 0 until
 * then. A missing value produces no notifications.
 */
using System;
using System.Globalization;
using Dorrezo.Common.Resources;
using Dorrezo.Fxr.Common.Validation;

namespace Dorrezo.Common.Validation
{
	/// <summary>
	/// A form element validator used for validating the length of a string.
	/// </summary>
	public sealed class StringLengthValidator : IntervalValidatorBase
	{
	    #region Constants

        public const string TrimAttributeName = "trim";
	    #endregion


	    #region Member Variables

		private int _LowerBound;
		private int _UpperBound;
	    #endregion

        #region Constructors
        public StringLengthValidator()
        {
            // The trim attribute is optional. When it is left empty, trimming stays on.
            AddAttribute(new ValidatorAttribute(TrimAttributeName, Priority.Optional));
        }
        #endregion

        #region Methods

        /// <summary>
        /// Runs the base checks, then parses both bounds. Any non-integer bound throws before
        /// validation can use it.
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
                notifications = ValidateInterval(value);
            }
            return notifications;
        }

        private NotificationCollection ValidateInterval(IFDValidatorTarget value)
        {
            NotificationCollection notifications = new NotificationCollection();
            string valueTrimmed = TrimValue(value.Value);
            // The length is measured on the trimmed text, but the error message still shows the
            // original value.
            if (!ValidatorHelper.IsStringLengthWithinInterval(valueTrimmed, _LowerBound, _UpperBound))
            {
                notifications.AddError(CreateNotificationWhileValidationFails(value, GetMessageInternal(value, new object[] { _LowerBound, _UpperBound })));
            }
            return notifications;
        }


        /// <summary>
        /// Trimming applies when the attribute is empty or converts to true. Convert.ToBoolean
        /// throws a FormatException for text other than "true" or "false". For example, "  a b  "
        /// becomes "ab", length 2, while "false" measures all 7 characters. Only the plain space is
        /// removed from inside the text; tabs stay.
        /// </summary>
        private string TrimValue(string value)
        {
            string trimmedValue = value;
            if (string.IsNullOrEmpty(GetAttributeValue(TrimAttributeName)) ||
                Convert.ToBoolean(GetAttributeValue(TrimAttributeName)))
            {
                trimmedValue = trimmedValue.Trim();
                trimmedValue = trimmedValue.Replace(" ", "");
            }
            return trimmedValue;
        }
            

		/// <summary>
		/// Without a configured Message, messageValues must hold the lower and upper bound at
		/// positions 0 and 1.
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
			// Both bounds are checked with the same order and re-parsing as the numeric interval
			// validator. The combined exception is raised only when neither bound parses, and a
			// single failing bound throws for its own attribute.
			if (!ValidatorHelper.TryToGetIntValue(GetAttributeValue(LowerBoundAttributeName), out _LowerBound)
				&& !ValidatorHelper.TryToGetIntValue(GetAttributeValue(UpperBoundAttributeName), out _UpperBound))
			{
				throw new ValidatorAttributeException(string.Format(CultureInfo.InvariantCulture, AppResources.ValidationErrorInvalidAttributes, GetType().Name, AppResources.TypeNumeric), GetAttributes());
			}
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
        /// Copies Id, Message and every non-empty attribute, including trim. The copied bound
        /// fields are 0 until the clone's CheckConfiguration runs.
        /// </summary>
        public override object Clone()
        {
            StringLengthValidator clonedValidator = new StringLengthValidator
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
