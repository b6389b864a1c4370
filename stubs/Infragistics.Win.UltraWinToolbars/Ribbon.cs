// Stand-in for the Infragistics.Win.UltraWinToolbars assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>A group of tools on a ribbon tab.</summary>
    public class RibbonGroup : KeyedSubObjectBase
    {
        internal RibbonGroup(string key, string caption, Func<UltraToolbarsManager> manager)
        {
            Key = key; Caption = caption; Tools = new ToolsCollection(manager);
        }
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
            RibbonGroup g = new RibbonGroup(key, caption, () => tab.Ribbon?.Manager) { Tab = tab };
            Add(g);
            return g;
        }
        protected override void OnChanged() { tab.Ribbon?.Manager?.Refresh(); }
    }

    /// <summary>A tab of the ribbon; holds groups.</summary>
    public class RibbonTab : KeyedSubObjectBase
    {
        internal RibbonTab(string key, string caption, Ribbon ribbon) { Key = key; Caption = caption; Ribbon = ribbon; Groups = new RibbonGroupCollection(this); }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonGroupCollection Groups { get; private set; }
        public Ribbon Ribbon { get; private set; }
        public string KeyTip { get; set; }
    }

    public class RibbonTabCollection : KeyedList<RibbonTab>
    {
        private readonly Ribbon ribbon;
        internal RibbonTabCollection(Ribbon ribbon) : base(t => t.Key) { this.ribbon = ribbon; }
        public RibbonTab Add(string key) { return Add(key, key); }
        public RibbonTab Add(string key, string caption) { RibbonTab t = new RibbonTab(key, caption, ribbon); Add(t); return t; }
        protected override void OnChanged() { ribbon.Manager?.Refresh(); }
    }

    /// <summary>The tools shown above or beside the ribbon tabs.</summary>
    public class QuickAccessToolbar
    {
        internal QuickAccessToolbar(Func<UltraToolbarsManager> manager) { Tools = new ToolsCollection(manager); }
        public ToolsCollection Tools { get; private set; }
        public bool Visible { get; set; } = true;
    }

    public class ApplicationMenuArea
    {
        internal ApplicationMenuArea(Func<UltraToolbarsManager> manager) { Tools = new ToolsCollection(manager); }
        public ToolsCollection Tools { get; private set; }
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
            QuickAccessToolbar = new QuickAccessToolbar(() => Manager);
            ApplicationMenu = new ApplicationMenu(() => Manager);
        }

        internal UltraToolbarsManager Manager { get; private set; }
        public RibbonTabCollection Tabs { get; private set; }
        public QuickAccessToolbar QuickAccessToolbar { get; private set; }
        public ApplicationMenu ApplicationMenu { get; private set; }
        public string Caption { get; set; }
        public bool IsMinimized { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Manager.Refresh(); } }

        public RibbonTab SelectedTab
        {
            get { return selectedTab ?? (Tabs.Count > 0 ? Tabs[0] : null); }
            set { selectedTab = value; Manager.ShowSelectedTab(); }
        }
    }
}
