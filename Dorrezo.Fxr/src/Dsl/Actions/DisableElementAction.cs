/*
 * Builds an action that sets Enabled to false on each listed form element.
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
    public class DisableElementAction : ComponentAction
    {
        public DisableElementAction(params string[] idsOfElements)
        {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfElements, "idsOfElements");
            Specification = new ComponentTypeSpecification<FormElement>().And
                (new ComponentIdsSpecification(idsOfElements));

            // Only Enabled changes; visibility is left as it is, and EnableElementAction sets the
            // flag back to true.
            ActionCode = c => c.DownCastTo<FormElement>().Enabled = false;
        }
    }
}
