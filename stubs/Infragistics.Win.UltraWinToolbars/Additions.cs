// Stand-in for the Infragistics.Win.UltraWinToolbars assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DropDownArrowStyle { Default, None, Standard, Segmented, SegmentedStateButton }
    public enum RibbonGroupToolLayoutDirection { Default, Horizontal, Vertical }
    public enum QuickAccessToolbarLocation { Default, AboveRibbon, BelowRibbon }
    public enum NavigationButtonStyle { Default, None, ForwardBackButtons, ForwardBackAndHomeButtons }
    public enum TextPlacement { Default, Bottom, Right }
    public enum SelectionDisplayStyle { Default, AllStates, None }
    public enum ShowGalleryItemText { Default, Always, AlwaysForPreview, Never }

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }
    public class ToolKeyEventArgs : System.Windows.Forms.KeyEventArgs
    {
        public ToolKeyEventArgs(ToolBase tool, System.Windows.Forms.Keys keyData) : base(keyData) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }
    public class RibbonTabEventArgs : EventArgs
    {
        public RibbonTabEventArgs(RibbonTab tab) { Tab = tab; }
        public RibbonTab Tab { get; private set; }
    }
    public class BeforeRibbonTabSelectedEventArgs : CancelEventArgs
    {
        public BeforeRibbonTabSelectedEventArgs(RibbonTab tab) { Tab = tab; }
        public RibbonTab Tab { get; private set; }
    }
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);
    public delegate void ToolKeyEventHandler(object sender, ToolKeyEventArgs e);
    public delegate void RibbonTabEventHandler(object sender, RibbonTabEventArgs e);
    public delegate void BeforeRibbonTabSelectedEventHandler(object sender, BeforeRibbonTabSelectedEventArgs e);

    /// <summary>State buttons of one option set: checking one unchecks the others.</summary>
    public class OptionSet : KeyedSubObjectBase
    {
        public OptionSet(string key) { Key = key; }
        public bool AllowAllUp { get; set; } = true;
    }
    public class OptionSetsCollection : KeyedList<OptionSet> { public OptionSetsCollection() : base(o => o.Key) { } }

    /// <summary>A tab group that the ribbon shows only while it is visible (tabs of one context).</summary>
    public class ContextualTabGroup : KeyedSubObjectBase
    {
        public ContextualTabGroup(string key) { Key = key; Caption = key; }
        public string Caption { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Ribbon?.Manager?.Refresh(); } }
        private bool visible;
        internal Ribbon Ribbon { get; set; }
        public Appearance CaptionAppearance { get; } = new Appearance();
        public RibbonTabItemSettings TabSettings { get; } = new RibbonTabItemSettings();
    }
    public class ContextualTabGroupsCollection : KeyedList<ContextualTabGroup>
    {
        private readonly Ribbon ribbon;
        public ContextualTabGroupsCollection() : base(g => g.Key) { }
        internal ContextualTabGroupsCollection(Ribbon ribbon) : this() { this.ribbon = ribbon; }
        public override int Add(ContextualTabGroup group) { group.Ribbon = ribbon; return base.Add(group); }
        public ContextualTabGroup Add(string key) { ContextualTabGroup g = new ContextualTabGroup(key); Add(g); return g; }
    }

    public class RibbonTabItemSettings
    {
        public Appearance Appearance { get; } = new Appearance();
        public Appearance ActiveTabAppearance { get; set; } = new Appearance();
        public DefaultableBoolean AllowDrag { get; set; }
        public DefaultableBoolean DisplayFormIcon { get; set; }
    }
    public class RibbonGroupSettings
    {
        public Appearance CollapsedAppearance { get; } = new Appearance();
    }

    /// <summary>A toolbar's settings.</summary>
    public class UltraToolbarSettings
    {
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean ShowToolTips { get; set; }
        public Appearance Appearance { get; } = new Appearance();
    }

    public class GalleryToolItemSettings
    {
        public Appearance Appearance { get; } = new Appearance();
        public TextPlacement TextPlacement { get; set; }
        public SelectionDisplayStyle SelectionDisplayStyle { get; set; }
    }

    /// <summary>An item of a gallery: a key, a title and a picture.</summary>
    public class GalleryToolItem : KeyedSubObjectBase
    {
        public GalleryToolItem(string key) { Key = key; Title = key; }
        public string Title { get; set; }
        public string ToolTipText { get; set; }
        public GalleryToolItemSettings Settings { get; } = new GalleryToolItemSettings();
    }
    public class GalleryToolItemsCollection : KeyedList<GalleryToolItem>
    {
        public GalleryToolItemsCollection() : base(i => i.Key) { }
        public GalleryToolItem Add(string key) { GalleryToolItem i = new GalleryToolItem(key); Add(i); return i; }
        public GalleryToolItem Insert(int index, string key) { GalleryToolItem i = new GalleryToolItem(key); Insert(index, i); return i; }
    }
    public class GalleryToolItemGroup : KeyedSubObjectBase
    {
        public GalleryToolItemGroup(string key) { Key = key; Text = key; }
        public string Text { get; set; }
        /// <summary>The keys of the gallery items in this group, in order.</summary>
        public List<string> Items { get; } = new List<string>();
    }
    public class GalleryToolItemGroupsCollection : KeyedList<GalleryToolItemGroup>
    {
        public GalleryToolItemGroupsCollection() : base(g => g.Key) { }
        public GalleryToolItemGroup Add(string key) { GalleryToolItemGroup g = new GalleryToolItemGroup(key); Add(g); return g; }
    }
    public class GalleryToolItemEventArgs : EventArgs
    {
        public GalleryToolItemEventArgs(PopupGalleryTool tool, GalleryToolItem item) { Tool = tool; Item = item; }
        public PopupGalleryTool Tool { get; private set; }
        public GalleryToolItem Item { get; private set; }
    }
    public delegate void GalleryToolItemEventHandler(object sender, GalleryToolItemEventArgs e);

    /// <summary>A tool that drops down its items; a click on one raises GalleryToolItemClick.</summary>
    public class PopupGalleryTool : ToolBase
    {
        public PopupGalleryTool(string key) : base(key) { }
        public GalleryToolItemsCollection Items { get; private set; } = new GalleryToolItemsCollection();
        public GalleryToolItemGroupsCollection Groups { get; private set; } = new GalleryToolItemGroupsCollection();
        public GalleryToolItemSettings ItemSettings { get; private set; } = new GalleryToolItemSettings();
        public ShowGalleryItemText ShowItemText { get; set; }
        public int MinPreviewColumns { get; set; }
        public int MaxPreviewColumns { get; set; }
        public int MinDropDownColumns { get; set; }
        public int MaxDropDownColumns { get; set; }
        public event GalleryToolItemEventHandler GalleryToolItemClick;

        /// <summary>Raises GalleryToolItemClick for <paramref name="item"/>, as a click on it does.</summary>
        internal void ClickItem(GalleryToolItem item)
        {
            PopupGalleryTool root = ToolbarsManager?.Tools[Key] as PopupGalleryTool ?? this;
            root.GalleryToolItemClick?.Invoke(root, new GalleryToolItemEventArgs(this, item));
        }
    }

    /// <summary>A tool of the task pane toolbar: its pane shows the control the tool names.</summary>
    public class TaskPaneTool : ToolBase
    {
        public TaskPaneTool(string key) : base(key) { }
        public System.Windows.Forms.Control Control { get; set; }
        public void Dispose() { Control = null; }
    }
}
