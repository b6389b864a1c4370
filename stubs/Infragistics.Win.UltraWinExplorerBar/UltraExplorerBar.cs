// Stand-in for the Infragistics.Win.UltraWinExplorerBar assembly: written from this project's
// callers, runs on plain Windows Forms under Mono.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum ItemSortType { None, Ascending, Descending }
    public enum ItemStyle { Default, Button, StateButton, Label, OutlookGroupTitle }
    public enum ScrollbarStyle { Default, None, Scrolled, Always }
    public enum UltraExplorerBarStyle { ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox, OutlookExplorerBar }
    public enum NavigationPaneExpandedState { Default, Expanded, Collapsed }
    public enum UltraExplorerBarViewStyle { Default, Standard, Office2003, Office2007, Outlook2007, XP, VisualStudio2005 }

    public class AppearancesHolder
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ActiveAppearance { get; set; } = new Appearance();
        public Appearance ActiveHeaderAppearance { get; set; } = new Appearance();
        public Appearance EditAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance SelectedAppearance { get; set; } = new Appearance();
        public Appearance SelectedHeaderAppearance { get; set; } = new Appearance();
    }

    public class Margins
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }

    public class GroupSettings
    {
        public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
        public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
        public UIElementBorderStyle BorderStyleItemArea { get; set; }
        public Margins ItemAreaInnerMargins { get; } = new Margins();
        public ItemSortType ItemSort { get; set; }
        public int MaxLines { get; set; }
        public DefaultableBoolean AllowDrag { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public DefaultableBoolean AllowItemDrop { get; set; }
        public DefaultableBoolean AllowItemUncheck { get; set; }
        public DefaultableBoolean ShowExpansionIndicator { get; set; }
        public DefaultableBoolean ShowToolTips { get; set; }
    }

    public class ItemSettings
    {
        public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
        public DefaultableBoolean UseDefaultImage { get; set; }
        public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
        public int MaxLines { get; set; }
        public ItemStyle Style { get; set; }
    }

    public class UltraExplorerBarItem
    {
        public UltraExplorerBarItem() { }
        public UltraExplorerBarItem(string key) { Key = key; }
        public string Key { get; set; }
        /// <summary>The group holding this item (set when the item is added).</summary>
        public UltraExplorerBarGroup Group { get; internal set; }
        /// <summary>Makes this item the bar's active (selected) item.</summary>
        public bool Active
        {
            get { return Group?.Owner != null && Group.Owner.ActiveItem == this; }
            set { if (Group?.Owner != null) Group.Owner.ActiveItem = value ? this : null; }
        }
        public string Text { get; set; }
        public object Tag { get; set; }
        public string ToolTipText { get; set; }
    }

    public class ItemEventArgs : System.EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; }
    }

    public delegate void ItemAddedEventHandler(object sender, ItemEventArgs e);

    public class UltraExplorerBarItemsCollection : List<UltraExplorerBarItem>
    {
        internal UltraExplorerBar Bar;
        internal UltraExplorerBarGroup Group;
        public new void Add(UltraExplorerBarItem item) { item.Group = Group; base.Add(item); Bar?.OnItemAdded(item); Bar?.ShowGroups(); }
        public new void AddRange(IEnumerable<UltraExplorerBarItem> items)
        {
            List<UltraExplorerBarItem> added = new List<UltraExplorerBarItem>(items);
            foreach (UltraExplorerBarItem item in added) item.Group = Group;
            base.AddRange(added);
            foreach (UltraExplorerBarItem item in added) Bar?.OnItemAdded(item);
            Bar?.ShowGroups();
        }
    }

    public class UltraExplorerBarGroup
    {
        private readonly UltraExplorerBarItemsCollection items = new UltraExplorerBarItemsCollection();
        public UltraExplorerBarGroup() { items.Group = this; }
        public UltraExplorerBarGroup(string key) : this() { Key = key; }
        public string Key { get; set; }
        public bool Selected { get; set; }
        /// <summary>Makes this group the bar's active group.</summary>
        public bool Active
        {
            get { return Owner != null && Owner.ActiveGroup == this; }
            set { if (Owner != null) Owner.ActiveGroup = value ? this : null; }
        }
        internal UltraExplorerBar Owner { get; private set; }
        public string Text { get; set; }
        public bool Expanded { get; set; } = true;
        public UltraExplorerBarItemsCollection Items { get { return items; } }
        internal UltraExplorerBar Bar { set { items.Bar = value; Owner = value; } }
    }

    public class UltraExplorerBarGroupsCollection : List<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar bar;
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }
        public new void Add(UltraExplorerBarGroup group) { group.Bar = bar; base.Add(group); bar.ShowGroups(); }
        public new void Clear() { base.Clear(); bar.ShowGroups(); }
    }

    /// <summary>A key and the action the bar takes on it.</summary>
    public class UltraExplorerBarKeyActionMapping
    {
        public UltraExplorerBarKeyActionMapping(Keys keyCode) { KeyCode = keyCode; }
        public Keys KeyCode { get; set; }
    }

    public class UltraExplorerBarKeyActionMappingsCollection : List<UltraExplorerBarKeyActionMapping> { }

    /// <summary>A bar of groups of items on a TreeView: a group is a top node, its items the nodes under it.</summary>
    public class UltraExplorerBar : UltraControlBase, System.ComponentModel.ISupportInitialize
    {
        private readonly TreeView view = new TreeView { Dock = DockStyle.Fill, ShowLines = false, ShowPlusMinus = false, FullRowSelect = true, ShowNodeToolTips = true };

        private UltraExplorerBarItem activeItem;

        public UltraExplorerBar()
        {
            Groups = new UltraExplorerBarGroupsCollection(this);
            Controls.Add(view);
            view.AfterSelect += delegate { ActiveItem = view.SelectedNode?.Tag as UltraExplorerBarItem; };
            view.DoubleClick += delegate { OnDoubleClick(System.EventArgs.Empty); };
            view.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                // Keys mapped to an action stay with the bar; Tab moves the focus on when it is not mapped.
                if (e.KeyCode == Keys.Tab && !KeyActionMappings.Exists(m => m.KeyCode == Keys.Tab)) SelectNextControl(this, !e.Shift, true, true, true);
            };
        }

        /// <summary>The selected item; setting it selects its node and raises ActiveItemChanged.</summary>
        public UltraExplorerBarItem ActiveItem
        {
            get { return activeItem; }
            set
            {
                if (activeItem == value) return;
                activeItem = value;
                if (value != null) ActiveGroup = value.Group;
                TreeNode node = value == null ? null : FindNode(view.Nodes, value);
                if (view.SelectedNode != node) view.SelectedNode = node;
                ActiveItemChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        public UltraExplorerBarGroup ActiveGroup { get; set; }
        public event System.EventHandler ActiveItemChanged;
        public UltraExplorerBarKeyActionMappingsCollection KeyActionMappings { get; } = new UltraExplorerBarKeyActionMappingsCollection { new UltraExplorerBarKeyActionMapping(Keys.Tab) };
        public NavigationPaneExpandedState NavigationPaneExpandedState { get; set; }
        public int NavigationMaxGroupHeaders { get; set; }
        public DefaultableBoolean AcceptsFocus { get; set; }
        public Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; set; }
        public bool ShowDefaultContextMenu { get; set; } = true;

        private static TreeNode FindNode(TreeNodeCollection nodes, UltraExplorerBarItem item)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag == item) return node;
                TreeNode found = FindNode(node.Nodes, item);
                if (found != null) return found;
            }
            return null;
        }

        public UltraExplorerBarGroupsCollection Groups { get; private set; }
        public GroupSettings GroupSettings { get; } = new GroupSettings();
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        public Margins Margins { get; } = new Margins();
        public int ColumnSpacing { get; set; }
        public int GroupSpacing { get; set; }
        public ScrollbarStyle Scrollbars { get; set; }
        public UltraExplorerBarStyle Style { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        /// <summary>Raised for each item added to a group of this bar.</summary>
        public event ItemAddedEventHandler ItemAdded;

        internal void OnItemAdded(UltraExplorerBarItem item) { ItemAdded?.Invoke(this, new ItemEventArgs(item)); }

        internal void ShowGroups()
        {
            view.BeginUpdate();
            view.Nodes.Clear();
            foreach (UltraExplorerBarGroup group in Groups)
            {
                TreeNode node = view.Nodes.Add(group.Text ?? string.Empty);
                List<UltraExplorerBarItem> items = new List<UltraExplorerBarItem>(group.Items);
                if (GroupSettings.ItemSort != ItemSortType.None) items.Sort((a, b) => string.Compare(a.Text, b.Text, System.StringComparison.CurrentCulture));
                if (GroupSettings.ItemSort == ItemSortType.Descending) items.Reverse();
                foreach (UltraExplorerBarItem item in items)
                {
                    TreeNode itemNode = node.Nodes.Add(item.Text ?? string.Empty);
                    itemNode.Tag = item;
                    itemNode.ToolTipText = item.ToolTipText ?? string.Empty;
                }
                if (group.Expanded) node.Expand();
            }
            view.EndUpdate();
        }

        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }
}
