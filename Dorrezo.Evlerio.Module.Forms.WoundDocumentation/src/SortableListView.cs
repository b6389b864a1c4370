using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    using Dorrezo.Evlerio.Client.UI;

    /// <summary>
    /// Sorted list view that gives access to the tag of the selected item.
    /// </summary>
    public class SortableListView : Dorrezo.Evlerio.Client.UI.SortedListView
    {
        /// <summary>
        /// Gets the selected item tag.
        /// </summary>
        /// <value>The selected item tag.</value>
        public object SelectedItemTag
        {
            get
            {
                ListView.SelectedListViewItemCollection selectedItems = this.SelectedItems;

                // With no selection this returns null, so callers must test for null before
                // casting the tag.
                if(selectedItems == null || selectedItems.Count == 0)
                {
                    return null;
                }

                // MultiSelect may allow several items; only the first selected tag is returned.
                return selectedItems[0].Tag;
            }
        }
    }
}
