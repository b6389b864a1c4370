// Stand-in for the Infragistics.Win.UltraWinToolbars assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>A group of tools on a ribbon tab.</summary>
    public class RibbonGroup : KeyedSubObjectBase
    {
        public RibbonGroup(string key) : this(key, key) { }
        internal RibbonGroup(string key, string caption) { Key = key; Caption = caption; Tools = new ToolsCollection(() => Tab?.Ribbon?.Manager); }
        public Ribbon Ribbon { get { return Tab?.Ribbon; } }
        public RibbonGroupToolLayoutDirection LayoutDirection { get; set; }
        public string KeyTip { get; set; }
        public string DialogBoxLauncherKey { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public ToolsCollection Tools { get; private set; }
        public RibbonTab Tab { get; internal set; }
    }

    public class RibbonGroupCollection : KeyedList<RibbonGroup>
    {
        private readonly RibbonTab tab;
        internal RibbonGroupCollection(RibbonTab tab) : base(g => g.Key) { this.tab = tab; }
        public RibbonGroup Add(string key) { return Add(key, key); }
        public RibbonGroup Add(string key, string caption)
        {
            RibbonGroup g = new RibbonGroup(key, caption);
            Add(g);
            return g;
        }
        public override int Add(RibbonGroup group) { group.Tab = tab; return base.Add(group); }
        protected override void OnChanged() { tab.Ribbon?.Manager?.Refresh(); }
    }

    /// <summary>A tab of the ribbon; holds groups.</summary>
    public class RibbonTab : KeyedSubObjectBase
    {
        public RibbonTab(string key) : this(key, key, null) { }
        internal RibbonTab(string key, string caption, Ribbon ribbon) { Key = key; Caption = caption; Ribbon = ribbon; Groups = new RibbonGroupCollection(this); }
        public string ContextualTabGroupKey { get; set; }
        public ContextualTabGroup ContextualTabGroup
        {
            get { return ContextualTabGroupKey == null || Ribbon == null ? null : Ribbon.ContextualTabGroups[ContextualTabGroupKey]; }
            set { ContextualTabGroupKey = value?.Key; }
        }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonGroupCollection Groups { get; private set; }
        public Ribbon Ribbon { get; internal set; }
        public string KeyTip { get; set; }
    }

    public class RibbonTabCollection : KeyedList<RibbonTab>
    {
        private readonly Ribbon ribbon;
        internal RibbonTabCollection(Ribbon ribbon) : base(t => t.Key) { this.ribbon = ribbon; }
        public RibbonTab Add(string key) { return Add(key, key); }
        public RibbonTab Add(string key, string caption) { RibbonTab t = new RibbonTab(key, caption, ribbon); Add(t); return t; }
        public override int Add(RibbonTab tab) { tab.Ribbon = ribbon; return base.Add(tab); }
        protected override void OnChanged() { ribbon.Manager?.Refresh(); }
    }

    /// <summary>The tools shown above or beside the ribbon tabs.</summary>
    public class QuickAccessToolbar
    {
        internal QuickAccessToolbar(Func<UltraToolbarsManager> manager) { Tools = new ToolsCollection(manager); }
        public ToolsCollection Tools { get; private set; }
        public bool Visible { get; set; } = true;
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        private QuickAccessToolbarLocation location;
        public QuickAccessToolbarLocation Location { get { return location; } set { location = value; SubObjectPropChanged?.Invoke(new PropChangeInfo(this, PropertyIds.Location, null)); } }
        public event SubObjectPropChangeEventHandler SubObjectPropChanged;
    }

    /// <summary>The tools shown at the right of the ribbon's tab row.</summary>
    public class RibbonTabItemToolbar
    {
        internal RibbonTabItemToolbar(Func<UltraToolbarsManager> manager) { Tools = new ToolsCollection(manager); }
        public ToolsCollection Tools { get; private set; }
    }

    public class ApplicationMenuArea
    {
        internal ApplicationMenuArea(Func<UltraToolbarsManager> manager) { Tools = new ToolsCollection(manager); }
        public ToolsCollection Tools { get; private set; }
        /// <summary>The designer's name for the area's own tools.</summary>
        public ToolsCollection NonInheritedTools { get { return Tools; } }
    }

    public class ApplicationMenu
    {
        internal ApplicationMenu(Func<UltraToolbarsManager> manager)
        {
            ToolAreaLeft = new ApplicationMenuArea(manager);
            ToolAreaRight = new ApplicationMenuArea(manager);
        }
        public ApplicationMenuArea ToolAreaLeft { get; private set; }
        public ApplicationMenuArea ToolAreaRight { get; private set; }
        public string ToolTipText { get; set; }
    }

    /// <summary>The ribbon of a toolbars manager: tabs of groups of tools.</summary>
    public class Ribbon
    {
        private RibbonTab selectedTab;
        private bool visible;

        internal Ribbon(UltraToolbarsManager manager)
        {
            Manager = manager;
            Tabs = new RibbonTabCollection(this);
            ContextualTabGroups = new ContextualTabGroupsCollection(this);
            QuickAccessToolbar = new QuickAccessToolbar(() => Manager);
            ApplicationMenu = new ApplicationMenu(() => Manager);
            TabItemToolbar = new RibbonTabItemToolbar(() => Manager);
        }

        public UltraToolbarsManager ToolbarsManager { get { return Manager; } }
        public ContextualTabGroupsCollection ContextualTabGroups { get; private set; }
        public RibbonTabItemSettings TabSettings { get; } = new RibbonTabItemSettings();
        public RibbonGroupSettings GroupSettings { get; } = new RibbonGroupSettings();
        public RibbonTabItemToolbar TabItemToolbar { get; private set; }
        public System.Drawing.Image ApplicationMenuButtonImage { get; set; }

        internal UltraToolbarsManager Manager { get; private set; }
        public RibbonTabCollection Tabs { get; private set; }
        /// <summary>The designer's name for the ribbon's own tabs.</summary>
        public RibbonTabCollection NonInheritedRibbonTabs { get { return Tabs; } }
        public QuickAccessToolbar QuickAccessToolbar { get; private set; }
        public ApplicationMenu ApplicationMenu { get; private set; }
        public string Caption { get; set; }
        public bool IsMinimized { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Manager.Refresh(); } }

        public RibbonTab SelectedTab
        {
            get { return selectedTab ?? (Tabs.Count > 0 ? Tabs[0] : null); }
            set
            {
                if (value == selectedTab || !Manager.OnBeforeRibbonTabSelected(value)) { Manager.ShowSelectedTab(); return; }
                selectedTab = value;
                Manager.ShowSelectedTab();
                Manager.OnAfterRibbonTabSelected(value);
            }
        }
    }
}
