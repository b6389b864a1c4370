using Dorrezo.Common;
using Dorrezo.Common.Validation;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    /// Validera att ett givet datum ligger i ett datumintervall.
    /// </summary>
    /// <remarks>
    /// 	<para>
    /// Konfigureras med en uppsättning attribut:
    ///     unit        - ange tidsenhet i vilken man vill utrycka datumintervallets minsta och högsta datum.
    ///     min         - ange antal tidsenheter från utgångsdatumet till datumintervallets minsta tillåtna datum.
    ///     max         - ange antal tidsenheter från utgångsdatumet till datumintervallets högsta tillåtna datum.
    ///     fixedDate  - ange ett fixt datum för utgångspunkten av datumintervallets minsta och högsta tillåtna värde.
    /// </para>
    /// 	<para>
    /// Unit tillåtna värde är: day, month, year.
    /// </para>
    /// 	<para>
    /// Jokertecknet "*" tillåts i min- och max-attributet.
    /// </para>
    /// 	<para>
    /// Samtliga attribut är inte obligatoriska.
    /// </para>
    /// 	<para>
    /// ValidatorAttributeException kastas om attributen är felkonfigurerade.
    /// </para>
    ///     <para>ISO-8601 tillåts alltid som input.</para>
    /// </remarks>
    public sealed class DateValidator :
        FormElementValidatorBase
    {
        private static readonly DateTime _AbsoluteMinDate = new DateTime(1, 1, 1);

        /// <summary>
        /// The highest valid year for the system
        /// </summary>
        private static readonly DateTime _AbsoluteMaxDate = new DateTime(9999, 12, 31);

        public const string Infinite = "*";
        public const string UnitAttributeName = "unit";
        public const string MinAttributeName = "min";
        public const string MaxAttributeName = "max";
        public const string FixedDateAttributeName = "fixedDate";

        public DateValidator()
        {
            AddAttribute(new ValidatorAttribute(UnitAttributeName, Priority.LOW));
            AddAttribute(new ValidatorAttribute(MinAttributeName, Priority.MEDIUM));
            AddAttribute(new ValidatorAttribute(MaxAttributeName, Priority.MEDIUM));
            AddAttribute(new ValidatorAttribute(FixedDateAttributeName, Priority.MEDIUM));
        }

        /// <summary>
        /// Order matters: unit and fixedDate are parsed first, and the min/max range check runs
        /// last, after both values are known to be integers or "*".
        /// </summary>
        public override void CheckConfiguration()
        {
            ThrowExceptionOnInvalidUnitValue();
            ThrowExceptionOnInvalidFixedDate();
            ThrowExceptionOnUnavailableMinOrMaxAttributeValue();
            ThrowExceptionOnInvalidMinMaxAttributeValue();
            ThrowExceptionOnWhenMinValueGreaterThanMaxValue();
        }

        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            NotificationCollection notifications = new NotificationCollection();

            if (IsTargetValueAvailable(value))
            {
                notifications.Insert(ValidateInternal(value));
            }

            return notifications;
        }

        /// <summary>
        /// Thrown Exceptions: ValidatorException
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private NotificationCollection ValidateInternal(IFDValidatorTarget target)
        {
            NotificationCollection notifications = new NotificationCollection();

            try
            {               
                // Any ValidatorException from an unparseable given date is not caught here and
                // propagates to the caller; only attribute errors become notifications.
                var givenDate = GetGivenDate(target);
                // Min and max each read the clock or fixedDate separately, so near midnight
                // without fixedDate the two bounds can be based on different days.
                var minimumDate = GetMinimumDate();
                var maximumDate = GetMaximumDate();

                if (givenDate < minimumDate || givenDate > maximumDate)
                {
                    notifications.AddError(CreateNotificationWhileValidationFails(target, GetMessageInternal(target, minimumDate, maximumDate)));
                }
            }
            catch (ValidatorAttributeException vae)
            {
                notifications.AddError(CreateNotificationWhileValidationFails(target, vae.Message));
            }

            return notifications;
        }

        /// <summary>
        /// Provide the valid minimum date for the validation by basing it on added date unit, min attribute and related date.
        /// E.g. if unit=year, min=-1, related date=2007-03-10, then the min date is equals to 2006-03-10.
        /// </summary>
        /// <returns></returns>
        private DateTime GetMinimumDate()
        {
            // With no min, or min "*", the lower bound stays at 0001-01-01 and so never excludes a
            // date.
            var minimum = _AbsoluteMinDate;
            var relatedDate = GetRelatedDate();

            if (IsMinAttributeAvailable())
            {
                switch (GetUnitAttributeValue())
                {
                    case DateUnit.Day:
                        // Example: unit=day, min=-30, related date 2007-03-10 gives 2007-02-08.
                        minimum = relatedDate.AddDays(GetMinAttributeValue()).Date;
                        break;
                    case DateUnit.Month:
                        // AddMonths clamps to the last valid day, so 2007-03-31 with min=-1 gives
                        // 2007-02-28.
                        minimum = relatedDate.AddMonths(GetMinAttributeValue()).Date;
                        break;
                    case DateUnit.Year:
                        minimum = relatedDate.AddYears(GetMinAttributeValue()).Date;
                        break;
                }
            }

            return minimum;
        }

        /// <summary>
        /// Provide the valid maximum date for the validation by basing it on added date unit, max attribute and related date.
        /// E.g. if unit=year, max=1, related date=2007-03-10, then the max date is equals to 2008-03-10.
        /// </summary>
        /// <returns></returns>
        private DateTime GetMaximumDate()
        {
            // With no max, or max "*", the upper bound stays at 9999-12-31.
            var maximum = _AbsoluteMaxDate;
            var relatedDate = GetRelatedDate();

            if (IsMaxAttributeAvailable())
            {
                switch (GetUnitAttributeValue())
                {
                    case DateUnit.Day:
                        maximum = relatedDate.AddDays(GetMaxAttributeValue()).Date;
                        break;
                    case DateUnit.Month:
                        // Example: unit=month, max=7, related date 2007-03-10 gives 2007-10-10.
                        maximum = relatedDate.AddMonths(GetMaxAttributeValue()).Date;
                        break;
                    case DateUnit.Year:
                        maximum = relatedDate.AddYears(GetMaxAttributeValue()).Date;
                        break;
                }
            }

            return maximum;
        }

        /// <summary>
        /// Middle based on current date or fixed date for the date adding on.
        /// E.g. if related date = 2007-03-10, unit = year, min = -1, then is the min date equals to 2006-03-10.
        /// And if related date = 2007-03-10, unit = month, max = 7, then is the max date equals to 2007-10-10.    
        /// </summary>
        /// <returns></returns>
        private DateTime GetRelatedDate()
        {
            // Without fixedDate the window moves with the local clock, so the same input can pass
            // one day and fail the next.
            var relatedDate = DateTime.Now;

            if (IsFixedDateAttributeAvailable())
            {
                var fixedDate = GetAttributeValue(FixedDateAttributeName);
                // fixedDate is read with invariant formatting, unlike the given date, so a config
                // value means the same on every machine culture.
                relatedDate = DateTime.Parse(fixedDate,
                              DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
            }

            return relatedDate.Date;
        }

        /// <summary>
        /// The given date converted from a string to a DateTime.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="T:Dorrezo.Common.Validation.ValidatorException">
        /// Thrown if the given date is not having a correct format.
        /// </exception>
        private static DateTime GetGivenDate(IFDValidatorTarget target)
        {
            // The initial value is only a placeholder; if current-culture parsing fails,
            // ThrowExceptionOnUnparseableGivenDate either throws or the value is parsed as invariant.
            var dt = DateTime.Now;

            try
            {
                // The field value is parsed with the current culture, so "03/04/2007" is read
                // differently under en-US and sv-SE.
                dt = DateTime.Parse(target.Value, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                // Throws only when the value also fails invariant parsing; an ISO-8601 value that
                // the current culture rejects is read with invariant formatting instead.
                ThrowExceptionOnUnparseableGivenDate(target.Value);
                dt = DateTime.Parse(target.Value, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
            }

            return dt.Date;
        }

        private bool IsMinAttributeAvailable()
        {
            var validateValue = GetAttributeValue(MinAttributeName);

            return !(string.IsNullOrEmpty(validateValue) || IsWildcardValue(validateValue));
        }

        private bool IsMaxAttributeAvailable()
        {
            var validateValue = GetAttributeValue(MaxAttributeName);

            return !(string.IsNullOrEmpty(validateValue) || IsWildcardValue(validateValue));
        }

        private bool IsUnitAttributeAvailable()
        {
            var validateValue = GetAttributeValue(UnitAttributeName);

            return !string.IsNullOrEmpty(validateValue);
        }

        private bool IsFixedDateAttributeAvailable()
        {
            return !string.IsNullOrEmpty(GetAttributeValue(FixedDateAttributeName));
        }

        private static bool IsWildcardValue(string value)
        {
            // Case-sensitive ordinal-like match against "*" only; whitespace around it is not a
            // wildcard.
            return string.Compare(value, Infinite, false, CultureInfo.InvariantCulture) == 0;
        }

        private DateUnit GetUnitAttributeValue()
        {
            var dateUnit = DateUnit.Day;

            // If unit add attribute isn't added, use day date unit as default.
            if (IsUnitAttributeAvailable())
            {
                var dateUnitAsString = GetAttributeValue(UnitAttributeName);
                // Matched case-insensitively, so "YEAR" and "year" are both accepted;
                // CheckConfiguration has already rejected unknown names.
                dateUnit = (DateUnit)Enum.Parse(typeof(DateUnit), dateUnitAsString, true);
            }

            return dateUnit;
        }

        private int GetMinAttributeValue()
        {
            // A failed parse leaves 0, so a bad value would mean an offset of zero;
            // CheckConfiguration runs first and rejects non-integers.
            int.TryParse(GetAttributeValue(MinAttributeName), out int minValue);
            return minValue;
        }

        private int GetMaxAttributeValue()
        {
            int.TryParse(GetAttributeValue(MaxAttributeName), out int maxValue);
            return maxValue;
        }

        private void ThrowExceptionOnInvalidUnitValue()
        {
            if (!IsUnitAttributeAvailable())
                return;

            var unit = GetAttributeValue(UnitAttributeName);

            try
            {
                Enum.Parse(typeof(DateUnit), unit, true);
            }
            catch (Exception)
            {
                throw new ValidatorAttributeException(Dorrezo.Fxr.Common.Resources.AppResources.DateValidatorInvalidUnitValue, GetAttribute(UnitAttributeName));
            }
        }

        private void ThrowExceptionOnInvalidFixedDate()
        {
            if (IsFixedDateAttributeAvailable())
            {
                var fixedDateAttribute = GetAttribute(FixedDateAttributeName);

                try
                {
                    DateTime.Parse(fixedDateAttribute.Value, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
                }
                catch (Exception)
                {
                    throw new ValidatorAttributeException(string.Format(CultureInfo.InvariantCulture,
                              Dorrezo.Fxr.Common.Resources.AppResources.DateValidatorUnparseableDate, fixedDateAttribute.Value),
                              fixedDateAttribute);
                }
            }
        }

        private void ThrowExceptionOnUnavailableMinOrMaxAttributeValue()
        {
            var minAttribute = GetAttribute(MinAttributeName);
            var maxAttribute = GetAttribute(MaxAttributeName);

            // At least one of min and max must be set; "*" counts as set here, so min="*" alone
            // passes this check.
            if (string.IsNullOrEmpty(minAttribute.Value) && string.IsNullOrEmpty(maxAttribute.Value))
            {
                throw new ValidatorAttributeException(
                          string.Format(CultureInfo.InvariantCulture,
                          Dorrezo.Fxr.Common.Resources.AppResources.DateValidatorUnavailableMinMaxValue),
                          minAttribute, maxAttribute);
            }
        }

        private void ThrowExceptionOnInvalidMinMaxAttributeValue()
        {
            var minAttributeValue = GetAttribute(MinAttributeName);
            var maxAttributeValue = GetAttribute(MaxAttributeName);

            var minAttributeHasValidValue = true;
            var maxAttributeHasValidValue = true;

            if (!string.IsNullOrEmpty(minAttributeValue.Value))
                minAttributeHasValidValue = ValidatorHelper.IsIntValue(minAttributeValue.Value) || IsWildcardValue(minAttributeValue.Value);
            if (!string.IsNullOrEmpty(maxAttributeValue.Value))
                maxAttributeHasValidValue = ValidatorHelper.IsIntValue(maxAttributeValue.Value) || IsWildcardValue(maxAttributeValue.Value);

            // When both are invalid one exception names both attributes, so the user sees every
            // bad value at once.
            if (!minAttributeHasValidValue && !maxAttributeHasValidValue)
                throw new ValidatorAttributeException(
                          string.Format(CultureInfo.InvariantCulture,
                              Dorrezo.Fxr.Common.Resources.AppResources.DateValidatorInvalidMinMaxValue, minAttributeValue.Value, maxAttributeValue.Value),
                          minAttributeValue, maxAttributeValue);

            if (!minAttributeHasValidValue)
                throw new ValidatorAttributeException(
                          string.Format(CultureInfo.InvariantCulture,
                              Dorrezo.Fxr.Common.Resources.AppResources.DateValidatorInvalidMinValue, minAttributeValue.Value),
                          minAttributeValue);

            if (!maxAttributeHasValidValue)
                throw new ValidatorAttributeException(
                          string.Format(CultureInfo.InvariantCulture,
                              Dorrezo.Fxr.Common.Resources.AppResources.DateValidatorInvalidMaxValue, maxAttributeValue.Value),
                          maxAttributeValue);
        }

        private static void ThrowExceptionOnUnparseableGivenDate(string date)
        {
            try
            {
                DateTime.Parse(date, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
            }
            catch (Exception)
            {
                throw new ValidatorException(string.Format(CultureInfo.InvariantCulture,
                                     Dorrezo.Fxr.Common.Resources.AppResources.DateValidatorUnparseableDate, date));
            }
        }

        private void ThrowExceptionOnWhenMinValueGreaterThanMaxValue()
        {
            if (IsMinAttributeAvailable() && IsMaxAttributeAvailable())
            {
                ValidatorHelper.TryToGetIntValue(GetAttributeValue(MinAttributeName), out int minVal);
                ValidatorHelper.TryToGetIntValue(GetAttributeValue(MaxAttributeName), out int maxVal);

                // Compares raw offsets, not dates, which is only meaningful because both share the
                // same unit and related date; example min=5, max=-5 is rejected.
                if (minVal > maxVal)
                    throw new ValidatorAttributeException(string.Format(CultureInfo.InvariantCulture,
                        Dorrezo.Fxr.Common.Resources.AppResources.DateValidatorMinGreaterThanMax, MinAttributeName, MaxAttributeName),
                        GetAttribute(MinAttributeName), GetAttribute(MaxAttributeName));
            }
        }

        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            var message = Message;
            var fmt = "dd/MM/yyyy";
            // Read through GetGivenDate, matching how the given date was read during validation.
            DateTime givenDate = GetGivenDate(target);
            // Callers must pass the minimum and maximum dates, in that order, as the first two
            // message values.
            DateTime minDate = (DateTime)messageValues[0];
            DateTime maxDate = (DateTime)messageValues[1];

            if (string.IsNullOrEmpty(message))
            {
                // All three branches currently produce the same interval message; when only one
                // bound is set the other shows 0001-01-01 or 9999-12-31.
                if (IsMinAttributeAvailable() && IsMaxAttributeAvailable())
                {
                    message = string.Format(CultureInfo.InvariantCulture,
                              Dorrezo.Fxr.Common.Resources.AppResources.ValidationErrorDateNotInInterval,
                              givenDate.ToString(fmt), minDate.ToString(fmt), maxDate.ToString(fmt));
                }
                else if (IsMinAttributeAvailable())
                {
                    message = string.Format(CultureInfo.InvariantCulture,
                              Dorrezo.Fxr.Common.Resources.AppResources.ValidationErrorDateNotInInterval,
                              givenDate.ToString(fmt), minDate.ToString(fmt), maxDate.ToString(fmt));
                }
                else if (IsMaxAttributeAvailable())
                {
                    message = string.Format(CultureInfo.InvariantCulture,
                              Dorrezo.Fxr.Common.Resources.AppResources.ValidationErrorDateNotInInterval,
                              givenDate.ToString(fmt), minDate.ToString(fmt),  maxDate.ToString(fmt));
                }               
            }

            return message;
        }

        public override object Clone()
        {
            DateValidator newValidator = new DateValidator { Id = this.Id, Message = this.Message };

            foreach (ValidatorAttribute attribute in this.Attributes)
            {
                if (!string.IsNullOrEmpty(attribute.Value))
                {
                    newValidator.UpdateAttribute(attribute.Name, attribute.Value);
                }
            }

            return newValidator;
        }

        public enum DateUnit { Day, Month, Year }
    }
}
