namespace Dorrezo.Fxr.Dsl.Conditions {
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Specifies a conditoin that validates whether an element identified by the specified identifier is disabled.
    /// </summary>
    [System.Serializable]
    public class IsDisabledCondition : ComponentCondition {
        public IsDisabledCondition(string idOfElement) {
            Guard.ArgumentNotNullOrEmptyString(idOfElement, "idOfElement");
            // Any FormElement with this id qualifies, whatever its concrete type.
            Specification = new ComponentTypeSpecification<FormElement>().And(new ComponentIdSpecification(idOfElement));
        }

        protected override bool OnComplies(Component candidate) {
            FormElement formElemet = candidate as FormElement;
            // The rule reads only Enabled. A candidate of another type complies by default.
            return formElemet.IsNotNull() ? !formElemet.Enabled : true;
        }
    }
}
