/*
 * Builds an action that sets Visible to true on each listed form element.
 */
using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Util;

namespace Dorrezo.Fxr.Dsl.Actions
{
    [Serializable]
    public class VisibleElementAction : ComponentAction
    {
        public VisibleElementAction(params string[] idsOfElements)
        {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfElements, "idsOfElements");
            // Any FormElement matches the type half, so the listed ids alone decide which elements
            // are shown.
            Specification = new ComponentTypeSpecification<FormElement>().And
                (new ComponentIdsSpecification(idsOfElements));

            ActionCode = c => c.DownCastTo<FormElement>().Visible = true;
        }
    }
}
