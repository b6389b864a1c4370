/*
 * Builds an action that ticks each listed check box by setting its State to true.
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
    public class SelectCheckBoxAction : ComponentAction
    {
        public SelectCheckBoxAction(params string[] idOfCheckBoxes)
        {
            Guard.ArgumentNotNullOrEmptyStrings(idOfCheckBoxes, "idOfCheckBoxes");
            // The CheckBox type argument here must match the type in the downcast below, so that
            // every matched component can be cast.
            Specification = new ComponentTypeSpecification<CheckBox>().And(new ComponentIdsSpecification(idOfCheckBoxes));
            ActionCode = c => c.DownCastTo<CheckBox>().State = true;
        }
    }
}
