// Stand-in for the Infragistics.Win.UltraWinListView assembly: written from this project's
// callers, runs on plain Windows Forms under Mono. The list view shows its items in a
// System.Windows.Forms.ListView; an item carries its value and tag.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinListView
{
    public enum SelectionType { Default, None, Single, Extended }
    public enum UltraListViewStyle { Details, List, Icons, Tiles, Thumbnails }

    public class UltraListViewItem
    {
        public UltraListViewItem() { }
        public UltraListViewItem(object value) { Value = value; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public string Key { get; set; }
        public string Text { get { return Value == null ? string.Empty : Value.ToString(); } }
        public override string ToString() { return Text; }
    }

    public class UltraListViewItemsCollection : List<UltraListViewItem>
    {
        internal UltraListView View;
        public new UltraListViewItem Add(UltraListViewItem item) { base.Add(item); View?.ShowItems(); return item; }
        public UltraListViewItem Add(string key, object value) { return Add(new UltraListViewItem(value) { Key = key }); }
        public new void Clear() { base.Clear(); View?.ShowItems(); }
        public new void Remove(UltraListViewItem item) { base.Remove(item); View?.ShowItems(); }
    }

    /// <summary>The selected items; clearing it clears the selection shown.</summary>
    public class UltraListViewSelectedItemsCollection : List<UltraListViewItem>
    {
        internal UltraListView View;
        public UltraListViewItem First { get { return Count > 0 ? this[0] : null; } }
        public new void Clear() { base.Clear(); View?.ClearShownSelection(); }
    }

    public class UltraListViewItemSettings
    {
        public DefaultableBoolean AllowEdit { get; set; }
        public bool HideSelection { get; set; } = true;
        public SelectionType SelectionType { get; set; }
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

    public class UltraListView : UltraControlBase, System.ComponentModel.ISupportInitialize
    {
        private readonly ListView view = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.List, FullRowSelect = true };
        private bool showing;

        public UltraListView()
        {
            Items = new UltraListViewItemsCollection { View = this };
            SelectedItems = new UltraListViewSelectedItemsCollection { View = this };
            view.SelectedIndexChanged += (s, e) => TakeSelection();
            view.DoubleClick += (s, e) => { OnDoubleClick(e); if (SelectedItems.First != null) ItemDoubleClick?.Invoke(this, new ItemDoubleClickEventArgs(SelectedItems.First)); };
            view.KeyUp += (s, e) => OnKeyUp(e);
            Controls.Add(view);
        }

        public event ItemDoubleClickEventHandler ItemDoubleClick;

        public UltraListViewItemsCollection Items { get; }
        public UltraListViewSelectedItemsCollection SelectedItems { get; }
        public UltraListViewItemSettings ItemSettings { get; } = new UltraListViewItemSettings();
        public UltraListViewListSettings ViewSettingsList { get; } = new UltraListViewListSettings();
        public ScrollBarLook ScrollBarLook { get; } = new ScrollBarLook();
        public DefaultableBoolean GroupHeadersVisible { get; set; }

        public UltraListViewStyle View
        {
            get { return view.View == System.Windows.Forms.View.Details ? UltraListViewStyle.Details : UltraListViewStyle.List; }
            set { view.View = value == UltraListViewStyle.Details ? System.Windows.Forms.View.Details : System.Windows.Forms.View.List; }
        }

        internal void ShowItems()
        {
            showing = true;
            view.BeginUpdate();
            view.Items.Clear();
            foreach (UltraListViewItem item in Items) view.Items.Add(new ListViewItem(item.Text) { Tag = item });
            view.MultiSelect = ItemSettings.SelectionType == SelectionType.Extended;
            view.HideSelection = ItemSettings.HideSelection;
            view.EndUpdate();
            showing = false;
            TakeSelection();
        }

        internal void ClearShownSelection()
        {
            showing = true;
            view.SelectedItems.Clear();
            showing = false;
        }

        private void TakeSelection()
        {
            if (showing) return;
            List<UltraListViewItem> selected = new List<UltraListViewItem>();
            foreach (ListViewItem shown in view.SelectedItems) selected.Add((UltraListViewItem)shown.Tag);
            ((List<UltraListViewItem>)SelectedItems).Clear();
            SelectedItems.AddRange(selected);
        }

        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { ShowItems(); }
    }
}
