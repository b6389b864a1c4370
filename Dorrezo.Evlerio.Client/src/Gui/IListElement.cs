using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Gui
{
    /// <summary>
    /// Represents list objects.
    /// </summary>
    /// <typeparam name="TItem">
    /// Type of the element tobe used in the DataSource property list.
    /// </typeparam>
    public interface IListElement<TItem> : IViewElement
    {
        /// <summary>
        /// Specifies the data source to be data bound to the list control.
        /// </summary>
        IList<TItem> DataSource
        {
            // Setting this rebinds the list to the given items.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the selected list item.
        /// </summary>
        TItem SelectedItem
        {
            // Setting this changes the selection and can raise SelectionChanged.
            get;
            set;
        }

        /// <summary>
        /// Raised when the selection of the list control changes.
        /// </summary>
        event EventHandler SelectionChanged;

        /// <summary>
        /// Raised when an item in the list control is double clicked.
        /// </summary>
        event EventHandler ItemDoubleClicked;
    }
}
