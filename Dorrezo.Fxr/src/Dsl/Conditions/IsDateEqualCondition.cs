namespace Dorrezo.Fxr.Dsl.Conditions {
    using System;
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Specifies a condition that validates whether the date that is stored in the 
    /// <see cref="DateTimePicker"/> identified by the specified identifier is qual to the 
    /// specified date.
    /// </summary>
    [System.Serializable]
    public class IsDateEqualCondition : ComponentCondition {
        public IsDateEqualCondition(string idOfDateTimePicker, DateTime date)
        {
            Guard.ArgumentNotNullOrEmptyString(idOfDateTimePicker, "idOfDateTimePicker");
            Guard.ArgumentNotNull(date, "date");
            Specification = new ComponentTypeSpecification<DateTimePicker>().And(new ComponentIdSpecification(idOfDateTimePicker));
            // Only the date part of this value is used when comparing.
            _Date = date;
        }

        protected override bool OnComplies(Component candidate)
        {
            DateTimePicker dtp = candidate as DateTimePicker;
            // The time of day is ignored on both sides. For example, 10:30 and 23:59 on the same
            // day are equal. An empty picker never matches, but a candidate of another type
            // complies.
            return dtp.IsNotNull() ? dtp.SelectedDate.HasValue && dtp.SelectedDate.Value.Date == _Date.Date : true;
        }

        private DateTime _Date;
    }
}
