/*
 * Builds an action that empties the State of the listed string-valued form elements by setting it
 * to null.
 */
using System;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Util;

namespace Dorrezo.Fxr.Dsl.Actions
{
    [Serializable]
    public class ClearTextAction : ComponentAction
    {
        public ClearTextAction(params string[] idsOfElements)
        {
            Dorrezo.Common.Guard.ArgumentNotNullOrEmptyStrings(idsOfElements, "idsOfElements");

            Specification = new ComponentTypeSpecification<StatefulFormElement<string>>().And(
                new ComponentIdsSpecification(idsOfElements));

            ActionCode = ClearText;
        }

        private static void ClearText(Component component)
        {
            // The as cast gives null for any other component type, and the check below then skips
            // that component instead of throwing.
            var element = component as StatefulFormElement<string>;

            if (element.IsNotNull())
            {
                element.State = null;
            }
        }
    }
}
