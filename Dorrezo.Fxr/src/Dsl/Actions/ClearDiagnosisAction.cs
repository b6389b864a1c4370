/*
 * Builds an action that clears diagnosis selectors, matched by type and by the given ids, by
 * setting their State to null. The constructor only wires up the specification and sets ActionCode
 * to the static ClearDiagnosis method.
 */
namespace Dorrezo.Fxr.Dsl.Actions {
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Defines an action that clears <see cref="DiagnosesSelector"/> element.
    /// </summary>
    [System.Serializable]
    public class ClearDiagnosisAction : Dsl.ComponentAction {
        /// <param name="idsOfDiagnosisSelector">Identifiers of the <see cref="DiagnosesSelector"/> elements to be cleared.</param>
        public ClearDiagnosisAction(params string[] idsOfDiagnosisSelector) {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfDiagnosisSelector, "idsOfDiagnosisSelector");
            Specification = new ComponentTypeSpecification<DiagnosesSelector>().And(new ComponentIdsSpecification(idsOfDiagnosisSelector));
            ActionCode = ClearDiagnosis;
        }

        #region ClearDiagnosis() implementation
        /// <summary>
        /// This method is static because it reads no instance data. A component that is not a
        /// DiagnosesSelector falls through the as cast and is not changed.
        /// </summary>
        private static void ClearDiagnosis(Component component) {
            DiagnosesSelector diagnosisSelector = component as DiagnosesSelector;
            if (diagnosisSelector.IsNotNull()) {
                diagnosisSelector.State = null;
            }
        }
        #endregion
    }
}
