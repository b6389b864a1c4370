/*
 * Builds an action that sets the Tooltip of each listed form element to one fixed string.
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
    public class ApplyTooltipAction : ComponentAction
    {
        public ApplyTooltipAction(string tooltip, params string[] idsOfElements)
        {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfElements, "idsOfElements");

            // Any FormElement type matches here, so ids of elements without string state qualify
            // too, unlike the text actions.
            Specification = new ComponentTypeSpecification<FormElement>().And(
                new ComponentIdsSpecification(idsOfElements));

            ActionCode = x => x.DownCastTo<FormElement>().Tooltip = tooltip;
        }
    }
}
