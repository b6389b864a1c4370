/*
 * A condition that holds when the date picker with the given id has a selected date. The
 * specification narrows the candidate to that single DateTimePicker.
 */
namespace Dorrezo.Fxr.Dsl.Conditions { 
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Specifies a condition that validates whether the associated <see cref="DateTimePicker"/> has a value.
    /// </summary>
    [System.Serializable]
    public class IsDateAvailableCondition : ComponentCondition {
        public IsDateAvailableCondition(string idOfDateTimePicker)
        {
            Guard.ArgumentNotNullOrEmptyString(idOfDateTimePicker, "idOfDateTimePicker");
            Specification = new ComponentTypeSpecification<DateTimePicker>().And(new ComponentIdSpecification(idOfDateTimePicker));
        }

        protected override bool OnComplies(Component candidate)
        {
            DateTimePicker dtp  = candidate as DateTimePicker;
            // A candidate that is not a DateTimePicker counts as complying, so the condition fails
            // only for a picker whose SelectedDate is null.
            return dtp.IsNotNull() ? dtp.SelectedDate.HasValue : true;
        }
    }
}
