// Stand-in for the Infragistics.Win.UltraWinListView assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinListView
{
    public enum SelectionType { Default, None, Single, Extended }
    public enum UltraListViewStyle { Details, List, Icons, Tiles, Thumbnails }
    public enum CheckBoxStyle { None, CheckBox, RadioButton }
    public enum AutoFitColumns { None, ResizeAllColumns }
    [Flags] public enum ColumnAutoSizeMode { None = 0, Header = 1, VisibleItems = 2, AllItems = 4 }

    public class UltraListViewColumnBase
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public int Width { get; set; } = 100;
    }
    public class UltraListViewMainColumn : UltraListViewColumnBase { }
    public class UltraListViewSubItemColumn : UltraListViewColumnBase
    {
        public UltraListViewSubItemColumn() { }
        public UltraListViewSubItemColumn(string key) { Key = key; }
    }

    public class UltraListViewItemSettings
    {
        public Image DefaultImage { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public bool HideSelection { get; set; } = true;
        public SelectionType SelectionType { get; set; }
    }

    public class UltraListViewDetailsSettings
    {
        public bool AllowColumnMoving { get; set; }
        public AutoFitColumns AutoFitColumns { get; set; }
        public CheckBoxStyle CheckBoxStyle { get; set; }
        public Size ColumnHeaderImageSize { get; set; }
        public bool FullRowSelect { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public Size ImageSize { get; set; }
    }

    /// <summary>The value an item shows in one sub-item column, with its own appearance.</summary>
    public class UltraListViewSubItem
    {
        internal UltraListViewSubItem(object value) { Value = value; }
        public object Value { get; }
        public Appearance Appearance { get; } = new Appearance();
    }

    /// <summary>An item's sub-items, by position or by the key of their column.</summary>
    public class UltraListViewSubItemsCollection
    {
        private readonly UltraListViewItem item;
        internal readonly List<UltraListViewSubItem> List = new List<UltraListViewSubItem>();
        internal UltraListViewSubItemsCollection(UltraListViewItem item) { this.item = item; }

        public int Count { get { return List.Count; } }
        public UltraListViewSubItem this[int index] { get { return List[index]; } }

        /// <summary>The sub-item of the owner's sub-item column with that key.</summary>
        public UltraListViewSubItem this[string columnKey]
        {
            get
            {
                int index = item.Owner == null ? -1 : item.Owner.SubItemColumns.FindIndex(c => c.Key == columnKey);
                if (index < 0 || index >= List.Count)
                    throw new ArgumentException("No sub-item in column " + columnKey, nameof(columnKey));
                return List[index];
            }
        }
    }

    /// <summary>An item: its value in the main column, one value a sub-item column, a check state.</summary>
    public class UltraListViewItem
    {
        internal readonly ListViewItem Inner;
        internal UltraListView Owner;

        public UltraListViewItem() : this(null, null) { }
        public UltraListViewItem(object value) : this(value, null) { }

        public UltraListViewItem(object value, object[] subItemValues)
        {
            Inner = new ListViewItem(Convert.ToString(value)) { Tag = this };
            SubItems = new UltraListViewSubItemsCollection(this);
            if (subItemValues != null)
                foreach (object sub in subItemValues)
                {
                    Inner.SubItems.Add(Convert.ToString(sub));
                    SubItems.List.Add(new UltraListViewSubItem(sub));
                }
            Value = value;
        }

        public object Value
        {
            get { return _Value; }
            set { _Value = value; Inner.Text = Convert.ToString(value); }
        }
        private object _Value;
        public object Tag { get; set; }
        public string Key { get; set; }
        public string Text { get { return Value == null ? string.Empty : Value.ToString(); } }
        public override string ToString() { return Text; }
        public Appearance Appearance { get; } = new Appearance();
        public Appearance SelectedAppearance { get; } = new Appearance();
        public UltraListViewSubItemsCollection SubItems { get; }
        public int Index { get { return Inner.Index; } }
        public bool Enabled { get; set; } = true;

        public CheckState CheckState
        {
            get { return Inner.Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Inner.Checked = value == CheckState.Checked; }
        }
    }

    public class ItemCheckStateChangedEventArgs : EventArgs
    {
        public ItemCheckStateChangedEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; private set; }
    }
    public delegate void ItemCheckStateChangedEventHandler(object sender, ItemCheckStateChangedEventArgs e);

    public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly UltraListView owner;
        internal UltraListViewItemsCollection(UltraListView owner) { this.owner = owner; }

        public int Count { get { return owner.Inner.Items.Count; } }
        public UltraListViewItem this[int index] { get { return (UltraListViewItem)owner.Inner.Items[index].Tag; } }
        public UltraListViewItem Add(UltraListViewItem item) { item.Owner = owner; owner.Inner.Items.Add(item.Inner); return item; }
        public UltraListViewItem Add(string key, object value) { return Add(new UltraListViewItem(value) { Key = key }); }
        public void Remove(UltraListViewItem item) { owner.Inner.Items.Remove(item.Inner); }
        /// <summary>Index of the item with that key (or, for items without a key, that text); -1 when none.</summary>
        public int IndexOf(string key)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Key != null ? this[i].Key == key : this[i].Text == key)
                    return i;
            return -1;
        }
        public void Clear() { owner.Inner.Items.Clear(); }
        public IEnumerator<UltraListViewItem> GetEnumerator()
        {
            foreach (ListViewItem item in owner.Inner.Items)
                yield return (UltraListViewItem)item.Tag;
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The items selected in the view.</summary>
    public class UltraListViewSelectedItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly UltraListView owner;
        internal UltraListViewSelectedItemsCollection(UltraListView owner) { this.owner = owner; }

        public int Count { get { return owner.Inner.SelectedItems.Count; } }
        public UltraListViewItem this[int index] { get { return (UltraListViewItem)owner.Inner.SelectedItems[index].Tag; } }
        public UltraListViewItem First { get { return Count > 0 ? this[0] : null; } }
        public void Clear() { owner.Inner.SelectedItems.Clear(); }
        public IEnumerator<UltraListViewItem> GetEnumerator()
        {
            foreach (ListViewItem item in owner.Inner.SelectedItems)
                yield return (UltraListViewItem)item.Tag;
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraListViewListSettings
    {
        public Size ImageSize { get; set; }
        public bool MultiColumn { get; set; } = true;
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; }
    }

    public class ItemDoubleClickEventArgs : ItemEventArgs
    {
        public ItemDoubleClickEventArgs(UltraListViewItem item) : base(item) { }
    }

    public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);

    public class UltraListViewSubItemColumnsCollection : List<UltraListViewSubItemColumn>
    {
        /// <summary>Adds a column with that key (and text).</summary>
        public UltraListViewSubItemColumn Add(string key)
        {
            UltraListViewSubItemColumn column = new UltraListViewSubItemColumn(key) { Text = key };
            Add(column);
            return column;
        }
    }

    /// <summary>The items whose check box is checked.</summary>
    public class UltraListViewCheckedItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly UltraListView owner;
        internal UltraListViewCheckedItemsCollection(UltraListView owner) { this.owner = owner; }

        public int Count { get { return owner.Inner.CheckedItems.Count; } }
        public UltraListViewItem this[int index] { get { return (UltraListViewItem)owner.Inner.CheckedItems[index].Tag; } }
        public IEnumerator<UltraListViewItem> GetEnumerator()
        {
            foreach (ListViewItem item in owner.Inner.CheckedItems)
                yield return (UltraListViewItem)item.Tag;
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// A list view on a Windows Forms ListView in details view: the main column and the sub-item
    /// columns as its columns, check boxes when the details settings ask for them.
    /// </summary>
    public class UltraListView : UltraControlBase, ISupportInitialize
    {
        internal readonly ListView Inner = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, HideSelection = false };
        private bool initializing;

        public UltraListView()
        {
            Items = new UltraListViewItemsCollection(this);
            SelectedItems = new UltraListViewSelectedItemsCollection(this);
            CheckedItems = new UltraListViewCheckedItemsCollection(this);
            Inner.DoubleClick += (s, e) => { OnDoubleClick(e); if (SelectedItems.First != null) ItemDoubleClick?.Invoke(this, new ItemDoubleClickEventArgs(SelectedItems.First)); };
            Inner.KeyUp += (s, e) => OnKeyUp(e);
            Inner.ItemCheck += (s, e) =>
            {
                UltraListViewItem item = (UltraListViewItem)Inner.Items[e.Index].Tag;
                if (!item.Enabled) e.NewValue = e.CurrentValue;
            };
            Inner.ItemChecked += (s, e) => ItemCheckStateChanged?.Invoke(this, new ItemCheckStateChangedEventArgs((UltraListViewItem)e.Item.Tag));
            // A disabled list shows its items greyed but readable, as the control does; Mono draws a
            // disabled ListView's main column in the control-light colour, white on white.
            Inner.OwnerDraw = true;
            Inner.DrawColumnHeader += (s, e) => e.DrawDefault = true;
            Inner.DrawItem += (s, e) => e.DrawDefault = Inner.Enabled || Inner.View != System.Windows.Forms.View.Details;
            Inner.DrawSubItem += (s, e) =>
            {
                if (Inner.Enabled) { e.DrawDefault = true; return; }
                e.DrawBackground();
                Rectangle r = e.Bounds;
                if (e.ColumnIndex == 0 && Inner.CheckBoxes)
                {
                    CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(r.X + 3, r.Y + (r.Height - 13) / 2),
                        e.Item.Checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
                    r = new Rectangle(r.X + 20, r.Y, r.Width - 20, r.Height);
                }
                TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, r, SystemColors.GrayText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            };
            Inner.ClientSizeChanged += (s, e) => FitColumns();
            Controls.Add(Inner);
        }

        public UltraListViewItemsCollection Items { get; private set; }
        public UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
        public UltraListViewCheckedItemsCollection CheckedItems { get; private set; }
        public UltraListViewListSettings ViewSettingsList { get; } = new UltraListViewListSettings();
        public ScrollBarLook ScrollBarLook { get; } = new ScrollBarLook();
        public DefaultableBoolean GroupHeadersVisible { get; set; }
        public event ItemDoubleClickEventHandler ItemDoubleClick;
        public UltraListViewMainColumn MainColumn { get; } = new UltraListViewMainColumn();
        public UltraListViewSubItemColumnsCollection SubItemColumns { get; } = new UltraListViewSubItemColumnsCollection();
        public UltraListViewItemSettings ItemSettings { get; } = new UltraListViewItemSettings();
        public UltraListViewDetailsSettings ViewSettingsDetails { get; } = new UltraListViewDetailsSettings();
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public UltraListViewStyle View
        {
            get { return Inner.View == System.Windows.Forms.View.Details ? UltraListViewStyle.Details : UltraListViewStyle.List; }
            set { Inner.View = value == UltraListViewStyle.Details ? System.Windows.Forms.View.Details : System.Windows.Forms.View.List; }
        }
        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;

        public void BeginInit() { initializing = true; }

        /// <summary>Builds the ListView's columns from the main and sub-item columns.</summary>
        public void EndInit()
        {
            if (!initializing) return;
            initializing = false;
            Inner.Columns.Clear();
            Inner.Columns.Add(MainColumn.Text ?? MainColumn.Key, MainColumn.Width);
            foreach (UltraListViewSubItemColumn column in SubItemColumns)
                Inner.Columns.Add(column.Text ?? column.Key, column.Width);
            Inner.CheckBoxes = ViewSettingsDetails.CheckBoxStyle != CheckBoxStyle.None;
            Inner.MultiSelect = ItemSettings.SelectionType == SelectionType.Extended;
            Inner.HideSelection = ItemSettings.HideSelection;
            Inner.FullRowSelect = ViewSettingsDetails.FullRowSelect;
            Inner.AllowColumnReorder = ViewSettingsDetails.AllowColumnMoving;
            FitColumns();
        }

        /// <summary>
        /// With ResizeAllColumns the columns share the list's width in the ratio of their widths,
        /// as the control does (no horizontal scroll bar).
        /// </summary>
        private void FitColumns()
        {
            if (ViewSettingsDetails.AutoFitColumns != AutoFitColumns.ResizeAllColumns || Inner.Columns.Count != SubItemColumns.Count + 1)
                return;
            int total = MainColumn.Width;
            foreach (UltraListViewSubItemColumn column in SubItemColumns)
                total += column.Width;
            int width = Inner.ClientSize.Width - 4;
            if (total <= 0 || width <= 0) return;
            Inner.Columns[0].Width = MainColumn.Width * width / total;
            for (int i = 0; i < SubItemColumns.Count; i++)
                Inner.Columns[i + 1].Width = SubItemColumns[i].Width * width / total;
        }
    }
}
