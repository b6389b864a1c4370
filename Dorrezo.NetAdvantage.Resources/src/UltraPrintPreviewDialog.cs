/*
 * Replaces the built-in texts of the print preview components in Infragistics.Win.Printing with
 * the strings of UltraPrintPreviewDialogResources. Customize fetches that assembly's
 * ResourceCustomizer once and then makes one SetCustomizedString call per text, pairing each
 * library resource name with the property of the same name. Strings.Customize calls it, together
 * with the toolbar and tabbed MDI customizers, only when the current UI language is not English.
 * Nothing is stored in this class; every value goes into the customizer, and the calls have no
 * order they depend on.
 */
using Infragistics.Win.Printing;
using Infragistics.Shared;

namespace Dorrezo.NetAdvantage.Resources
{
    /// <summary>
    /// Holds only the static Customize method; unlike UltraWinTabbedMdi it is public and not
    /// declared static, but nothing here creates or uses an instance.
    /// </summary>
    public class UltraPrintPreviewDialog
    {
        /// <summary>
        /// Registers each replacement string for the printing components and returns nothing. Each
        /// value is read from UltraPrintPreviewDialogResources at the moment of the call, so the
        /// texts set are whatever that class yields then. To translate one more text, add one more
        /// call with the library's resource name as the key and the matching property as the value.
        /// </summary>
        public static void Customize()
        {
            // The customizer comes from Infragistics.Win.Printing.Resources, not from a dialog
            // object, so the strings are set on the printing assembly's resources and no dialog
            // instance is needed before this runs.
            ResourceCustomizer customizer = Infragistics.Win.Printing.Resources.Customizer;

            // Accessibility texts for the preview, status bar and thumbnail areas. The next six
            // calls set a description and a name for each of the three areas.
            customizer.SetCustomizedString("AccessibleDescription_Preview", UltraPrintPreviewDialogResources.AccessibleDescription_Preview);
            customizer.SetCustomizedString("AccessibleDescription_StatusBar", UltraPrintPreviewDialogResources.AccessibleDescription_StatusBar);
            customizer.SetCustomizedString("AccessibleDescription_Thumbnail", UltraPrintPreviewDialogResources.AccessibleDescription_Thumbnail);
            customizer.SetCustomizedString("AccessibleName_Preview", UltraPrintPreviewDialogResources.AccessibleName_Preview);
            customizer.SetCustomizedString("AccessibleName_StatusBar", UltraPrintPreviewDialogResources.AccessibleName_StatusBar);
            customizer.SetCustomizedString("AccessibleName_Thumbnail", UltraPrintPreviewDialogResources.AccessibleName_Thumbnail);
            // Three texts keyed by toolbar, one each for the MenuBar, Standard and View toolbars.
            customizer.SetCustomizedString("CustomizeImg_ToolBar_MenuBar", UltraPrintPreviewDialogResources.CustomizeImg_ToolBar_MenuBar);
            customizer.SetCustomizedString("CustomizeImg_ToolBar_Standard", UltraPrintPreviewDialogResources.CustomizeImg_ToolBar_Standard);
            customizer.SetCustomizedString("CustomizeImg_ToolBar_View", UltraPrintPreviewDialogResources.CustomizeImg_ToolBar_View);
            // Cancel and selected-pages texts used by the row and column page selection of the
            // preview.
            customizer.SetCustomizedString("PreviewRowColSelection_Cancel", UltraPrintPreviewDialogResources.PreviewRowColSelection_Cancel);
            customizer.SetCustomizedString("PreviewRowColSelection_SelectedPages", UltraPrintPreviewDialogResources.PreviewRowColSelection_SelectedPages);
            // The caption of the preview dialog window.
            customizer.SetCustomizedString("PrintPreview_DialogCaption", UltraPrintPreviewDialogResources.PrintPreview_DialogCaption);
            // From here to the Zoom_Out_Tool entry, one string per tool of the dialog, kept in
            // alphabetical key order. The quoted key alone decides which text is replaced. If a
            // line is copied and only its property is changed, the copied key would overwrite the
            // wrong text.
            customizer.SetCustomizedString("PrintPreview_Tool_ClosePreview", UltraPrintPreviewDialogResources.PrintPreview_Tool_ClosePreview);
            customizer.SetCustomizedString("PrintPreview_Tool_ContextMenuPreviewHand", UltraPrintPreviewDialogResources.PrintPreview_Tool_ContextMenuPreviewHand);
            customizer.SetCustomizedString("PrintPreview_Tool_ContextMenuPreviewZoom", UltraPrintPreviewDialogResources.PrintPreview_Tool_ContextMenuPreviewZoom);
            customizer.SetCustomizedString("PrintPreview_Tool_ContextMenuThumbnail", UltraPrintPreviewDialogResources.PrintPreview_Tool_ContextMenuThumbnail);
            customizer.SetCustomizedString("PrintPreview_Tool_Continuous", UltraPrintPreviewDialogResources.PrintPreview_Tool_Continuous);
            // The text for the current-page tool, separate from the page-position text set on the
            // status bar below.
            customizer.SetCustomizedString("PrintPreview_Tool_Current_Page", UltraPrintPreviewDialogResources.PrintPreview_Tool_Current_Page);
            customizer.SetCustomizedString("PrintPreview_Tool_Dynamic_Zoom_Tool", UltraPrintPreviewDialogResources.PrintPreview_Tool_Dynamic_Zoom_Tool);
            customizer.SetCustomizedString("PrintPreview_Tool_Enlarge_Page_Thumbnails", UltraPrintPreviewDialogResources.PrintPreview_Tool_Enlarge_Page_Thumbnails);
            customizer.SetCustomizedString("PrintPreview_Tool_Exit", UltraPrintPreviewDialogResources.PrintPreview_Tool_Exit);
            customizer.SetCustomizedString("PrintPreview_Tool_File", UltraPrintPreviewDialogResources.PrintPreview_Tool_File);
            customizer.SetCustomizedString("PrintPreview_Tool_First_Page", UltraPrintPreviewDialogResources.PrintPreview_Tool_First_Page);
            customizer.SetCustomizedString("PrintPreview_Tool_Go_To", UltraPrintPreviewDialogResources.PrintPreview_Tool_Go_To);
            customizer.SetCustomizedString("PrintPreview_Tool_Hand_Tool", UltraPrintPreviewDialogResources.PrintPreview_Tool_Hand_Tool);
            customizer.SetCustomizedString("PrintPreview_Tool_Last_Page", UltraPrintPreviewDialogResources.PrintPreview_Tool_Last_Page);
            customizer.SetCustomizedString("PrintPreview_Tool_Margin_Width", UltraPrintPreviewDialogResources.PrintPreview_Tool_Margin_Width);
            customizer.SetCustomizedString("PrintPreview_Tool_Next_Page", UltraPrintPreviewDialogResources.PrintPreview_Tool_Next_Page);
            customizer.SetCustomizedString("PrintPreview_Tool_Next_View", UltraPrintPreviewDialogResources.PrintPreview_Tool_Next_View);
            customizer.SetCustomizedString("PrintPreview_Tool_Page_Layout", UltraPrintPreviewDialogResources.PrintPreview_Tool_Page_Layout);
            customizer.SetCustomizedString("PrintPreview_Tool_Page_Setup", UltraPrintPreviewDialogResources.PrintPreview_Tool_Page_Setup);
            customizer.SetCustomizedString("PrintPreview_Tool_Page_Width", UltraPrintPreviewDialogResources.PrintPreview_Tool_Page_Width);
            customizer.SetCustomizedString("PrintPreview_Tool_Previous_Page", UltraPrintPreviewDialogResources.PrintPreview_Tool_Previous_Page);
            customizer.SetCustomizedString("PrintPreview_Tool_Previous_View", UltraPrintPreviewDialogResources.PrintPreview_Tool_Previous_View);
            customizer.SetCustomizedString("PrintPreview_Tool_Print", UltraPrintPreviewDialogResources.PrintPreview_Tool_Print);
            customizer.SetCustomizedString("PrintPreview_Tool_Reduce_Page_Thumbnails", UltraPrintPreviewDialogResources.PrintPreview_Tool_Reduce_Page_Thumbnails);
            customizer.SetCustomizedString("PrintPreview_Tool_Show_Page_Numbers", UltraPrintPreviewDialogResources.PrintPreview_Tool_Show_Page_Numbers);
            customizer.SetCustomizedString("PrintPreview_Tool_Snapshot_Tool", UltraPrintPreviewDialogResources.PrintPreview_Tool_Snapshot_Tool);
            customizer.SetCustomizedString("PrintPreview_Tool_Thumbnails", UltraPrintPreviewDialogResources.PrintPreview_Tool_Thumbnails);
            customizer.SetCustomizedString("PrintPreview_Tool_Tools", UltraPrintPreviewDialogResources.PrintPreview_Tool_Tools);
            customizer.SetCustomizedString("PrintPreview_Tool_View", UltraPrintPreviewDialogResources.PrintPreview_Tool_View);
            // Whole_Page, Page_Width and Margin_Width are tools here; the same three views come
            // back below as zoom list entries with their own keys, so both places need a
            // translation.
            customizer.SetCustomizedString("PrintPreview_Tool_Whole_Page", UltraPrintPreviewDialogResources.PrintPreview_Tool_Whole_Page);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom", UltraPrintPreviewDialogResources.PrintPreview_Tool_Zoom);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_In", UltraPrintPreviewDialogResources.PrintPreview_Tool_Zoom_In);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_In_Tool", UltraPrintPreviewDialogResources.PrintPreview_Tool_Zoom_In_Tool);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_Increments", UltraPrintPreviewDialogResources.PrintPreview_Tool_Zoom_Increments);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_Out", UltraPrintPreviewDialogResources.PrintPreview_Tool_Zoom_Out);
            customizer.SetCustomizedString("PrintPreview_Tool_Zoom_Out_Tool", UltraPrintPreviewDialogResources.PrintPreview_Tool_Zoom_Out_Tool);
            // Category names under which the tools are grouped: context menus, file, menus, tools,
            // view and zoom mode.
            customizer.SetCustomizedString("PrintPreview_ToolCategory_Context_Menus", UltraPrintPreviewDialogResources.PrintPreview_ToolCategory_Context_Menus);
            customizer.SetCustomizedString("PrintPreview_ToolCategory_File", UltraPrintPreviewDialogResources.PrintPreview_ToolCategory_File);
            customizer.SetCustomizedString("PrintPreview_ToolCategory_Menus", UltraPrintPreviewDialogResources.PrintPreview_ToolCategory_Menus);
            customizer.SetCustomizedString("PrintPreview_ToolCategory_Tools", UltraPrintPreviewDialogResources.PrintPreview_ToolCategory_Tools);
            customizer.SetCustomizedString("PrintPreview_ToolCategory_View", UltraPrintPreviewDialogResources.PrintPreview_ToolCategory_View);
            customizer.SetCustomizedString("PrintPreview_ToolCategory_Zoom_Mode", UltraPrintPreviewDialogResources.PrintPreview_ToolCategory_Zoom_Mode);
            // Tooltips for the close-preview and zoom tools, set apart from the tool captions
            // above.
            customizer.SetCustomizedString("PrintPreview_ToolTip_ClosePreview", UltraPrintPreviewDialogResources.PrintPreview_ToolTip_ClosePreview);
            customizer.SetCustomizedString("PrintPreview_ToolTip_Zoom", UltraPrintPreviewDialogResources.PrintPreview_ToolTip_Zoom);
            // Entries of the zoom list for margin width, page width and whole page. They match the
            // tools of the same names above but are separate resources.
            customizer.SetCustomizedString("PrintPreview_ZoomListItem_MarginWidth", UltraPrintPreviewDialogResources.PrintPreview_ZoomListItem_MarginWidth);
            customizer.SetCustomizedString("PrintPreview_ZoomListItem_PageWidth", UltraPrintPreviewDialogResources.PrintPreview_ZoomListItem_PageWidth);
            customizer.SetCustomizedString("PrintPreview_ZoomListItem_WholePage", UltraPrintPreviewDialogResources.PrintPreview_ZoomListItem_WholePage);
            // Status bar texts: usage instructions for the dynamic zoom, hand, snapshot, zoom in
            // and zoom out tools, plus the page-position text.
            customizer.SetCustomizedString("StatusBar_DynamicZoom_Instructions", UltraPrintPreviewDialogResources.StatusBar_DynamicZoom_Instructions);
            customizer.SetCustomizedString("StatusBar_Hand_Instructions", UltraPrintPreviewDialogResources.StatusBar_Hand_Instructions);
            customizer.SetCustomizedString("StatusBar_Page_X_OF_X", UltraPrintPreviewDialogResources.StatusBar_Page_X_OF_X);
            customizer.SetCustomizedString("StatusBar_SnapShot_Instructions", UltraPrintPreviewDialogResources.StatusBar_SnapShot_Instructions);
            customizer.SetCustomizedString("StatusBar_ZoomIn_Instructions", UltraPrintPreviewDialogResources.StatusBar_ZoomIn_Instructions);
            customizer.SetCustomizedString("StatusBar_ZoomOut_Instructions", UltraPrintPreviewDialogResources.StatusBar_ZoomOut_Instructions);
            // The last two keys set the display names of the Document and Style entries in the
            // dialog's action list.
            customizer.SetCustomizedString("UltraPrintPreviewDialogActionList_P_Document_DisplayName", UltraPrintPreviewDialogResources.UltraPrintPreviewDialogActionList_P_Document_DisplayName);
            customizer.SetCustomizedString("UltraPrintPreviewDialogActionList_P_Style_DisplayName", UltraPrintPreviewDialogResources.UltraPrintPreviewDialogActionList_P_Style_DisplayName);
        }
    }
}
