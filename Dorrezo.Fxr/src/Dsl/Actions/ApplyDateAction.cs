namespace Dorrezo.Fxr.Dsl.Actions {
    using System;
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Defines an action that applies a specified date to the specified <see cref="DateTimePicker"/> element.
    /// </summary>
    [System.Serializable]
    public class ApplyDateAction : Dsl.ComponentAction {
        /// <param name="date">The <see cref="DateTime"/> to apply.</param>
        /// <param name="idsOfDateTimePicker">Identifiers of the <see cref="DateTimePicker"/> elements to apply the specified date action.</param>
        public ApplyDateAction(DateTime? date, params string[] idsOfDateTimePicker) {
            // The date may be null, which empties the targeted pickers. The ids must be present
            // and non-empty.
            Guard.ArgumentNotNullOrEmptyStrings(idsOfDateTimePicker, "idsOfDateTimePicker");
            Specification = new ComponentTypeSpecification<DateTimePicker>().And(new ComponentIdsSpecification(idsOfDateTimePicker));
            ActionCode = ChangeDateAction;
            _Date = date;
        }

        private void ChangeDateAction(Component target) {
            DateTimePicker dtp = target.DownCastTo<DateTimePicker>();
            // A non-nullable picker is made nullable for the moment of assignment, so a null date
            // can be applied and then the flag is restored. Changing this order would block
            // clearing such pickers.
            if (!dtp.IsNullable) {
                dtp.IsNullable = true;
                dtp.SelectedDate = _Date;
                dtp.IsNullable = false;
            }
            else
                dtp.SelectedDate = _Date;
        }

        private readonly DateTime? _Date;
    }
}
