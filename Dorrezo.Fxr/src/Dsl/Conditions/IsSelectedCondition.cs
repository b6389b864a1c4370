namespace Dorrezo.Fxr.Dsl.Conditions {
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Specifies a condition that validates whether a specified
    /// RadioButton or CheckBox identified by the specified identifier is selected.
    /// </summary>
    [System.Serializable]
    public class IsSelectedCondition : ComponentCondition {
        public IsSelectedCondition(string idOfRadioButtonOrCheckBox) {
            Guard.ArgumentNotNullOrEmptyString(idOfRadioButtonOrCheckBox, "idOfRadioButtonOrCheckBox");
            // Only elements with a bool state qualify, such as radio buttons or check boxes.
            Specification = new ComponentTypeSpecification<StatefulFormElement<bool>>()
              .And(new ComponentIdSpecification(idOfRadioButtonOrCheckBox));
        }

        protected override bool OnComplies(Component candidate) {
            StatefulFormElement<bool> formElemet = candidate as StatefulFormElement<bool>;
            // True means selected. A candidate of another type complies by default.
            return formElemet.IsNotNull() ? formElemet.State : true;
        }
    }
}
