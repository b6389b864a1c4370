namespace Dorrezo.Fxr.Dsl.Actions {
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Defines an action that restores the intial state of the stateful form element identified by 
    /// the identifier associated with the action.
    /// </summary>
    [System.Serializable]
    public class RestoreInitialStateAction : Dsl.ComponentAction {
        /// <param name="idsOfElements">Identifiers of the elements for which an action is created.</param>
        public RestoreInitialStateAction(params string[] idsOfElements) {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfElements, "idsOfElements");
            // This matches any FormElement whose id is in the list, so one action can restore
            // several elements of different types.
            Specification = new ComponentTypeSpecification<FormElement>().And(new ComponentIdsSpecification(idsOfElements));
            // DownCastTo is used without a null check. The type specification is what ensures the
            // target is a FormElement.
            ActionCode = x => (x.DownCastTo<FormElement>()).RestoreInitialState();
        }
    }
}
