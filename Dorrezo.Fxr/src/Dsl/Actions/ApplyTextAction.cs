/*
 * Builds an action that sets the State of the listed string-valued form elements to one fixed
 * text.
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
    public class ApplyTextAction : ComponentAction
    {
        public ApplyTextAction(string text, params string[] idsOfTextboxOrLabel)
        {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfTextboxOrLabel, "idsOfTextboxOrLabel");

            Specification = new ComponentTypeSpecification<StatefulFormElement<string>>().And(
                new ComponentIdsSpecification(idsOfTextboxOrLabel));

            // The lambda captures text, so each run assigns the value given here, null included.
            ActionCode = c => c.DownCastTo<StatefulFormElement<string>>().State = text;
        }
    }
}
