/*
 * Builds an action that sets the State of each listed radio button to true.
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
    public class SelectRadioButtonAction : ComponentAction
    {
        public SelectRadioButtonAction(params string[] idsOfRadioButtons)
        {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfRadioButtons, "idsOfRadioButtons");
            Specification = new ComponentTypeSpecification<RadioButton>().And
                (new ComponentIdsSpecification(idsOfRadioButtons));

            // This mirrors DeselectRadioButtonAction, which assigns false through the same kind of
            // specification.
            ActionCode = c => c.DownCastTo<RadioButton>().State = true;
        }
    }
}
