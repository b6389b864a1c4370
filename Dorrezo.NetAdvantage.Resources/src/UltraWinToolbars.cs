/*
 * Replaces the built-in display strings of the Infragistics toolbars library with text read from
 * UltraWinToolbarsResources. The single static method, Customize, gets the library's
 * ResourceCustomizer once and then makes one SetCustomizedString call per key, pairing a key
 * literal with the static member of the same name. The calls share no state beyond that customizer
 * object and run straight through in source order. None of these overrides exist until Customize
 * has run, and nothing else in the class needs to be called first.
 */
namespace Dorrezo.NetAdvantage.Resources
{
    using System.Resources;

    /// <summary>
    /// Has no fields and no instance members, so it keeps no state of its own between calls; every
    /// change it makes is stored in the library's customizer. Being static it is never
    /// instantiated, and being internal it can only be reached from code in the same assembly.
    /// </summary>
    internal static class UltraWinToolbars
    {
        //Customization of Resource strings.
        public static void Customize()
        {
            // Resources.Customizer is the library's ResourceCustomizer for the toolbars assembly.
            // It is read once into rc, so all 636 calls below write into the single object this
            // property returned at that moment.
            Infragistics.Shared.ResourceCustomizer rc = Infragistics.Win.UltraWinToolbars.Resources.Customizer;

            // Each call touches only the key it names. A later call with a different key adds
            // another override and leaves the earlier ones as they were, so the calls do not
            // depend on one another's results.
            rc.SetCustomizedString("CustomizeDialog_CustomizeMain", UltraWinToolbarsResources.CustomizeDialog_CustomizeMain);
            // The key literal and the member name are written separately. A misspelled member name
            // fails to compile, but the compiler cannot catch a misspelled key literal. When
            // adding a line, copy the key exactly as the library spells it, including case and
            // underscores.
            rc.SetCustomizedString("AccessibleName_DockBottom", UltraWinToolbarsResources.AccessibleName_DockBottom);
            // The four AccessibleName_Dock keys differ only in the side they name: Bottom, Left,
            // Right and Top. Their replacement texts read best when they are kept parallel, so
            // that a change to one side is matched on the other three.
            rc.SetCustomizedString("AccessibleName_DockLeft", UltraWinToolbarsResources.AccessibleName_DockLeft);
            rc.SetCustomizedString("AccessibleName_DockRight", UltraWinToolbarsResources.AccessibleName_DockRight);
            rc.SetCustomizedString("AccessibleName_DockTop", UltraWinToolbarsResources.AccessibleName_DockTop);
            // AccessibleName_Toolbar is the one key in this small group that names the toolbar
            // itself rather than a dock side.
            rc.SetCustomizedString("AccessibleName_Toolbar", UltraWinToolbarsResources.AccessibleName_Toolbar);
            // Each argument is evaluated just before its own call. If reading a member such as
            // AddRemoveButtons throws, Customize stops at that line. Keys on earlier lines keep
            // the text already stored, and no key after it is overridden.
            rc.SetCustomizedString("AddRemoveButtons", UltraWinToolbarsResources.AddRemoveButtons);
            // The ComboBoxToolActionList keys come in _Desc and _Text pairs for the same property.
            // The properties here are AutoComplete, DropDownListAlignment, DropDownStyle,
            // SortStyle and ValueListItems, which gives ten calls. Keeping both halves of a pair
            // on adjacent lines makes a missing half easy to spot.
            rc.SetCustomizedString("ComboBoxToolActionList_P_AutoComplete_Desc", UltraWinToolbarsResources.ComboBoxToolActionList_P_AutoComplete_Desc);
            rc.SetCustomizedString("ComboBoxToolActionList_P_AutoComplete_Text", UltraWinToolbarsResources.ComboBoxToolActionList_P_AutoComplete_Text);
            rc.SetCustomizedString("ComboBoxToolActionList_P_DropDownListAlignment_Desc", UltraWinToolbarsResources.ComboBoxToolActionList_P_DropDownListAlignment_Desc);
            rc.SetCustomizedString("ComboBoxToolActionList_P_DropDownListAlignment_Text", UltraWinToolbarsResources.ComboBoxToolActionList_P_DropDownListAlignment_Text);
            rc.SetCustomizedString("ComboBoxToolActionList_P_DropDownStyle_Desc", UltraWinToolbarsResources.ComboBoxToolActionList_P_DropDownStyle_Desc);
            rc.SetCustomizedString("ComboBoxToolActionList_P_DropDownStyle_Text", UltraWinToolbarsResources.ComboBoxToolActionList_P_DropDownStyle_Text);
            rc.SetCustomizedString("ComboBoxToolActionList_P_SortStyle_Desc", UltraWinToolbarsResources.ComboBoxToolActionList_P_SortStyle_Desc);
            rc.SetCustomizedString("ComboBoxToolActionList_P_SortStyle_Text", UltraWinToolbarsResources.ComboBoxToolActionList_P_SortStyle_Text);
            rc.SetCustomizedString("ComboBoxToolActionList_P_ValueListItems_Desc", UltraWinToolbarsResources.ComboBoxToolActionList_P_ValueListItems_Desc);
            rc.SetCustomizedString("ComboBoxToolActionList_P_ValueListItems_Text", UltraWinToolbarsResources.ComboBoxToolActionList_P_ValueListItems_Text);
            // ComboBoxToolActionList_ValueList_Header has no _Desc or _Text partner. It is the
            // only key of this group without the P_ segment, so it is set on its own.
            rc.SetCustomizedString("ComboBoxToolActionList_ValueList_Header", UltraWinToolbarsResources.ComboBoxToolActionList_ValueList_Header);
            // The ControlContainerToolActionList keys use the same _Desc and _Text pairing for
            // three properties: CanSetWidth, Control and VerticalDisplayStyle.
            // TextBoxToolActionList further down also has a VerticalDisplayStyle pair, and
            // PopupControlContainerToolActionList has another Control pair.
            rc.SetCustomizedString("ControlContainerToolActionList_P_CanSetWidth_Desc", UltraWinToolbarsResources.ControlContainerToolActionList_P_CanSetWidth_Desc);
            rc.SetCustomizedString("ControlContainerToolActionList_P_CanSetWidth_Text", UltraWinToolbarsResources.ControlContainerToolActionList_P_CanSetWidth_Text);
            rc.SetCustomizedString("ControlContainerToolActionList_P_Control_Desc", UltraWinToolbarsResources.ControlContainerToolActionList_P_Control_Desc);
            rc.SetCustomizedString("ControlContainerToolActionList_P_Control_Text", UltraWinToolbarsResources.ControlContainerToolActionList_P_Control_Text);
            rc.SetCustomizedString("ControlContainerToolActionList_P_VerticalDisplayStyle_Desc", UltraWinToolbarsResources.ControlContainerToolActionList_P_VerticalDisplayStyle_Desc);
            rc.SetCustomizedString("ControlContainerToolActionList_P_VerticalDisplayStyle_Text", UltraWinToolbarsResources.ControlContainerToolActionList_P_VerticalDisplayStyle_Text);
            // ControlNotSet stands alone between the action-list keys and the ConvertToolLannetor
            // group. The lines are mostly in alphabetical order of key, which is a good order to
            // keep when inserting a new key.
            rc.SetCustomizedString("ControlNotSet", UltraWinToolbarsResources.ControlNotSet);
            // The ConvertToolLannetor entries all belong to one dialog. Their lengths should stay close
            // to one another so that labels and buttons fit the fixed dialog layout.
            rc.SetCustomizedString("ConvertToolLannetor_Cancel", UltraWinToolbarsResources.ConvertToolLannetor_Cancel);
            // CurrentToolType here and NewToolType two lines down differ only in their first word.
            // The rest of the group sets column, owner and tool labels under the same
            // ConvertToolLannetor prefix.
            rc.SetCustomizedString("ConvertToolLannetor_CurrentToolType", UltraWinToolbarsResources.ConvertToolLannetor_CurrentToolType);
            rc.SetCustomizedString("ConvertToolLannetor_IndexColumn", UltraWinToolbarsResources.ConvertToolLannetor_IndexColumn);
            rc.SetCustomizedString("ConvertToolLannetor_NewToolType", UltraWinToolbarsResources.ConvertToolLannetor_NewToolType);
            // Three keys, NotVisibleOnMenus, NotVisibleOnToolbars and NotVisibleOnVertToolbars,
            // differ only in the place they name. The last one uses the shortened spelling Vert,
            // and the literal must keep it.
            rc.SetCustomizedString("ConvertToolLannetor_NotVisibleOnMenus", UltraWinToolbarsResources.ConvertToolLannetor_NotVisibleOnMenus);
            rc.SetCustomizedString("ConvertToolLannetor_NotVisibleOnToolbars", UltraWinToolbarsResources.ConvertToolLannetor_NotVisibleOnToolbars);
            rc.SetCustomizedString("ConvertToolLannetor_NotVisibleOnVertToolbars", UltraWinToolbarsResources.ConvertToolLannetor_NotVisibleOnVertToolbars);
            rc.SetCustomizedString("ConvertToolLannetor_OK", UltraWinToolbarsResources.ConvertToolLannetor_OK);
            rc.SetCustomizedString("ConvertToolLannetor_OwnerColumn", UltraWinToolbarsResources.ConvertToolLannetor_OwnerColumn);
            // The three OwnerDescription keys differ only by their Menu, Other and Toolbar
            // endings. Note that they do not sort in the same order as the NotVisibleOn keys
            // above.
            rc.SetCustomizedString("ConvertToolLannetor_OwnerDescriptionMenu", UltraWinToolbarsResources.ConvertToolLannetor_OwnerDescriptionMenu);
            rc.SetCustomizedString("ConvertToolLannetor_OwnerDescriptionOther", UltraWinToolbarsResources.ConvertToolLannetor_OwnerDescriptionOther);
            rc.SetCustomizedString("ConvertToolLannetor_OwnerDescriptionToolbar", UltraWinToolbarsResources.ConvertToolLannetor_OwnerDescriptionToolbar);
            rc.SetCustomizedString("ConvertToolLannetor_Title", UltraWinToolbarsResources.ConvertToolLannetor_Title);
            rc.SetCustomizedString("ConvertToolLannetor_ToolInstances", UltraWinToolbarsResources.ConvertToolLannetor_ToolInstances);
            rc.SetCustomizedString("ConvertToolLannetor_ToolKey", UltraWinToolbarsResources.ConvertToolLannetor_ToolKey);
            // Two CreateFillPanelMessageText keys, one ending ForControls and one ending ForForms,
            // share the single CreateFillPanelMessageTitle key on the next lines. That one title
            // text therefore has to suit both messages.
            rc.SetCustomizedString("CreateFillPanelMessageTextForControls", UltraWinToolbarsResources.CreateFillPanelMessageTextForControls);
            rc.SetCustomizedString("CreateFillPanelMessageTextForForms", UltraWinToolbarsResources.CreateFillPanelMessageTextForForms);
            rc.SetCustomizedString("CreateFillPanelMessageTitle", UltraWinToolbarsResources.CreateFillPanelMessageTitle);
            // The CustomLannetorNewToolBar keys begin with Custom, not Customize, unlike the
            // CustomizeLannetor group below. They also write ToolBar with a capital B. The
            // literals must keep both spellings exactly.
            rc.SetCustomizedString("CustomLannetorNewToolBarCancel", UltraWinToolbarsResources.CustomLannetorNewToolBarCancel);
            rc.SetCustomizedString("CustomLannetorNewToolBarLocation", UltraWinToolbarsResources.CustomLannetorNewToolBarLocation);
            rc.SetCustomizedString("CustomLannetorNewToolBarTBName", UltraWinToolbarsResources.CustomLannetorNewToolBarTBName);
            rc.SetCustomizedString("CustomLannetorNewToolBarTBOK", UltraWinToolbarsResources.CustomLannetorNewToolBarTBOK);
            // TBType, like TBName and TBOK in the neighbouring lines, ends in the abbreviation TB.
            // The abbreviation is part of each key and is kept as written.
            rc.SetCustomizedString("CustomLannetorNewToolBarTBType", UltraWinToolbarsResources.CustomLannetorNewToolBarTBType);
            rc.SetCustomizedString("CustomLannetorNewToolBarUTB", UltraWinToolbarsResources.CustomLannetorNewToolBarUTB);
            // CustomLannetorRenameToolBarTBName mirrors CustomLannetorNewToolBarTBName above. If
            // both members hold the same text, both keys show the same label.
            rc.SetCustomizedString("CustomLannetorRenameToolBarTBName", UltraWinToolbarsResources.CustomLannetorRenameToolBarTBName);
            rc.SetCustomizedString("CustomLannetorRenameToolBarTitle", UltraWinToolbarsResources.CustomLannetorRenameToolBarTitle);
            // Customize here is a bare resource key with no prefix. It shares its name with the
            // method it sits in, but the literal is only a key and has no link to the method.
            rc.SetCustomizedString("Customize", UltraWinToolbarsResources.Customize);
            // From here on, many keys come as a message plus a partner of the same name ending in
            // Title, as with CustomizeAddToolbarError and CustomizeAddToolbarErrorTitle.
            // Overriding one half and dropping the other leaves that other half at the library's
            // own text.
            rc.SetCustomizedString("CustomizeAddToolbarError", UltraWinToolbarsResources.CustomizeAddToolbarError);
            rc.SetCustomizedString("CustomizeAddToolbarErrorTitle", UltraWinToolbarsResources.CustomizeAddToolbarErrorTitle);
            rc.SetCustomizedString("CustomizeAddToolError", UltraWinToolbarsResources.CustomizeAddToolError);
            rc.SetCustomizedString("CustomizeAddToolErrorTitle", UltraWinToolbarsResources.CustomizeAddToolErrorTitle);
            // CustomizeCategoryAllCommands and CustomizeCategoryUnassigned are the two category
            // keys in this part of the list. CustomizeEmptyCategoryLiteral, also about categories,
            // is set much later, after the CustomizeLannetor group.
            rc.SetCustomizedString("CustomizeCategoryAllCommands", UltraWinToolbarsResources.CustomizeCategoryAllCommands);
            rc.SetCustomizedString("CustomizeCategoryUnassigned", UltraWinToolbarsResources.CustomizeCategoryUnassigned);
            // The CustomizeConfirm keys cover five confirmations, each with its Title partner:
            // ResetUsageData, ShortcutRemoval, ToolbarDelete, ToolbarReset and ToolDelete. That
            // makes ten consecutive calls.
            rc.SetCustomizedString("CustomizeConfirmResetUsageData", UltraWinToolbarsResources.CustomizeConfirmResetUsageData);
            rc.SetCustomizedString("CustomizeConfirmResetUsageDataTitle", UltraWinToolbarsResources.CustomizeConfirmResetUsageDataTitle);
            rc.SetCustomizedString("CustomizeConfirmShortcutRemoval", UltraWinToolbarsResources.CustomizeConfirmShortcutRemoval);
            rc.SetCustomizedString("CustomizeConfirmShortcutRemovalTitle", UltraWinToolbarsResources.CustomizeConfirmShortcutRemovalTitle);
            rc.SetCustomizedString("CustomizeConfirmToolbarDelete", UltraWinToolbarsResources.CustomizeConfirmToolbarDelete);
            rc.SetCustomizedString("CustomizeConfirmToolbarDeleteTitle", UltraWinToolbarsResources.CustomizeConfirmToolbarDeleteTitle);
            rc.SetCustomizedString("CustomizeConfirmToolbarReset", UltraWinToolbarsResources.CustomizeConfirmToolbarReset);
            rc.SetCustomizedString("CustomizeConfirmToolbarResetTitle", UltraWinToolbarsResources.CustomizeConfirmToolbarResetTitle);
            rc.SetCustomizedString("CustomizeConfirmToolDelete", UltraWinToolbarsResources.CustomizeConfirmToolDelete);
            rc.SetCustomizedString("CustomizeConfirmToolDeleteTitle", UltraWinToolbarsResources.CustomizeConfirmToolDeleteTitle);
            // CustomizeCreateToolError and its Title partner complete the set of tool errors,
            // alongside CustomizeAddToolError above and CustomizeToolKeyExistsError further down.
            rc.SetCustomizedString("CustomizeCreateToolError", UltraWinToolbarsResources.CustomizeCreateToolError);
            rc.SetCustomizedString("CustomizeCreateToolErrorTitle", UltraWinToolbarsResources.CustomizeCreateToolErrorTitle);
            // The CustomizeDialog_ keys run in alphabetical order from AllProps to Visible. One of
            // them, CustomizeMain, is also set at the very top of the method.
            rc.SetCustomizedString("CustomizeDialog_AllProps", UltraWinToolbarsResources.CustomizeDialog_AllProps);
            rc.SetCustomizedString("CustomizeDialog_AlwaysShowFullMenus", UltraWinToolbarsResources.CustomizeDialog_AlwaysShowFullMenus);
            rc.SetCustomizedString("CustomizeDialog_BasicProps", UltraWinToolbarsResources.CustomizeDialog_BasicProps);
            // Two CantModifyInherited keys differ only by Toolbar versus Tool in the middle of the
            // name. A reworded message in one usually calls for the same rewording in the other.
            rc.SetCustomizedString("CustomizeDialog_CantModifyInheritedToolbarProperties", UltraWinToolbarsResources.CustomizeDialog_CantModifyInheritedToolbarProperties);
            rc.SetCustomizedString("CustomizeDialog_CantModifyInheritedToolProperties", UltraWinToolbarsResources.CustomizeDialog_CantModifyInheritedToolProperties);
            rc.SetCustomizedString("CustomizeDialog_Caption", UltraWinToolbarsResources.CustomizeDialog_Caption);
            rc.SetCustomizedString("CustomizeDialog_CaptionCategoryKey", UltraWinToolbarsResources.CustomizeDialog_CaptionCategoryKey);
            // Several keys here share a base word and differ only by a suffix such as MidAmp,
            // EndAmp, BeginAmp or NoAmp, or by having no suffix, as with Commands and
            // CommandsEndAmp. Each form is a separate key, so overriding one does not override its
            // sibling.
            rc.SetCustomizedString("CustomizeDialog_CategoriesMidAmp", UltraWinToolbarsResources.CustomizeDialog_CategoriesMidAmp);
            rc.SetCustomizedString("CustomizeDialog_Category", UltraWinToolbarsResources.CustomizeDialog_Category);
            rc.SetCustomizedString("CustomizeDialog_CloseNoAmp", UltraWinToolbarsResources.CustomizeDialog_CloseNoAmp);
            rc.SetCustomizedString("CustomizeDialog_Commands", UltraWinToolbarsResources.CustomizeDialog_Commands);
            rc.SetCustomizedString("CustomizeDialog_CommandsEndAmp", UltraWinToolbarsResources.CustomizeDialog_CommandsEndAmp);
            rc.SetCustomizedString("CustomizeDialog_CreateCopyOfTool", UltraWinToolbarsResources.CustomizeDialog_CreateCopyOfTool);
            // This is the second write of this key in the method. Both writes pass the same
            // member, so the stored text is identical whichever write the customizer keeps. A
            // change to this text needs only a change to that member.
            rc.SetCustomizedString("CustomizeDialog_CustomizeMain", UltraWinToolbarsResources.CustomizeDialog_CustomizeMain);
            rc.SetCustomizedString("CustomizeDialog_Delete", UltraWinToolbarsResources.CustomizeDialog_Delete);
            rc.SetCustomizedString("CustomizeDialog_DeleteTool", UltraWinToolbarsResources.CustomizeDialog_DeleteTool);
            rc.SetCustomizedString("CustomizeDialog_Description", UltraWinToolbarsResources.CustomizeDialog_Description);
            rc.SetCustomizedString("CustomizeDialog_Enabled", UltraWinToolbarsResources.CustomizeDialog_Enabled);
            rc.SetCustomizedString("CustomizeDialog_EnabledVisible", UltraWinToolbarsResources.CustomizeDialog_EnabledVisible);
            // FloatingToolbarFadeDelay and the Milliseconds key a few lines down are set
            // separately. Each keeps its own override, and neither is built from the other here.
            rc.SetCustomizedString("CustomizeDialog_FloatingToolbarFadeDelay", UltraWinToolbarsResources.CustomizeDialog_FloatingToolbarFadeDelay);
            rc.SetCustomizedString("CustomizeDialog_Image", UltraWinToolbarsResources.CustomizeDialog_Image);
            rc.SetCustomizedString("CustomizeDialog_Import", UltraWinToolbarsResources.CustomizeDialog_Import);
            rc.SetCustomizedString("CustomizeDialog_ImportMenusFromForm", UltraWinToolbarsResources.CustomizeDialog_ImportMenusFromForm);
            rc.SetCustomizedString("CustomizeDialog_ImportToolbarsFromForm", UltraWinToolbarsResources.CustomizeDialog_ImportToolbarsFromForm);
            rc.SetCustomizedString("CustomizeDialog_Key", UltraWinToolbarsResources.CustomizeDialog_Key);
            rc.SetCustomizedString("CustomizeDialog_KeyboardBeginAmp", UltraWinToolbarsResources.CustomizeDialog_KeyboardBeginAmp);
            // LargeIconsOnMenus and LargeIconsOnToolbars differ only in the place they name.
            // Likewise LargeImage here pairs with SmallImage further down in this group.
            rc.SetCustomizedString("CustomizeDialog_LargeIconsOnMenus", UltraWinToolbarsResources.CustomizeDialog_LargeIconsOnMenus);
            rc.SetCustomizedString("CustomizeDialog_LargeIconsOnToolbars", UltraWinToolbarsResources.CustomizeDialog_LargeIconsOnToolbars);
            rc.SetCustomizedString("CustomizeDialog_LargeImage", UltraWinToolbarsResources.CustomizeDialog_LargeImage);
            rc.SetCustomizedString("CustomizeDialog_ListFontNamesInTheirFont", UltraWinToolbarsResources.CustomizeDialog_ListFontNamesInTheirFont);
            rc.SetCustomizedString("CustomizeDialog_LoadSave", UltraWinToolbarsResources.CustomizeDialog_LoadSave);
            // CustomizeDialog_MenuAnimations is the heading-style key for the five
            // CustomizeMenuAnimation keys set later: Fade, None, Random, Slide and Unfold.
            rc.SetCustomizedString("CustomizeDialog_MenuAnimations", UltraWinToolbarsResources.CustomizeDialog_MenuAnimations);
            rc.SetCustomizedString("CustomizeDialog_Milliseconds", UltraWinToolbarsResources.CustomizeDialog_Milliseconds);
            rc.SetCustomizedString("CustomizeDialog_ModifySelection", UltraWinToolbarsResources.CustomizeDialog_ModifySelection);
            // New, NewBeginAmp, NewTool and NewToolbar are four distinct keys.
            // CustomizeNewToolTitle, CustomizeNewToolbarTitle and the CustomizeLannetorNewTool
            // keys carry further new-item text elsewhere in the list.
            rc.SetCustomizedString("CustomizeDialog_New", UltraWinToolbarsResources.CustomizeDialog_New);
            rc.SetCustomizedString("CustomizeDialog_NewBeginAmp", UltraWinToolbarsResources.CustomizeDialog_NewBeginAmp);
            rc.SetCustomizedString("CustomizeDialog_NewTool", UltraWinToolbarsResources.CustomizeDialog_NewTool);
            rc.SetCustomizedString("CustomizeDialog_NewToolbar", UltraWinToolbarsResources.CustomizeDialog_NewToolbar);
            rc.SetCustomizedString("CustomizeDialog_Options", UltraWinToolbarsResources.CustomizeDialog_Options);
            rc.SetCustomizedString("CustomizeDialog_Other", UltraWinToolbarsResources.CustomizeDialog_Other);
            rc.SetCustomizedString("CustomizeDialog_PersonalizedMenusAndToolbars", UltraWinToolbarsResources.CustomizeDialog_PersonalizedMenusAndToolbars);
            // PgTools keeps its abbreviated form in the key. PopupMenuDesigner on the next line
            // has its own group of PopupMenuDesigner_ keys near the end of the method.
            rc.SetCustomizedString("CustomizeDialog_PgTools", UltraWinToolbarsResources.CustomizeDialog_PgTools);
            rc.SetCustomizedString("CustomizeDialog_PopupMenuDesigner", UltraWinToolbarsResources.CustomizeDialog_PopupMenuDesigner);
            rc.SetCustomizedString("CustomizeDialog_QuestionProperties", UltraWinToolbarsResources.CustomizeDialog_QuestionProperties);
            // CustomizeDialog_RearrangeCommands sits apart from the sixteen
            // CustomizeLannetorRearrangeCommands_ keys further down, because the calls follow
            // alphabetical order by key rather than grouping by subject.
            rc.SetCustomizedString("CustomizeDialog_RearrangeCommands", UltraWinToolbarsResources.CustomizeDialog_RearrangeCommands);
            // Rename and RenameAmp are separate keys, as are ResetAmp and ResetMidAmp below. Each
            // suffix form needs its own line to be overridden.
            rc.SetCustomizedString("CustomizeDialog_Rename", UltraWinToolbarsResources.CustomizeDialog_Rename);
            rc.SetCustomizedString("CustomizeDialog_RenameAmp", UltraWinToolbarsResources.CustomizeDialog_RenameAmp);
            rc.SetCustomizedString("CustomizeDialog_ResetAmp", UltraWinToolbarsResources.CustomizeDialog_ResetAmp);
            rc.SetCustomizedString("CustomizeDialog_ResetMidAmp", UltraWinToolbarsResources.CustomizeDialog_ResetMidAmp);
            rc.SetCustomizedString("CustomizeDialog_ResetMyUsageData", UltraWinToolbarsResources.CustomizeDialog_ResetMyUsageData);
            rc.SetCustomizedString("CustomizeDialog_SelectedCommand", UltraWinToolbarsResources.CustomizeDialog_SelectedCommand);
            rc.SetCustomizedString("CustomizeDialog_Shortcut", UltraWinToolbarsResources.CustomizeDialog_Shortcut);
            // The three Show keys all describe options. ShowShortcutKeysInScreenTips shares a
            // subject with ShowScreenTipsOnToolbars but is still a separate key.
            rc.SetCustomizedString("CustomizeDialog_ShowFullMenusAfterAShortDelay", UltraWinToolbarsResources.CustomizeDialog_ShowFullMenusAfterAShortDelay);
            rc.SetCustomizedString("CustomizeDialog_ShowScreenTipsOnToolbars", UltraWinToolbarsResources.CustomizeDialog_ShowScreenTipsOnToolbars);
            rc.SetCustomizedString("CustomizeDialog_ShowShortcutKeysInScreenTips", UltraWinToolbarsResources.CustomizeDialog_ShowShortcutKeysInScreenTips);
            rc.SetCustomizedString("CustomizeDialog_SmallImage", UltraWinToolbarsResources.CustomizeDialog_SmallImage);
            // SortCommands and SortToolsAlphabetically have context-menu counterparts a few lines
            // down. Those counterparts are different keys, so each one is set on its own.
            rc.SetCustomizedString("CustomizeDialog_SortCommands", UltraWinToolbarsResources.CustomizeDialog_SortCommands);
            rc.SetCustomizedString("CustomizeDialog_SortToolsAlphabetically", UltraWinToolbarsResources.CustomizeDialog_SortToolsAlphabetically);
            rc.SetCustomizedString("CustomizeDialog_Toolbars", UltraWinToolbarsResources.CustomizeDialog_Toolbars);
            rc.SetCustomizedString("CustomizeDialog_ToolbarsList", UltraWinToolbarsResources.CustomizeDialog_ToolbarsList);
            rc.SetCustomizedString("CustomizeDialog_Tools", UltraWinToolbarsResources.CustomizeDialog_Tools);
            rc.SetCustomizedString("CustomizeDialog_ToolsByCategory", UltraWinToolbarsResources.CustomizeDialog_ToolsByCategory);
            rc.SetCustomizedString("CustomizeDialog_Visible", UltraWinToolbarsResources.CustomizeDialog_Visible);
            // CustomizeDialogContextMenuSortCommandsLiteral and its Tools sibling have no
            // underscore after CustomizeDialog, unlike the keys above. Dropping or adding that
            // underscore would name a different key.
            rc.SetCustomizedString("CustomizeDialogContextMenuSortCommandsLiteral", UltraWinToolbarsResources.CustomizeDialogContextMenuSortCommandsLiteral);
            rc.SetCustomizedString("CustomizeDialogContextMenuSortToolsLiteral", UltraWinToolbarsResources.CustomizeDialogContextMenuSortToolsLiteral);
            // Text about generating tool click code is spread over four places: this title, the
            // fourteen CustomizeLannetorGenerateCode_ keys, DesigntimeVerbGenerateToolClickCode,
            // and the two UltraToolbarsManagerActionList_M_GenerateToolClickCode keys near the
            // end.
            rc.SetCustomizedString("CustomizeDialogGenerateToolClickCodeTitle", UltraWinToolbarsResources.CustomizeDialogGenerateToolClickCodeTitle);
            // The CustomizeLannetorAddCommand_ subgroup has six keys: Cancel, Categories, Choose,
            // Commands, OK and Title.
            rc.SetCustomizedString("CustomizeLannetorAddCommand_Cancel", UltraWinToolbarsResources.CustomizeLannetorAddCommand_Cancel);
            rc.SetCustomizedString("CustomizeLannetorAddCommand_Categories", UltraWinToolbarsResources.CustomizeLannetorAddCommand_Categories);
            rc.SetCustomizedString("CustomizeLannetorAddCommand_Choose", UltraWinToolbarsResources.CustomizeLannetorAddCommand_Choose);
            rc.SetCustomizedString("CustomizeLannetorAddCommand_Commands", UltraWinToolbarsResources.CustomizeLannetorAddCommand_Commands);
            rc.SetCustomizedString("CustomizeLannetorAddCommand_OK", UltraWinToolbarsResources.CustomizeLannetorAddCommand_OK);
            rc.SetCustomizedString("CustomizeLannetorAddCommand_Title", UltraWinToolbarsResources.CustomizeLannetorAddCommand_Title);
            // These CustomizeLannetor keys have no underscore after the prefix, while the
            // AddCommand, GenerateCode and RearrangeCommands subgroups do. Both spellings share
            // one prefix and so sort together.
            rc.SetCustomizedString("CustomizeLannetorBeginGrp", UltraWinToolbarsResources.CustomizeLannetorBeginGrp);
            rc.SetCustomizedString("CustomizeLannetorConvertToolType", UltraWinToolbarsResources.CustomizeLannetorConvertToolType);
            // The button image keys, CopyButtonImage, EditButtonImage, PasteButtonImage and
            // ResetButtonImage, are spread through the list by alphabetical order rather than
            // placed side by side.
            rc.SetCustomizedString("CustomizeLannetorCopyButtonImage", UltraWinToolbarsResources.CustomizeLannetorCopyButtonImage);
            rc.SetCustomizedString("CustomizeLannetorCopyOf", UltraWinToolbarsResources.CustomizeLannetorCopyOf);
            rc.SetCustomizedString("CustomizeLannetorDefStyle", UltraWinToolbarsResources.CustomizeLannetorDefStyle);
            rc.SetCustomizedString("CustomizeLannetorDelete", UltraWinToolbarsResources.CustomizeLannetorDelete);
            rc.SetCustomizedString("CustomizeLannetorEditButtonImage", UltraWinToolbarsResources.CustomizeLannetorEditButtonImage);
            // The CustomizeLannetorGenerateCode_ subgroup holds fourteen keys, from ClearAllTools
            // to ViewGeneratedCode.
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_ClearAllTools", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_ClearAllTools);
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_Close", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_Close);
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_CopyToClipboard", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_CopyToClipboard);
            // CSharp here and VB further down are the two language keys of this subgroup.
            // PlaceCodeHereComment repeats the same split with its own _CSharp and _VB keys, so
            // the language keys come to four in all.
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_CSharp", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_CSharp);
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_GenerateComments", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_GenerateComments);
            // The two PlaceCodeHereComment keys differ only by their language suffix. Their
            // replacement texts are kept apart, because each key gets its own member.
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_PlaceCodeHereComment_CSharp", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_PlaceCodeHereComment_CSharp);
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_PlaceCodeHereComment_VB", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_PlaceCodeHereComment_VB);
            // SelectAllCode and SelectAllTools differ only in their last word. SelectTools and
            // SelectLanguageOptions are separate keys again.
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_SelectAllCode", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_SelectAllCode);
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_SelectAllTools", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_SelectAllTools);
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_SelectLanguageOptions", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_SelectLanguageOptions);
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_SelectTools", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_SelectTools);
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_Title", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_Title);
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_VB", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_VB);
            rc.SetCustomizedString("CustomizeLannetorGenerateCode_ViewGeneratedCode", UltraWinToolbarsResources.CustomizeLannetorGenerateCode_ViewGeneratedCode);
            rc.SetCustomizedString("CustomizeLannetorImageAndText", UltraWinToolbarsResources.CustomizeLannetorImageAndText);
            // InsertExistingItem relates by name to the five ExistingToolLannetor_ keys set later.
            // InsertNewItem and InsertNewToolsMenu are separate keys.
            rc.SetCustomizedString("CustomizeLannetorInsertExistingItem", UltraWinToolbarsResources.CustomizeLannetorInsertExistingItem);
            rc.SetCustomizedString("CustomizeLannetorInsertNewItem", UltraWinToolbarsResources.CustomizeLannetorInsertNewItem);
            rc.SetCustomizedString("CustomizeLannetorInsertNewToolsMenu", UltraWinToolbarsResources.CustomizeLannetorInsertNewToolsMenu);
            // The nine Kbd keys here are one of several places that set keyboard text. The others
            // are CustomizeDialog_KeyboardBeginAmp, the three CustomizeKeyboard keys,
            // CustomizeShortcutNoneLiteral and the CustomizeConfirmShortcutRemoval pair.
            rc.SetCustomizedString("CustomizeLannetorKbdAssign", UltraWinToolbarsResources.CustomizeLannetorKbdAssign);
            rc.SetCustomizedString("CustomizeLannetorKbdCat", UltraWinToolbarsResources.CustomizeLannetorKbdCat);
            rc.SetCustomizedString("CustomizeLannetorKbdCmd", UltraWinToolbarsResources.CustomizeLannetorKbdCmd);
            rc.SetCustomizedString("CustomizeLannetorKbdDesc", UltraWinToolbarsResources.CustomizeLannetorKbdDesc);
            rc.SetCustomizedString("CustomizeLannetorKbdRemove", UltraWinToolbarsResources.CustomizeLannetorKbdRemove);
            rc.SetCustomizedString("CustomizeLannetorKbdResetAll", UltraWinToolbarsResources.CustomizeLannetorKbdResetAll);
            // KbdSpecShrtcut keeps its shortened spelling, as does KbdSpecCmd above it. The
            // literal must match it letter for letter.
            rc.SetCustomizedString("CustomizeLannetorKbdSpecCmd", UltraWinToolbarsResources.CustomizeLannetorKbdSpecCmd);
            rc.SetCustomizedString("CustomizeLannetorKbdSpecShrtcut", UltraWinToolbarsResources.CustomizeLannetorKbdSpecShrtcut);
            rc.SetCustomizedString("CustomizeLannetorKbdTitle", UltraWinToolbarsResources.CustomizeLannetorKbdTitle);
            // CustomizeLannetorName is a bare Name key. The NewTool keys that follow carry their
            // own Key, Caption and Category entries for the new-tool form.
            rc.SetCustomizedString("CustomizeLannetorName", UltraWinToolbarsResources.CustomizeLannetorName);
            rc.SetCustomizedString("CustomizeLannetorNewToolAdd", UltraWinToolbarsResources.CustomizeLannetorNewToolAdd);
            rc.SetCustomizedString("CustomizeLannetorNewToolCaption", UltraWinToolbarsResources.CustomizeLannetorNewToolCaption);
            rc.SetCustomizedString("CustomizeLannetorNewToolCategory", UltraWinToolbarsResources.CustomizeLannetorNewToolCategory);
            // NewToolCustomizerCaption and NewToolCaption are separate keys, although one name
            // contains the other.
            rc.SetCustomizedString("CustomizeLannetorNewToolCustomizerCaption", UltraWinToolbarsResources.CustomizeLannetorNewToolCustomizerCaption);
            rc.SetCustomizedString("CustomizeLannetorNewToolKey", UltraWinToolbarsResources.CustomizeLannetorNewToolKey);
            // CustomizeLannetorNewToolTitle is a different key from CustomizeNewToolTitle, which
            // is set later with its own member.
            rc.SetCustomizedString("CustomizeLannetorNewToolTitle", UltraWinToolbarsResources.CustomizeLannetorNewToolTitle);
            rc.SetCustomizedString("CustomizeLannetorNewToolType", UltraWinToolbarsResources.CustomizeLannetorNewToolType);
            rc.SetCustomizedString("CustomizeLannetorPasteButtonImage", UltraWinToolbarsResources.CustomizeLannetorPasteButtonImage);
            // The CustomizeLannetorRearrangeCommands_ subgroup holds sixteen keys. Two reset
            // prompts, Menu and Toolbar, each come with a Message and a Title key.
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_Add", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_Add);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_Choose", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_Choose);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_Close", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_Close);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_Commands", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_Commands);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_Delete", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_Delete);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_MenuBar", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_MenuBar);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_ModifySelection", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_ModifySelection);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_MoveDown", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_MoveDown);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_MoveUp", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_MoveUp);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_Reset", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_Reset);
            // ResetMenuMessage and ResetMenuTitle mirror ResetToolbarMessage and ResetToolbarTitle
            // on the next two lines. The four calls form two message-and-title pairs.
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_ResetMenuMessage", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_ResetMenuMessage);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_ResetMenuTitle", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_ResetMenuTitle);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_ResetToolbarMessage", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_ResetToolbarMessage);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_ResetToolbarTitle", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_ResetToolbarTitle);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_Title", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_Title);
            rc.SetCustomizedString("CustomizeLannetorRearrangeCommands_Toolbar", UltraWinToolbarsResources.CustomizeLannetorRearrangeCommands_Toolbar);
            // RecentlyUsed, Reset and ResetButtonImage continue the CustomizeLannetor keys without
            // an underscore, which resume after the RearrangeCommands subgroup.
            rc.SetCustomizedString("CustomizeLannetorRecentlyUsed", UltraWinToolbarsResources.CustomizeLannetorRecentlyUsed);
            rc.SetCustomizedString("CustomizeLannetorReset", UltraWinToolbarsResources.CustomizeLannetorReset);
            rc.SetCustomizedString("CustomizeLannetorResetButtonImage", UltraWinToolbarsResources.CustomizeLannetorResetButtonImage);
            rc.SetCustomizedString("CustomizeLannetorSelectControlMenu", UltraWinToolbarsResources.CustomizeLannetorSelectControlMenu);
            // SelectedToolTypeLiteral and SelectedToolTypeLiteralNone form a pair. NoneLiteral and
            // CustomizeShortcutNoneLiteral elsewhere are separate keys with their own members.
            rc.SetCustomizedString("CustomizeLannetorSelectedToolTypeLiteral", UltraWinToolbarsResources.CustomizeLannetorSelectedToolTypeLiteral);
            rc.SetCustomizedString("CustomizeLannetorSelectedToolTypeLiteralNone", UltraWinToolbarsResources.CustomizeLannetorSelectedToolTypeLiteralNone);
            rc.SetCustomizedString("CustomizeLannetorSelectObjectPropertyTab", UltraWinToolbarsResources.CustomizeLannetorSelectObjectPropertyTab);
            rc.SetCustomizedString("CustomizeLannetorTextOnAlways", UltraWinToolbarsResources.CustomizeLannetorTextOnAlways);
            rc.SetCustomizedString("CustomizeLannetorTextOnlyInMenus", UltraWinToolbarsResources.CustomizeLannetorTextOnlyInMenus);
            // The two Tooltip keys, CreateNewTool and DeleteTool, mirror the
            // CustomizeDialog_NewTool and CustomizeDialog_DeleteTool keys set earlier.
            rc.SetCustomizedString("CustomizeLannetorTooltipCreateNewTool", UltraWinToolbarsResources.CustomizeLannetorTooltipCreateNewTool);
            rc.SetCustomizedString("CustomizeLannetorTooltipDeleteTool", UltraWinToolbarsResources.CustomizeLannetorTooltipDeleteTool);
            // The CustomizeDuplicate keys come after the CustomizeLannetor block even though they
            // would sort before it. Their position has no effect, because each call writes a
            // different key.
            rc.SetCustomizedString("CustomizeDuplicateToolbarMessage", UltraWinToolbarsResources.CustomizeDuplicateToolbarMessage);
            rc.SetCustomizedString("CustomizeDuplicateToolbarTitle", UltraWinToolbarsResources.CustomizeDuplicateToolbarTitle);
            // CustomizeDuplicateToolMessage and its Title partner mirror the Toolbar pair just
            // above, giving four calls for the two duplicate cases.
            rc.SetCustomizedString("CustomizeDuplicateToolMessage", UltraWinToolbarsResources.CustomizeDuplicateToolMessage);
            rc.SetCustomizedString("CustomizeDuplicateToolTitle", UltraWinToolbarsResources.CustomizeDuplicateToolTitle);
            // CustomizeEmptyCategoryLiteral is the last key before the CustomizeImg_ group.
            rc.SetCustomizedString("CustomizeEmptyCategoryLiteral", UltraWinToolbarsResources.CustomizeEmptyCategoryLiteral);
            // The CustomizeImg_ group is the largest in the method at 117 calls. It is split by
            // the segment after the prefix into Category, Tool, ToolBar and ToolTip keys, plus a
            // few single keys such as Title and SaveChanges.
            rc.SetCustomizedString("CustomizeImg_Category_Actions", UltraWinToolbarsResources.CustomizeImg_Category_Actions);
            // The twelve Category keys write their words with underscores, as in Brush_Sizes and
            // Eraser_Brush_Size. Tool keys such as BrushSize and EraserSize join the same words
            // without them.
            rc.SetCustomizedString("CustomizeImg_Category_Brush_Sizes", UltraWinToolbarsResources.CustomizeImg_Category_Brush_Sizes);
            rc.SetCustomizedString("CustomizeImg_Category_Eraser_Brush_Size", UltraWinToolbarsResources.CustomizeImg_Category_Eraser_Brush_Size);
            rc.SetCustomizedString("CustomizeImg_Category_File", UltraWinToolbarsResources.CustomizeImg_Category_File);
            rc.SetCustomizedString("CustomizeImg_Category_Format", UltraWinToolbarsResources.CustomizeImg_Category_Format);
            // Gradient_Styles is the category name for the nine Gradient tool keys and the
            // GradientStyle key in the Tool subgroup below.
            rc.SetCustomizedString("CustomizeImg_Category_Gradient_Styles", UltraWinToolbarsResources.CustomizeImg_Category_Gradient_Styles);
            rc.SetCustomizedString("CustomizeImg_Category_Menus", UltraWinToolbarsResources.CustomizeImg_Category_Menus);
            rc.SetCustomizedString("CustomizeImg_Category_Move_Image", UltraWinToolbarsResources.CustomizeImg_Category_Move_Image);
            rc.SetCustomizedString("CustomizeImg_Category_Palette", UltraWinToolbarsResources.CustomizeImg_Category_Palette);
            rc.SetCustomizedString("CustomizeImg_Category_Text_Tools", UltraWinToolbarsResources.CustomizeImg_Category_Text_Tools);
            rc.SetCustomizedString("CustomizeImg_Category_Tools", UltraWinToolbarsResources.CustomizeImg_Category_Tools);
            rc.SetCustomizedString("CustomizeImg_Category_View", UltraWinToolbarsResources.CustomizeImg_Category_View);
            // HslFormat, PositionFormat and RgbFormat are consecutive, while SizeFormat follows
            // SaveChanges because of alphabetical order. Customize passes each member's value
            // straight to SetCustomizedString without formatting or checking it.
            rc.SetCustomizedString("CustomizeImg_HslFormat", UltraWinToolbarsResources.CustomizeImg_HslFormat);
            rc.SetCustomizedString("CustomizeImg_PositionFormat", UltraWinToolbarsResources.CustomizeImg_PositionFormat);
            rc.SetCustomizedString("CustomizeImg_RgbFormat", UltraWinToolbarsResources.CustomizeImg_RgbFormat);
            rc.SetCustomizedString("CustomizeImg_SaveChanges", UltraWinToolbarsResources.CustomizeImg_SaveChanges);
            rc.SetCustomizedString("CustomizeImg_SizeFormat", UltraWinToolbarsResources.CustomizeImg_SizeFormat);
            rc.SetCustomizedString("CustomizeImg_Title", UltraWinToolbarsResources.CustomizeImg_Title);
            // The Tool subgroup runs from 16_Colors to ZoomOut, 94 calls in all. Its keys mix
            // underscored words, as in Capture_Image, with joined words, as in BrushSize.
            rc.SetCustomizedString("CustomizeImg_Tool_16_Colors", UltraWinToolbarsResources.CustomizeImg_Tool_16_Colors);
            rc.SetCustomizedString("CustomizeImg_Tool_BackColor", UltraWinToolbarsResources.CustomizeImg_Tool_BackColor);
            rc.SetCustomizedString("CustomizeImg_Tool_Bold", UltraWinToolbarsResources.CustomizeImg_Tool_Bold);
            rc.SetCustomizedString("CustomizeImg_Tool_BrushSize", UltraWinToolbarsResources.CustomizeImg_Tool_BrushSize);
            // Capture_Image and Clear_Image use underscores, while ChooseHotSpotTool and
            // ColorSelectTool between them do not. The literal has to follow each key's own style.
            rc.SetCustomizedString("CustomizeImg_Tool_Capture_Image", UltraWinToolbarsResources.CustomizeImg_Tool_Capture_Image);
            rc.SetCustomizedString("CustomizeImg_Tool_ChooseHotSpotTool", UltraWinToolbarsResources.CustomizeImg_Tool_ChooseHotSpotTool);
            rc.SetCustomizedString("CustomizeImg_Tool_Clear_Image", UltraWinToolbarsResources.CustomizeImg_Tool_Clear_Image);
            rc.SetCustomizedString("CustomizeImg_Tool_ColorSelectTool", UltraWinToolbarsResources.CustomizeImg_Tool_ColorSelectTool);
            rc.SetCustomizedString("CustomizeImg_Tool_Copy", UltraWinToolbarsResources.CustomizeImg_Tool_Copy);
            rc.SetCustomizedString("CustomizeImg_Tool_Cut", UltraWinToolbarsResources.CustomizeImg_Tool_Cut);
            // The fifteen Draw keys run from DrawAirbrushTool to DrawTextTool and all end in Tool.
            rc.SetCustomizedString("CustomizeImg_Tool_DrawAirbrushTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawAirbrushTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawArcTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawArcTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawBrushTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawBrushTool);
            // The closed-shape keys vary along two axes. There are three shapes, Ellipse,
            // Rectangle and RoundRectangle, and three fills, Outline, Filled and
            // FilledWithOutline. Three times three gives nine keys, and alphabetical order splits
            // them between this run and the two lines after DrawPointTool.
            rc.SetCustomizedString("CustomizeImg_Tool_DrawEllipseOutlineTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawEllipseOutlineTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawFilledEllipseTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawFilledEllipseTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawFilledEllipseWithOutlineTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawFilledEllipseWithOutlineTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawFilledRectangleTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawFilledRectangleTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawFilledRectangleWithOutlineTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawFilledRectangleWithOutlineTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawFilledRoundRectangleTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawFilledRoundRectangleTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawFilledRoundRectangleWithOutlineTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawFilledRoundRectangleWithOutlineTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawLineTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawLineTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawPointTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawPointTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawRectangleOutlineTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawRectangleOutlineTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawRoundRectangleOutlineTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawRoundRectangleOutlineTool);
            rc.SetCustomizedString("CustomizeImg_Tool_DrawTextTool", UltraWinToolbarsResources.CustomizeImg_Tool_DrawTextTool);
            rc.SetCustomizedString("CustomizeImg_Tool_Edit", UltraWinToolbarsResources.CustomizeImg_Tool_Edit);
            // Ellipse_Types here and Rectangle_Types further down are grouping keys for the shape
            // tools, written with underscores.
            rc.SetCustomizedString("CustomizeImg_Tool_Ellipse_Types", UltraWinToolbarsResources.CustomizeImg_Tool_Ellipse_Types);
            // The four EraseBrushSize keys, Large, Medium, Small and XLarge, sort with XLarge
            // last. That is why Small appears before XLarge but after Medium.
            rc.SetCustomizedString("CustomizeImg_Tool_EraseBrushSizeLarge", UltraWinToolbarsResources.CustomizeImg_Tool_EraseBrushSizeLarge);
            rc.SetCustomizedString("CustomizeImg_Tool_EraseBrushSizeMedium", UltraWinToolbarsResources.CustomizeImg_Tool_EraseBrushSizeMedium);
            rc.SetCustomizedString("CustomizeImg_Tool_EraseBrushSizeSmall", UltraWinToolbarsResources.CustomizeImg_Tool_EraseBrushSizeSmall);
            rc.SetCustomizedString("CustomizeImg_Tool_EraseBrushSizeXLarge", UltraWinToolbarsResources.CustomizeImg_Tool_EraseBrushSizeXLarge);
            // EraseColor, Eraser, EraserSize and EraseTool are four distinct keys that start with
            // the same letters. A one-letter slip in a literal would name a different key.
            rc.SetCustomizedString("CustomizeImg_Tool_EraseColor", UltraWinToolbarsResources.CustomizeImg_Tool_EraseColor);
            rc.SetCustomizedString("CustomizeImg_Tool_Eraser", UltraWinToolbarsResources.CustomizeImg_Tool_Eraser);
            rc.SetCustomizedString("CustomizeImg_Tool_EraserSize", UltraWinToolbarsResources.CustomizeImg_Tool_EraserSize);
            rc.SetCustomizedString("CustomizeImg_Tool_EraseTool", UltraWinToolbarsResources.CustomizeImg_Tool_EraseTool);
            rc.SetCustomizedString("CustomizeImg_Tool_Exit", UltraWinToolbarsResources.CustomizeImg_Tool_Exit);
            rc.SetCustomizedString("CustomizeImg_Tool_File", UltraWinToolbarsResources.CustomizeImg_Tool_File);
            rc.SetCustomizedString("CustomizeImg_Tool_FillTool", UltraWinToolbarsResources.CustomizeImg_Tool_FillTool);
            // FlipHorizontal and FlipVertical form a pair. RotateLeft and RotateRight further down
            // are a second pair.
            rc.SetCustomizedString("CustomizeImg_Tool_FlipHorizontal", UltraWinToolbarsResources.CustomizeImg_Tool_FlipHorizontal);
            rc.SetCustomizedString("CustomizeImg_Tool_FlipVertical", UltraWinToolbarsResources.CustomizeImg_Tool_FlipVertical);
            // Font_Size uses an underscore while FontName on the next line does not. Both
            // spellings must be kept exactly.
            rc.SetCustomizedString("CustomizeImg_Tool_Font_Size", UltraWinToolbarsResources.CustomizeImg_Tool_Font_Size);
            rc.SetCustomizedString("CustomizeImg_Tool_FontName", UltraWinToolbarsResources.CustomizeImg_Tool_FontName);
            rc.SetCustomizedString("CustomizeImg_Tool_ForeColor", UltraWinToolbarsResources.CustomizeImg_Tool_ForeColor);
            // Nine Gradient keys name styles: BackwardDiagonal, Circular, Elliptical,
            // ForwardDiagonal, Horizontal, HorizontalBump, Rectangular, Vertical and VerticalBump.
            // GradientStyle sorts between Rectangular and Vertical.
            rc.SetCustomizedString("CustomizeImg_Tool_GradientBackwardDiagonal", UltraWinToolbarsResources.CustomizeImg_Tool_GradientBackwardDiagonal);
            rc.SetCustomizedString("CustomizeImg_Tool_GradientCircular", UltraWinToolbarsResources.CustomizeImg_Tool_GradientCircular);
            rc.SetCustomizedString("CustomizeImg_Tool_GradientElliptical", UltraWinToolbarsResources.CustomizeImg_Tool_GradientElliptical);
            rc.SetCustomizedString("CustomizeImg_Tool_GradientForwardDiagonal", UltraWinToolbarsResources.CustomizeImg_Tool_GradientForwardDiagonal);
            rc.SetCustomizedString("CustomizeImg_Tool_GradientHorizontal", UltraWinToolbarsResources.CustomizeImg_Tool_GradientHorizontal);
            rc.SetCustomizedString("CustomizeImg_Tool_GradientHorizontalBump", UltraWinToolbarsResources.CustomizeImg_Tool_GradientHorizontalBump);
            rc.SetCustomizedString("CustomizeImg_Tool_GradientRectangular", UltraWinToolbarsResources.CustomizeImg_Tool_GradientRectangular);
            rc.SetCustomizedString("CustomizeImg_Tool_GradientStyle", UltraWinToolbarsResources.CustomizeImg_Tool_GradientStyle);
            rc.SetCustomizedString("CustomizeImg_Tool_GradientVertical", UltraWinToolbarsResources.CustomizeImg_Tool_GradientVertical);
            rc.SetCustomizedString("CustomizeImg_Tool_GradientVerticalBump", UltraWinToolbarsResources.CustomizeImg_Tool_GradientVerticalBump);
            // Gray_Scale, HSL_Colors and Invert_Colors belong with 16_Colors and Web_Safe_Colors
            // by subject, but alphabetical order scatters them through the subgroup.
            rc.SetCustomizedString("CustomizeImg_Tool_Gray_Scale", UltraWinToolbarsResources.CustomizeImg_Tool_Gray_Scale);
            rc.SetCustomizedString("CustomizeImg_Tool_HSL_Colors", UltraWinToolbarsResources.CustomizeImg_Tool_HSL_Colors);
            rc.SetCustomizedString("CustomizeImg_Tool_Image", UltraWinToolbarsResources.CustomizeImg_Tool_Image);
            rc.SetCustomizedString("CustomizeImg_Tool_Image_Size", UltraWinToolbarsResources.CustomizeImg_Tool_Image_Size);
            rc.SetCustomizedString("CustomizeImg_Tool_Invert_Colors", UltraWinToolbarsResources.CustomizeImg_Tool_Invert_Colors);
            rc.SetCustomizedString("CustomizeImg_Tool_Italic", UltraWinToolbarsResources.CustomizeImg_Tool_Italic);
            // The brush keys combine four sizes, Small, Medium, Large and XLarge, with two shapes,
            // Circle and Square. Four times two gives eight keys, found in three places in the
            // list because of alphabetical order.
            rc.SetCustomizedString("CustomizeImg_Tool_LargeCircleBrush", UltraWinToolbarsResources.CustomizeImg_Tool_LargeCircleBrush);
            rc.SetCustomizedString("CustomizeImg_Tool_LargeSquareBrush", UltraWinToolbarsResources.CustomizeImg_Tool_LargeSquareBrush);
            rc.SetCustomizedString("CustomizeImg_Tool_MediumCircleBrush", UltraWinToolbarsResources.CustomizeImg_Tool_MediumCircleBrush);
            rc.SetCustomizedString("CustomizeImg_Tool_MediumSquareBrush", UltraWinToolbarsResources.CustomizeImg_Tool_MediumSquareBrush);
            // The five Move keys, Down, Image, Left, Right and Up, relate to the
            // Category_Move_Image key in the Category subgroup.
            rc.SetCustomizedString("CustomizeImg_Tool_Move_Down", UltraWinToolbarsResources.CustomizeImg_Tool_Move_Down);
            rc.SetCustomizedString("CustomizeImg_Tool_Move_Image", UltraWinToolbarsResources.CustomizeImg_Tool_Move_Image);
            rc.SetCustomizedString("CustomizeImg_Tool_Move_Left", UltraWinToolbarsResources.CustomizeImg_Tool_Move_Left);
            rc.SetCustomizedString("CustomizeImg_Tool_Move_Right", UltraWinToolbarsResources.CustomizeImg_Tool_Move_Right);
            rc.SetCustomizedString("CustomizeImg_Tool_Move_Up", UltraWinToolbarsResources.CustomizeImg_Tool_Move_Up);
            // New, Open and Save_Copy_As cover file commands, and Exit and File sit earlier under
            // E and F. Each key is set with its own member.
            rc.SetCustomizedString("CustomizeImg_Tool_New", UltraWinToolbarsResources.CustomizeImg_Tool_New);
            rc.SetCustomizedString("CustomizeImg_Tool_Open", UltraWinToolbarsResources.CustomizeImg_Tool_Open);
            rc.SetCustomizedString("CustomizeImg_Tool_Palette", UltraWinToolbarsResources.CustomizeImg_Tool_Palette);
            rc.SetCustomizedString("CustomizeImg_Tool_Paste", UltraWinToolbarsResources.CustomizeImg_Tool_Paste);
            rc.SetCustomizedString("CustomizeImg_Tool_Rectangle_Types", UltraWinToolbarsResources.CustomizeImg_Tool_Rectangle_Types);
            // Redo here and Undo near the end of the subgroup are split apart by alphabetical
            // order.
            rc.SetCustomizedString("CustomizeImg_Tool_Redo", UltraWinToolbarsResources.CustomizeImg_Tool_Redo);
            // RotateLeft and RotateRight each have a second key in the ToolTip subgroup at the end
            // of this group. Tool text and tooltip text are therefore overridden separately.
            rc.SetCustomizedString("CustomizeImg_Tool_RotateLeft", UltraWinToolbarsResources.CustomizeImg_Tool_RotateLeft);
            rc.SetCustomizedString("CustomizeImg_Tool_RotateRight", UltraWinToolbarsResources.CustomizeImg_Tool_RotateRight);
            rc.SetCustomizedString("CustomizeImg_Tool_Save_Copy_As", UltraWinToolbarsResources.CustomizeImg_Tool_Save_Copy_As);
            // SelectIrregularSectionTool and SelectRectangleTool differ from the Draw keys only in
            // their verb. They still end in Tool like those keys.
            rc.SetCustomizedString("CustomizeImg_Tool_SelectIrregularSectionTool", UltraWinToolbarsResources.CustomizeImg_Tool_SelectIrregularSectionTool);
            rc.SetCustomizedString("CustomizeImg_Tool_SelectRectangleTool", UltraWinToolbarsResources.CustomizeImg_Tool_SelectRectangleTool);
            rc.SetCustomizedString("CustomizeImg_Tool_ShowGrid", UltraWinToolbarsResources.CustomizeImg_Tool_ShowGrid);
            rc.SetCustomizedString("CustomizeImg_Tool_SmallCircleBrush", UltraWinToolbarsResources.CustomizeImg_Tool_SmallCircleBrush);
            rc.SetCustomizedString("CustomizeImg_Tool_SmallSquareBrush", UltraWinToolbarsResources.CustomizeImg_Tool_SmallSquareBrush);
            // Standard, StatusBar, Tools and View appear here as Tool keys. Category_Tools and
            // Category_View are separate keys in the Category subgroup.
            rc.SetCustomizedString("CustomizeImg_Tool_Standard", UltraWinToolbarsResources.CustomizeImg_Tool_Standard);
            rc.SetCustomizedString("CustomizeImg_Tool_StatusBar", UltraWinToolbarsResources.CustomizeImg_Tool_StatusBar);
            rc.SetCustomizedString("CustomizeImg_Tool_Tools", UltraWinToolbarsResources.CustomizeImg_Tool_Tools);
            rc.SetCustomizedString("CustomizeImg_Tool_Underlined", UltraWinToolbarsResources.CustomizeImg_Tool_Underlined);
            rc.SetCustomizedString("CustomizeImg_Tool_Undo", UltraWinToolbarsResources.CustomizeImg_Tool_Undo);
            rc.SetCustomizedString("CustomizeImg_Tool_View", UltraWinToolbarsResources.CustomizeImg_Tool_View);
            rc.SetCustomizedString("CustomizeImg_Tool_Web_Safe_Colors", UltraWinToolbarsResources.CustomizeImg_Tool_Web_Safe_Colors);
            rc.SetCustomizedString("CustomizeImg_Tool_XLargeCircleBrush", UltraWinToolbarsResources.CustomizeImg_Tool_XLargeCircleBrush);
            rc.SetCustomizedString("CustomizeImg_Tool_XLargeSquareBrush", UltraWinToolbarsResources.CustomizeImg_Tool_XLargeSquareBrush);
            // ZoomFit, ZoomIn and ZoomOut close the Tool subgroup.
            rc.SetCustomizedString("CustomizeImg_Tool_ZoomFit", UltraWinToolbarsResources.CustomizeImg_Tool_ZoomFit);
            rc.SetCustomizedString("CustomizeImg_Tool_ZoomIn", UltraWinToolbarsResources.CustomizeImg_Tool_ZoomIn);
            rc.SetCustomizedString("CustomizeImg_Tool_ZoomOut", UltraWinToolbarsResources.CustomizeImg_Tool_ZoomOut);
            // The ToolBar_ keys use a capital B, which keeps these three keys apart from the Tool_
            // keys. For example, ToolBar_TextTools is not the same key as Category_Text_Tools.
            rc.SetCustomizedString("CustomizeImg_ToolBar_Drawing_Tools", UltraWinToolbarsResources.CustomizeImg_ToolBar_Drawing_Tools);
            rc.SetCustomizedString("CustomizeImg_ToolBar_Main_Menu", UltraWinToolbarsResources.CustomizeImg_ToolBar_Main_Menu);
            rc.SetCustomizedString("CustomizeImg_ToolBar_TextTools", UltraWinToolbarsResources.CustomizeImg_ToolBar_TextTools);
            // The two ToolTip keys pair with Tool_RotateLeft and Tool_RotateRight above. These are
            // the last calls of the CustomizeImg_ group.
            rc.SetCustomizedString("CustomizeImg_ToolTip_RotateLeft", UltraWinToolbarsResources.CustomizeImg_ToolTip_RotateLeft);
            rc.SetCustomizedString("CustomizeImg_ToolTip_RotateRight", UltraWinToolbarsResources.CustomizeImg_ToolTip_RotateRight);
            // The three CustomizeKeyboard keys, ShortcutAssignedLiteral, ShortcutUnassignedLiteral
            // and Title, are separate from the nine Kbd keys in the CustomizeLannetor group.
            rc.SetCustomizedString("CustomizeKeyboardShortcutAssignedLiteral", UltraWinToolbarsResources.CustomizeKeyboardShortcutAssignedLiteral);
            rc.SetCustomizedString("CustomizeKeyboardShortcutUnassignedLiteral", UltraWinToolbarsResources.CustomizeKeyboardShortcutUnassignedLiteral);
            rc.SetCustomizedString("CustomizeKeyboardTitle", UltraWinToolbarsResources.CustomizeKeyboardTitle);
            // The CustomizeLoadSave keys number twenty-one. Those with an underscore after
            // LoadSave sort first, before those without one such as CustomizeLoadSaveCloseButton.
            rc.SetCustomizedString("CustomizeLoadSave_BinaryFilter", UltraWinToolbarsResources.CustomizeLoadSave_BinaryFilter);
            // The load and save outcomes each have four keys: Error and ErrorTitle, plus
            // Successful and SuccessfulTitle. That makes eight calls for the two operations.
            rc.SetCustomizedString("CustomizeLoadSave_LoadError", UltraWinToolbarsResources.CustomizeLoadSave_LoadError);
            rc.SetCustomizedString("CustomizeLoadSave_LoadErrorTitle", UltraWinToolbarsResources.CustomizeLoadSave_LoadErrorTitle);
            rc.SetCustomizedString("CustomizeLoadSave_LoadSuccessful", UltraWinToolbarsResources.CustomizeLoadSave_LoadSuccessful);
            rc.SetCustomizedString("CustomizeLoadSave_LoadSuccessfulTitle", UltraWinToolbarsResources.CustomizeLoadSave_LoadSuccessfulTitle);
            rc.SetCustomizedString("CustomizeLoadSave_SaveError", UltraWinToolbarsResources.CustomizeLoadSave_SaveError);
            rc.SetCustomizedString("CustomizeLoadSave_SaveErrorTitle", UltraWinToolbarsResources.CustomizeLoadSave_SaveErrorTitle);
            rc.SetCustomizedString("CustomizeLoadSave_SaveSuccessful", UltraWinToolbarsResources.CustomizeLoadSave_SaveSuccessful);
            rc.SetCustomizedString("CustomizeLoadSave_SaveSuccessfulTitle", UltraWinToolbarsResources.CustomizeLoadSave_SaveSuccessfulTitle);
            rc.SetCustomizedString("CustomizeLoadSave_SelectLoadFileDialogTitle", UltraWinToolbarsResources.CustomizeLoadSave_SelectLoadFileDialogTitle);
            rc.SetCustomizedString("CustomizeLoadSave_SelectSaveFileDialogTitle", UltraWinToolbarsResources.CustomizeLoadSave_SelectSaveFileDialogTitle);
            // XMLFilter writes XML in capitals, while CustomizeLoadSaveFormat_Xml below writes
            // Xml. BinaryFilter pairs the same way with Format_Binary. The literals must keep
            // these cases.
            rc.SetCustomizedString("CustomizeLoadSave_XMLFilter", UltraWinToolbarsResources.CustomizeLoadSave_XMLFilter);
            // CloseButton, FilenameLiteral, FormatLiteral and OptionLiteral have no underscore
            // after LoadSave. The Format_ and Option_ keys between them do.
            rc.SetCustomizedString("CustomizeLoadSaveCloseButton", UltraWinToolbarsResources.CustomizeLoadSaveCloseButton);
            rc.SetCustomizedString("CustomizeLoadSaveFilenameLiteral", UltraWinToolbarsResources.CustomizeLoadSaveFilenameLiteral);
            rc.SetCustomizedString("CustomizeLoadSaveFormat_Binary", UltraWinToolbarsResources.CustomizeLoadSaveFormat_Binary);
            rc.SetCustomizedString("CustomizeLoadSaveFormat_Xml", UltraWinToolbarsResources.CustomizeLoadSaveFormat_Xml);
            rc.SetCustomizedString("CustomizeLoadSaveFormatLiteral", UltraWinToolbarsResources.CustomizeLoadSaveFormatLiteral);
            // Option_Load and Option_Save differ only in their last word. CustomizeDialog_LoadSave
            // and DesigntimeVerbLoadSaveConfiguration are two more load/save keys set elsewhere.
            rc.SetCustomizedString("CustomizeLoadSaveOption_Load", UltraWinToolbarsResources.CustomizeLoadSaveOption_Load);
            rc.SetCustomizedString("CustomizeLoadSaveOption_Save", UltraWinToolbarsResources.CustomizeLoadSaveOption_Save);
            rc.SetCustomizedString("CustomizeLoadSaveOptionLiteral", UltraWinToolbarsResources.CustomizeLoadSaveOptionLiteral);
            rc.SetCustomizedString("CustomizeLoadSaveTitle", UltraWinToolbarsResources.CustomizeLoadSaveTitle);
            // The five CustomizeLocation keys cover four docked sides plus Floating. The sides
            // match the AccessibleName_Dock keys at the start of the method.
            rc.SetCustomizedString("CustomizeLocationDockedBottom", UltraWinToolbarsResources.CustomizeLocationDockedBottom);
            rc.SetCustomizedString("CustomizeLocationDockedLeft", UltraWinToolbarsResources.CustomizeLocationDockedLeft);
            rc.SetCustomizedString("CustomizeLocationDockedRight", UltraWinToolbarsResources.CustomizeLocationDockedRight);
            rc.SetCustomizedString("CustomizeLocationDockedTop", UltraWinToolbarsResources.CustomizeLocationDockedTop);
            rc.SetCustomizedString("CustomizeLocationFloating", UltraWinToolbarsResources.CustomizeLocationFloating);
            // The five CustomizeMenuAnimation keys are Fade, None, Random, Slide and Unfold.
            // UltraToolbarsManagerActionList_P_MenuAnimationStyle_DisplayName near the end is a
            // separate key on the same subject.
            rc.SetCustomizedString("CustomizeMenuAnimationFade", UltraWinToolbarsResources.CustomizeMenuAnimationFade);
            rc.SetCustomizedString("CustomizeMenuAnimationNone", UltraWinToolbarsResources.CustomizeMenuAnimationNone);
            rc.SetCustomizedString("CustomizeMenuAnimationRandom", UltraWinToolbarsResources.CustomizeMenuAnimationRandom);
            rc.SetCustomizedString("CustomizeMenuAnimationSlide", UltraWinToolbarsResources.CustomizeMenuAnimationSlide);
            rc.SetCustomizedString("CustomizeMenuAnimationUnfold", UltraWinToolbarsResources.CustomizeMenuAnimationUnfold);
            // CustomizeNewToolbarTitle and CustomizeNewToolTitle differ only by the word bar, so a
            // typo in either literal is easy to miss.
            rc.SetCustomizedString("CustomizeNewToolbarTitle", UltraWinToolbarsResources.CustomizeNewToolbarTitle);
            rc.SetCustomizedString("CustomizeNewToolTitle", UltraWinToolbarsResources.CustomizeNewToolTitle);
            // CustomizeRenameToolbarError and its Title partner come before
            // CustomizeRenameToolbarTitle, which is a different key from
            // CustomLannetorRenameToolBarTitle near the top.
            rc.SetCustomizedString("CustomizeRenameToolbarError", UltraWinToolbarsResources.CustomizeRenameToolbarError);
            rc.SetCustomizedString("CustomizeRenameToolbarErrorTitle", UltraWinToolbarsResources.CustomizeRenameToolbarErrorTitle);
            rc.SetCustomizedString("CustomizeRenameToolbarTitle", UltraWinToolbarsResources.CustomizeRenameToolbarTitle);
            // The four CustomizeSelectImage keys include one message-and-title pair,
            // SelectImageFileError with its ErrorTitle.
            rc.SetCustomizedString("CustomizeSelectImageFile", UltraWinToolbarsResources.CustomizeSelectImageFile);
            rc.SetCustomizedString("CustomizeSelectImageFileError", UltraWinToolbarsResources.CustomizeSelectImageFileError);
            rc.SetCustomizedString("CustomizeSelectImageFileErrorTitle", UltraWinToolbarsResources.CustomizeSelectImageFileErrorTitle);
            rc.SetCustomizedString("CustomizeSelectImageTitle", UltraWinToolbarsResources.CustomizeSelectImageTitle);
            // CustomizeShortcutNoneLiteral is one of several None keys. Each is set from its own
            // member, so they can hold different text.
            rc.SetCustomizedString("CustomizeShortcutNoneLiteral", UltraWinToolbarsResources.CustomizeShortcutNoneLiteral);
            // CustomizeToolbarTypeStandard and CustomizeToolbarTypeTaskPane are separate from the
            // ImportToolsWizard_ToolbarType keys and from CustomLannetorNewToolBarTBType.
            rc.SetCustomizedString("CustomizeToolbarTypeStandard", UltraWinToolbarsResources.CustomizeToolbarTypeStandard);
            rc.SetCustomizedString("CustomizeToolbarTypeTaskPane", UltraWinToolbarsResources.CustomizeToolbarTypeTaskPane);
            // CustomizeToolKeyExistsError and its Title partner form another message-and-title
            // pair, next to the tool errors set earlier.
            rc.SetCustomizedString("CustomizeToolKeyExistsError", UltraWinToolbarsResources.CustomizeToolKeyExistsError);
            rc.SetCustomizedString("CustomizeToolKeyExistsErrorTitle", UltraWinToolbarsResources.CustomizeToolKeyExistsErrorTitle);
            rc.SetCustomizedString("CustomizeToolPropertiesLiteral", UltraWinToolbarsResources.CustomizeToolPropertiesLiteral);
            // CustomizeToolTypeAllTypes has no InstanceName partner. It is the only key of the
            // ToolType run without one.
            rc.SetCustomizedString("CustomizeToolTypeAllTypes", UltraWinToolbarsResources.CustomizeToolTypeAllTypes);
            // Thirteen tool types, Button through Textbox, each have a plain key and an
            // InstanceName key. That gives 26 calls here, so adding a tool type would add two
            // lines.
            rc.SetCustomizedString("CustomizeToolTypeButton", UltraWinToolbarsResources.CustomizeToolTypeButton);
            rc.SetCustomizedString("CustomizeToolTypeButtonInstanceName", UltraWinToolbarsResources.CustomizeToolTypeButtonInstanceName);
            rc.SetCustomizedString("CustomizeToolTypeCombobox", UltraWinToolbarsResources.CustomizeToolTypeCombobox);
            rc.SetCustomizedString("CustomizeToolTypeComboboxInstanceName", UltraWinToolbarsResources.CustomizeToolTypeComboboxInstanceName);
            rc.SetCustomizedString("CustomizeToolTypeControlContainer", UltraWinToolbarsResources.CustomizeToolTypeControlContainer);
            rc.SetCustomizedString("CustomizeToolTypeControlContainerInstanceName", UltraWinToolbarsResources.CustomizeToolTypeControlContainerInstanceName);
            rc.SetCustomizedString("CustomizeToolTypeFontList", UltraWinToolbarsResources.CustomizeToolTypeFontList);
            rc.SetCustomizedString("CustomizeToolTypeFontListInstanceName", UltraWinToolbarsResources.CustomizeToolTypeFontListInstanceName);
            rc.SetCustomizedString("CustomizeToolTypeLabel", UltraWinToolbarsResources.CustomizeToolTypeLabel);
            rc.SetCustomizedString("CustomizeToolTypeLabelInstanceName", UltraWinToolbarsResources.CustomizeToolTypeLabelInstanceName);
            rc.SetCustomizedString("CustomizeToolTypeList", UltraWinToolbarsResources.CustomizeToolTypeList);
            rc.SetCustomizedString("CustomizeToolTypeListInstanceName", UltraWinToolbarsResources.CustomizeToolTypeListInstanceName);
            // MDIWindowList writes MDI in capitals, while the MdiCommand keys further down write
            // Mdi. Each literal keeps its own case.
            rc.SetCustomizedString("CustomizeToolTypeMDIWindowList", UltraWinToolbarsResources.CustomizeToolTypeMDIWindowList);
            rc.SetCustomizedString("CustomizeToolTypeMDIWindowListInstanceName", UltraWinToolbarsResources.CustomizeToolTypeMDIWindowListInstanceName);
            rc.SetCustomizedString("CustomizeToolTypePopupColorList", UltraWinToolbarsResources.CustomizeToolTypePopupColorList);
            rc.SetCustomizedString("CustomizeToolTypePopupColorListInstanceName", UltraWinToolbarsResources.CustomizeToolTypePopupColorListInstanceName);
            rc.SetCustomizedString("CustomizeToolTypePopupControlContainer", UltraWinToolbarsResources.CustomizeToolTypePopupControlContainer);
            rc.SetCustomizedString("CustomizeToolTypePopupControlContainerInstanceName", UltraWinToolbarsResources.CustomizeToolTypePopupControlContainerInstanceName);
            rc.SetCustomizedString("CustomizeToolTypePopupMenu", UltraWinToolbarsResources.CustomizeToolTypePopupMenu);
            rc.SetCustomizedString("CustomizeToolTypePopupMenuInstanceName", UltraWinToolbarsResources.CustomizeToolTypePopupMenuInstanceName);
            rc.SetCustomizedString("CustomizeToolTypeStateButton", UltraWinToolbarsResources.CustomizeToolTypeStateButton);
            rc.SetCustomizedString("CustomizeToolTypeStateButtonInstanceName", UltraWinToolbarsResources.CustomizeToolTypeStateButtonInstanceName);
            rc.SetCustomizedString("CustomizeToolTypeTaskPane", UltraWinToolbarsResources.CustomizeToolTypeTaskPane);
            rc.SetCustomizedString("CustomizeToolTypeTaskPaneInstanceName", UltraWinToolbarsResources.CustomizeToolTypeTaskPaneInstanceName);
            rc.SetCustomizedString("CustomizeToolTypeTextbox", UltraWinToolbarsResources.CustomizeToolTypeTextbox);
            rc.SetCustomizedString("CustomizeToolTypeTextboxInstanceName", UltraWinToolbarsResources.CustomizeToolTypeTextboxInstanceName);
            // The four DefaultAction keys cover a button tool on a toolbar, an item on a menu, and
            // a popup in its opened and closed states.
            rc.SetCustomizedString("DefaultAction_ButtonTool_On_Toolbar", UltraWinToolbarsResources.DefaultAction_ButtonTool_On_Toolbar);
            rc.SetCustomizedString("DefaultAction_Item_On_Menu", UltraWinToolbarsResources.DefaultAction_Item_On_Menu);
            rc.SetCustomizedString("DefaultAction_Popup_Closed", UltraWinToolbarsResources.DefaultAction_Popup_Closed);
            rc.SetCustomizedString("DefaultAction_Popup_Opened", UltraWinToolbarsResources.DefaultAction_Popup_Opened);
            // The three DescToolTipLannetor keys, NewBlankWeb, NewWebPage and NoHelp, share a
            // prefix used nowhere else in the method.
            rc.SetCustomizedString("DescToolTipLannetorNewBlankWeb", UltraWinToolbarsResources.DescToolTipLannetorNewBlankWeb);
            rc.SetCustomizedString("DescToolTipLannetorNewWebPage", UltraWinToolbarsResources.DescToolTipLannetorNewWebPage);
            rc.SetCustomizedString("DescToolTipLannetorNoHelp", UltraWinToolbarsResources.DescToolTipLannetorNoHelp);
            // DeserializationError stands alone and has no Title partner among the keys set here.
            rc.SetCustomizedString("DeserializationError", UltraWinToolbarsResources.DeserializationError);
            // The eight DesigntimeVerb keys run from Customize to LoadSaveConfiguration.
            // ImportMainMenu and ImportToolbarControls among them match the two Import...Lannetor
            // groups set later.
            rc.SetCustomizedString("DesigntimeVerbCustomize", UltraWinToolbarsResources.DesigntimeVerbCustomize);
            rc.SetCustomizedString("DesigntimeVerbDesignInPlace", UltraWinToolbarsResources.DesigntimeVerbDesignInPlace);
            rc.SetCustomizedString("DesigntimeVerbGenerateToolClickCode", UltraWinToolbarsResources.DesigntimeVerbGenerateToolClickCode);
            rc.SetCustomizedString("DesigntimeVerbHideToolbars", UltraWinToolbarsResources.DesigntimeVerbHideToolbars);
            rc.SetCustomizedString("DesigntimeVerbImportMainMenu", UltraWinToolbarsResources.DesigntimeVerbImportMainMenu);
            rc.SetCustomizedString("DesigntimeVerbImportToolbarControls", UltraWinToolbarsResources.DesigntimeVerbImportToolbarControls);
            rc.SetCustomizedString("DesigntimeVerbImportToolsAndToolbars", UltraWinToolbarsResources.DesigntimeVerbImportToolsAndToolbars);
            rc.SetCustomizedString("DesigntimeVerbLoadSaveConfiguration", UltraWinToolbarsResources.DesigntimeVerbLoadSaveConfiguration);
            // DockAreaNameSuffix and DragToolErrorTitle are single keys placed where alphabetical
            // order puts them.
            rc.SetCustomizedString("DockAreaNameSuffix", UltraWinToolbarsResources.DockAreaNameSuffix);
            rc.SetCustomizedString("DragToolErrorTitle", UltraWinToolbarsResources.DragToolErrorTitle);
            // The five ExistingToolLannetor_ keys are Category, Close, Insert, Title and ToolType.
            rc.SetCustomizedString("ExistingToolLannetor_Category", UltraWinToolbarsResources.ExistingToolLannetor_Category);
            rc.SetCustomizedString("ExistingToolLannetor_Close", UltraWinToolbarsResources.ExistingToolLannetor_Close);
            rc.SetCustomizedString("ExistingToolLannetor_Insert", UltraWinToolbarsResources.ExistingToolLannetor_Insert);
            rc.SetCustomizedString("ExistingToolLannetor_Title", UltraWinToolbarsResources.ExistingToolLannetor_Title);
            rc.SetCustomizedString("ExistingToolLannetor_ToolType", UltraWinToolbarsResources.ExistingToolLannetor_ToolType);
            // FontListTool_Exception_CannotSetValueList is set like any other key. This method
            // passes its text through unchanged.
            rc.SetCustomizedString("FontListTool_Exception_CannotSetValueList", UltraWinToolbarsResources.FontListTool_Exception_CannotSetValueList);
            // The ImageEditor keys cover two operations, Load and Save, each with a FileFilter, a
            // FileTitle and an ImageError key. Two times three gives six calls.
            rc.SetCustomizedString("ImageEditor_LoadFileFilter", UltraWinToolbarsResources.ImageEditor_LoadFileFilter);
            rc.SetCustomizedString("ImageEditor_LoadFileTitle", UltraWinToolbarsResources.ImageEditor_LoadFileTitle);
            rc.SetCustomizedString("ImageEditor_LoadImageError", UltraWinToolbarsResources.ImageEditor_LoadImageError);
            rc.SetCustomizedString("ImageEditor_SaveFileFilter", UltraWinToolbarsResources.ImageEditor_SaveFileFilter);
            rc.SetCustomizedString("ImageEditor_SaveFileTitle", UltraWinToolbarsResources.ImageEditor_SaveFileTitle);
            rc.SetCustomizedString("ImageEditor_SaveImageError", UltraWinToolbarsResources.ImageEditor_SaveImageError);
            // ImageListLargeNotSet and ImageListSmallNotSet form a pair. The other three
            // ImgSelectionCtrl keys, RemoveImage, SelFromFile and SelFromImgList, keep their
            // shortened words.
            rc.SetCustomizedString("ImgSelectionCtrlImageListLargeNotSet", UltraWinToolbarsResources.ImgSelectionCtrlImageListLargeNotSet);
            rc.SetCustomizedString("ImgSelectionCtrlImageListSmallNotSet", UltraWinToolbarsResources.ImgSelectionCtrlImageListSmallNotSet);
            rc.SetCustomizedString("ImgSelectionCtrlRemoveImage", UltraWinToolbarsResources.ImgSelectionCtrlRemoveImage);
            rc.SetCustomizedString("ImgSelectionCtrlSelFromFile", UltraWinToolbarsResources.ImgSelectionCtrlSelFromFile);
            rc.SetCustomizedString("ImgSelectionCtrlSelFromImgList", UltraWinToolbarsResources.ImgSelectionCtrlSelFromImgList);
            // The sixteen ImportLannetor keys include two parallel sets: AddToLargeImageList and
            // AddToSmallImageList, and AssignToLargeImage and AssignToSmallImage.
            rc.SetCustomizedString("ImportLannetorAddImagesToImageList", UltraWinToolbarsResources.ImportLannetorAddImagesToImageList);
            rc.SetCustomizedString("ImportLannetorAddToLargeImageList", UltraWinToolbarsResources.ImportLannetorAddToLargeImageList);
            rc.SetCustomizedString("ImportLannetorAddToSmallImageList", UltraWinToolbarsResources.ImportLannetorAddToSmallImageList);
            rc.SetCustomizedString("ImportLannetorAssign", UltraWinToolbarsResources.ImportLannetorAssign);
            rc.SetCustomizedString("ImportLannetorAssignImagesToImageProp", UltraWinToolbarsResources.ImportLannetorAssignImagesToImageProp);
            rc.SetCustomizedString("ImportLannetorAssignToLargeImage", UltraWinToolbarsResources.ImportLannetorAssignToLargeImage);
            rc.SetCustomizedString("ImportLannetorAssignToSmallImage", UltraWinToolbarsResources.ImportLannetorAssignToSmallImage);
            rc.SetCustomizedString("ImportLannetorCancel", UltraWinToolbarsResources.ImportLannetorCancel);
            // Import, Imported and Importing are three separate keys, as are ImportMainMenu and
            // MenuImport a few lines below.
            rc.SetCustomizedString("ImportLannetorImport", UltraWinToolbarsResources.ImportLannetorImport);
            rc.SetCustomizedString("ImportLannetorImported", UltraWinToolbarsResources.ImportLannetorImported);
            rc.SetCustomizedString("ImportLannetorImporting", UltraWinToolbarsResources.ImportLannetorImporting);
            rc.SetCustomizedString("ImportLannetorImportMainMenu", UltraWinToolbarsResources.ImportLannetorImportMainMenu);
            rc.SetCustomizedString("ImportLannetorImportToolbarControls", UltraWinToolbarsResources.ImportLannetorImportToolbarControls);
            rc.SetCustomizedString("ImportLannetorMenuImport", UltraWinToolbarsResources.ImportLannetorMenuImport);
            rc.SetCustomizedString("ImportLannetorOptions", UltraWinToolbarsResources.ImportLannetorOptions);
            rc.SetCustomizedString("ImportLannetorSelectToolbarControls", UltraWinToolbarsResources.ImportLannetorSelectToolbarControls);
            // ImportMainMenuLannetor and ImportToolbarControlsLannetor each have four keys:
            // ImportError, ImportErrorTitle, ImportSuccessful and ImportSuccessfulTitle. That
            // makes eight parallel calls.
            rc.SetCustomizedString("ImportMainMenuLannetor_ImportError", UltraWinToolbarsResources.ImportMainMenuLannetor_ImportError);
            rc.SetCustomizedString("ImportMainMenuLannetor_ImportErrorTitle", UltraWinToolbarsResources.ImportMainMenuLannetor_ImportErrorTitle);
            rc.SetCustomizedString("ImportMainMenuLannetor_ImportSuccessful", UltraWinToolbarsResources.ImportMainMenuLannetor_ImportSuccessful);
            rc.SetCustomizedString("ImportMainMenuLannetor_ImportSuccessfulTitle", UltraWinToolbarsResources.ImportMainMenuLannetor_ImportSuccessfulTitle);
            rc.SetCustomizedString("ImportToolbarControlsLannetor_ImportError", UltraWinToolbarsResources.ImportToolbarControlsLannetor_ImportError);
            rc.SetCustomizedString("ImportToolbarControlsLannetor_ImportErrorTitle", UltraWinToolbarsResources.ImportToolbarControlsLannetor_ImportErrorTitle);
            rc.SetCustomizedString("ImportToolbarControlsLannetor_ImportSuccessful", UltraWinToolbarsResources.ImportToolbarControlsLannetor_ImportSuccessful);
            rc.SetCustomizedString("ImportToolbarControlsLannetor_ImportSuccessfulTitle", UltraWinToolbarsResources.ImportToolbarControlsLannetor_ImportSuccessfulTitle);
            // The ImportToolsWizard_ group has 34 keys. Back, Cancel, Next and Finish are spread
            // through it by alphabetical order.
            rc.SetCustomizedString("ImportToolsWizard_Back", UltraWinToolbarsResources.ImportToolsWizard_Back);
            rc.SetCustomizedString("ImportToolsWizard_Cancel", UltraWinToolbarsResources.ImportToolsWizard_Cancel);
            rc.SetCustomizedString("ImportToolsWizard_Caption", UltraWinToolbarsResources.ImportToolsWizard_Caption);
            rc.SetCustomizedString("ImportToolsWizard_Category", UltraWinToolbarsResources.ImportToolsWizard_Category);
            // ChooseLayout, SelectMenus, SelectToolbars and SelectTools each have an Overview, a
            // Subtitle and a Title key, giving twelve calls. Importing has only Subtitle and
            // Title.
            rc.SetCustomizedString("ImportToolsWizard_ChooseLayoutOverview", UltraWinToolbarsResources.ImportToolsWizard_ChooseLayoutOverview);
            rc.SetCustomizedString("ImportToolsWizard_ChooseLayoutSubtitle", UltraWinToolbarsResources.ImportToolsWizard_ChooseLayoutSubtitle);
            rc.SetCustomizedString("ImportToolsWizard_ChooseLayoutTitle", UltraWinToolbarsResources.ImportToolsWizard_ChooseLayoutTitle);
            rc.SetCustomizedString("ImportToolsWizard_FileNameTitle", UltraWinToolbarsResources.ImportToolsWizard_FileNameTitle);
            rc.SetCustomizedString("ImportToolsWizard_Finish", UltraWinToolbarsResources.ImportToolsWizard_Finish);
            rc.SetCustomizedString("ImportToolsWizard_ImportingSubtitle", UltraWinToolbarsResources.ImportToolsWizard_ImportingSubtitle);
            rc.SetCustomizedString("ImportToolsWizard_ImportingTitle", UltraWinToolbarsResources.ImportToolsWizard_ImportingTitle);
            // The three ImportTask keys are MenuTools, RootTools and Toolbars.
            rc.SetCustomizedString("ImportToolsWizard_ImportTaskMenuTools", UltraWinToolbarsResources.ImportToolsWizard_ImportTaskMenuTools);
            rc.SetCustomizedString("ImportToolsWizard_ImportTaskRootTools", UltraWinToolbarsResources.ImportToolsWizard_ImportTaskRootTools);
            rc.SetCustomizedString("ImportToolsWizard_ImportTaskToolbars", UltraWinToolbarsResources.ImportToolsWizard_ImportTaskToolbars);
            rc.SetCustomizedString("ImportToolsWizard_Key", UltraWinToolbarsResources.ImportToolsWizard_Key);
            rc.SetCustomizedString("ImportToolsWizard_Next", UltraWinToolbarsResources.ImportToolsWizard_Next);
            rc.SetCustomizedString("ImportToolsWizard_OpenLayoutFilter", UltraWinToolbarsResources.ImportToolsWizard_OpenLayoutFilter);
            rc.SetCustomizedString("ImportToolsWizard_OpenLayoutTitle", UltraWinToolbarsResources.ImportToolsWizard_OpenLayoutTitle);
            rc.SetCustomizedString("ImportToolsWizard_OverallProgressLabel", UltraWinToolbarsResources.ImportToolsWizard_OverallProgressLabel);
            rc.SetCustomizedString("ImportToolsWizard_SelectMenusOverview", UltraWinToolbarsResources.ImportToolsWizard_SelectMenusOverview);
            rc.SetCustomizedString("ImportToolsWizard_SelectMenusSubtitle", UltraWinToolbarsResources.ImportToolsWizard_SelectMenusSubtitle);
            rc.SetCustomizedString("ImportToolsWizard_SelectMenusTitle", UltraWinToolbarsResources.ImportToolsWizard_SelectMenusTitle);
            rc.SetCustomizedString("ImportToolsWizard_SelectToolbarsOverview", UltraWinToolbarsResources.ImportToolsWizard_SelectToolbarsOverview);
            rc.SetCustomizedString("ImportToolsWizard_SelectToolbarsSubtitle", UltraWinToolbarsResources.ImportToolsWizard_SelectToolbarsSubtitle);
            rc.SetCustomizedString("ImportToolsWizard_SelectToolbarsTitle", UltraWinToolbarsResources.ImportToolsWizard_SelectToolbarsTitle);
            rc.SetCustomizedString("ImportToolsWizard_SelectToolsOverview", UltraWinToolbarsResources.ImportToolsWizard_SelectToolsOverview);
            rc.SetCustomizedString("ImportToolsWizard_SelectToolsSubtitle", UltraWinToolbarsResources.ImportToolsWizard_SelectToolsSubtitle);
            rc.SetCustomizedString("ImportToolsWizard_SelectToolsTitle", UltraWinToolbarsResources.ImportToolsWizard_SelectToolsTitle);
            rc.SetCustomizedString("ImportToolsWizard_Shortcut", UltraWinToolbarsResources.ImportToolsWizard_Shortcut);
            rc.SetCustomizedString("ImportToolsWizard_Title", UltraWinToolbarsResources.ImportToolsWizard_Title);
            // ToolbarType here is followed by ToolbarTypeMenubar and ToolbarTypeToolbar, which are
            // separate keys from the CustomizeToolbarType pair set earlier.
            rc.SetCustomizedString("ImportToolsWizard_ToolbarType", UltraWinToolbarsResources.ImportToolsWizard_ToolbarType);
            rc.SetCustomizedString("ImportToolsWizard_ToolbarTypeMenubar", UltraWinToolbarsResources.ImportToolsWizard_ToolbarTypeMenubar);
            rc.SetCustomizedString("ImportToolsWizard_ToolbarTypeToolbar", UltraWinToolbarsResources.ImportToolsWizard_ToolbarTypeToolbar);
            rc.SetCustomizedString("ImportToolsWizard_ToolType", UltraWinToolbarsResources.ImportToolsWizard_ToolType);
            // LockToolbars is a bare key, like AddRemoveButtons and ResetToolbar, and is set on
            // its own line.
            rc.SetCustomizedString("LockToolbars", UltraWinToolbarsResources.LockToolbars);
            // The MdiCommand entries caption the MDI window-list commands. Their matching
            // MoreWindowsLannetor entries caption the same actions in the More Windows dialog, so the
            // two sets should use matching wording.
            rc.SetCustomizedString("MdiCommandArrangeIcons", UltraWinToolbarsResources.MdiCommandArrangeIcons);
            // The matching names do not line up letter for letter. MdiCommandTileHorizontal,
            // TileVertical and MinimizeWindows correspond to MoreWindowsLannetorTileHorz, TileVert
            // and MinWindows.
            rc.SetCustomizedString("MdiCommandCascade", UltraWinToolbarsResources.MdiCommandCascade);
            rc.SetCustomizedString("MdiCommandCloseWindows", UltraWinToolbarsResources.MdiCommandCloseWindows);
            rc.SetCustomizedString("MdiCommandMinimizeWindows", UltraWinToolbarsResources.MdiCommandMinimizeWindows);
            rc.SetCustomizedString("MdiCommandTileHorizontal", UltraWinToolbarsResources.MdiCommandTileHorizontal);
            rc.SetCustomizedString("MdiCommandTileVertical", UltraWinToolbarsResources.MdiCommandTileVertical);
            // MoreItemsLannetorClose, Title and TitleOK are three keys. TitleOK is a separate key
            // from Title, even though its name begins the same way.
            rc.SetCustomizedString("MoreItemsLannetorClose", UltraWinToolbarsResources.MoreItemsLannetorClose);
            rc.SetCustomizedString("MoreItemsLannetorTitle", UltraWinToolbarsResources.MoreItemsLannetorTitle);
            rc.SetCustomizedString("MoreItemsLannetorTitleOK", UltraWinToolbarsResources.MoreItemsLannetorTitleOK);
            // MoreItemsPrompt and MoreWindowsPrompt further down differ only in one word.
            rc.SetCustomizedString("MoreItemsPrompt", UltraWinToolbarsResources.MoreItemsPrompt);
            // The nine MoreWindowsLannetor keys include six that match the MdiCommand keys, plus
            // Activate, Close and MoreWindows. Close and CloseWindows are separate keys.
            rc.SetCustomizedString("MoreWindowsLannetorActivate", UltraWinToolbarsResources.MoreWindowsLannetorActivate);
            rc.SetCustomizedString("MoreWindowsLannetorArrangeIcons", UltraWinToolbarsResources.MoreWindowsLannetorArrangeIcons);
            rc.SetCustomizedString("MoreWindowsLannetorCascade", UltraWinToolbarsResources.MoreWindowsLannetorCascade);
            rc.SetCustomizedString("MoreWindowsLannetorClose", UltraWinToolbarsResources.MoreWindowsLannetorClose);
            rc.SetCustomizedString("MoreWindowsLannetorCloseWindows", UltraWinToolbarsResources.MoreWindowsLannetorCloseWindows);
            rc.SetCustomizedString("MoreWindowsLannetorMinWindows", UltraWinToolbarsResources.MoreWindowsLannetorMinWindows);
            rc.SetCustomizedString("MoreWindowsLannetorMoreWindows", UltraWinToolbarsResources.MoreWindowsLannetorMoreWindows);
            rc.SetCustomizedString("MoreWindowsLannetorTileHorz", UltraWinToolbarsResources.MoreWindowsLannetorTileHorz);
            rc.SetCustomizedString("MoreWindowsLannetorTileVert", UltraWinToolbarsResources.MoreWindowsLannetorTileVert);
            rc.SetCustomizedString("MoreWindowsPrompt", UltraWinToolbarsResources.MoreWindowsPrompt);
            // NewToolbarButtonCaption and NewToolPlaceHolderCaption both end in Caption but name
            // different entries.
            rc.SetCustomizedString("NewToolbarButtonCaption", UltraWinToolbarsResources.NewToolbarButtonCaption);
            rc.SetCustomizedString("NewToolPlaceHolderCaption", UltraWinToolbarsResources.NewToolPlaceHolderCaption);
            // NoneLiteral is the plainest of the None keys. CustomizeShortcutNoneLiteral and
            // CustomizeLannetorSelectedToolTypeLiteralNone are set elsewhere.
            rc.SetCustomizedString("NoneLiteral", UltraWinToolbarsResources.NoneLiteral);
            // The eight OptionSetEditor keys are four message-and-title pairs: AddError,
            // ConfirmDelete, NameError and NameExistsError.
            rc.SetCustomizedString("OptionSetEditorAddError", UltraWinToolbarsResources.OptionSetEditorAddError);
            rc.SetCustomizedString("OptionSetEditorAddErrorTitle", UltraWinToolbarsResources.OptionSetEditorAddErrorTitle);
            rc.SetCustomizedString("OptionSetEditorConfirmDelete", UltraWinToolbarsResources.OptionSetEditorConfirmDelete);
            rc.SetCustomizedString("OptionSetEditorConfirmDeleteTitle", UltraWinToolbarsResources.OptionSetEditorConfirmDeleteTitle);
            rc.SetCustomizedString("OptionSetEditorNameError", UltraWinToolbarsResources.OptionSetEditorNameError);
            rc.SetCustomizedString("OptionSetEditorNameErrorTitle", UltraWinToolbarsResources.OptionSetEditorNameErrorTitle);
            rc.SetCustomizedString("OptionSetEditorNameExistsError", UltraWinToolbarsResources.OptionSetEditorNameExistsError);
            rc.SetCustomizedString("OptionSetEditorNameExistsErrorTitle", UltraWinToolbarsResources.OptionSetEditorNameExistsErrorTitle);
            // OptionSetsToStringLiteral stands alone between the OptionSetEditor keys and the
            // OptionSetTypeEditFrm keys.
            rc.SetCustomizedString("OptionSetsToStringLiteral", UltraWinToolbarsResources.OptionSetsToStringLiteral);
            // The seven OptionSetTypeEditFrm keys include AllowAllUp and AllowAllUpNoSpace as two
            // distinct keys. OptionSetTypeEditorLannetor2AllowAllUp is a third.
            rc.SetCustomizedString("OptionSetTypeEditFrmAddNew", UltraWinToolbarsResources.OptionSetTypeEditFrmAddNew);
            rc.SetCustomizedString("OptionSetTypeEditFrmAllowAllUp", UltraWinToolbarsResources.OptionSetTypeEditFrmAllowAllUp);
            rc.SetCustomizedString("OptionSetTypeEditFrmAllowAllUpNoSpace", UltraWinToolbarsResources.OptionSetTypeEditFrmAllowAllUpNoSpace);
            rc.SetCustomizedString("OptionSetTypeEditFrmClose", UltraWinToolbarsResources.OptionSetTypeEditFrmClose);
            rc.SetCustomizedString("OptionSetTypeEditFrmEnter", UltraWinToolbarsResources.OptionSetTypeEditFrmEnter);
            rc.SetCustomizedString("OptionSetTypeEditFrmName", UltraWinToolbarsResources.OptionSetTypeEditFrmName);
            rc.SetCustomizedString("OptionSetTypeEditFrmNameColHeader", UltraWinToolbarsResources.OptionSetTypeEditFrmNameColHeader);
            // The 2 in OptionSetTypeEditorLannetor2 is part of each of these five keys. Without it
            // the literal would run into the OptionSetTypeEditorLannetor keys that follow.
            rc.SetCustomizedString("OptionSetTypeEditorLannetor2AllowAllUp", UltraWinToolbarsResources.OptionSetTypeEditorLannetor2AllowAllUp);
            rc.SetCustomizedString("OptionSetTypeEditorLannetor2Cancel", UltraWinToolbarsResources.OptionSetTypeEditorLannetor2Cancel);
            rc.SetCustomizedString("OptionSetTypeEditorLannetor2Name", UltraWinToolbarsResources.OptionSetTypeEditorLannetor2Name);
            rc.SetCustomizedString("OptionSetTypeEditorLannetor2New", UltraWinToolbarsResources.OptionSetTypeEditorLannetor2New);
            rc.SetCustomizedString("OptionSetTypeEditorLannetor2Ok", UltraWinToolbarsResources.OptionSetTypeEditorLannetor2Ok);
            // The four OptionSetTypeEditorLannetor keys, Close, Manage, New and Remove, follow the
            // five Lannetor2 keys.
            rc.SetCustomizedString("OptionSetTypeEditorLannetorClose", UltraWinToolbarsResources.OptionSetTypeEditorLannetorClose);
            rc.SetCustomizedString("OptionSetTypeEditorLannetorManage", UltraWinToolbarsResources.OptionSetTypeEditorLannetorManage);
            rc.SetCustomizedString("OptionSetTypeEditorLannetorNew", UltraWinToolbarsResources.OptionSetTypeEditorLannetorNew);
            rc.SetCustomizedString("OptionSetTypeEditorLannetorRemove", UltraWinToolbarsResources.OptionSetTypeEditorLannetorRemove);
            // PopupColorPickerToolActionList has three _Desc and _Text pairs: SelectedColor,
            // ShowAutomaticColor and ShowTransparentColor.
            rc.SetCustomizedString("PopupColorPickerToolActionList_P_SelectedColor_Desc", UltraWinToolbarsResources.PopupColorPickerToolActionList_P_SelectedColor_Desc);
            rc.SetCustomizedString("PopupColorPickerToolActionList_P_SelectedColor_Text", UltraWinToolbarsResources.PopupColorPickerToolActionList_P_SelectedColor_Text);
            rc.SetCustomizedString("PopupColorPickerToolActionList_P_ShowAutomaticColor_Desc", UltraWinToolbarsResources.PopupColorPickerToolActionList_P_ShowAutomaticColor_Desc);
            rc.SetCustomizedString("PopupColorPickerToolActionList_P_ShowAutomaticColor_Text", UltraWinToolbarsResources.PopupColorPickerToolActionList_P_ShowAutomaticColor_Text);
            rc.SetCustomizedString("PopupColorPickerToolActionList_P_ShowTransparentColor_Desc", UltraWinToolbarsResources.PopupColorPickerToolActionList_P_ShowTransparentColor_Desc);
            rc.SetCustomizedString("PopupColorPickerToolActionList_P_ShowTransparentColor_Text", UltraWinToolbarsResources.PopupColorPickerToolActionList_P_ShowTransparentColor_Text);
            // PopupControlContainerToolActionList_P_Control has the same property name as
            // ControlContainerToolActionList_P_Control near the top. Both pairs are set
            // separately.
            rc.SetCustomizedString("PopupControlContainerToolActionList_P_Control_Desc", UltraWinToolbarsResources.PopupControlContainerToolActionList_P_Control_Desc);
            rc.SetCustomizedString("PopupControlContainerToolActionList_P_Control_Text", UltraWinToolbarsResources.PopupControlContainerToolActionList_P_Control_Text);
            // The four PopupMenuDesigner_ keys are AvailableTools, CurrentMenu, Instructions and
            // NewMenu. CustomizeDialog_PopupMenuDesigner is a separate key.
            rc.SetCustomizedString("PopupMenuDesigner_AvailableTools", UltraWinToolbarsResources.PopupMenuDesigner_AvailableTools);
            rc.SetCustomizedString("PopupMenuDesigner_CurrentMenu", UltraWinToolbarsResources.PopupMenuDesigner_CurrentMenu);
            rc.SetCustomizedString("PopupMenuDesigner_Instructions", UltraWinToolbarsResources.PopupMenuDesigner_Instructions);
            rc.SetCustomizedString("PopupMenuDesigner_NewMenu", UltraWinToolbarsResources.PopupMenuDesigner_NewMenu);
            // PopupMenuToolActionList has three _Desc and _Text pairs: IsSideStripVisible,
            // PopupStyle and SideStripText.
            rc.SetCustomizedString("PopupMenuToolActionList_P_IsSideStripVisible_Desc", UltraWinToolbarsResources.PopupMenuToolActionList_P_IsSideStripVisible_Desc);
            rc.SetCustomizedString("PopupMenuToolActionList_P_IsSideStripVisible_Text", UltraWinToolbarsResources.PopupMenuToolActionList_P_IsSideStripVisible_Text);
            rc.SetCustomizedString("PopupMenuToolActionList_P_PopupStyle_Desc", UltraWinToolbarsResources.PopupMenuToolActionList_P_PopupStyle_Desc);
            rc.SetCustomizedString("PopupMenuToolActionList_P_PopupStyle_Text", UltraWinToolbarsResources.PopupMenuToolActionList_P_PopupStyle_Text);
            rc.SetCustomizedString("PopupMenuToolActionList_P_SideStripText_Desc", UltraWinToolbarsResources.PopupMenuToolActionList_P_SideStripText_Desc);
            rc.SetCustomizedString("PopupMenuToolActionList_P_SideStripText_Text", UltraWinToolbarsResources.PopupMenuToolActionList_P_SideStripText_Text);
            // PopupToolBaseActionList has a Checked pair and a DropDownArrowStyle pair.
            // StateButtonToolActionList has its own Checked pair further down.
            rc.SetCustomizedString("PopupToolBaseActionList_P_Checked_Desc", UltraWinToolbarsResources.PopupToolBaseActionList_P_Checked_Desc);
            rc.SetCustomizedString("PopupToolBaseActionList_P_Checked_Text", UltraWinToolbarsResources.PopupToolBaseActionList_P_Checked_Text);
            rc.SetCustomizedString("PopupToolBaseActionList_P_DropDownArrowStyle_Desc", UltraWinToolbarsResources.PopupToolBaseActionList_P_DropDownArrowStyle_Desc);
            rc.SetCustomizedString("PopupToolBaseActionList_P_DropDownArrowStyle_Text", UltraWinToolbarsResources.PopupToolBaseActionList_P_DropDownArrowStyle_Text);
            // The two QuickCustomizeToolTip keys differ only by their suffix, and each is set from
            // its own member.
            rc.SetCustomizedString("QuickCustomizeToolTip2000", UltraWinToolbarsResources.QuickCustomizeToolTip2000);
            rc.SetCustomizedString("QuickCustomizeToolTipXP", UltraWinToolbarsResources.QuickCustomizeToolTipXP);
            // RemoveOptionSetContextMenuItem and ResetToolbar are single keys between the Quick
            // and Resolve groups.
            rc.SetCustomizedString("RemoveOptionSetContextMenuItem", UltraWinToolbarsResources.RemoveOptionSetContextMenuItem);
            rc.SetCustomizedString("ResetToolbar", UltraWinToolbarsResources.ResetToolbar);
            // The eight ResolveDockWithinContainer_ keys include two matching choices, SetProperty
            // and DontSetProperty, as well as DontShowDialogAgain.
            rc.SetCustomizedString("ResolveDockWithinContainer_CancelCreation", UltraWinToolbarsResources.ResolveDockWithinContainer_CancelCreation);
            rc.SetCustomizedString("ResolveDockWithinContainer_Choose", UltraWinToolbarsResources.ResolveDockWithinContainer_Choose);
            rc.SetCustomizedString("ResolveDockWithinContainer_DialogTitle", UltraWinToolbarsResources.ResolveDockWithinContainer_DialogTitle);
            rc.SetCustomizedString("ResolveDockWithinContainer_DontSetProperty", UltraWinToolbarsResources.ResolveDockWithinContainer_DontSetProperty);
            rc.SetCustomizedString("ResolveDockWithinContainer_DontShowDialogAgain", UltraWinToolbarsResources.ResolveDockWithinContainer_DontShowDialogAgain);
            rc.SetCustomizedString("ResolveDockWithinContainer_Heading", UltraWinToolbarsResources.ResolveDockWithinContainer_Heading);
            rc.SetCustomizedString("ResolveDockWithinContainer_OK", UltraWinToolbarsResources.ResolveDockWithinContainer_OK);
            rc.SetCustomizedString("ResolveDockWithinContainer_SetProperty", UltraWinToolbarsResources.ResolveDockWithinContainer_SetProperty);
            // StateButtonToolActionList has three _Desc and _Text pairs: Checked, MenuDisplayStyle
            // and OptionSet.
            rc.SetCustomizedString("StateButtonToolActionList_P_Checked_Desc", UltraWinToolbarsResources.StateButtonToolActionList_P_Checked_Desc);
            rc.SetCustomizedString("StateButtonToolActionList_P_Checked_Text", UltraWinToolbarsResources.StateButtonToolActionList_P_Checked_Text);
            rc.SetCustomizedString("StateButtonToolActionList_P_MenuDisplayStyle_Desc", UltraWinToolbarsResources.StateButtonToolActionList_P_MenuDisplayStyle_Desc);
            rc.SetCustomizedString("StateButtonToolActionList_P_MenuDisplayStyle_Text", UltraWinToolbarsResources.StateButtonToolActionList_P_MenuDisplayStyle_Text);
            rc.SetCustomizedString("StateButtonToolActionList_P_OptionSet_Desc", UltraWinToolbarsResources.StateButtonToolActionList_P_OptionSet_Desc);
            rc.SetCustomizedString("StateButtonToolActionList_P_OptionSet_Text", UltraWinToolbarsResources.StateButtonToolActionList_P_OptionSet_Text);
            // The TaskPane_ keys with an underscore are three. The six TaskPane keys without one
            // that follow all end in ToolTip.
            rc.SetCustomizedString("TaskPane_ControlWillDisplayAtRuntime", UltraWinToolbarsResources.TaskPane_ControlWillDisplayAtRuntime);
            rc.SetCustomizedString("TaskPane_SelectedTaskPaneControlNotSet", UltraWinToolbarsResources.TaskPane_SelectedTaskPaneControlNotSet);
            rc.SetCustomizedString("TaskPane_SelectedTaskPaneNotSet", UltraWinToolbarsResources.TaskPane_SelectedTaskPaneNotSet);
            // The six TaskPane tooltip keys are Back, Forward, Home, NavigationMenu, Next and
            // Previous. Back and Forward form one pair, and Next and Previous another.
            rc.SetCustomizedString("TaskPaneBackButtonToolTip", UltraWinToolbarsResources.TaskPaneBackButtonToolTip);
            rc.SetCustomizedString("TaskPaneForwardButtonToolTip", UltraWinToolbarsResources.TaskPaneForwardButtonToolTip);
            rc.SetCustomizedString("TaskPaneHomeButtonToolTip", UltraWinToolbarsResources.TaskPaneHomeButtonToolTip);
            rc.SetCustomizedString("TaskPaneNavigationMenuToolTip", UltraWinToolbarsResources.TaskPaneNavigationMenuToolTip);
            rc.SetCustomizedString("TaskPaneNextButtonToolTip", UltraWinToolbarsResources.TaskPaneNextButtonToolTip);
            rc.SetCustomizedString("TaskPanePreviousButtonToolTip", UltraWinToolbarsResources.TaskPanePreviousButtonToolTip);
            // The TearawayToolBaseActionList AllowTearaway pair is followed by the single
            // TearawayToolTip key.
            rc.SetCustomizedString("TearawayToolBaseActionList_P_AllowTearaway_Desc", UltraWinToolbarsResources.TearawayToolBaseActionList_P_AllowTearaway_Desc);
            rc.SetCustomizedString("TearawayToolBaseActionList_P_AllowTearaway_Text", UltraWinToolbarsResources.TearawayToolBaseActionList_P_AllowTearaway_Text);
            rc.SetCustomizedString("TearawayToolTip", UltraWinToolbarsResources.TearawayToolTip);
            // TextBoxToolActionList has three _Desc and _Text pairs: MaxLength, Text and
            // VerticalDisplayStyle. The middle pair ends in _Text_Text, because its property is
            // itself named Text.
            rc.SetCustomizedString("TextBoxToolActionList_P_MaxLength_Desc", UltraWinToolbarsResources.TextBoxToolActionList_P_MaxLength_Desc);
            rc.SetCustomizedString("TextBoxToolActionList_P_MaxLength_Text", UltraWinToolbarsResources.TextBoxToolActionList_P_MaxLength_Text);
            rc.SetCustomizedString("TextBoxToolActionList_P_Text_Desc", UltraWinToolbarsResources.TextBoxToolActionList_P_Text_Desc);
            rc.SetCustomizedString("TextBoxToolActionList_P_Text_Text", UltraWinToolbarsResources.TextBoxToolActionList_P_Text_Text);
            rc.SetCustomizedString("TextBoxToolActionList_P_VerticalDisplayStyle_Desc", UltraWinToolbarsResources.TextBoxToolActionList_P_VerticalDisplayStyle_Desc);
            rc.SetCustomizedString("TextBoxToolActionList_P_VerticalDisplayStyle_Text", UltraWinToolbarsResources.TextBoxToolActionList_P_VerticalDisplayStyle_Text);
            // ToolbarCloseButtonToolTip is a single key between the TextBox and ToolBase
            // action-list groups.
            rc.SetCustomizedString("ToolbarCloseButtonToolTip", UltraWinToolbarsResources.ToolbarCloseButtonToolTip);
            // ToolBaseActionList has five _Desc and _Text pairs, Caption, DisplayStyle, Key,
            // Shortcut and ToolTipText, plus two Header keys. That is twelve calls.
            rc.SetCustomizedString("ToolBaseActionList_P_Caption_Desc", UltraWinToolbarsResources.ToolBaseActionList_P_Caption_Desc);
            rc.SetCustomizedString("ToolBaseActionList_P_Caption_Text", UltraWinToolbarsResources.ToolBaseActionList_P_Caption_Text);
            rc.SetCustomizedString("ToolBaseActionList_P_DisplayStyle_Desc", UltraWinToolbarsResources.ToolBaseActionList_P_DisplayStyle_Desc);
            rc.SetCustomizedString("ToolBaseActionList_P_DisplayStyle_Text", UltraWinToolbarsResources.ToolBaseActionList_P_DisplayStyle_Text);
            rc.SetCustomizedString("ToolBaseActionList_P_Key_Desc", UltraWinToolbarsResources.ToolBaseActionList_P_Key_Desc);
            rc.SetCustomizedString("ToolBaseActionList_P_Key_Text", UltraWinToolbarsResources.ToolBaseActionList_P_Key_Text);
            rc.SetCustomizedString("ToolBaseActionList_P_Shortcut_Desc", UltraWinToolbarsResources.ToolBaseActionList_P_Shortcut_Desc);
            rc.SetCustomizedString("ToolBaseActionList_P_Shortcut_Text", UltraWinToolbarsResources.ToolBaseActionList_P_Shortcut_Text);
            rc.SetCustomizedString("ToolBaseActionList_P_ToolTipText_Desc", UltraWinToolbarsResources.ToolBaseActionList_P_ToolTipText_Desc);
            rc.SetCustomizedString("ToolBaseActionList_P_ToolTipText_Text", UltraWinToolbarsResources.ToolBaseActionList_P_ToolTipText_Text);
            // SharedProperties_Header and ToolSpecificProperties_Header follow the Header naming
            // of ComboBoxToolActionList_ValueList_Header.
            rc.SetCustomizedString("ToolBaseActionList_SharedProperties_Header", UltraWinToolbarsResources.ToolBaseActionList_SharedProperties_Header);
            rc.SetCustomizedString("ToolBaseActionList_ToolSpecificProperties_Header", UltraWinToolbarsResources.ToolBaseActionList_ToolSpecificProperties_Header);
            // UltraToolbarActionList has three _Desc and _Text pairs: IsMainMenuBar, Key and Text.
            // Key also appears in ToolBaseActionList, under a different prefix.
            rc.SetCustomizedString("UltraToolbarActionList_P_IsMainMenuBar_Desc", UltraWinToolbarsResources.UltraToolbarActionList_P_IsMainMenuBar_Desc);
            rc.SetCustomizedString("UltraToolbarActionList_P_IsMainMenuBar_Text", UltraWinToolbarsResources.UltraToolbarActionList_P_IsMainMenuBar_Text);
            rc.SetCustomizedString("UltraToolbarActionList_P_Key_Desc", UltraWinToolbarsResources.UltraToolbarActionList_P_Key_Desc);
            rc.SetCustomizedString("UltraToolbarActionList_P_Key_Text", UltraWinToolbarsResources.UltraToolbarActionList_P_Key_Text);
            rc.SetCustomizedString("UltraToolbarActionList_P_Text_Desc", UltraWinToolbarsResources.UltraToolbarActionList_P_Text_Desc);
            rc.SetCustomizedString("UltraToolbarActionList_P_Text_Text", UltraWinToolbarsResources.UltraToolbarActionList_P_Text_Text);
            // UltraToolbarsManagerActionList uses Description and DisplayName endings instead of
            // _Desc and _Text. Its two M_ entries have both endings, while its three P_ entries
            // have DisplayName only.
            rc.SetCustomizedString("UltraToolbarsManagerActionList_M_GenerateToolClickCode_Description", UltraWinToolbarsResources.UltraToolbarsManagerActionList_M_GenerateToolClickCode_Description);
            rc.SetCustomizedString("UltraToolbarsManagerActionList_M_GenerateToolClickCode_DisplayName", UltraWinToolbarsResources.UltraToolbarsManagerActionList_M_GenerateToolClickCode_DisplayName);
            rc.SetCustomizedString("UltraToolbarsManagerActionList_M_ImportToolsAndToolbars_Description", UltraWinToolbarsResources.UltraToolbarsManagerActionList_M_ImportToolsAndToolbars_Description);
            rc.SetCustomizedString("UltraToolbarsManagerActionList_M_ImportToolsAndToolbars_DisplayName", UltraWinToolbarsResources.UltraToolbarsManagerActionList_M_ImportToolsAndToolbars_DisplayName);
            rc.SetCustomizedString("UltraToolbarsManagerActionList_P_MenuAnimationStyle_DisplayName", UltraWinToolbarsResources.UltraToolbarsManagerActionList_P_MenuAnimationStyle_DisplayName);
            rc.SetCustomizedString("UltraToolbarsManagerActionList_P_RuntimeCustomizationOptions_DisplayName", UltraWinToolbarsResources.UltraToolbarsManagerActionList_P_RuntimeCustomizationOptions_DisplayName);
            // The method ends after this call and returns nothing. The overrides stay in the
            // customizer, and calling Customize again writes the same keys with whatever the
            // members return at that time.
            rc.SetCustomizedString("UltraToolbarsManagerActionList_P_Style_DisplayName", UltraWinToolbarsResources.UltraToolbarsManagerActionList_P_Style_DisplayName);
        }
    }
}
