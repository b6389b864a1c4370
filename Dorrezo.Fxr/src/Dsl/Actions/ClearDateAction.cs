/*
 * Builds an action that resets date pickers, matched by type and by the given ids, by setting
 * their State to null.
 */
namespace Dorrezo.Fxr.Dsl.Actions {
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Defines an action that clears <see cref="DateTimePicker"/> element.
    /// </summary>
    [System.Serializable]
    public class ClearDateAction : Dsl.ComponentAction {
        /// <param name="idsOfDateTimePicker">Identifiers of the <see cref="DateTimePicker"/> elements to be cleared.</param>
        public ClearDateAction(params string[] idsOfDateTimePicker) {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfDateTimePicker, "idsOfDateTimePicker");
            Specification = new ComponentTypeSpecification<DateTimePicker>().And(new ComponentIdsSpecification(idsOfDateTimePicker));
            // ActionCode holds the work that is applied to each component the specification
            // matches.
            ActionCode = ClearDiagnosis;
        }

        #region ClearDiagnosis() implementation
        /// <summary>
        /// A component that is not a DateTimePicker fails the as cast and the null check, so it is
        /// left untouched rather than causing an exception.
        /// </summary>
        private static void ClearDiagnosis(Component component) {
            DateTimePicker dtp = component as DateTimePicker;
            if (dtp.IsNotNull()) {
                dtp.State = null;
            }
        }
        #endregion
    }
}
