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
    }

    public class ItemSettings
    {
        public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
        public int MaxLines { get; set; }
        public ItemStyle Style { get; set; }
    }

    public class UltraExplorerBarItem
    {
        public string Key { get; set; }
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
        public new void Add(UltraExplorerBarItem item) { base.Add(item); Bar?.OnItemAdded(item); Bar?.ShowGroups(); }
        public new void AddRange(IEnumerable<UltraExplorerBarItem> items)
        {
            List<UltraExplorerBarItem> added = new List<UltraExplorerBarItem>(items);
            base.AddRange(added);
            foreach (UltraExplorerBarItem item in added) Bar?.OnItemAdded(item);
            Bar?.ShowGroups();
        }
    }

    public class UltraExplorerBarGroup
    {
        private readonly UltraExplorerBarItemsCollection items = new UltraExplorerBarItemsCollection();
        public string Key { get; set; }
        public string Text { get; set; }
        public bool Expanded { get; set; } = true;
        public UltraExplorerBarItemsCollection Items { get { return items; } }
        internal UltraExplorerBar Bar { set { items.Bar = value; } }
    }

    public class UltraExplorerBarGroupsCollection : List<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar bar;
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }
        public new void Add(UltraExplorerBarGroup group) { group.Bar = bar; base.Add(group); bar.ShowGroups(); }
        public new void Clear() { base.Clear(); bar.ShowGroups(); }
    }

    /// <summary>A bar of groups of items on a TreeView: a group is a top node, its items the nodes under it.</summary>
    public class UltraExplorerBar : UltraControlBase, System.ComponentModel.ISupportInitialize
    {
        private readonly TreeView view = new TreeView { Dock = DockStyle.Fill, ShowLines = false, ShowPlusMinus = false, FullRowSelect = true, ShowNodeToolTips = true };

        public UltraExplorerBar() { Groups = new UltraExplorerBarGroupsCollection(this); Controls.Add(view); }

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
