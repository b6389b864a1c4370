/*
 * Checks that a form value parses as a date lying within a window measured from a reference day,
 * which is today or the configured fixedDate. CheckConfiguration validates the unit, fixedDate,
 * min and max attributes up front, and OnValidate reads them again on every call. The reference
 * day is shifted by min and max in days, months or years to give the window's bounds. A missing or
 * wildcard bound falls back to the widest DateTime range. A value outside the window produces an
 * error notification whose text comes from GetMessageInternal, and a bad attribute met during
 * validation is reported as a notification rather than thrown.
 */
using System;
using System.Globalization;
using Dorrezo.Common.Resources;
using Dorrezo.Fxr.Common.Validation;

namespace Dorrezo.Common.Validation
{
    /// <summary>
    /// Validates a DateTime.
    /// </summary>
    public sealed class DateValidator : FormElementValidatorBase
    {
        /// <summary>
        /// Unit kind.
        /// </summary>
        public enum DateUnit
        {
            /// <summary>
            /// Day unit.
            /// </summary>
            Day,

            /// <summary>
            /// Month unit.
            /// </summary>
            Month,

            /// <summary>
            /// Year unit.
            /// </summary>
            Year
        };

        /// <summary>
        /// Used as the lower bound when min is empty or "*", so no realistic date can fail on that
        /// side.
        /// </summary>
        private static readonly DateTime _AbsoluteMinDate = new DateTime(1, 1, 1);
        /// <summary>
        /// Upper counterpart used when max is empty or "*"; it is at midnight, which is enough
        /// because the given date is also truncated to its day.
        /// </summary>
        private static readonly DateTime _AbsoluteMaxDate = new DateTime(9999, 12, 31);

        /// <summary>
        /// Infinite wildcart value.
        /// </summary>
        public const String Infinite = "*";

        /// <summary>
        /// The unit Attribute name.
        /// </summary>
        public const string UnitAttributeName = "unit";
        /// <summary>
        /// The min Attribute name.
        /// </summary>
        public const string MinAttributeName = "min";
        /// <summary>
        /// The max Attribute name.
        /// </summary>
        public const string MaxAttributeName = "max";
        /// <summary>
        /// The fixed date Attribute name.
        /// </summary>
        public const string FixedDateAttributeName = "fixedDate";

        /// <summary>
        /// DateValidator constructor.
        /// </summary>
        public DateValidator()
        {
            // Registers all four attribute names up front, so GetAttribute and GetAttributeValue
            // can look them up even when the markup sets no value; only unit is marked Required.
            AddAttribute(new ValidatorAttribute(UnitAttributeName, Priority.Required));
            AddAttribute(new ValidatorAttribute(MinAttributeName, Priority.Optional));
            AddAttribute(new ValidatorAttribute(MaxAttributeName, Priority.Optional));
            AddAttribute(new ValidatorAttribute(FixedDateAttributeName, Priority.Optional));
        }
        /// <summary>
        /// Check configuration.
        /// </summary>
        /// <returns></returns>
        public override void CheckConfiguration()
        {
            // Runs first; unit parsing is case-insensitive, so "day", "Month" or "YEAR" are all
            // accepted.
            ThrowExceptionOnInvalidUnitValue();

            ThrowExceptionOnInvalidFixedDate();

            // Must come before the format check, because a configuration with neither bound has
            // nothing to compare against.
            ThrowExceptionOnUnavailableMinOrMaxAttributeValue();

            // Checked before the ordering test below, whose integer reads depend on the values
            // already being integers or "*".
            ThrowExceptionOnInvalidMinMaxAttributeValue();

            // Only numeric bounds are compared, e.g. min 5 with max -2 in the same unit throws,
            // while min 5 with max "*" does not.
            ThrowExceptionOnWhenMinValueGreaterThanMaxValue();
        }
        /// <summary>
        /// On validate.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="context">validation context.</param> 
        /// <returns></returns>
        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            NotificationCollection notification = new NotificationCollection();

            // When the target has no usable value, the empty collection is returned, so an empty
            // field never fails this check.
            if (IsTargetValueAvailable(value))
            {
                // Notifications are inserted into the outer collection, so any error from
                // ValidateInternal is passed on unchanged.
                notification.Insert(ValidateInternal(value));
            }

            return notification;
        }
        private NotificationCollection ValidateInternal(IFDValidatorTarget target)
        {
            NotificationCollection notification = new NotificationCollection();
            try
            {
                DateTime date    = GetGivenDate(target);
                // Each bound calls GetRelatedDate on its own, so without fixedDate both are taken
                // from DateTime.Now at slightly different moments.
                DateTime minDate = GetMinimumDate();
                DateTime maxDate = GetMaximumDate();

                // Both bounds are inclusive: a date equal to minDate or maxDate passes. Example:
                // unit Day, min -7, max 0 accepts the reference day and the seven days before it.
                if (date < minDate || date > maxDate)
                {
                    notification.AddError(CreateNotificationWhileValidationFails(target,
                                          GetMessageInternal(target, minDate, maxDate)));
                }
            }

            catch (ValidatorAttributeException error)
            {
                // Attribute problems found at validation time become a user-facing error, with the
                // exception text as the message, instead of propagating to the caller.
                notification.AddError(CreateNotificationWhileValidationFails(target,
                                      error.Message));
            }
            return notification;
        }

        /// <summary>
        /// Is min attribute available in xml.
        /// </summary>
        /// <returns>True or False.</returns>
        private Boolean IsMinAttributeAvailable()
        {
            string value = GetAttributeValue(MinAttributeName);
            // The wildcard counts as not available, so "*" behaves like an unset bound when the
            // window is built.
            return (String.IsNullOrEmpty(value) == false && IsWildcardValue(value)==false);
        }
        /// <summary>
        /// Is max attribute available in xml.
        /// </summary>
        /// <returns>True or False.</returns>
        private Boolean IsMaxAttributeAvailable()
        {
            string value = GetAttributeValue(MaxAttributeName);
            return (String.IsNullOrEmpty(value) == false && IsWildcardValue(value) == false);
        }
        /// <summary>
        /// Is unit attribute available in xml.
        /// </summary>
        /// <returns>True or False.</returns>
        private Boolean IsUnitAttributeAvailable()
        {
            string value = GetAttributeValue(UnitAttributeName);
            return (String.IsNullOrEmpty(value) == false);
        }
        /// <summary>
        /// Is fixedDate attribute available in xml.
        /// </summary>
        /// <returns>True or False.</returns>
        private Boolean IsFixedDateAttributeAvailable()
        {
            // Presence alone is tested here; whether the text parses is checked in
            // ThrowExceptionOnInvalidFixedDate.
            return String.IsNullOrEmpty(GetAttributeValue(FixedDateAttributeName)) == false;
        }
        /// <summary>
        /// Is wildcard value.
        /// </summary>
        /// <returns>True or False.</returns>
        private static Boolean IsWildcardValue(string value)
        {
            // Ordinal-style exact match on the single character "*"; padded text such as " * " is
            // not a wildcard.
            return String.Compare(value, Infinite, false, CultureInfo.InvariantCulture) == 0;
        }

        /// <summary>
        /// Get unit attribute value from validator.
        /// </summary>
        /// <returns></returns>
        private DateUnit GetUnitAttributeValue()
        {
            // Day is the default used when unit is empty, although CheckConfiguration rejects an
            // empty unit.
            DateUnit result = DateUnit.Day;

            if (IsUnitAttributeAvailable())
            {
                string data = GetAttributeValue(UnitAttributeName);
                // Enum.Parse also accepts a numeric string, so "2" maps to Year.
                result = (DateUnit)Enum.Parse(typeof(DateUnit), data, true);
            }

            return result;
        }
        /// <summary>
        /// Get min attribute value.
        /// </summary>
        /// <returns></returns>
        private int GetMinAttributeValue()
        {
            int value;

            // A failed parse leaves value at 0, so an unparseable bound silently means "the
            // reference day itself"; callers only reach here after IsMinAttributeAvailable.
            int.TryParse(GetAttributeValue(MinAttributeName), out value);

            return value;
        }
        /// <summary>
        /// Get max attribute value.
        /// </summary>
        /// <returns></returns>
        private int GetMaxAttributeValue()
        {
            int value;

            // Same fallback as the min reader: a failed parse yields 0.
            int.TryParse(GetAttributeValue(MaxAttributeName), out value);

            return value;
        }
        private DateTime GetMinimumDate()
        {
            DateTime minDate = _AbsoluteMinDate;
            DateTime relDate = GetRelatedDate();

            // Without a numeric min, the absolute minimum is kept and the unit is not consulted.
            if (IsMinAttributeAvailable())
            {
                switch (GetUnitAttributeValue())
                {
                    case DateUnit.Day:
                        // Adding a negative offset moves the bound into the past, e.g. min -30 in
                        // Day units means thirty days before the reference day.
                        minDate = relDate.AddDays(GetMinAttributeValue()).Date;
                        break;
                    case DateUnit.Month:
                        // AddMonths clamps to the last valid day, so the 31st plus one month in a
                        // 30-day target month lands on the 30th.
                        minDate = relDate.AddMonths(GetMinAttributeValue()).Date;
                        break;
                    case DateUnit.Year:
                        // AddYears clamps the same way when the reference day is 29 February and
                        // the target year is not a leap year.
                        minDate = relDate.AddYears(GetMinAttributeValue()).Date;
                        break;
                }
            }

            return minDate;
        }
        private DateTime GetMaximumDate()
        {
            DateTime maxDate = _AbsoluteMaxDate;
            DateTime relDate = GetRelatedDate();

            // Mirrors GetMinimumDate: a missing or "*" max keeps the absolute maximum.
            if (IsMaxAttributeAvailable())
            {
                switch (GetUnitAttributeValue())
                {
                    case DateUnit.Day:
                        maxDate = relDate.AddDays(GetMaxAttributeValue()).Date;
                        break;
                    case DateUnit.Month:
                        maxDate = relDate.AddMonths(GetMaxAttributeValue()).Date;
                        break;
                    case DateUnit.Year:
                        maxDate = relDate.AddYears(GetMaxAttributeValue()).Date;
                        break;
                }
            }

            return maxDate;
        }
        private DateTime GetRelatedDate()
        {
            DateTime relDate = DateTime.Now;

            if (IsFixedDateAttributeAvailable())
            {
                string data = GetAttributeValue(FixedDateAttributeName);
                // fixedDate is read with the invariant culture so the configured text means the
                // same date on every server culture.
                relDate = DateTime.Parse(data, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None); 
            }
                
            // Truncating to the day keeps the window whole-day based regardless of the current
            // time.
            return relDate.Date;
        }
        private static DateTime GetGivenDate(IFDValidatorTarget target)
        {
            DateTime date = DateTime.Now;

            try
            {
                // The user's input is read in the current culture first, so the same text can mean
                // a different day under different cultures.
                date = DateTime.Parse(target.Value, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                // Throws a ValidatorException when the text cannot be parsed with the invariant
                // culture either.
                ThrowExceptionOnUnparseableGivenDate(target.Value);
                // Reached only when the invariant parse succeeded, so this gives the invariant
                // reading of the input.
                date = DateTime.Parse(target.Value, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
            }
            // Dropping the time part makes the comparison with the day-only bounds purely by
            // calendar day.
            return date.Date;
        }

        /// <summary>
        /// ThrowException When Invalid UnitValue.
        /// </summary>
        private void ThrowExceptionOnInvalidUnitValue()
        {
            string data = GetAttributeValue(UnitAttributeName);
            try
            {
                // A null or empty unit also throws here and is reported as an invalid unit value.
                Enum.Parse(typeof(DateUnit), data, true);
            }
            catch (Exception)
            {
                throw new ValidatorAttributeException(AppResources.DateValidatorInvalidUnitValue,
                    GetAttribute(UnitAttributeName));
            }
        }
        /// <summary>
        /// ThrowException When Invalid FixedDate.
        /// </summary>
        private void ThrowExceptionOnInvalidFixedDate()
        {
            // An empty fixedDate is allowed; validation then measures from today.
            if (IsFixedDateAttributeAvailable())
            {
                ValidatorAttribute fixedDateAttribute = GetAttribute(FixedDateAttributeName);

                try
                {
                    // Uses the same invariant parse as GetRelatedDate, so anything accepted here
                    // parses again at validation time.
                    DateTime.Parse(fixedDateAttribute.Value, DateTimeFormatInfo.InvariantInfo,
                        DateTimeStyles.None);
                }
                catch (Exception)
                {
                    throw new ValidatorAttributeException(string.Format(
                            CultureInfo.InvariantCulture, AppResources.DateValidatorUnparseableDate,
                            fixedDateAttribute.Value), fixedDateAttribute); 
                }
            }
        }
        /// <summary>
        /// ThrowException when Unavailable Min or Max AttributeValue.
        /// </summary>
        private void ThrowExceptionOnUnavailableMinOrMaxAttributeValue()
        {
            ValidatorAttribute minAttribute = GetAttribute(MinAttributeName);
            ValidatorAttribute maxAttribute = GetAttribute(MaxAttributeName);

            // A wildcard counts as a value here, so min "*" with an empty max passes and gives an
            // unbounded window.
            if (String.IsNullOrEmpty(minAttribute.Value) && String.IsNullOrEmpty(maxAttribute.Value))
            {
                throw new ValidatorAttributeException(
                        string.Format(CultureInfo.InvariantCulture,
                        AppResources.DateValidatorUnavailableMinMaxValue),
                        minAttribute, maxAttribute);
            }
        }
        /// <summary>
        /// ThrowException when Invalid Min or Max AttributeValue.
        /// </summary>
        private void ThrowExceptionOnInvalidMinMaxAttributeValue()
        {
            ValidatorAttribute minAttribute = GetAttribute(MinAttributeName);
            ValidatorAttribute maxAttribute = GetAttribute(MaxAttributeName);

            bool minIsInvalid = false;
            bool maxIsInvalid = false;

            // Empty values are skipped, so only the bound that is set must be an integer or "*".
            if (String.IsNullOrEmpty(minAttribute.Value) == false)
                minIsInvalid = !(ValidatorHelper.IsIntValue(minAttribute.Value) || IsWildcardValue(minAttribute.Value));

            if (String.IsNullOrEmpty(maxAttribute.Value) == false)
                maxIsInvalid = !(ValidatorHelper.IsIntValue(maxAttribute.Value) || IsWildcardValue(maxAttribute.Value));

            // When both are bad, a single exception names both attributes, so one message reports
            // both problems.
            if (minIsInvalid && maxIsInvalid)
            {
                throw new ValidatorAttributeException(string.Format(CultureInfo.InvariantCulture,
                    AppResources.DateValidatorInvalidMinMaxValue,
                    minAttribute.Value, maxAttribute.Value), minAttribute, maxAttribute);
            }
            else if (minIsInvalid)
            {
                throw new ValidatorAttributeException(string.Format(CultureInfo.InvariantCulture,
                    AppResources.DateValidatorInvalidMinValue,
                    minAttribute.Value), minAttribute);
            }
            else if (maxIsInvalid)
            {
                throw new ValidatorAttributeException(string.Format(
                CultureInfo.InvariantCulture, AppResources.DateValidatorInvalidMaxValue,
                maxAttribute.Value), maxAttribute);
            }

        }

        /// <summary>
        /// Acts only as a guard: the parsed value is discarded, and the caller repeats the parse to
        /// obtain it.
        /// </summary>
        private static void ThrowExceptionOnUnparseableGivenDate(string date)
        {
            try
            {
                DateTime.Parse(date, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
            }
            catch (Exception)
            {
                throw new ValidatorException(string.Format(
                        CultureInfo.InvariantCulture, AppResources.DateValidatorUnparseableDate, date));
            }
        }
        private void ThrowExceptionOnWhenMinValueGreaterThanMaxValue()
        {
            // Wildcard or empty bounds skip the test, since an open side cannot be out of order.
            if (IsMinAttributeAvailable() && IsMaxAttributeAvailable())
            {
                int intMinValue;
                ValidatorHelper.TryToGetIntValue(GetAttributeValue(MinAttributeName), out intMinValue);

                int intMaxValue;
                ValidatorHelper.TryToGetIntValue(GetAttributeValue(MaxAttributeName), out intMaxValue);

                // The raw offsets are compared, not dates; with one shared unit this matches the
                // order of the resulting bounds.
                if (intMinValue > intMaxValue) throw new ValidatorAttributeException(
                        string.Format(CultureInfo.InvariantCulture, AppResources.DateValidatorMinGreaterThanMax,
                        MinAttributeName, MaxAttributeName), GetAttribute(MinAttributeName), GetAttribute(MaxAttributeName));
            }
        }

        /// <summary>
        /// The Message given to the user about the validation result.
        /// </summary>
        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            // A configured Message replaces the built-in text entirely, and the dates are then not
            // included.
            string errorMessage = Message;
            // The "/" in a custom format string is the current culture's date separator, so the
            // printed separator can differ by culture.
            string format       = "dd/MM/yyyy";
            // Reparses the target value, so it must still be parseable when this is called.
            DateTime targetDate = GetGivenDate(target);
            // messageValues must be the min and max DateTime values, in that order, as
            // ValidateInternal passes them; other types fail the cast.
            DateTime min        = (DateTime)messageValues[0];
            DateTime max        = (DateTime)messageValues[1]; 

            if (String.IsNullOrEmpty(errorMessage))
            {
                if (IsMinAttributeAvailable() && IsMaxAttributeAvailable())
                {
                    errorMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, 
                        AppResources.ValidationErrorDateNotInInterval,
                        targetDate.ToString(format), min.ToString(format), max.ToString(format));
                }
                else if (IsMinAttributeAvailable())
                {
                    errorMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, 
                        AppResources.ValidationErrorDateNotInInterval,
                        targetDate.ToString(format), min.ToString(format), max.ToString(format));
                }
                else if (IsMaxAttributeAvailable())
                {
                    errorMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, 
                        AppResources.ValidationErrorDateNotInInterval,
                        targetDate.ToString(format), min.ToString(format), max.ToString(format));
                }
            }

            return errorMessage;
        }

        /// <summary>
        /// Called when a validator is cloned, should override this to properly copy
        /// all information that is specific to the validator, is called by Clone method
        /// </summary>
        /// <returns>The cloned validator object.</returns>
        public override Object Clone()
        {
            // A new instance starts with the four default attributes from the constructor.
            DateValidator validator = new DateValidator();
            validator.Id = Id;
            validator.Message = Message;

            foreach (ValidatorAttribute attri in Attributes)
            {
                // Only non-empty values are copied; the others keep the defaults from the new
                // instance.
                if (String.IsNullOrEmpty(attri.Value) == false)
                {
                    validator.UpdateAttribute(attri.Name, attri.Value);
                }
            }

            return validator;
        }
    }
}
