/*
 * Builds an action that sets the State of each listed radio button to false.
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
    public class DeselectRadioButtonAction : ComponentAction
    {
        public DeselectRadioButtonAction(params string[] idsOfRadioButtons)
        {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfRadioButtons, "idsOfRadioButtons");
            // The RadioButton type argument here must match the type in the downcast below, so
            // that every matched component can be cast.
            Specification = new ComponentTypeSpecification<RadioButton>().And
                (new ComponentIdsSpecification(idsOfRadioButtons));

            ActionCode = c => c.DownCastTo<RadioButton>().State = false;
        }
    }
}
