using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls
{
    /// <summary>
    /// Strongly typed list of DatenannahmestelleSelectionDataItems.
    /// </summary>
    public class DatenannahmestelleSelectionDataList : List<DatenannahmestelleSelectionDataItem>
    {
        public DatenannahmestelleSelectionDataList()
        { }

        /// <summary>
        /// Returns a List of the selected items
        /// </summary>
        /// <returns></returns>
        public DatenannahmestelleSelectionDataList GetSelectedItems()
        {
            // The returned list is new but holds the same item objects. Unchecking an item in the
            // filtered grid therefore changes the item in the full list too.
            DatenannahmestelleSelectionDataList selectedItem = new DatenannahmestelleSelectionDataList();
            // An empty list, or one with nothing selected, yields an empty result.
            selectedItem.AddRange(FindAll(item => item.ItemSelected));
            return selectedItem;
        }
    }

}
