/*
 * Builds an action that clears medication selectors, matched by type and by the given ids, by
 * setting their State to null. The constructor only sets the specification and points ActionCode
 * at ClearMedication.
 */
namespace Dorrezo.Fxr.Dsl.Actions {
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Defines an action that clears <see cref="MedicationSelector"/> element.
    /// </summary>
    [System.Serializable]
    public class ClearMedicationAction : Dsl.ComponentAction {
        /// <param name="idsOfMedicationSelectors">Identifiers of the <see cref="MedicationSelector"/> elements to be cleared.</param>
        public ClearMedicationAction(params string[] idsOfMedicationSelectors) {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfMedicationSelectors, "idsOfMedicationSelectors");
            Specification = new ComponentTypeSpecification<MedicationSelector>().And(new ComponentIdsSpecification(idsOfMedicationSelectors));
            ActionCode = ClearMedication;
        }

        #region ClearMedication() implementation
        /// <summary>
        /// A component that is not a MedicationSelector makes the as cast yield null, and the
        /// IsNotNull check then skips it.
        /// </summary>
        private static void ClearMedication(Component component) {
            MedicationSelector medicationSelector = component as MedicationSelector;
            if (medicationSelector.IsNotNull()) {
                medicationSelector.State = null;
            }
        }
        #endregion
    }
}
