namespace Dorrezo.Fxr.Dsl.Conditions { 
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Specifies a condition that validates whether the text of the specified
    /// AmbiqTextBox or AmbiqLabel is equal to the specified text.
    /// </summary>
    [System.Serializable]
    public class IsTextEqualCondition : ComponentCondition {
        public IsTextEqualCondition(string idOfTextboxOrLabel, string text)
        {
            Guard.ArgumentNotNullOrEmptyString(idOfTextboxOrLabel, "idOfTextboxOrLabel");
            // The target is a string-state element with this id. The comparison text itself is not
            // guarded.
            Specification = new ComponentTypeSpecification<StatefulFormElement<string>>()
              .And(new ComponentIdSpecification(idOfTextboxOrLabel));
            _Text = text;
        }

        protected override bool OnComplies(Component candidate)
        {
            StatefulFormElement<string> formElemet = candidate as StatefulFormElement<string>;
            // The comparison is ordinal, so case and culture matter. For example, "Yes" does not
            // equal "yes".
            return formElemet.IsNotNull() ? _Text.EqualsOrdinal(formElemet.State) : true;
        }

        private readonly string _Text;
    }
}
