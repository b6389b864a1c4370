/*
 * Replaces the built-in texts of the tabbed MDI manager in Infragistics.Win.UltraWinTabbedMdi with
 * strings from UltraWinTabbedMdiResources, one SetCustomizedString call per resource name.
 * Strings.Customize calls it only when the UI language is not English.
 */
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Shared;

namespace Dorrezo.NetAdvantage.Resources
{
    /// <summary>
    /// Declared static with no access modifier, so it is internal and only code in this assembly,
    /// such as Strings.Customize, can call it.
    /// </summary>
    static class UltraWinTabbedMdi
    {
        public static void Customize()
        {
            // The customizer of the UltraWinTabbedMdi assembly's resources. Each key below names a
            // text of that library, and each value is read from UltraWinTabbedMdiResources when
            // this method runs.
            ResourceCustomizer customizer = Infragistics.Win.UltraWinTabbedMdi.Resources.Customizer;

            // Menu item texts for cancelling, closing, maximizing, and moving tabs to the next,
            // previous or a new horizontal or vertical group.
            customizer.SetCustomizedString("MenuItemCancel", UltraWinTabbedMdiResources.MenuItemCancel);
            customizer.SetCustomizedString("MenuItemClose", UltraWinTabbedMdiResources.MenuItemClose);
            customizer.SetCustomizedString("MenuItemMaximize", UltraWinTabbedMdiResources.MenuItemMaximize);
            customizer.SetCustomizedString("MenuItemMoveToNextGroup", UltraWinTabbedMdiResources.MenuItemMoveToNextGroup);
            customizer.SetCustomizedString("MenuItemMoveToPreviousGroup", UltraWinTabbedMdiResources.MenuItemMoveToPreviousGroup);
            customizer.SetCustomizedString("MenuItemNewHorizontalGroup", UltraWinTabbedMdiResources.MenuItemNewHorizontalGroup);
            customizer.SetCustomizedString("MenuItemNewVerticalGroup", UltraWinTabbedMdiResources.MenuItemNewVerticalGroup);
            // Display names of the manager's action list entries, from the tab group permissions
            // through to the view style.
            customizer.SetCustomizedString("UltraTabbedMdiManagerActionList_P_AllowHorizontalTabGroups_DisplayName", UltraWinTabbedMdiResources.UltraTabbedMdiManagerActionList_P_AllowHorizontalTabGroups_DisplayName);
            customizer.SetCustomizedString("UltraTabbedMdiManagerActionList_P_AllowMaximize_DisplayName", UltraWinTabbedMdiResources.UltraTabbedMdiManagerActionList_P_AllowMaximize_DisplayName);
            customizer.SetCustomizedString("UltraTabbedMdiManagerActionList_P_AllowNestedTabGroups_DisplayName", UltraWinTabbedMdiResources.UltraTabbedMdiManagerActionList_P_AllowNestedTabGroups_DisplayName);
            customizer.SetCustomizedString("UltraTabbedMdiManagerActionList_P_AllowVerticalTabGroups_DisplayName", UltraWinTabbedMdiResources.UltraTabbedMdiManagerActionList_P_AllowVerticalTabGroups_DisplayName);
            customizer.SetCustomizedString("UltraTabbedMdiManagerActionList_P_TabGroupSettings_TextOrientation_DisplayName", UltraWinTabbedMdiResources.UltraTabbedMdiManagerActionList_P_TabGroupSettings_TextOrientation_DisplayName);
            customizer.SetCustomizedString("UltraTabbedMdiManagerActionList_P_ViewStyle_DisplayName", UltraWinTabbedMdiResources.UltraTabbedMdiManagerActionList_P_ViewStyle_DisplayName);
        }
    }
}
