/*
 * Helpers for the three add-to-prescription toolbar buttons: green, KV and private. They reset the
 * buttons' captions to the default resource strings and enable or disable all of them together.
 * Button keys are fixed strings, and the key getters are extension methods that return the same
 * value for any manager.
 */
using Dorrezo.Evlerio.Services.Medication.Common;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.Aid.View
{
    internal static class UltraToolbarsManagerExtensions
    {
        #region PrescriptionButton text setters

        internal static void SetAddToKvPrescriptionButtonCaptionToDefault(this UltraToolbarsManager toolbarManager)
        {
            // An unknown key makes GetToolByKey return null, which SetCaption ignores, so a
            // missing button is skipped.
            toolbarManager.GetToolByKey(toolbarManager.GetAddToKvPrescriptionButtonKey()).SetCaption(SR.ResultsContextMenu_AddToKvPrescriptionCaption);
        }


        internal static void SetAddToPrivatePrescriptionButtonCaptionToDefault(this UltraToolbarsManager toolbarManager)
        {
            toolbarManager.GetToolByKey(toolbarManager.GetAddToPrivatePrescriptionButtonKey()).SetCaption(SR.ResultsContextMenu_AddToPrivatePrescriptionCaption);
        }


        internal static void SetAddToGreenPrescriptionButtonCaptionToDefault(this UltraToolbarsManager toolbarManager)
        {
            toolbarManager.GetToolByKey(toolbarManager.GetAddToGreenPrescriptionButtonKey()).SetCaption(SR.ResultsContextMenu_AddToGreenPrescriptionCaption);
        }

        #endregion

        private static ToolBase GetToolByKey(this UltraToolbarsManager toolbarManager, string keyOfToolToGet)
        {
            // Exists is checked before indexing, so any missing piece yields null instead of an
            // exception.
            if (toolbarManager == null || string.IsNullOrEmpty(keyOfToolToGet) || toolbarManager.Tools == null || !toolbarManager.Tools.Exists(keyOfToolToGet))
            {
                return null;
            }

            return toolbarManager.Tools[keyOfToolToGet];
        }

        #region Prescription Button State Setters

        internal static void EnableAllAddToPrescriptionButtons(this UltraToolbarsManager toolbarManager)
        {
            // Applies the same state to each of the three keys from
            // GetAllAddToPrescriptionButtonKeys; the index argument is not used.
            toolbarManager.GetAllAddToPrescriptionButtonKeys()
                .DoForEachNotNull((buttonKeyIndex, buttonKey) => toolbarManager.EnableButton(buttonKey));
        }

        internal static void DisableAllAddToPrescriptionButtons(this UltraToolbarsManager toolbarManager)
        {
            toolbarManager.GetAllAddToPrescriptionButtonKeys()
                .DoForEachNotNull((buttonKeyIndex, buttonKey) => toolbarManager.DisableButton(buttonKey));
        }

        private static void EnableButton(this UltraToolbarsManager toolbarManager, string keyOfButtonToEnable)
        {
            // Indexes Tools by the key directly, with no existence check.
            toolbarManager.Tools[keyOfButtonToEnable].SharedProps.Enabled = true;
        }

        private static void DisableButton(this UltraToolbarsManager toolbarManager, string keyOfButtonToDisable)
        {
            toolbarManager.Tools[keyOfButtonToDisable].SharedProps.Enabled = false;
        }

        #endregion

        #region Keys Of Prescription Buttons

        private static string[] GetAllAddToPrescriptionButtonKeys(this UltraToolbarsManager toolbarManager)
        {
            // Exactly three keys, in the order green, KV, private.
            return new[] { toolbarManager.GetAddToGreenPrescriptionButtonKey(), toolbarManager.GetAddToKvPrescriptionButtonKey(), toolbarManager.GetAddToPrivatePrescriptionButtonKey() };
        }

        private static string GetAddToKvPrescriptionButtonKey(this UltraToolbarsManager toolbarManager)
        {
            return "buttonAddToKvPrescription";
        }

        private static string GetAddToPrivatePrescriptionButtonKey(this UltraToolbarsManager toolbarManager)
        {
            return "buttonAddToPrivatePrescription";
        }

        private static string GetAddToGreenPrescriptionButtonKey(this UltraToolbarsManager toolbarManager)
        {
            return "buttonAddToGreenPrescription";
        }

        #endregion
    }
}
