// Stand-in for the Infragistics.Win assembly: written from this project's callers, runs on plain
// Windows Forms under Mono.
using System;
using System.Collections.Generic;

namespace Infragistics.Win
{
    public enum ValueListSortStyle { None, Ascending, Descending }

    /// <summary>One entry of a value list: a value and the text shown for it.</summary>
    public class ValueListItem : Infragistics.Shared.SubObjectBase
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue) : this(dataValue, dataValue == null ? string.Empty : dataValue.ToString()) { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }

        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        /// <summary>The object the item stands for: the data source's list item it was made from (a bound combo sets it), else its data value.</summary>
        public object ListObject { get { return listObject ?? DataValue; } set { listObject = value; } }
        private object listObject;
        /// <summary>The list that holds the item.</summary>
        public ValueList ValueList { get; internal set; }
        public string ForceApplyResources { get; set; }
        public Appearance Appearance { get; } = new Appearance();

        public override string ToString() { return DisplayText ?? string.Empty; }
    }

    public class ValueListItemsCollection : List<ValueListItem>
    {
        public event EventHandler Changed;
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        internal ValueList Owner;
        public new ValueListItem Add(ValueListItem item) { item.ValueList = Owner; base.Add(item); OnChanged(); return item; }
        public ValueListItem Add(object dataValue) { return Add(new ValueListItem(dataValue)); }
        public ValueListItem Add(object dataValue, string displayText) { return Add(new ValueListItem(dataValue, displayText)); }
        public new void AddRange(IEnumerable<ValueListItem> items) { List<ValueListItem> added = new List<ValueListItem>(items); added.ForEach(i => i.ValueList = Owner); base.AddRange(added); OnChanged(); }
        public ValueListItem Insert(int index, object dataValue, string displayText) { var item = new ValueListItem(dataValue, displayText) { ValueList = Owner }; base.Insert(index, item); OnChanged(); return item; }
        public new void Remove(ValueListItem item) { base.Remove(item); OnChanged(); }
        public new void Clear() { base.Clear(); OnChanged(); }
    }

    /// <summary>A list a grid cell picks its value from.</summary>
    public interface IValueList
    {
        int SelectedItemIndex { get; set; }
        object GetValue(int index);
    }

    /// <summary>The items a combo or a grid cell offers.</summary>
    public class ValueList : IValueList
    {
        public ValueList() { }
        public ValueList(int key) { Key = key.ToString(); }
        public string Key { get; set; }
        public ValueListSortStyle SortStyle { get; set; }
        public ValueListDisplayStyle DisplayStyle { get; set; }
        private ValueListItemsCollection items;
        public ValueListItemsCollection ValueListItems { get { return items ?? (items = new ValueListItemsCollection { Owner = this }); } }
        /// <summary>The index of the item picked last (-1: none).</summary>
        public int SelectedItemIndex { get; set; } = -1;
        public int SelectedIndex { get { return SelectedItemIndex; } set { SelectedItemIndex = value; } }
        public object GetValue(int index) { return ValueListItems[index].DataValue; }

        /// <summary>The item holding <paramref name="dataValue"/>, or null.</summary>
        public ValueListItem FindByDataValue(object dataValue)
        {
            return ValueListItems.Find(i => Equals(i.DataValue, dataValue));
        }
    }

    public class BeforeExitEditModeEventArgs : System.ComponentModel.CancelEventArgs
    {
        public BeforeExitEditModeEventArgs(bool forceExit) { ForceExit = forceExit; }
        public bool ForceExit { get; private set; }
    }
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
    public enum ValueListDisplayStyle { Default, DisplayText, DataValue, Picture, DisplayTextAndPicture, DataValueAndPicture }

    /// <summary>The value lists of a grid's layout, by key.</summary>
    public class ValueListsCollection : List<ValueList>
    {
        public ValueList this[string key] { get { return Find(v => v.Key == key); } }
        public ValueList Add(string key) { ValueList list = new ValueList { Key = key }; Add(list); return list; }
        public bool Exists(string key) { return this[key] != null; }
    }
}
