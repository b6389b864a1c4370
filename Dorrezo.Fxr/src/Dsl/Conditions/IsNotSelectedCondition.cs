namespace Dorrezo.Fxr.Dsl.Conditions {
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Specifies a condition that validates whether a specified
    /// RadioButton or CheckBox identified by the specified identifier is not selected.
    /// </summary>
    [System.Serializable]
    public class IsNotSelectedCondition : ComponentCondition {
        public IsNotSelectedCondition(string idOfRadioButtonOrCheckBox) {
            Guard.ArgumentNotNullOrEmptyString(idOfRadioButtonOrCheckBox, "idOfRadioButtonOrCheckBox");
            // The targets are the same bool-state elements as in IsSelectedCondition.
            Specification = new ComponentTypeSpecification<StatefulFormElement<bool>>()
              .And(new ComponentIdSpecification(idOfRadioButtonOrCheckBox));
        }

        protected override bool OnComplies(Component candidate) {
            StatefulFormElement<bool> formElemet = candidate as StatefulFormElement<bool>;
            // Negating State means an unselected element complies. A candidate of another type
            // complies too.
            return formElemet.IsNotNull() ? !formElemet.State : true;
        }
    }
}
