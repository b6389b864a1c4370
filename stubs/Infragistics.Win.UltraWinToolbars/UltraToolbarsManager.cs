// Stand-in for the Infragistics.Win.UltraWinToolbars assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>The texts the toolbars show; ResourceCustomizer replaces them.</summary>
    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
    }

    /// <summary>A toolbar: a row of tools docked on one side.</summary>
    public class UltraToolbar : KeyedSubObjectBase
    {
        public UltraToolbar(string key) { Key = key; Text = key; Tools = new ToolsCollection(() => Manager); }
        internal UltraToolbarsManager Manager;
        public UltraToolbarSettings Settings { get; } = new UltraToolbarSettings();
        public bool ShowInToolbarList { get; set; } = true;
        /// <summary>Where and how large the toolbar stands when it floats.</summary>
        public System.Drawing.Point FloatingLocation { get; set; }
        public System.Drawing.Size FloatingSize { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public bool IsMainMenuBar { get; set; }
        public DockedPosition DockedPosition { get; set; }
        public int DockedRow { get; set; }
        public int DockedColumn { get; set; }
        public ToolsCollection Tools { get; private set; }
        /// <summary>The tools placed on this toolbar itself (the designer's list): the same as Tools.</summary>
        public ToolsCollection NonInheritedTools { get { return Tools; } }
    }

    public class UltraTaskPaneToolbar : UltraToolbar
    {
        public UltraTaskPaneToolbar(string key) : base(key) { }
        public int DockedContentExtent { get; set; }
        public int DockedContentExtentMin { get; set; }
        public int DockedContentExtentMax { get; set; }
        public DefaultableBoolean ShowHomeButton { get; set; }
        public DefaultableBoolean AllowNavigationViaMenu { get; set; }
        public NavigationButtonStyle NavigationButtonStyle { get; set; }
        /// <summary>The tool whose pane the toolbar shows.</summary>
        public ToolBase SelectedTaskPaneTool { get; set; }
    }

    public class UltraToolbarsCollection : KeyedList<UltraToolbar>
    {
        private readonly UltraToolbarsManager manager;
        internal UltraToolbarsCollection(UltraToolbarsManager manager) : base(t => t.Key) { this.manager = manager; }
        public UltraToolbar AddToolbar(string key) { UltraToolbar t = new UltraToolbar(key); Add(t); return t; }
        public UltraTaskPaneToolbar AddTaskPaneToolbar(string key) { UltraTaskPaneToolbar t = new UltraTaskPaneToolbar(key); Add(t); return t; }
        public override int Add(UltraToolbar toolbar) { toolbar.Manager = manager; return base.Add(toolbar); }
        public event SubObjectPropChangeEventHandler SubObjectPropChanged;
        protected override void OnChanged() { manager.Refresh(); SubObjectPropChanged?.Invoke(new PropChangeInfo(this, PropertyIds.Toolbars, null)); }
        internal void OnToolsChanged() { SubObjectPropChanged?.Invoke(new PropChangeInfo(this, PropertyIds.Tools, null)); }
    }

    /// <summary>The base of the manager's settings objects.</summary>
    public abstract class SettingsBase
    {
        /// <summary>Whether the designer writes the settings even where they keep their defaults.</summary>
        public bool ForceSerialization { get; set; }
    }

    public class ToolbarSettings : SettingsBase
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public DefaultableBoolean AllowHiding { get; set; }
        public DefaultableBoolean ShowToolTips { get; set; }
        public bool ForceSerialization { get; set; }
        public DefaultableBoolean UseLargeImages { get; set; }
    }

    public enum MenuAnimationStyle { None, Random, Unfold, Slide, Fade, SystemDefault }
    public enum MiniToolbarAutoShow { Default, Never, OnSelection, OnContextMenu }

    /// <summary>The floating mini toolbar's settings (not shown by the stand-in).</summary>
    public class MiniToolbar
    {
        public MiniToolbarAutoShow AutoShow { get; set; }
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
    }

    /// <summary>
    /// Holds the tools, toolbars and ribbon of a form and shows them above the form's other controls:
    /// the ribbon as tabs of captioned groups of buttons, each toolbar as a tool strip. A click on a
    /// tool raises ToolClick with that tool.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize, IPopupItemProvider
    {
        private Control container;
        // The tools' own focus container: Mono's TabControl takes the focus when its tab is set,
        // and rebuilding the tools then moves it within the tools, not to the form's windows.
        private UserControl host;
        private TabControl ribbonTabs;
        private int updating;

        public UltraToolbarsManager() { Tools = new RootToolsCollection(this); Toolbars = new UltraToolbarsCollection(this); Ribbon = new Ribbon(this); }
        public UltraToolbarsManager(IContainer container) : this() { container?.Add(this); }

        public RootToolsCollection Tools { get; private set; }
        public UltraToolbarsCollection Toolbars { get; private set; }
        public Ribbon Ribbon { get; private set; }
        public ToolbarStyle Style { get; set; }
        public FormDisplayStyle FormDisplayStyle { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public ImageList ImageListSmall { get; set; }
        public ImageList ImageListLarge { get; set; }
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public MiniToolbar MiniToolbar { get; } = new MiniToolbar();
        public MenuAnimationStyle MenuAnimationStyle { get; set; }
        public bool UseLargeImagesOnMenu { get; set; }
        public ToolbarSettings MenuSettings { get; } = new ToolbarSettings();
        public Appearance Appearance { get; set; } = new Appearance();
        public int ShowFullMenusDelay { get; set; }
        public bool ShowShortcutsInToolTips { get; set; }
        public bool UseAppStyling { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public OptionSetsCollection OptionSets { get; } = new OptionSetsCollection();
        public IUIElementCreationFilter CreationFilter { get; set; }
        public int DesignerFlags { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public bool IsGlassSupported { get; set; }
        public bool AutoGenerateKeyTips { get; set; }
        public bool Visible { get { return host == null || host.Visible; } set { if (host != null) host.Visible = value; visible = value; } }
        private bool visible = true;
        private readonly System.Collections.Generic.Dictionary<Control, string> contextMenus = new System.Collections.Generic.Dictionary<Control, string>();

        /// <summary>The key of the popup menu tool that a right click on <paramref name="control"/> opens.</summary>
        public string GetContextMenuUltra(Control control) { string key; return contextMenus.TryGetValue(control, out key) ? key : null; }
        public void SetContextMenuUltra(Control control, string key)
        {
            if (!contextMenus.ContainsKey(control))
                control.MouseUp += (s, e) => { string k = GetContextMenuUltra(control); if (e.Button == MouseButtons.Right && k != null) ShowPopup(k, control, control.PointToScreen(e.Location)); };
            if (key == null) contextMenus.Remove(control); else contextMenus[control] = key;
        }

        /// <summary>Opens the popup menu tool of <paramref name="key"/> as a context menu.</summary>
        public void ShowPopup(string key) { ShowPopup(key, null, System.Windows.Forms.Control.MousePosition); }
        public void ShowPopup(string key, Control owner) { ShowPopup(key, owner, Control.MousePosition); }

        /// <summary>Whether the manager's toolbars are hidden (only its popup menus are used).</summary>
        public bool HideToolbars { get; set; }

        public void ShowPopup(string key, Control owner, Point screenPoint)
        {
            PopupMenuTool menu = Tools[key] as PopupMenuTool;
            if (menu == null) return;
            BeforeToolDropdownEventArgs args = new BeforeToolDropdownEventArgs(menu);
            OnBeforeToolDropdown(args);
            menu.OnBeforeToolDropdown(args);
            if (args.Cancel) return;
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (ToolBase sub in menu.Tools) if (sub.VisibleResolved) strip.Items.Add(BuildItem(sub));
            strip.Show(screenPoint);
        }

        /// <summary>The colours of the dock area at <paramref name="position"/>: the toolbar settings' appearance, else the control colour.</summary>
        public void ResolveDockAreaAppearance(DockedPosition position, ref AppearanceData data, ref AppearancePropFlags flags)
        {
            Appearance a = ToolbarSettings.Appearance;
            if ((flags & AppearancePropFlags.BackColor) != 0) data.BackColor = a.BackColor.IsEmpty ? SystemColors.Control : a.BackColor;
            if ((flags & AppearancePropFlags.BackColor2) != 0) data.BackColor2 = a.BackColor2.IsEmpty ? SystemColors.Control : a.BackColor2;
            if ((flags & AppearancePropFlags.ForeColor) != 0) data.ForeColor = a.ForeColor.IsEmpty ? SystemColors.ControlText : a.ForeColor;
        }

        /// <summary>The form or control the tools are shown in.</summary>
        public Control DockWithinContainer
        {
            get { return container; }
            set { container = value; Refresh(); }
        }

        public event ToolClickEventHandler ToolClick;
        public event BeforeToolDropdownEventHandler BeforeToolDropdown;
        public event BeforeRibbonTabSelectedEventHandler BeforeRibbonTabSelected;
        public event RibbonTabEventHandler AfterRibbonTabSelected;
        internal bool OnBeforeRibbonTabSelected(RibbonTab tab) { BeforeRibbonTabSelectedEventArgs e = new BeforeRibbonTabSelectedEventArgs(tab); BeforeRibbonTabSelected?.Invoke(this, e); return !e.Cancel; }
        internal void OnAfterRibbonTabSelected(RibbonTab tab) { AfterRibbonTabSelected?.Invoke(this, new RibbonTabEventArgs(tab)); }

        internal void RaiseToolClick(ToolBase tool) { OnToolClick(new ToolClickEventArgs(tool, null)); }
        protected virtual void OnToolClick(ToolClickEventArgs e) { ToolClick?.Invoke(this, e); }
        protected virtual void OnBeforeToolDropdown(BeforeToolDropdownEventArgs e) { BeforeToolDropdown?.Invoke(this, e); }

        public void BeginInit() { updating++; }
        public void EndInit() { if (--updating == 0) Refresh(); }

        /// <summary>Shows the tools anew after a change.</summary>
        public void Refresh()
        {
            if (updating > 0 || container == null || container.IsDisposed) return;
            if (host == null)
            {
                host = new UserControl { Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Visible = visible };
                container.Controls.Add(host);
                host.SendToBack();
            }
            host.SuspendLayout();
            host.Controls.Clear();
            ribbonTabs = null;
            for (int i = Toolbars.Count - 1; i >= 0; i--)
                if (Toolbars[i].Visible) host.Controls.Add(BuildStrip(Toolbars[i]));
            if (Ribbon.Visible)
            {
                ribbonTabs = new TabControl { Dock = DockStyle.Top, Height = 110 };
                foreach (RibbonTab tab in Ribbon.Tabs)
                    if (tab.Visible && (tab.ContextualTabGroup == null || tab.ContextualTabGroup.Visible)) ribbonTabs.TabPages.Add(BuildTabPage(tab));
                ribbonTabs.SelectedIndexChanged += (s, e) =>
                {
                    RibbonTab selected = ribbonTabs.SelectedTab?.Tag as RibbonTab;
                    if (selected != null && selected != Ribbon.SelectedTab) Ribbon.SelectedTab = selected;
                };
                host.Controls.Add(ribbonTabs);
                ShowSelectedTab();
            }
            host.ResumeLayout();
        }

        internal void ShowSelectedTab()
        {
            if (ribbonTabs == null) return;
            foreach (TabPage page in ribbonTabs.TabPages)
                if (page.Tag == Ribbon.SelectedTab) ribbonTabs.SelectedTab = page;
        }

        private TabPage BuildTabPage(RibbonTab tab)
        {
            TabPage page = new TabPage(tab.Caption ?? tab.Key) { Tag = tab };
            FlowLayoutPanel groups = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            foreach (RibbonGroup group in tab.Groups)
            {
                if (!group.Visible) continue;
                GroupBox box = new GroupBox { Text = group.Caption ?? group.Key, Tag = group, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                FlowLayoutPanel tools = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
                foreach (ToolBase tool in group.Tools)
                    if (tool.VisibleResolved) tools.Controls.Add(BuildButton(tool));
                box.Controls.Add(tools);
                groups.Controls.Add(box);
            }
            page.Controls.Add(groups);
            return page;
        }

        private Control BuildButton(ToolBase tool)
        {
            bool large = tool.InstanceProps != null && tool.InstanceProps.PreferredSizeOnRibbon == RibbonToolSize.Large;
            Button button = new Button
            {
                Text = tool.CaptionResolved, Tag = tool, Enabled = tool.EnabledResolved, AutoSize = true,
                Image = large ? tool.LargeImage : tool.SmallImage,
                TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText
            };
            button.Click += (s, e) => ClickTool(tool);
            return button;
        }

        private ToolStrip BuildStrip(UltraToolbar toolbar)
        {
            ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
            strip.Dock = DockStyle.Top;
            strip.Tag = toolbar;
            strip.AccessibleName = Resources.Customizer.GetString("AccessibleName_Toolbar", "Toolbar");
            foreach (ToolBase tool in toolbar.Tools)
            {
                if (!tool.VisibleResolved) continue;
                if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(BuildItem(tool));
            }
            return strip;
        }

        private ToolStripItem BuildItem(ToolBase tool)
        {
            PopupMenuTool menu = tool as PopupMenuTool;
            ToolStripItem item = menu != null ? new ToolStripMenuItem(tool.CaptionResolved) : (ToolStripItem)new ToolStripButton(tool.CaptionResolved);
            item.Tag = tool;
            item.Enabled = tool.EnabledResolved;
            item.Image = tool.SmallImage;
            item.ToolTipText = tool.SharedProps.ToolTipText;
            if (menu != null)
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)item;
                menuItem.DropDownOpening += (s, e) =>
                {
                    BeforeToolDropdownEventArgs args = new BeforeToolDropdownEventArgs(tool);
                    OnBeforeToolDropdown(args);
                    menu.OnBeforeToolDropdown(args);
                    menuItem.DropDownItems.Clear();
                    foreach (ToolBase sub in menu.Tools)
                        if (sub.VisibleResolved) menuItem.DropDownItems.Add(BuildItem(sub));
                };
                menuItem.DropDownItems.Add(new ToolStripSeparator());
            }
            else
                item.Click += (s, e) => ClickTool(tool);
            return item;
        }

        private void ClickTool(ToolBase tool)
        {
            StateButtonTool state = tool as StateButtonTool;
            if (state != null) state.Checked = !state.Checked;
            tool.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && host != null) { host.Dispose(); host = null; }
            base.Dispose(disposing);
        }
    }

    /// <summary>The area on one side of a form where toolbars dock.</summary>
    public class UltraToolbarsDockArea : Panel
    {
        private DockedPosition position;
        public UltraToolbarsManager ToolbarsManager { get; set; }
        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
                     : value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : DockStyle.None;
                if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) Height = 0; else Width = 0;
                string key = "AccessibleName_Dock" + value;
                AccessibleName = Resources.Customizer.GetString(key, "Dock " + value);
            }
        }
        public Control ControlToDockIn { get; set; }
        public int InitialResizeAreaExtent { get; set; }
    }
}
