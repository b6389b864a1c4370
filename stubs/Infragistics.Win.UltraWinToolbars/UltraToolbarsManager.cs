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
        private bool shown = true;
        private ToolBase selected;
        private DockedPosition side = DockedPosition.Right;
        /// <summary>The dock area the pane shows in.</summary>
        internal UltraToolbarsDockArea Area;
        /// <summary>Whether the pane shows, in the manager's dock area on its side.</summary>
        public new bool Visible { get { return shown; } set { shown = base.Visible = value; Manager?.ShowTaskPane(this); } }
        public new DockedPosition DockedPosition { get { return side; } set { side = base.DockedPosition = value; Manager?.ShowTaskPane(this); } }
        /// <summary>The tool whose pane the toolbar shows.</summary>
        public ToolBase SelectedTaskPaneTool { get { return selected; } set { selected = value; Manager?.ShowTaskPane(this); } }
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
        // A change waits for the rebuild that shows it: one rebuild shows a batch of changes.
        private bool dirty;
        // Counts the rebuilds: a control of an earlier build stops following its tool's state.
        private int generation;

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

        public void ShowPopup(string key, Control owner, Point screenPoint) { Popup(key, screenPoint); }

        /// <summary>Opens the popup menu tool of <paramref name="key"/> at <paramref name="screenPoint"/>: the menu shown, or null.</summary>
        private ContextMenuStrip openPopup;

        private ContextMenuStrip Popup(string key, Point screenPoint)
        {
            PopupMenuTool menu = Tools[key] as PopupMenuTool;
            if (menu == null) return null;
            BeforeToolDropdownEventArgs args = new BeforeToolDropdownEventArgs(menu);
            OnBeforeToolDropdown(args);
            menu.OnBeforeToolDropdown(args);
            if (args.Cancel) return null;
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (ToolBase sub in menu.Tools) if (sub.VisibleResolved) strip.Items.Add(BuildItem(sub));
            // One popup menu is open at a time: a control given a context menu that also shows it from its
            // own event would leave the first one open (and painted) under a dialog its tool opens.
            if (openPopup != null && !openPopup.IsDisposed) openPopup.Close();
            openPopup = strip;
            strip.Show(screenPoint);
            return strip;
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

        /// <summary>
        /// Shows the tools anew after a change: the first time at once, then once for all the changes
        /// of a turn of the message loop, and before the tools have a window when it is made.
        /// </summary>
        public void Refresh()
        {
            if (updating > 0 || container == null || container.IsDisposed || dirty) return;
            dirty = true;
            if (host == null)
            {
                host = new UserControl { Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Visible = visible };
                host.HandleCreated += (s, e) => Rebuild();
                container.Controls.Add(host);
                host.SendToBack();
                Rebuild();
            }
            else if (host.IsHandleCreated)
                host.BeginInvoke((Action) Rebuild);
        }

        private void Rebuild()
        {
            if (!dirty) return;
            dirty = false;
            if (updating > 0 || host == null || host.IsDisposed || container.IsDisposed) return;
            host.SuspendLayout();
            host.Controls.Clear();
            generation++;
            ribbonTabs = null;
            for (int i = Toolbars.Count - 1; i >= 0; i--)
                if (Toolbars[i].Visible && !(Toolbars[i] is UltraTaskPaneToolbar)) host.Controls.Add(BuildStrip(Toolbars[i]));
            if (Ribbon.Visible)
            {
                // A selected tab that is hidden (its contextual group hidden) gives the selection to the first tab shown, its
                // selection raised, as the ribbon does (098's UITab then moves its shared groups there); this build shows what its
                // handlers change, so the rebuild they ask for is dropped.
                RibbonTab first = Array.Find(Ribbon.Tabs.All, Shown);
                if (first != null && !Shown(Ribbon.SelectedTab)) { Ribbon.SelectedTab = first; dirty = false; }
                ribbonTabs = new TabControl { Dock = DockStyle.Top, Height = 110 };
                foreach (RibbonTab tab in Ribbon.Tabs)
                    if (Shown(tab)) ribbonTabs.TabPages.Add(BuildTabPage(tab));
                ribbonTabs.SelectedIndexChanged += (s, e) =>
                {
                    // Mono lays out a tab page's groups only when it is sized: the page shown is laid out now.
                    ribbonTabs.SelectedTab?.PerformLayout();
                    RibbonTab selected = ribbonTabs.SelectedTab?.Tag as RibbonTab;
                    if (selected != null && selected != Ribbon.SelectedTab) Ribbon.SelectedTab = selected;
                };
                // The selected tab is set before the tabs have a window: Mono's TabControl takes the focus when its
                // tab is set, and a rebuild (a page's Speichern enabled as it is typed in) took it from the field.
                ShowSelectedTab();
                host.Controls.Add(ribbonTabs);
                // The quick access tools (099's Drucken with its preview, Abbrechen) in a strip above the tabs.
                ToolStrip quick = new ToolStrip { Dock = DockStyle.Top, Visible = Ribbon.QuickAccessToolbar.Visible };
                // The application menu (the tools of its left, then its right area) drops from a button at the strip's start.
                ToolStripDropDownButton appMenu = new ToolStripDropDownButton(Resources.Customizer.GetString("ApplicationMenu", "Men\u00FC"), Ribbon.ApplicationMenuButtonImage) { ToolTipText = Ribbon.ApplicationMenu.ToolTipText };
                foreach (ApplicationMenuArea area in new[] { Ribbon.ApplicationMenu.ToolAreaLeft, Ribbon.ApplicationMenu.ToolAreaRight })
                {
                    bool areaStarts = true;
                    foreach (ToolBase tool in area.Tools)
                    {
                        if (!tool.VisibleResolved) continue;
                        if (areaStarts && appMenu.DropDownItems.Count > 0) appMenu.DropDownItems.Add(new ToolStripSeparator());
                        areaStarts = false;
                        ToolBase clicked = tool;
                        ToolStripMenuItem item = new ToolStripMenuItem(tool.CaptionResolved, tool.SmallImage) { Tag = tool, Enabled = tool.EnabledResolved, ToolTipText = tool.SharedProps.ToolTipText };
                        item.Click += (s, e) => ClickTool(clicked);
                        appMenu.DropDownItems.Add(item);
                    }
                }
                if (appMenu.DropDownItems.Count > 0) quick.Items.Add(appMenu);
                foreach (ToolBase tool in Ribbon.QuickAccessToolbar.Tools)
                    if (tool.VisibleResolved) quick.Items.Add(BuildItem(tool));
                if (quick.Items.Count > 0) host.Controls.Add(quick);
            }
            host.ResumeLayout();
        }

        internal readonly System.Collections.Generic.List<UltraToolbarsDockArea> DockAreas = new System.Collections.Generic.List<UltraToolbarsDockArea>();

        /// <summary>Shows the task pane toolbar's selected (else last) tool's control in the dock area on its side, DockedContentExtent (at least 256 px) wide.</summary>
        internal void ShowTaskPane(UltraTaskPaneToolbar toolbar)
        {
            TaskPaneTool tool = (toolbar.SelectedTaskPaneTool ?? (toolbar.Tools.Count > 0 ? toolbar.Tools[toolbar.Tools.Count - 1] : null)) as TaskPaneTool;
            if (tool != null && Tools.Exists(tool.Key)) tool = Tools[tool.Key] as TaskPaneTool;
            Control pane = toolbar.Visible ? tool?.Control : null;
            UltraToolbarsDockArea area = pane == null ? null : DockAreas.Find(a => a.DockedPosition == toolbar.DockedPosition && !a.IsDisposed);
            if (toolbar.Area != null && toolbar.Area != area) { toolbar.Area.Controls.Clear(); toolbar.Area.Width = 0; }
            toolbar.Area = area;
            if (area == null) return;
            if (!area.Controls.Contains(pane)) { area.Controls.Clear(); pane.Dock = DockStyle.Fill; area.Controls.Add(pane); }
            area.Width = Math.Max(256, toolbar.DockedContentExtent);
        }

        /// <summary>Whether the ribbon shows <paramref name="tab"/>: it is visible, and so is its contextual group if it has one.</summary>
        private static bool Shown(RibbonTab tab) { return tab.Visible && (tab.ContextualTabGroup == null || tab.ContextualTabGroup.Visible); }

        internal void ShowSelectedTab()
        {
            if (ribbonTabs == null) return;
            foreach (TabPage page in ribbonTabs.TabPages)
                if (page.Tag == Ribbon.SelectedTab) ribbonTabs.SelectedTab = page;
        }

        private TabPage BuildTabPage(RibbonTab tab)
        {
            TabPage page = new TabPage(tab.Caption ?? tab.Key) { Tag = tab };
            // Groups beyond the window's width are scrolled to.
            FlowLayoutPanel groups = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
            foreach (RibbonGroup group in tab.Groups)
            {
                if (!group.Visible) continue;
                GroupBox box = new GroupBox { Text = group.Caption ?? group.Key, Tag = group };
                FlowLayoutPanel tools = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
                foreach (ToolBase tool in group.Tools)
                    if (tool.VisibleResolved) tools.Controls.Add(BuildToolControl(tool));
                // The group's dialog box launcher (the visible tool its DialogBoxLauncherKey names): a small button at its end.
                ToolBase launcher = group.DialogBoxLauncherKey != null && Tools.Exists(group.DialogBoxLauncherKey) ? Tools[group.DialogBoxLauncherKey] : null;
                if (launcher != null && launcher.VisibleResolved)
                {
                    Button launch = BuildButton(launcher);
                    launch.Text = "\u2198";
                    launch.Image = null;
                    launch.AutoSize = false;
                    launch.Size = new Size(24, 24);
                    tools.Controls.Add(launch);
                }
                box.Controls.Add(tools);
                // The box holds its tools and its caption (a GroupBox sizes itself to 200 px under Mono).
                Rectangle room = box.DisplayRectangle;
                tools.Location = room.Location;
                Size inner = tools.GetPreferredSize(Size.Empty);
                box.Size = new Size(Math.Max(inner.Width, TextRenderer.MeasureText(box.Text, box.Font).Width + 12) + box.Width - room.Width,
                    inner.Height + box.Height - room.Height);
                groups.Controls.Add(box);
            }
            page.Controls.Add(groups);
            return page;
        }

        /// <summary>
        /// The control of a tool in a ribbon group: a text box for a TextBoxTool, a drop-down list for
        /// a ComboBoxTool, a button that drops its tools for a PopupMenuTool (a segmented one: a
        /// button that clicks the tool beside an arrow that drops them), a toggle button for a
        /// StateButtonTool, else a button.
        /// </summary>
        private Control BuildToolControl(ToolBase tool)
        {
            TextBoxTool textTool = tool as TextBoxTool;
            if (textTool != null) return WithCaption(tool, BuildTextBox(textTool));
            ComboBoxTool comboTool = tool as ComboBoxTool;
            if (comboTool != null) return WithCaption(tool, BuildComboBox(comboTool));
            PopupMenuTool menu = tool as PopupMenuTool;
            if (menu != null) return BuildMenuButton(menu);
            StateButtonTool state = tool as StateButtonTool;
            if (state != null) return BuildStateButton(state);
            return BuildButton(tool);
        }

        /// <summary>Runs <paramref name="update"/> on each change of a tool until the tools are built anew.</summary>
        private void Follow(Action<Action> subscribe, Action<Action> unsubscribe, Action update)
        {
            int built = generation;
            Action handler = null;
            handler = () => { if (built != generation) unsubscribe(handler); else update(); };
            subscribe(handler);
        }

        /// <summary>An editor tool with its own caption shows the caption before it.</summary>
        private static Control WithCaption(ToolBase tool, Control editor)
        {
            string caption = tool.InstanceProps?.Caption ?? tool.SharedProps.Caption;
            if (string.IsNullOrEmpty(caption) || caption == tool.Key) return editor;
            FlowLayoutPanel pair = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty };
            pair.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left, TextAlign = ContentAlignment.MiddleLeft });
            pair.Controls.Add(editor);
            return pair;
        }

        private static int EditorWidth(ToolBase tool, int otherwise)
        {
            return tool.SharedProps.Width > 0 ? tool.SharedProps.Width : Math.Max(tool.SharedProps.MinWidth, otherwise);
        }

        private Control BuildTextBox(TextBoxTool tool)
        {
            TextBox box = new TextBox { Text = tool.Text ?? string.Empty, Tag = tool, Enabled = tool.EnabledResolved, Width = EditorWidth(tool, 150) };
            if (tool.MaxLength > 0) box.MaxLength = tool.MaxLength;
            box.TextChanged += (s, e) => tool.Text = box.Text;
            box.KeyDown += (s, e) => tool.OnToolKeyDown(e.KeyData);
            // Enter runs the tool's command, not the form's accept button.
            box.PreviewKeyDown += (s, e) => { if (e.KeyCode == Keys.Return) e.IsInputKey = true; };
            TextBoxTool root = tool.Root as TextBoxTool ?? tool;
            Follow(h => root.TextChanged += h, h => root.TextChanged -= h, () => { if (box.Text != (tool.Text ?? string.Empty)) box.Text = tool.Text ?? string.Empty; });
            return box;
        }

        private Control BuildComboBox(ComboBoxTool tool)
        {
            ComboBox list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Tag = tool, Enabled = tool.EnabledResolved, Width = tool.WidthResolved };
            bool filling = false;
            Action fill = () =>
            {
                filling = true;
                list.BeginUpdate();
                list.Items.Clear();
                foreach (ValueListItem item in tool.ValueList.ValueListItems) list.Items.Add(item);
                list.SelectedIndex = tool.SelectedIndex;
                list.EndUpdate();
                filling = false;
            };
            fill();
            list.DropDown += (s, e) => fill();
            list.SelectionChangeCommitted += (s, e) => { if (!filling) tool.SelectedItem = list.SelectedItem as ValueListItem; };
            ComboBoxTool root = tool.Root as ComboBoxTool ?? tool;
            Follow(h => root.ValueShown += h, h => root.ValueShown -= h, fill);
            EventHandler itemsChanged = null;
            Follow(h => tool.ValueList.ValueListItems.Changed += itemsChanged = (s, e) => h(), h => tool.ValueList.ValueListItems.Changed -= itemsChanged, fill);
            return list;
        }

        private Control BuildStateButton(StateButtonTool tool)
        {
            CheckBox button = new CheckBox
            {
                Appearance = System.Windows.Forms.Appearance.Button, AutoCheck = false, AutoSize = true, Checked = tool.Checked,
                Text = tool.CaptionResolved, Tag = tool, Enabled = tool.EnabledResolved, Image = tool.SmallImage,
                TextImageRelation = TextImageRelation.ImageBeforeText
            };
            button.Click += (s, e) => ClickTool(tool);
            StateButtonTool root = tool.Root as StateButtonTool ?? tool;
            Follow(h => root.CheckedChanged += h, h => root.CheckedChanged -= h, () => button.Checked = tool.Checked);
            return button;
        }

        private Control BuildMenuButton(PopupMenuTool menu)
        {
            Button button = null;
            if (menu.DropDownArrowStyle != DropDownArrowStyle.Segmented && menu.DropDownArrowStyle != DropDownArrowStyle.SegmentedStateButton)
            {
                button = BuildButton(menu, () => DropMenu(menu, button));
                button.Text += " \u25BE";
                return button;
            }
            button = BuildButton(menu, () => ClickTool(menu));
            Button arrow = new Button { Text = "\u25BE", Tag = menu, Enabled = menu.EnabledResolved, Width = 22, Margin = new Padding(0, 3, 3, 3) };
            arrow.Click += (s, e) => DropMenu(menu, arrow);
            button.Margin = new Padding(3, 3, 0, 3);
            FlowLayoutPanel split = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Tag = menu };
            split.Controls.Add(button);
            split.Controls.Add(arrow);
            arrow.Height = button.PreferredSize.Height;
            return split;
        }

        /// <summary>Drops a menu's tools below <paramref name="owner"/>, as the toolbars' menus do.</summary>
        private void DropMenu(PopupMenuTool menu, Control owner)
        {
            ContextMenuStrip strip = Popup(menu.Key, owner.PointToScreen(new Point(0, owner.Height)));
            // The button keeps the menu it dropped last (a right click shows it again).
            if (strip != null) { owner.ContextMenuStrip?.Dispose(); owner.ContextMenuStrip = strip; }
        }

        private Button BuildButton(ToolBase tool) { return BuildButton(tool, () => ClickTool(tool)); }

        private Button BuildButton(ToolBase tool, Action click)
        {
            bool large = tool.InstanceProps != null && tool.InstanceProps.PreferredSizeOnRibbon == RibbonToolSize.Large;
            Button button = new Button
            {
                Text = tool.CaptionResolved, Tag = tool, Enabled = tool.EnabledResolved, AutoSize = true,
                Image = large ? tool.LargeImage : tool.SmallImage,
                TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText
            };
            button.Click += (s, e) => click();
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
            // A segmented menu (099's Drucken) is a split button: its button runs the menu's own command, its arrow drops the list.
            bool segmented = menu != null && (menu.DropDownArrowStyle == DropDownArrowStyle.Segmented || menu.DropDownArrowStyle == DropDownArrowStyle.SegmentedStateButton);
            ToolStripItem item = segmented ? new ToolStripSplitButton(tool.CaptionResolved)
                : menu != null ? new ToolStripMenuItem(tool.CaptionResolved) : (ToolStripItem)new ToolStripButton(tool.CaptionResolved);
            item.Tag = tool;
            item.Enabled = tool.EnabledResolved;
            item.Image = tool.SmallImage;
            item.ToolTipText = tool.SharedProps.ToolTipText;
            if (menu != null)
            {
                ToolStripDropDownItem menuItem = (ToolStripDropDownItem)item;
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
                if (segmented)
                    ((ToolStripSplitButton)item).ButtonClick += (s, e) => ClickTool(tool);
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
        private UltraToolbarsManager manager;
        public UltraToolbarsManager ToolbarsManager { get { return manager; } set { manager = value; value?.DockAreas.Add(this); } }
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
