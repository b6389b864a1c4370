namespace Dorrezo.Fxr.Dsl.Conditions {
    using System;
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Specifies a condition that validates whether the date that is stored in the 
    /// <see cref="DateTimePicker"/> identified by the specified identifier is earlier than the 
    /// specified date.
    /// </summary>
    [System.Serializable]
    public class IsDateBeforeCondition : ComponentCondition {
        public IsDateBeforeCondition(string idOfDateTimePicker, DateTime date)
        {
            Guard.ArgumentNotNullOrEmptyString(idOfDateTimePicker, "idOfDateTimePicker");
            Guard.ArgumentNotNull(date, "date");
            Specification = new ComponentTypeSpecification<DateTimePicker>().And(new ComponentIdSpecification(idOfDateTimePicker));
            // Only the date part is compared, so the time given here has no effect.
            _Date = date;
        }

        protected override bool OnComplies(Component candidate)
        {
            DateTimePicker dtp = candidate as DateTimePicker;
            // The comparison is strict and date-only. A picker on 5 May with a date of 5 May gives
            // false, and 4 May gives true. An empty picker gives false.
            return dtp.IsNotNull() ? dtp.SelectedDate.HasValue && dtp.SelectedDate.Value.Date < _Date.Date : true;
        }

        private DateTime _Date;
    }
}
