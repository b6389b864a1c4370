using System;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls
{
    /// <summary>
    /// Item that can be displayed and selected in the selection control.
    /// </summary>
    public class DatenannahmestelleSelectionDataItem
    {
        /// <summary>
        /// DisplayText, Id and ItemSelected must keep these names, because the grid's designer
        /// columns bind to them by name. ItemSelected is shown as the checkbox column, and Id is
        /// hidden.
        /// </summary>
        public DatenannahmestelleSelectionDataItem()
        { }

        /// <summary>
        /// Text to be displayed.
        /// </summary>
        public string DisplayText
        { get; set; }

        /// <summary>
        /// Id of the item
        /// </summary>
        public Object Id
        { get; set; }

        /// <summary>
        /// Indicates whether this item should be used
        /// </summary>
        public bool ItemSelected
        { get; set; }
    }
}
