/*
 * A condition that holds when the element with the given id, whose state is a string, has no text.
 * It is matched by type and by that id.
 */
namespace Dorrezo.Fxr.Dsl.Conditions {
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Specifies a condition that validates whether the text of the specified
    /// ambiqTextBox or Label is not available.
    /// </summary>
    [System.Serializable]
    public class IsTextNotAvailableCondition : ComponentCondition {
        public IsTextNotAvailableCondition(string idOfTextboxOrLabel) {
            Guard.ArgumentNotNullOrEmptyString(idOfTextboxOrLabel, "idOfTextboxOrLabel");
            Specification = new ComponentTypeSpecification<StatefulFormElement<string>>()
              .And(new ComponentIdSpecification(idOfTextboxOrLabel));
        }

        protected override bool OnComplies(Component candidate) {
            StatefulFormElement<string> formElemet = candidate as StatefulFormElement<string>;
            // Both null and "" count as no text, so a box cleared to an empty string complies just
            // like one that was never filled. A candidate of another type also complies.
            return formElemet.IsNotNull() ? string.IsNullOrEmpty(formElemet.State) : true;
        }
    }
}
