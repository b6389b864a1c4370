namespace Dorrezo.Fxr.Dsl.Conditions { 
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Specifies a condition that validates whether a specified
    /// AmbiqTextBox or AmbiqLabel identified by the specified identifier has a text available.
    /// </summary>
    [System.Serializable]
    public class IsTextAvailableCondition : ComponentCondition {
        public IsTextAvailableCondition(string idOfTextboxOrLabel) {
            Guard.ArgumentNotNullOrEmptyString(idOfTextboxOrLabel, "idOfTextboxOrLabel");
            // Any element whose state is a string qualifies, which lets text boxes and labels
            // share one rule.
            Specification = new ComponentTypeSpecification<StatefulFormElement<string>>()
              .And(new ComponentIdSpecification(idOfTextboxOrLabel));
        }

        protected override bool OnComplies(Component candidate) {
            StatefulFormElement<string> formElemet = candidate as StatefulFormElement<string>;
            // Both a null and an empty string count as no text. Whitespace counts as text.
            return formElemet.IsNotNull() ? !string.IsNullOrEmpty(formElemet.State) : true;
        }
    }
}
