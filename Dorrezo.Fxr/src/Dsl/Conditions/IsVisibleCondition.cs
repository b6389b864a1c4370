namespace Dorrezo.Fxr.Dsl.Conditions {
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Specifies a conditoin that validates whether an element identified by the specified identifier is visible.
    /// </summary>
    [System.Serializable]
    public class IsVisibleCondition : ComponentCondition {
        public IsVisibleCondition(string idOfElement) {
            Guard.ArgumentNotNullOrEmptyString(idOfElement, "idOfElement");
            // Any FormElement with this id qualifies.
            Specification = new ComponentTypeSpecification<FormElement>().And(new ComponentIdSpecification(idOfElement));
        }

        protected override bool OnComplies(Component candidate) {
            FormElement formElemet = candidate as FormElement;
            // The result reflects the element's own Visible flag. A candidate of another type
            // complies.
            return formElemet.IsNotNull() ? formElemet.Visible : true;
        }
    }
}
