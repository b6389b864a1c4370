/*
 * Extends SortedListView with a read-only property that returns the Tag of the item at index 0 of
 * SelectedItems, or null when nothing is selected.
 */
using System;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Sortierbare Listview
    /// </summary>
    public class SortableListView : SortedListView
    {
        /// <summary>
        /// Wert des Tag-Properties des ausgewählten Items
        /// </summary>
        public Object SelectedItemTag
        {
            get
            {
                SelectedListViewItemCollection selectedItems = this.SelectedItems;
                // The null check guards the collection before Count is read; with several items
                // selected, only the first one's Tag is returned.
                if(selectedItems != null && selectedItems.Count > 0)
                {
                    return selectedItems[0].Tag;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
