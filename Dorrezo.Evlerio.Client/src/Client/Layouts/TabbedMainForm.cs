/*
 * Hosts the application's main window, a ribbon-based MDI shell whose document tabs are run by an
 * Infragistics tabbed MDI manager, with a docked task pane toolbar and a status bar showing
 * connector, certificate, import and ePA information. Tab events drive each document's life cycle:
 * TabSelecting asks the outgoing sub view to deactivate and can veto the switch, and TabSelected
 * records the new tab and updates the caption, task pane and ribbon context groups. Per-user quick
 * access tools and per-workstation task pane and close behaviour are read from and written to the
 * property service. The DontSetProperty flag brackets programmatic toolbar changes so the quick
 * access change handler does not save them. Depending on workstation settings, closing can
 * minimize the window to the tray instead of exiting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabbedMdi;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using System.Diagnostics;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Services.PropertyService.Common;

using Dorrezo.Evlerio.Client.Common;
using Dorrezo.Evlerio.Client.Information;
using Dorrezo.Common.Util;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Scheduling;
using System.Text;
using System.Linq;
using System.IO;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Common.Cryptography;
using System.Net;

namespace Dorrezo.Evlerio.Client.Layouts
{
    class TabbedMainForm : Form
    {
        /// <summary>
        /// Tab most recently recorded by TabbedMdiManager_TabSelected. TabClosing clears it when
        /// that tab closes, so TabSelecting does not try to deactivate a view on a closing tab.
        /// </summary>
        private Infragistics.Win.UltraWinTabbedMdi.MdiTab _ActiveMdiTab;

        /// <summary>
        /// Weak reference to the last view passed to AddTaskPaneView. GlobalTaskPaneView returns
        /// null once the target has been collected.
        /// </summary>
        private WeakReference _GlobalTaskPaneView;

        /// <summary>
        /// Set only by TerminateApplication. It lets FormClosing close the window instead of
        /// minimizing it to the tray.
        /// </summary>
        private bool _FormCanBeClosed;

        /// <summary>
        /// Placement captured by MinimizeWindow and handed back to FormPlacement when the window is
        /// restored from the tray.
        /// </summary>
        private object _PlacementInfo;

        private UltraTaskPaneToolbar _TaskPaneToolbar;

        private const string _TaskPaneKey = "Tasks";

        /// <summary>
        /// Used by StringCrypterPBKDF2 both to encrypt and to decrypt the stored connector web
        /// admin credentials, so both sides must use the same value.
        /// </summary>
        private const string KonnektorCredentialsPassPhrase = "KONNEKTOR_CREDENTIALS_PASSPHRASE";

        private UltraStatusPanel _UserName;

        private System.ComponentModel.IContainer components;
        internal Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager TabbedMdiManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TabbedMainForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TabbedMainForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TabbedMainForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TabbedMainForm_Toolbars_Dock_Area_Bottom;
        internal UnvisibleToolBarManager ToolbarManager;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        public CustomStatusBar StatusBar;
        private Infragistics.Win.Misc.UltraPopupControlContainer TabPopup;
        private System.Windows.Forms.ToolTip toolTip1;

        public TabbedMainForm()
        {
            InitializeComponent();

            ToolbarManager.IsGlassSupported = false;

            // Designer hosting must not run the runtime setup below, which reaches into AppRuntime
            // and image lists.
            if (DesignMode)
            {
                return;
            }

            ToolbarManager.Ribbon.Visible = true;
            ToolbarManager.Office2007UICompatibility = false;
            ToolbarManager.ImageListSmall = StockImageList.SmallToolbarImageList;
            ToolbarManager.ImageListLarge = StockImageList.LargeToolbarImageList;

            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.notifyIcon.Icon = AppRuntime.ApplicationIcon;
            this.notifyIcon.BalloonTipIcon = ToolTipIcon.Info;

            WindowState = FormWindowState.Maximized;

            CustomizeRibbonResources();

            // The toolbar was created under _TaskPaneKey in InitializeComponent, so this lookup
            // depends on InitializeComponent having run first.
            _TaskPaneToolbar = ToolbarManager.Toolbars[_TaskPaneKey] as UltraTaskPaneToolbar;

            // Hauptmenü und KVD breiter, wenn DPI höher 96
            if (ScreenSettings.GetSystemDpi().X > 96)
            {
                // At more than 96 DPI the pane starts wider (400 instead of 256), so the main menu
                // and pane content keep room after scaling.
                _TaskPaneToolbar.DockedContentExtent = 400;
            }
            else
            {
                _TaskPaneToolbar.DockedContentExtent = 256;
            }
            _TaskPaneToolbar.Text = SR.PatientTaskPaneViewKey;
            _TaskPaneToolbar.NavigationButtonStyle = NavigationButtonStyle.ForwardBackAndHomeButtons;
            _TaskPaneToolbar.ShowHomeButton = DefaultableBoolean.False;
            _TaskPaneToolbar.AllowNavigationViaMenu = DefaultableBoolean.False;
            _TaskPaneToolbar.ShowInToolbarList = false;

            // PostInitialize needs the status bar panels and the command registry, so it runs when
            // AppRuntime is about to show the main form, not here.
            AppRuntime.BeforeShowMainform += new BeforeShowMainformHandler(PostInitialize);
            ToolbarManager.BeforeRibbonTabSelected += new BeforeRibbonTabSelectedEventHandler(BeforeRibbonTabChanged);
            TabbedMdiManager.InitializeContextMenu += new MdiTabContextMenuEventHandler(TabbedMdiManager_InitializeContextMenu);

            // Filter keyed to the patient search text box, the same key OnShown uses to focus that
            // box.
            ToolbarManager.CreationFilter = new Common.CloseButtonCreationFilter("patient.search.textbox");

            ButtonTool HelpTool = new ButtonTool("Help");
            HelpTool.SharedProps.Caption = SR.HelpCaption;
            HelpTool.SharedProps.AppearancesSmall.Appearance.Image = SR.Help_16;
            HelpTool.SharedProps.AppearancesLarge.Appearance.Image = SR.Help_32;
            HelpTool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            HelpTool.ToolClick += new ToolClickEventHandler(OpenHelp);
            ToolbarManager.Tools.Add(HelpTool);

            // Common groups
            ToolbarManager.Ribbon.TabItemToolbar.Tools.AddTool("Help");
            ToolbarManager.Ribbon.GroupSettings.CollapsedAppearance.Image = SR.DialogLauncher_16;

            TimeSpan interval = TimeSpan.FromMinutes(5.0);
            TimeSpan wait = TimeSpan.FromMinutes(5.0);
            // First run after five minutes, then every five minutes, so the import info panel
            // keeps in step with the latest import.
            new Scheduler().After(wait).Every(interval).Run(() => ShowOBVINORInfo());
        }

        private void QuickAccessToolbar_SubObjectPropChanged(PropChangeInfo propChange)
        {
            // Programmatic changes set DontSetProperty, so only user edits of the quick access
            // toolbar are saved.
            if (!DontSetProperty)
            {
                // this event will be called twice if tools are added manually (mouse drag tool to quick access) 
                long userID = AppRuntime._CurrentUserID;
                // No user is logged in when the ID is zero or less, and there is no user container
                // to write to.
                if (userID > 0)
                {
                    List<string> UDQuickAccessTools = GetListOfUserDefinedQuickAccessTools();
                    IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(userID, UncPathHelper.BuildDbsWorkstationUncPath("/UserManagement/ForUser/"));
                    // Saved as one string, for example "0|#|RibbonPosition;ribbon.foo|#|UIButton".
                    // RebuildUserDefinedQuickAccess reads entries in this "key|#|class" form.
                    container.SetProperty("UDQuickAccessTools", String.Join(";", UDQuickAccessTools.ToArray()));
                    AppRuntime.PropertyService.SaveProperties(container);
                }
            }
        }

        /// <summary>
        /// Rearranges _TaskPaneToolbar dock location if necessary.
        /// Necessary during runtime (user selection) and during workstation start.
        /// </summary>
        public void RearrangeTaskpaneViewIfNecessary(UltraTaskPaneToolbar _TaskPaneToolbar = null)
        {
            if (_TaskPaneToolbar == null)
            {
                // With no toolbar passed in, the form's own task pane toolbar is used. If none is
                // registered, nothing happens.
                _TaskPaneToolbar = ToolbarManager.Toolbars[_TaskPaneKey] as UltraTaskPaneToolbar;
            }
            if (_TaskPaneToolbar != null)
            {
                bool DockLeftNotRight = false;
                try
                {
                    // Try to read from Registry, else set default
                    DockLeftNotRight = AppRuntime.PropertyService.GetPropertyContainer(0, "//dbs/Appearance/MainWindow/TaskPaneView/" + AppRuntime.GetWorkStationName() + "/").GetBoolean("DockLeftNotRight", false);
                }
                catch
                { }
                DockedPosition dockedPositionBefore = _TaskPaneToolbar.DockedPosition;
                DockedPosition dockedPositionAfter = DockLeftNotRight ? DockedPosition.Left : DockedPosition.Right;
                _TaskPaneToolbar.DockedPosition = dockedPositionAfter;
                // The view is only redrawn in full when the side actually changed, which avoids
                // extra work on every tab switch.
                if (dockedPositionAfter != dockedPositionBefore)
                {
                    TaskPaneView taskPaneView = GlobalTaskPaneView;
                    if (taskPaneView != null)
                    {
                        taskPaneView.ForceFullUpdate();
                    }
                }
            }
        }

        public void ResetUserDefinedQuickAccessTools()
        {
            // The flag stays set while tools are removed, so these removals are not saved as the
            // user's choice.
            DontSetProperty = true;
            // Walks from the end, so that if clearing ShowInQuickAccess removes a tool from this
            // collection, the indices still to visit stay valid.
            for (int i = ToolbarManager.Ribbon.QuickAccessToolbar.Tools.Count - 1; i >= 0; i--)
            {
                ToolBase tool = ToolbarManager.Ribbon.QuickAccessToolbar.Tools[i];
                String toolKey = tool.Key;
                // first check for non UI command keys
                if (toolKey != "ribbon.save" && toolKey != "ribbon.cancel" && toolKey != "ribbon.print" && toolKey != "ribbon.print.centralprint" && toolKey != "ribbon.centralprint" && toolKey != "ribbon.print.refresh")
                {
                    // toolKey contains RIBBON_TAB_{keyname}.ribbon - so replace everything before the dot "."
                    String uiKey = tool.Key;
                    if (uiKey.Contains(".ribbon."))
                    {
                        // Drops the tab prefix, keeping what follows the first dot of ".ribbon.".
                        // For example, "tab1.ribbon.print.preview" becomes "ribbon.print.preview",
                        // which is the key UIBase is registered under.
                        uiKey = uiKey.Substring(uiKey.IndexOf(".ribbon.", StringComparison.InvariantCultureIgnoreCase) + 1);
                    }
                    // search for UIBase (works for UIButton and UIPopupGallery)
                    UIBase uiItem = UIBase.FindUIBaseByKey(uiKey);
                    if (uiItem != null)
                    {
                        uiItem.ShowInQuickAccess = false;
                    }
                }
            }
            DontSetProperty = false;
        }

        public void RebuildUserDefinedQuickAccess(List<string> UDTools)
        {
            // Starts from an empty set, so tools that are no longer in the saved list do not stay
            // in the toolbar.
            ResetUserDefinedQuickAccessTools();

            DontSetProperty = true;
            // An empty list puts the toolbar back above the ribbon. A list built by
            // GetListOfUserDefinedQuickAccessTools always holds at least its position entry.
            if (UDTools.Count == 0)
            {
                // no items in UDQuickAccess ==> set location to default (above)
                ToolbarManager.Ribbon.QuickAccessToolbar.Location = QuickAccessToolbarLocation.AboveRibbon;
            }
            else
            {
                foreach (String item in UDTools)
                {
                    String[] element = item.Split(new string[] { "|#|" }, StringSplitOptions.RemoveEmptyEntries);
                    // Entries that do not split into exactly a key and a class name are skipped.
                    // Unknown class names match no case and are ignored too.
                    if (element.Length == 2)
                    {
                        String className = element[1];
                        switch (className)
                        {
                            case "UIButton":
                                UIButton uiIbutton = UIButton.GetButton(element[0]);
                                // Tools already shown are not added again, so duplicate entries in
                                // the saved list have no effect.
                                if (uiIbutton != null && !uiIbutton.ShowInQuickAccess)
                                {
                                    uiIbutton.ShowInQuickAccessTool();
                                }
                                break;
                            case "UIPopupGallery":
                                UIPopupGallery uiIgallery = (UIPopupGallery)UIBase.FindUIBaseByKey(element[0]);
                                if (uiIgallery != null && !uiIgallery.ShowInQuickAccess)
                                {
                                    uiIgallery.ShowInQuickAccessTool();
                                }
                                break;
                            case "UIPopupMenuTool":
                                UIPopupMenu uiPopupMenu = (UIPopupMenu)UIBase.FindUIBaseByKey(element[0]);
                                if (uiPopupMenu != null && !uiPopupMenu.ShowInQuickAccess)
                                {
                                    uiPopupMenu.ShowInQuickAccessTool();
                                }
                                break;
                            case "RibbonPosition":
                                // Only "0" and "1" are recognised; any other value leaves the
                                // position unchanged.
                                if (element[0] == "0")
                                {
                                    ToolbarManager.Ribbon.QuickAccessToolbar.Location = QuickAccessToolbarLocation.AboveRibbon;
                                }
                                else if (element[0] == "1")
                                {
                                    ToolbarManager.Ribbon.QuickAccessToolbar.Location = QuickAccessToolbarLocation.BelowRibbon;
                                }
                                break;
                        }
                    }
                }
            }
            DontSetProperty = false;
        }

        public List<string> GetListOfUserDefinedQuickAccessTools()
        {
            List<String> UDTools = new List<String>();
            // entries in ToolbarManager.Ribbon.QuickAccessToolbar
            if (ToolbarManager.Ribbon.QuickAccessToolbar.Location == QuickAccessToolbarLocation.AboveRibbon)
            {
                UDTools.Add("0|#|RibbonPosition");
            }
            else
            {
                UDTools.Add("1|#|RibbonPosition");
            }
            foreach (ToolBase tool in ToolbarManager.Ribbon.QuickAccessToolbar.Tools)
            {
                String toolKey = tool.Key;
                // first check for non UI command keys
                if (toolKey != "ribbon.save" && toolKey != "ribbon.cancel" && toolKey != "ribbon.print" && toolKey != "ribbon.print.centralprint" && toolKey != "ribbon.centralprint" && toolKey != "ribbon.print.refresh")
                {
                    // PopupGalleryTool is tested before ButtonTool, so each tool gets one class
                    // label. Tools of any other type are left out of the saved list.
                    if (tool is PopupGalleryTool)
                    {
                        UDTools.Add(tool.Key + "|#|UIPopupGallery");
                    }
                    else if (tool is ButtonTool)
                    {
                        UDTools.Add(tool.Key + "|#|UIButton");
                    }
                    else if (tool is PopupMenuTool)
                    {
                        UDTools.Add(tool.Key + "|#|UIPopupMenuTool");
                    }
                }
            }
            return UDTools;
        }

        private void OpenHelp(object sender, ToolClickEventArgs e)
        {
            ApplicationCommand cmd;
            // The licensed function picks which help command runs. If the command is not
            // registered, the click does nothing.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.HausartztPlus))
            {
                cmd = AppRuntime._ApplicationCommands["cmd.am.HausartztPlus.help"];
            }
            else
            {
                cmd = AppRuntime._ApplicationCommands["cmd.am.help"];
            }
            if (cmd != null)
            {
                cmd.Execute(this);
            }
        }

        private void ShowEEDialog(object sender, CommandEventArgs e)
        {
            EEDialog dialog = new EEDialog();
            dialog.Show(this);
        }

        private void BeforeRibbonTabChanged(object sender, BeforeRibbonTabSelectedEventArgs e)
        {
            String contextKey = e.Tab.ContextualTabGroupKey;
            // Acts only when the target tab's contextual group differs from the current one
            // (compared ignoring case). A target with a group means patient context is entering;
            // one without means it is leaving.
            if (ToolbarManager.Ribbon.SelectedTab != null && String.Compare(ToolbarManager.Ribbon.SelectedTab.ContextualTabGroupKey, contextKey, true) != 0)
            {
                if (!String.IsNullOrEmpty(contextKey))
                {
                    UITab.OnPatientContextChanged(this, true);
                }
                else
                {
                    UITab.OnPatientContextChanged(this, false);
                }
            }
        }

        private void PostInitialize(object sender, EventArgs e)
        {
            _UserName = StatusBar.Panels["statusbar.username"];
            // Adds a 5-pixel fixed-width panel after the existing panels, as a margin at the
            // status bar's right end.
            UltraStatusPanel tmp = StatusBar.Panels.Add("5PxPlaceholder");
            tmp.SizingMode = PanelSizingMode.Fixed;
            tmp.Width = 5;

            AppRuntime.GetApplicationCommand("cmd.show.ee").CommandHandler = new CommandEventHandler(ShowEEDialog);

            // Hooked here, after startup layout is done, so quick access changes made while
            // building the window are not saved.
            ToolbarManager.Ribbon.QuickAccessToolbar.SubObjectPropChanged += new SubObjectPropChangeEventHandler(QuickAccessToolbar_SubObjectPropChanged);

        }

        public string UserName
        {
            get
            {
                // Works only once PostInitialize has cached the user name panel.
                return _UserName.Text;
            }
            set
            {
                _UserName.Text = value;
            }
        }

        private void CustomizeRibbonResources()
        {
            // The customizer is reached through a static property, so these localized strings
            // replace the library's built-in ribbon texts in the whole process.
            ResourceCustomizer customizer = global::Infragistics.Win.UltraWinToolbars.Resources.Customizer;

            customizer.SetCustomizedString("MinimizeRibbon", SR.RibbonResources_MinimizeRibbon);

            customizer.SetCustomizedString("QuickAccessToolbarAboveRibbonCustomize", SR.RibbonResources_QuickAccessToolbarAboveRibbonCustomize);
            customizer.SetCustomizedString("QuickAccessToolbarBelowRibbonCustomize", SR.RibbonResources_QuickAccessToolbarBelowRibbonCustomize);
            customizer.SetCustomizedString("QuickAccessToolbarAboveRibbon", SR.RibbonResources_QuickAccessToolbarAboveRibbon);
            customizer.SetCustomizedString("QuickAccessToolbarBelowRibbon", SR.RibbonResources_QuickAccessToolbarBelowRibbon);

            customizer.SetCustomizedString("QatQuickCustomizeHeader", SR.RibbonResources_QatQuickCustomizeHeader);
            customizer.SetCustomizedString("QatQuickCustomizeToolTip", SR.RibbonResources_QatQuickCustomizeToolTip);
            customizer.SetCustomizedString("GalleryPreviewDropDown_ToolTipTitle", SR.RibbonResources_More);
            customizer.SetCustomizedString("GalleryPreviewButton_Row", SR.RibbonResources_RowXofY);
            customizer.SetCustomizedString("GalleryPreviewButton_RowRange", SR.RibbonResources_RowXToZofY);

            customizer.SetCustomizedString("AddToQuickAccessToolbar", SR.RibbonResources_AddToQuickAccessToolbar);
            customizer.SetCustomizedString("RemoveFromQuickAccessToolbar", SR.RibbonResources_RemoveFromQuickAccessToolbar);

            customizer.SetCustomizedString("AddGalleryToQuickAccessToolbar", SR.RibbonResources_AddToQuickAccessToolbar);
        }

        private void TabbedMdiManager_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            if (TabPopup.IsDisplayed)
            {
                // Closes the tab preview popup as soon as the pointer leaves any element.
                TabPopup.Close();
            }
        }

        private void TabbedMdiManager_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            if (e.Element is TabItemUIElement)
            {
                MdiTab tab = (MdiTab)e.Element.GetContext(typeof(MdiTab));
                // The preview is shown only for unselected tabs whose Tag marks a patient
                // document, and only when a popup control is set.
                if ((tab != null)
                    && tab.Tag != null
                    && (ConcreteDocumentType)tab.Tag == ConcreteDocumentType.PatientDocument
                    && !tab.IsSelected
                    && TabPopup.PopupControl != null)
                {
                    Document document = GetDocumentFromTab(tab);
                    if (document != null)
                    {
                        // The popup control gets the document and the tab through its Tag, as a
                        // two-element object array.
                        TabPopup.PopupControl.Tag = new object[] { document, tab };
                        // Places the popup under the tab's left edge. The tab rectangle is
                        // relative to the tab area control, so that control's offset is added
                        // before the point is converted to screen coordinates.
                        TabPopup.Show(PointToScreen(new Point(tab.UIElement.Rect.Location.X + tab.UIElement.Parent.Parent.Control.Bounds.X, tab.UIElement.Rect.Height + tab.UIElement.Parent.Parent.Control.Bounds.Y)));
                    }
                }
            }
        }

        private void TabbedMdiManager_InitializeContextMenu(object sender, MdiTabContextMenuEventArgs e)
        {
            Document document = GetDocumentFromTab(e.Tab);
            if (document != null)
            {
                IGContextMenu menu = document.GetTabContextMenu();
                if (menu != null)
                {
                    // The default entries are removed only when the document supplies its own
                    // menu; otherwise the standard tab menu stays.
                    e.ContextMenu.MenuItems.Clear();
                    e.ContextMenu.MergeMenu(menu);
                }
            }
        }

        /// <summary>
        /// Keyboard shortcuts of the application and of the open modules come before the form's
        /// own key handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return Common.ShortcutManager.Instance.ProcessKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            // The message is handled normally first. The activation message then restores and
            // raises this window when AppRuntime's instance activation message arrives.
            base.WndProc(ref m);

            if (m.Msg == AppRuntime.ActivateInstanceMessage)
            {
                RestoreAndBringToFront();
            }
        }

        internal void UpdateCaption(Dorrezo.Evlerio.Client.DocumentView.Document document)
        {
            string patientName = null;
            string documentTitle = null;
            if (document != null)
            {
                patientName = document.LongTitle;
                if (patientName != null)
                {
                    patientName = patientName.Trim();
                }
                // Titles that are empty or only whitespace are treated as absent.
                if (string.IsNullOrEmpty(patientName))
                {
                    patientName = null;
                }

                documentTitle = document.Title;
                if (documentTitle != null)
                {
                    documentTitle = documentTitle.Trim();
                }
                if (string.IsNullOrEmpty(documentTitle))
                {
                    documentTitle = null;
                }
            }
            string applicationName = AppRuntime.ContentManager.ApplicationTitle;
            // Without a patient name the caption is "Application Version". With one it is "Name -
            // Application Version".
            if (patientName == null)
            {
                ToolbarManager.Ribbon.Caption = String.Format(AppRuntime.AppCulture, "{0} {1}", applicationName, AppRuntime.ContentManager.ApplicationVersion);
            }
            else
            {
                ToolbarManager.Ribbon.Caption = String.Format(AppRuntime.AppCulture, "{0} - {1} {2}", patientName, applicationName, AppRuntime.ContentManager.ApplicationVersion);
            }
            // The child window title is left untouched when the document has no usable title.
            if (documentTitle != null && document != null)
            {
                TabbedChildForm childWindow = document.ChildWindow as TabbedChildForm;
                if (childWindow != null)
                {
                    childWindow.Text = documentTitle;
                }
            }
            if (document != null)
            {
                // The active tab's colour follows the document, so each document type can mark its
                // tab.
                TabbedMdiManager.TabSettings.ActiveTabAppearance.BackColor = document.TabColor;
            }
        }

        internal void RestoreAndBringToFront()
        {
            // Makes the form visible and restores its saved placement before any attempt to raise
            // it.
            RestoreMinimizedWindow();

            if (WindowState == FormWindowState.Minimized)
            {
                NativeMethods.ShowWindow(Handle, NativeMethods.WindowsShowFlags.RESTORE);
            }
            else
            {
                // Turning TopMost on and then off lifts the window above other applications
                // without leaving it permanently on top.
                TopMost = true;
                TopMost = false;
            }
            BringToFront();
        }

        internal void AddTaskPaneView(string key,
                                                        TaskPaneView taskPaneView,
                                                        string captionText)
        {
            // Empty strings are rejected just like null, both raising ArgumentNullException.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
            if (string.IsNullOrEmpty(captionText))
            {
                throw new ArgumentNullException("captionText");
            }
            if (taskPaneView == null)
            {
                throw new ArgumentNullException("taskPaneView");
            }

            TaskPaneTool tool = new TaskPaneTool(key);
            tool.SharedProps.Caption = captionText;
            tool.SharedProps.ShowInCustomizer = false;
            // The tool is disabled and hidden from the customizer, so users cannot pick or move
            // it. It is shown only by selection in ShowTaskPane.
            tool.SharedProps.Enabled = false;
            taskPaneView.Dock = DockStyle.Fill;
            tool.Control = taskPaneView;
            ToolbarManager.Tools.Add(tool);

            _TaskPaneToolbar.Tools.AddTool(key);
            // Users cannot float the pane or dock it at the top, bottom or left.
            // RearrangeTaskpaneViewIfNecessary sets the side from the workstation setting in code.
            _TaskPaneToolbar.Settings.AllowFloating = DefaultableBoolean.False;
            _TaskPaneToolbar.Settings.AllowDockTop = DefaultableBoolean.False;
            _TaskPaneToolbar.Settings.AllowDockBottom = DefaultableBoolean.False;
            _TaskPaneToolbar.Settings.AllowDockLeft = DefaultableBoolean.False;
            DontSetProperty = true;
            // The pane is widened to fit views wider than the 256-pixel default, but never
            // narrowed here.
            if (taskPaneView.Width > 256)
            {
                _TaskPaneToolbar.DockedContentExtent = taskPaneView.Width;
            }
            // Visibility follows the per-workstation setting, not the arrival of the view.
            _TaskPaneToolbar.Visible = WorkstationShowTaskPaneView;
            DontSetProperty = false;
            _GlobalTaskPaneView = new WeakReference(taskPaneView);
        }

        internal void ShowTaskPane(string key)
        {
            DontSetProperty = true;
            if (string.IsNullOrEmpty(key))
            {
                // A null or empty key hides the pane.
                _TaskPaneToolbar.Visible = false;
            }
            else
            {
                // Unknown keys leave the current selection as it is, but visibility and hiding
                // permission are still applied.
                if (ToolbarManager.Tools.Exists(key))
                {
                    _TaskPaneToolbar.SelectedTaskPaneTool = ToolbarManager.Tools[key];
                }
                if (WorkstationTaskPaneViewAllowHiding)
                {
                    _TaskPaneToolbar.Settings.AllowHiding = DefaultableBoolean.True;
                }
                else
                {
                    _TaskPaneToolbar.Settings.AllowHiding = DefaultableBoolean.False;
                }
                _TaskPaneToolbar.Visible = WorkstationShowTaskPaneView;
            }
            DontSetProperty = false;
        }

        /// <summary>
        /// Raised around programmatic toolbar changes. While it is true,
        /// QuickAccessToolbar_SubObjectPropChanged does not save anything.
        /// </summary>
        internal bool DontSetProperty { get; set; }

        internal void ShowTaskPaneInToolbarList(bool show)
        {
            ToolbarManager.Toolbars[_TaskPaneKey].ShowInToolbarList = show;
        }

        internal void DestroyTaskPaneTool(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            DontSetProperty = true;
            TaskPaneTool tool = (TaskPaneTool)_TaskPaneToolbar.Tools[key];
            _TaskPaneToolbar.Tools.Remove(tool);
            // The pane is hidden when its last tool is removed, so no empty pane stays on screen.
            if (_TaskPaneToolbar.Tools.Count == 0)
            {
                _TaskPaneToolbar.Visible = false;
            }
            // The tool is removed from both the toolbar and the manager before the hosted view and
            // the tool are disposed.
            ToolbarManager.Tools.Remove(tool);
            tool.Control.Dispose();
            tool.Dispose();
            DontSetProperty = false;
        }

        internal TaskPaneView GlobalTaskPaneView
        {
            get
            {
                if (_GlobalTaskPaneView != null && _GlobalTaskPaneView.IsAlive)
                {
                    return (TaskPaneView)_GlobalTaskPaneView.Target;
                }
                else
                {
                    return null;
                }
            }
        }

        public Document ActiveDocument
        {
            get
            {
                // Returns null when no tab is active or when the active tab does not hold a
                // TabbedChildForm.
                if (TabbedMdiManager.ActiveTab == null)
                {
                    return null;
                }

                return GetDocumentFromTab(TabbedMdiManager.ActiveTab);
            }
        }

        /// <summary>
        /// Is visible flag for Taskpaneview
        /// </summary>
        public bool WorkstationShowTaskPaneView
        {
            get
            {
                try
                {
                    // Stored per workstation: the workstation name is appended to the container
                    // path of the setting.
                    IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0,
                                                                   UncPathHelper.BuildDbsUncPath(
                                                                   UncPathHelper.ExtractPath("/Appearance/MainWindow/ShowTaskPaneView")
                                                                   + AppRuntime.GetWorkStationName() + "/"));
                    return container.GetBoolean(UncPathHelper.ExtractKey("/Appearance/MainWindow/ShowTaskPaneView"), true);
                }
                catch
                {
                    // Any failure while reading counts as visible.
                    return true;
                }
            }
            set
            {
                try
                {
                    IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0,
                                                                   UncPathHelper.BuildDbsUncPath(
                                                                   UncPathHelper.ExtractPath("/Appearance/MainWindow/ShowTaskPaneView")
                                                                   + AppRuntime.GetWorkStationName() + "/"));
                    container.SetBoolean(UncPathHelper.ExtractKey("/Appearance/MainWindow/ShowTaskPaneView"), value);
                    AppRuntime.PropertyService.SaveProperties(container);
                }
                catch { }
            }
        }

        /// <summary>
        /// Does the user have the right to set ShowTaskPaneView?
        /// </summary>
        public bool WorkstationTaskPaneViewAllowHiding
        {
            get
            {
                // Unlike WorkstationShowTaskPaneView, this property does not catch errors, so
                // property service exceptions reach the caller. A missing value means hiding is
                // not allowed.
                IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0,
                                                               UncPathHelper.BuildDbsUncPath(
                                                               UncPathHelper.ExtractPath("/Appearance/MainWindow/TaskPaneViewAllowHiding")
                                                               + AppRuntime.GetWorkStationName() + "/"));
                return container.GetBoolean(UncPathHelper.ExtractKey("/Appearance/MainWindow/TaskPaneViewAllowHiding"), false);
            }
            set
            {
                IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0,
                                                               UncPathHelper.BuildDbsUncPath(
                                                               UncPathHelper.ExtractPath("/Appearance/MainWindow/TaskPaneViewAllowHiding")
                                                               + AppRuntime.GetWorkStationName() + "/"));
                container.SetBoolean(UncPathHelper.ExtractKey("/Appearance/MainWindow/TaskPaneViewAllowHiding"), value);
                AppRuntime.PropertyService.SaveProperties(container);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // The splash screen is closed before the form is shown, so it does not stay above the
            // main window.
            AppRuntime.CloseSplash();
            base.OnShown(e);

            // If startup already opened an owned dialog, it keeps the focus.
            if (OwnedForms.Length == 0)
            {
                Activate();
            }
            try
            {
                //Put the Cursor in the patient search text box if possible
                var textBox = Services.ServiceManager.GetService<IUIService>().GetTextBox("patient.search.textbox", "ribbon.defaultgroup");
                var textBoxTool = textBox.UnderlyingInfragisticsTool;
                // Edit mode is entered only when the box is visible or explicitly set visible. Any
                // failure in finding the box is ignored, since the focus is only a convenience.
                if (textBoxTool != null && (textBoxTool.CustomizedVisible == Infragistics.Win.DefaultableBoolean.True || textBoxTool.VisibleResolved))
                {
                    textBoxTool.IsInEditMode = true;
                }
            }
            catch (Exception)
            {
                // do nothing
            }
        }

        private static Document GetDocumentFromTab(Infragistics.Win.UltraWinTabbedMdi.MdiTab tab)
        {
            if (tab == null)
            {
                return null;
            }

            // Tabs whose form is not a TabbedChildForm yield no document.
            TabbedChildForm form = tab.Form as TabbedChildForm;
            if (form == null)
            {
                return null;
            }

            return form.Document;
        }

        internal object PopupControl
        {
            get
            {
                return TabPopup;
            }
        }

        #region Light or Dark mode

        private void ApplicationAppearanceViewStyleChanged(object sender, EventArgs e)
        {
            UpdateApplicationAppearance();
        }

        private void UpdateApplicationAppearance()
        {
        }

        #endregion

        private void RestoreMinimizedWindow()
        {
            notifyIcon.Visible = false;
            Visible = true;

            // Puts back the bounds saved by MinimizeWindow. Before any minimize, the saved
            // placement is null.
            FormPlacement.RestoreFormPlacement(this, _PlacementInfo);
        }

        private void MinimizeWindow()
        {
            notifyIcon.Visible = true;
            // Placement is saved before minimizing, because the form's bounds change once it is
            // minimized.
            _PlacementInfo = FormPlacement.SaveFormPlacement(this);

            WindowState = FormWindowState.Minimized;
            // Hiding the form leaves only the tray icon, whose double-click restores the window.
            Visible = false;
        }

        private void OnActivated(object sender, EventArgs e)
        {
        }

        private void OnDeactivate(object sender, EventArgs e)
        {
        }

        private void TerminateApplication()
        {
            // The flag makes FormClosing let this close through even when minimize-to-tray is
            // configured.
            _FormCanBeClosed = true;
            Close();
        }

        private void TabbedMainForm_Load(object sender, EventArgs e)
        {
            AppRuntime.LayoutManager.RestoreWindowPosition(this);
            TabbedMdiManager.TabSettings.DisplayFormIcon = DefaultableBoolean.True;

            // Installs the creation filter that customises the close buttons on MDI tabs.
            TabbedMdiManager.CreationFilter = new Common.TabbedMDICloseButtonCreationFilter(TabbedMdiManager);
        }

        private void TabbedMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The position is saved on every close attempt, even one that ends up minimizing
                // to the tray. Failures are only logged, so they cannot block closing.
                AppRuntime.LayoutManager.SaveWindowPosition(this);
            }
            catch (Exception ex)
            {
                Dorrezo.Common.Diagnostics.Log.Error("Fehler beim Speichern der Fensterposition von TabbedMainform.", ex);
            }

            // An exit requested by the application skips the prompt and the tray logic.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }

            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath("/Appearance/MainWindow/OnCloseMinimizeToSysTray")));
            // With minimize-to-tray off, the window closes unless AskOnClose is set. In that case
            // Yes closes and any other answer cancels.
            if (!container.GetBoolean(UncPathHelper.ExtractKey("/Appearance/MainWindow/OnCloseMinimizeToSysTray"), false))
            {
                if (container.GetBoolean(UncPathHelper.ExtractKey("/Appearance/MainWindow/AskOnClose"), false))
                {
                    DialogResult result = DorrezoMessageBox.YesNo(null, "Sind Sie sicher, daß Sie die Anwendung beenden wollen?", MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.Yes)
                    {
                        return;
                    }

                    e.Cancel = true;
                    return;
                }
                return;
            }
            // With minimize-to-tray on, only special users or TerminateApplication really close;
            // every other close minimizes to the tray and is cancelled.
            if (AppRuntime.SpecialUser || _FormCanBeClosed)
            {
                e.Cancel = false;
                return;
            }
            else
            {
                MinimizeWindow();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reapplies the pane's width limits of 256 to 800 pixels on every resize.
        /// </summary>
        private void TabbedMainForm_Resize(object sender, EventArgs e)
        {
            (ToolbarManager.Toolbars[_TaskPaneKey] as UltraTaskPaneToolbar).DockedContentExtentMin = 256;
            (ToolbarManager.Toolbars[_TaskPaneKey] as UltraTaskPaneToolbar).DockedContentExtentMax = 800;
        }

        private void TabbedMainForm_SystemColorsChanged(object sender, EventArgs e)
        {
            UpdateApplicationAppearance();
        }

        private void TabbedMdiManager_TabClosing(object sender, CancelableMdiTabEventArgs e)
        {
            if (e.Tab == _ActiveMdiTab)
            {
                _ActiveMdiTab = null;
            }
        }

        private void TabbedMdiManager_TabClosed(object sender, MdiTabEventArgs e)
        {
            using (new CursorControl())
            {
                // Once no child windows remain, the caption falls back to the application name and
                // the ribbon gets its no-document state.
                if (AppRuntime.LayoutManager.ChildWindows.Count < 1)
                {
                    UpdateCaption(ActiveDocument);
                    Configuration.RibbonConditions.NoChildWindows();
                }
            }
        }

        private void TabbedMdiManager_TabSelecting(object sender, CancelableMdiTabEventArgs e)
        {
            using (new CursorControl())
            {
                // While a new child window is being created, the switch is let through without
                // deactivating anything.
                if (((TabbedLayoutManager)AppRuntime.LayoutManager)._NewChildWindowLatch.IsLatched)
                {
                    return;
                }

                // ActiveDocument is still the document being left, because the manager has not yet
                // changed its active tab.
                Document document = ActiveDocument;
                if (document == null) return;

                // Horizontal tab groups are turned off on every switch, not only at startup.
                TabbedMdiManager.AllowHorizontalTabGroups = false;

                if (document.AllowUndocking)
                {
                    TabbedMdiManager.ActiveTab.Settings.AllowDrag = MdiTabDragStyle.WithinAndAcrossTabGroups;
                }
                else
                {
                    TabbedMdiManager.ActiveTab.Settings.AllowDrag = MdiTabDragStyle.None;
                }

                SubView activeSubView = document.ActiveSubView;
                // The outgoing view is deactivated only if a tab was recorded by TabSelected and
                // its form still exists.
                if (activeSubView != null && _ActiveMdiTab != null && _ActiveMdiTab.Form != null)
                {
                    CancelEventArgs cancelEventArgs = new CancelEventArgs(false);
                    // Switching to another document: the active sub view may refuse by setting
                    // Cancel, which vetoes the tab switch before its UI is hidden.
                    if ((TabbedChildForm)e.Tab.Form != document.ChildWindow)
                    {
                        activeSubView.OnDeactivateViewInternal(cancelEventArgs);
                        if (cancelEventArgs.Cancel)
                        {
                            e.Cancel = true;
                            return;
                        }
                        activeSubView.OnHideUiInternal(EventArgs.Empty);
                        AppRuntime.LayoutManager.OnChildWindowDeactivated(new ChildWindowNotifyEventArgs(GetDocumentFromTab(_ActiveMdiTab).ChildWindow));
                    }
                    else
                    {
                        // Target is the active document's own window, as in NewChildWindowFake:
                        // the view of the recorded tab's document is asked to deactivate instead.
                        if (_ActiveMdiTab.Form != null && GetDocumentFromTab(_ActiveMdiTab) != null)
                        {
                            SubView previousSubView = GetDocumentFromTab(_ActiveMdiTab).ActiveSubView;
                            if (previousSubView != null)
                            {
                                previousSubView.OnDeactivateViewInternal(cancelEventArgs);
                                if (cancelEventArgs.Cancel)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                previousSubView.OnHideUiInternal(EventArgs.Empty);
                                AppRuntime.LayoutManager.OnChildWindowDeactivated(new ChildWindowNotifyEventArgs(GetDocumentFromTab(_ActiveMdiTab).ChildWindow));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the TabSelecting logic against the recorded tab without selecting anything. A true
        /// result means the current view refused to deactivate.
        /// </summary>
        internal bool NewChildWindowFake()
        {
            CancelableMdiTabEventArgs e = new Infragistics.Win.UltraWinTabbedMdi.CancelableMdiTabEventArgs(_ActiveMdiTab);
            TabbedMdiManager_TabSelecting(null, e);
            return e.Cancel;
        }

        private void TabbedMdiManager_TabSelected(object sender, MdiTabEventArgs e)
        {
            using (new CursorControl())
            {
                // Ribbon conditions are reset first and then rebuilt for the newly active
                // document.
                Configuration.RibbonConditions.NoChildWindows();

                // The patient context group is hidden if the previous tab used a context group,
                // then shown again below if the new tab uses one.
                if (_ActiveMdiTab != null
                    && _ActiveMdiTab.Form != null
                    && !String.IsNullOrEmpty((_ActiveMdiTab.Form as TabbedChildForm).ContextGroup))
                {
                    UITab.SetContextGroupVisible("context.patient", false);
                }

                _ActiveMdiTab = e.Tab;

                if (!String.IsNullOrEmpty((_ActiveMdiTab.Form as TabbedChildForm).ContextGroup))
                {
                    UITab.SetContextGroupVisible("context.patient", true);
                }

                Document document = ActiveDocument;
                if (document == null) return;

                if (document.ActiveSubView == null) return;

                // Latch is set on the sub view while the caption updates, and cleared straight
                // after.
                document.ActiveSubView.Latch = true;
                UpdateCaption(document);
                document.ActiveSubView.Latch = false;
                RearrangeTaskpaneViewIfNecessary();
                TabbedChildForm tabbedChild = document.ChildWindow as TabbedChildForm;
                tabbedChild.ShowTaskPane();

                AppRuntime.LayoutManager.OnChildWindowActivated(new ChildWindowNotifyEventArgs(document.ChildWindow));
                (document.ChildWindow as TabbedChildForm).ActiveSubView.OnShowUiInternal(EventArgs.Empty);

                // During creation of a new child window, the simulated child tab change is
                // skipped.
                if (!((TabbedLayoutManager)AppRuntime.LayoutManager)._NewChildWindowLatch.IsLatched)
                {
                    tabbedChild.ChildTabControl_SelectedTabChanged(this, new SelectedTabChangedEventArgs(null, new UltraTab()));
                }
            }
        }

        private void NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            RestoreMinimizedWindow();
        }

        public string SelectedTab
        {
            get
            {
                return TabbedMdiManager.ActiveTab.Key;
            }

            set
            {
            }
        }

        internal void RefreshConnectorStatus(ConnectorOperationState operationStatus)
        {
            // The state is kept in the panel's Tag so StatusBar_PanelClick can list its messages
            // later.
            StatusBar.Panels["ConnectorPanel"].Tag = operationStatus;
            // A null state means no connector is configured; the certificate panel is cleared too.
            if (operationStatus == null)
            {
                StatusBar.Panels["ConnectorPanel"].Text = "TI-Konnektor-Status: kein TI-Konnektor konfiguriert";
                StatusBar.Panels["ExpDatePanel"].Tag = null;
                StatusBar.Panels["ExpDatePanel"].Text = string.Empty;
                return;
            }
            string SISstate = (operationStatus.VPN_SIS_IsOnline) ? "online" : "offline";
            string TIstate = (operationStatus.VPN_TI_IsOnline) ? "online" : "offline";
            // The text reads, for example, "TI-Konnektor-Status: VPN ins SIS: online; VPN zur TI:
            // offline; 2 Fehler, 0 Warnungen, 1 Meldungen (für Details klicken)". The click hint
            // appears only when there is at least one message.
            StringBuilder sb = new StringBuilder("TI-Konnektor-Status: ");
            sb.Append("VPN ins SIS: ");
            sb.Append(SISstate);
            sb.Append("; VPN zur TI: ");
            sb.Append(TIstate);
            sb.Append("; ");
            sb.Append(operationStatus.Errors.Count);
            sb.Append(" Fehler, ");
            sb.Append(operationStatus.Warnings.Count);
            sb.Append(" Warnungen, ");
            sb.Append(operationStatus.InfoMessages.Count);
            sb.Append(" Meldungen");
            if (operationStatus.Errors.Count + operationStatus.Warnings.Count + operationStatus.InfoMessages.Count > 0)
            {
                sb.Append(" (für Details klicken)");
            }
            StatusBar.Panels["ConnectorPanel"].Text = sb.ToString();
            if (!operationStatus.CertificateExpiryDates.IsNullOrEmpty())
            {
                StatusBar.Panels["ExpDatePanel"].Tag = operationStatus.CertificateExpiryDates;
                // Shows a red warning if any certificate is within the warning window of
                // GetExpiredCount, and otherwise the OK text in the normal colour.
                if (GetExpiredCount(operationStatus.CertificateExpiryDates) > 0)
                {
                    StatusBar.Panels["ExpDatePanel"].Text = "Zertifikatswarnung (für Details klicken)";
                    StatusBar.Panels["ExpDatePanel"].Appearance.ForeColor = Color.Red;

                }
                else
                {
                    StatusBar.Panels["ExpDatePanel"].Text = "Zertifikate OK";
                    StatusBar.Panels["ExpDatePanel"].Appearance.ForeColor = SystemColors.ControlText;
                }
            }
            else
            {
                StatusBar.Panels["ExpDatePanel"].Tag = null;
                StatusBar.Panels["ExpDatePanel"].Text = string.Empty;
            }
        }

        /// <summary>
        /// Counts certificates that are already expired or expire within 84 days of today. A
        /// certificate expiring in 84 days counts, one in 85 days does not. Entries without a date
        /// never count, and a null or empty list gives 0.
        /// </summary>
        private int GetExpiredCount(List<CertificateExpiryInfo> expiryDates)
        {
            if (expiryDates.IsNullOrEmpty())
            {
                return 0;
            }
            int count = 0;
            foreach (CertificateExpiryInfo expDate in expiryDates)
            {
                if (expDate.ExpiryDate.HasValue)
                {
                    //aktuelle Warngrenze: 12 Wochen 
                    if ((DateTime.Today.AddDays(12 * 7)) >= expDate.ExpiryDate.Value)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        internal void ShowOBVINORInfo()
        {
            string showText = string.Empty;
            var container = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/OBVINOR/ImportedData/")));
            var dString = container.GetString("ImportDate", string.Empty);
            var d = DateTime.MinValue;

            // The message is shown only when the stored import date parses and falls on today.
            // Otherwise the text stays empty and the panel is cleared.
            if (DateTime.TryParse(dString, out d) && d.Date.Equals(DateTime.Today.Date))
            {
                var total = container.GetInt32("TotalLetters", 0);
                if (total > 0)
                {
                    try
                    {
                        var news = container.GetInt32("NewLetters", 0);
                        var dispNews = string.Empty;
                        if (news > 0) // nicht als null (0) anzeigen, wenn = 0
                            dispNews = news.ToString();
                        // When there are no new letters, an empty string is passed instead of "0"
                        // as the count.
                        showText = string.Format(SR.OBVINORMessage_ImportedLetters, dispNews, total.ToString());
                    }
                    catch (Exception e)
                    {
                        //does't matter at all
                    }
                }
              
            }
            StatusBar.Panels["OBVINORInfo"].Text = showText;
        }

        private void StatusBar_PanelClick(object sender, PanelClickEventArgs e)
        {
            if (e.Panel.Key == "ConnectorPanel")
            {
                ConnectorOperationState operationState = e.Panel.Tag as ConnectorOperationState;
                // Details open only when the stored state has at least one message. The dialog
                // groups errors, warnings and info messages, each with a heading.
                if ((operationState != null) && (operationState.Errors.Count + operationState.Warnings.Count + operationState.InfoMessages.Count > 0))
                {
                    StringBuilder sb = new StringBuilder();
                    if (operationState.Errors.Count > 0)
                    {
                        sb.AppendLine("Fehler:");
                        foreach (string error in operationState.Errors)
                        {
                            sb.AppendLine(error);
                        }
                        sb.AppendLine();
                    }
                    if (operationState.Warnings.Count > 0)
                    {
                        sb.AppendLine("Warnungen:");
                        foreach (string warning in operationState.Warnings)
                        {
                            sb.AppendLine(warning);
                        }
                        sb.AppendLine();
                    }
                    if (operationState.InfoMessages.Count > 0)
                    {
                        sb.AppendLine("Meldungen:");
                        foreach (string message in operationState.InfoMessages)
                        {
                            sb.AppendLine(message);
                        }
                    }
                    MessageBox.Show(sb.ToString(), "Details", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            } else if (e.Panel.Key == "ExpDatePanel")
            {
                List<CertificateExpiryInfo> CertificateExpiryDates = e.Panel.Tag as List<CertificateExpiryInfo>;
                if (!CertificateExpiryDates.IsNullOrEmpty())
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (CertificateExpiryInfo certExpDate in CertificateExpiryDates)
                    {
                        sb.AppendLine(certExpDate.ToString(false));
                    }
                    // When a certificate is within the warning window, the dialog also offers to
                    // launch the connector tool.
                    if (GetExpiredCount(CertificateExpiryDates) > 0)
                    {
                        if (MessageBox.Show(sb.ToString() + "\r\rMöchten Sie das DGN-Konnektortool (zum Nachbestellen ablaufender/abgelaufener Karten) aufrufen?", "Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            CallDGN_KT();
                        }
                    } else
                    {
                        MessageBox.Show(sb.ToString(), "Details", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void StatusBar_ButtonClick(object sender, PanelEventArgs e)
        {
            if (e.Panel.Key == "statusbar.StatusInformation")
            {
                IUIService service = ServiceManager.GetService<IUIService>();

                if (service != null)
                {
                    StatusInformation lastStatus = null;
                    // Shows dialogs for the first status entry for as long as it keeps changing.
                    // The loop ends when the list is empty or when the first entry is the same one
                    // handled in the last pass, as happens after an entry that needs no dialog.
                    while (AppRuntime.ListSI.Count > 0 && lastStatus != AppRuntime.ListSI[0])
                    {
                        if (AppRuntime.ListSI[0].RegisteredForCallback || AppRuntime.ListSI[0].ShowStatusInformationDialog || AppRuntime.ListSI[0].InformationType == Dorrezo.Evlerio.Client.Information.StatusInformationType.GeneralError)
                        {
                            lastStatus = AppRuntime.ListSI[0];
                            service.ShowStatusInformationDialog(AppRuntime.ListSI[0]);
                        }
                        else
                        {
                            lastStatus = AppRuntime.ListSI[0];
                        }
                    }
                }
            }
        }

        private void CallDGN_KT()
        {
            // try to read stored credentials from DBS and decrypt
            String encryptedString = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/KonnektorWebAdmin/")).GetString("Credentials", null);
            // if empty try to query user and store credentials
            if (encryptedString.IsNullOrEmpty())
            {
                // Without stored credentials the user is asked for them. Cancelling or leaving a
                // field empty leaves the string empty, and the tool is not started.
                encryptedString = AcquireAndSetKonnektorCreds();
            }
            // if still empty we cannot do much...
            Trace.WriteLine("CallDGN_KT: stored credentials " + (encryptedString.IsNullOrEmpty() ? "missing" : "present"));
            if (!encryptedString.IsNullOrEmpty())
            {
                //create process params and start DGN tool
                var pass = StringCrypterPBKDF2.stringDecrypt(encryptedString, KonnektorCredentialsPassPhrase);
                string rootPath = AppRuntime.ExecutionFolder;
                string javaExe = JavaUtils.GetJavaDirectoryAndExeName(rootPath);
                string remoteIP = null;
                var wrapList = StatusBar.Panels["ExpDatePanel"].Tag as List<CertificateExpiryInfo>;
                if (!wrapList.IsNullOrEmpty())
                {
                    // The connector address comes from the first certificate entry. Without
                    // entries it stays null and QuoteArgument passes it as an empty quoted
                    // argument.
                    remoteIP = wrapList[0].KonnektorIP;
                }
                StringBuilder sb = new StringBuilder();
                sb.Append("-jar \"");
                // Execution folders whose path contains "client" in any case use the jar's
                // relative path as is. Other folders add a Client subfolder in front.
                string jarpath = rootPath.ToLower().Contains("client") ? @"DGN\konnektortool.jar" : @"Client\DGN\konnektortool.jar";
                sb.Append(Path.Combine(rootPath, jarpath));
                sb.Append("\" ");
                sb.Append("-customer -ip ");
                sb.Append(QuoteArgument(remoteIP));
                // Splits on the first '|' only, so the password may contain '|' but the user name
                // cannot.
                string[] creds = pass.Split(new char[] { '|' }, 2);
                sb.Append(" -username ");
                sb.Append(QuoteArgument(creds[0]));
                sb.Append(" -password ");
                sb.Append(QuoteArgument(creds[1]));
                // Disposing the Process only releases its handle; the started Java process keeps
                // running.
                using (Process process = new Process())
                {
                    process.StartInfo = new ProcessStartInfo(javaExe, sb.ToString());
                    process.Start();
                }
            }
        }

        /// <summary>
        /// Quotes one argument by Windows command-line parsing rules. Backslashes are doubled only
        /// before a quote or at the end, and each quote is escaped. For example, a"b becomes
        /// "a\"b", C:\dir\ becomes "C:\dir\\", and null becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in value ?? string.Empty)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                // A quote gets twice the pending backslashes plus one, to escape the quote itself.
                // Any other character gets its backslashes unchanged.
                sb.Append('\\', ch == '"' ? backslashes * 2 + 1 : backslashes);
                sb.Append(ch);
                backslashes = 0;
            }
            // Trailing backslashes are doubled, so the closing quote is not read as escaped.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        private String AcquireAndSetKonnektorCreds()
        {
            // query user for credentials and store in DBS
            CredentialsInputDialog credInputDialog = new CredentialsInputDialog("Benutzerdaten für die Konnektor-Weboberfläche");
            if (credInputDialog.ShowDialog() == DialogResult.OK)
            {
                NetworkCredential Credentials = credInputDialog.Credentials;
                if (!(String.IsNullOrEmpty(Credentials.UserName) || String.IsNullOrEmpty(Credentials.Password)))
                {
                    // User name and password are joined with '|' and encrypted into one string,
                    // which is then stored for all workstations under the connector web admin
                    // container.
                    String encryptedString = StringCrypterPBKDF2.stringEncrypt(Credentials.UserName + '|' + Credentials.Password, KonnektorCredentialsPassPhrase);
                    IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0,
                                                         UncPathHelper.BuildDbsUncPath("/KonnektorWebAdmin/"));
                    container.SetProperty("Credentials", encryptedString);
                    AppRuntime.PropertyService.SaveProperties(container);
                    return encryptedString;
                }
                return null;
            }
            return null;
        }

        internal void ShowePAState(bool show, DateTime? expiresAt = default(DateTime?))
        {
            // A false show flag or a value equal to DateTime.MinValue clears the panel. With show
            // true and no value, the panel keeps its current text.
            if (!show || expiresAt.Equals(DateTime.MinValue))
            {
                StatusBar.Panels["ePAState"].Text = String.Empty;
                StatusBar.Panels["ePAState"].Tag = null;
            }
            else
            {
                if (expiresAt != null && expiresAt.HasValue)
                {
                    // Shows the access end date in day.month.year form.
                    StatusBar.Panels["ePAState"].Text = "Zugriff auf ePA bis " + expiresAt.Value.ToString("dd.MM.yyyy");
                    StatusBar.Panels["ePAState"].Tag = null;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form's controls. It wires the TabbedMdiManager tab events and the form and
        /// status bar events, and creates the task pane toolbar hidden, docked right and 256 pixels
        /// wide. It also adds the status bar panels under the keys the code looks up:
        /// ConnectorPanel, ExpDatePanel, OBVINORInfo, ePAState, statusbar.username and the
        /// statusbar.StatusInformation button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance activeTabAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance toolbarAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet defaultOptionSet = new Infragistics.Win.UltraWinToolbars.OptionSet("DefaultSet");
            Infragistics.Win.UltraWinToolbars.UltraTaskPaneToolbar taskPaneToolbar = new Infragistics.Win.UltraWinToolbars.UltraTaskPaneToolbar(_TaskPaneKey);
            Infragistics.Win.UltraWinToolbars.ButtonTool helpButtonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpButton");
            Infragistics.Win.UltraWinToolbars.ButtonTool contactFormExceptionTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ContactFormException");
            Infragistics.Win.UltraWinToolbars.ButtonTool genericButtonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool contactFormRequestTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ContactFormRequest");
            Infragistics.Win.UltraWinToolbars.ButtonTool exitButtonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitButton");
            Infragistics.Win.UltraWinToolbars.ButtonTool checkForUpdatesTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("CheckForUpdButton");
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel connectorPanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance connectorPanelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel expDatePanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance expDatePanelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel obvinorInfoPanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance obvinorInfoPanelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ePAStatePanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance ePAStatePanelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel helpStatusPanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel spacerPanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel userNamePanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusInformationPanel = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabbedMainForm));
            this.TabbedMdiManager = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.TabPopup = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this._TabbedMainForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ToolbarManager = new UnvisibleToolBarManager(this.components);
            this.StatusBar = new CustomStatusBar();
            this._TabbedMainForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TabbedMainForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TabbedMainForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.TabbedMdiManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBar)).BeginInit();
            this.SuspendLayout();
            // 
            // TabbedMdiManager
            // 
            this.TabbedMdiManager.AllowVerticalTabGroups = false;
            this.TabbedMdiManager.MdiParent = this;
            this.TabbedMdiManager.TabGroupSettings.AllowDrop = Infragistics.Win.DefaultableBoolean.False;
            this.TabbedMdiManager.TabGroupSettings.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.HeaderArea;
            this.TabbedMdiManager.TabGroupSettings.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.TabbedMdiManager.TabGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2007Ribbon;
            this.TabbedMdiManager.TabNavigationMode = Infragistics.Win.UltraWinTabbedMdi.MdiTabNavigationMode.VisualOrder;
            activeTabAppearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.TabbedMdiManager.TabSettings.ActiveTabAppearance = activeTabAppearance;
            this.TabbedMdiManager.TabSettings.AllowDrag = Infragistics.Win.UltraWinTabbedMdi.MdiTabDragStyle.None;
            this.TabbedMdiManager.TabClosing += new Infragistics.Win.UltraWinTabbedMdi.CancelableMdiTabEventHandler(this.TabbedMdiManager_TabClosing);
            this.TabbedMdiManager.TabClosed += new Infragistics.Win.UltraWinTabbedMdi.MdiTabEventHandler(this.TabbedMdiManager_TabClosed);
            this.TabbedMdiManager.TabSelecting += new Infragistics.Win.UltraWinTabbedMdi.CancelableMdiTabEventHandler(this.TabbedMdiManager_TabSelecting);
            this.TabbedMdiManager.TabSelected += new Infragistics.Win.UltraWinTabbedMdi.MdiTabEventHandler(this.TabbedMdiManager_TabSelected);
            // 
            // notifyIcon
            // 
            this.notifyIcon.DoubleClick += new System.EventHandler(this.NotifyIcon_DoubleClick);
            // 
            // _TabbedMainForm_Toolbars_Dock_Area_Left
            // 
            this._TabbedMainForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TabbedMainForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._TabbedMainForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._TabbedMainForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TabbedMainForm_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._TabbedMainForm_Toolbars_Dock_Area_Left, "_TabbedMainForm_Toolbars_Dock_Area_Left");
            this._TabbedMainForm_Toolbars_Dock_Area_Left.Name = "_TabbedMainForm_Toolbars_Dock_Area_Left";
            this._TabbedMainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarManager;
            // 
            // ToolbarManager
            // 
            toolbarAppearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ToolbarManager.Appearance = toolbarAppearance;
            this.ToolbarManager.AutoGenerateKeyTips = false;
            this.ToolbarManager.DesignerFlags = 1;
            this.ToolbarManager.DockWithinContainer = this;
            this.ToolbarManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ToolbarManager.OptionSets.Add(defaultOptionSet);
            this.ToolbarManager.Ribbon.ApplicationMenuButtonImage = ((System.Drawing.Image)(resources.GetObject("ToolbarManager.Ribbon.ApplicationMenuButtonImage")));
            this.ToolbarManager.Ribbon.Visible = true;
            this.ToolbarManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ToolbarManager.ShowFullMenusDelay = 500;
            this.ToolbarManager.ShowShortcutsInToolTips = true;
            taskPaneToolbar.DockedColumn = 0;
            taskPaneToolbar.DockedContentExtent = 256;
            taskPaneToolbar.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            taskPaneToolbar.DockedRow = 0;
            taskPaneToolbar.Visible = false;
            this.ToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            taskPaneToolbar});
            resources.ApplyResources(helpButtonTool.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            helpButtonTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(contactFormExceptionTool.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            contactFormExceptionTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(genericButtonTool.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            genericButtonTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(contactFormRequestTool.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            contactFormRequestTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(exitButtonTool.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            exitButtonTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(checkForUpdatesTool.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            checkForUpdatesTool.ForceApplyResources = "SharedPropsInternal";
            this.ToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            helpButtonTool,
            contactFormExceptionTool,
            genericButtonTool,
            contactFormRequestTool,
            exitButtonTool,
            checkForUpdatesTool});
            // 
            // StatusBar
            // 
            resources.ApplyResources(this.StatusBar, "StatusBar");
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Padding = new Infragistics.Win.UltraWinStatusBar.UIElementMargins(2, 1, 0, 0);
            resources.ApplyResources(connectorPanelAppearance, "appearance2");
            connectorPanel.Appearance = connectorPanelAppearance;
            connectorPanel.Key = "ConnectorPanel";
            connectorPanel.MinWidth = 50;
            connectorPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            resources.ApplyResources(connectorPanel, "ultraStatusPanel1");
            resources.ApplyResources(expDatePanelAppearance, "appearance3");
            expDatePanel.Appearance = expDatePanelAppearance;
            expDatePanel.Key = "ExpDatePanel";
            expDatePanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            resources.ApplyResources(expDatePanel, "ultraStatusPanel2");
            resources.ApplyResources(obvinorInfoPanelAppearance, "appearance4");
            obvinorInfoPanel.Appearance = obvinorInfoPanelAppearance;
            obvinorInfoPanel.Key = "OBVINORInfo";
            obvinorInfoPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            resources.ApplyResources(ePAStatePanelAppearance, "appearance5");
            ePAStatePanel.Appearance = ePAStatePanelAppearance;
            ePAStatePanel.Key = "ePAState";
            ePAStatePanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            helpStatusPanel.Key = "HelpStatusPanel";
            helpStatusPanel.Width = 250;
            spacerPanel.Key = "SpacerPanel";
            spacerPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            userNamePanel.Key = "statusbar.username";
            userNamePanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            statusInformationPanel.Key = "statusbar.StatusInformation";
            statusInformationPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            statusInformationPanel.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            resources.ApplyResources(statusInformationPanel, "ultraStatusPanel8");
            statusInformationPanel.Width = 50;
            this.StatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            connectorPanel,
            expDatePanel,
            obvinorInfoPanel,
            ePAStatePanel,
            helpStatusPanel,
            spacerPanel,
            userNamePanel,
            statusInformationPanel});
            this.StatusBar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.StatusBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.StatusBar.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
            this.StatusBar.ButtonClick += new Infragistics.Win.UltraWinStatusBar.PanelEventHandler(this.StatusBar_ButtonClick);
            this.StatusBar.PanelClick += new Infragistics.Win.UltraWinStatusBar.PanelClickEventHandler(this.StatusBar_PanelClick);
            // 
            // _TabbedMainForm_Toolbars_Dock_Area_Right
            // 
            this._TabbedMainForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TabbedMainForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._TabbedMainForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TabbedMainForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TabbedMainForm_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            resources.ApplyResources(this._TabbedMainForm_Toolbars_Dock_Area_Right, "_TabbedMainForm_Toolbars_Dock_Area_Right");
            this._TabbedMainForm_Toolbars_Dock_Area_Right.Name = "_TabbedMainForm_Toolbars_Dock_Area_Right";
            this._TabbedMainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarManager;
            // 
            // _TabbedMainForm_Toolbars_Dock_Area_Top
            // 
            this._TabbedMainForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TabbedMainForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._TabbedMainForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._TabbedMainForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._TabbedMainForm_Toolbars_Dock_Area_Top, "_TabbedMainForm_Toolbars_Dock_Area_Top");
            this._TabbedMainForm_Toolbars_Dock_Area_Top.Name = "_TabbedMainForm_Toolbars_Dock_Area_Top";
            this._TabbedMainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarManager;
            // 
            // _TabbedMainForm_Toolbars_Dock_Area_Bottom
            // 
            this._TabbedMainForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TabbedMainForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._TabbedMainForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._TabbedMainForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._TabbedMainForm_Toolbars_Dock_Area_Bottom, "_TabbedMainForm_Toolbars_Dock_Area_Bottom");
            this._TabbedMainForm_Toolbars_Dock_Area_Bottom.Name = "_TabbedMainForm_Toolbars_Dock_Area_Bottom";
            this._TabbedMainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarManager;
            // 
            // TabbedMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._TabbedMainForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TabbedMainForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TabbedMainForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this._TabbedMainForm_Toolbars_Dock_Area_Top);
            this.IsMdiContainer = true;
            this.Name = "TabbedMainForm";
            this.Activated += new System.EventHandler(this.OnActivated);
            this.Deactivate += new System.EventHandler(this.OnDeactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabbedMainForm_FormClosing);
            this.Load += new System.EventHandler(this.TabbedMainForm_Load);
            this.Resize += new System.EventHandler(this.TabbedMainForm_Resize);
            this.SystemColorsChanged += new System.EventHandler(this.TabbedMainForm_SystemColorsChanged);
            ((System.ComponentModel.ISupportInitialize)(this.TabbedMdiManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
