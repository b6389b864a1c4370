/*
 * Builds an action that unchecks every check box named by the given ids, matched by type and id,
 * by setting its State to false.
 */
namespace Dorrezo.Fxr.Dsl.Actions {
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Defines an action that deselects a checkbox.
    /// </summary>
    [System.Serializable]
    public class DeselectCheckBoxAction : Dsl.ComponentAction {
        public DeselectCheckBoxAction(params string[] idsOfCheckBoxes) {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfCheckBoxes, "idsOfCheckBoxes");
            Specification = new ComponentTypeSpecification<CheckBox>().And(new ComponentIdsSpecification(idsOfCheckBoxes));
            // Unlike the clear actions, this does no as cast and no null check here. The CheckBox
            // type specification above is what limits the targets.
            ActionCode = x => x.DownCastTo<CheckBox>().State = false;
        }
    }
}
