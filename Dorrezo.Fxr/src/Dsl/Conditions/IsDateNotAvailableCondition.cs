/*
 * A condition that holds when the date picker with the given id has no selected date. It is
 * matched by the DateTimePicker type and by that id.
 */
namespace Dorrezo.Fxr.Dsl.Conditions {
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Specifies a condition that validates whether the associated <see cref="DateTimePicker"/> has no value.
    /// </summary>
    [System.Serializable]
    public class IsDateNotAvailableCondition : ComponentCondition {
        public IsDateNotAvailableCondition(string idOfDateTimePicker)
        {
            Guard.ArgumentNotNullOrEmptyString(idOfDateTimePicker, "idOfDateTimePicker");
            Specification = new ComponentTypeSpecification<DateTimePicker>().And(new ComponentIdSpecification(idOfDateTimePicker));
        }

        protected override bool OnComplies(Component candidate)
        {
            DateTimePicker dtp = candidate as DateTimePicker;
            // A picker with a null SelectedDate complies. A candidate that is not a DateTimePicker
            // also complies, through the true fallback.
            return dtp.IsNotNull() ? !dtp.SelectedDate.HasValue : true;
        }
    }
}
