using System;
using System.Collections.Generic;

namespace Dorrezo.Fxr.Common.Ui
{
	/// <summary>
	/// Common interface of list elements.
	/// </summary>
	public interface IListElement<TItem> : IViewElement
	{
		/// <summary>
		/// Items shown by the list.
		/// </summary>
		IList<TItem> DataSource { get; set; }

		/// <summary>
		/// The selected item.
		/// </summary>
		TItem SelectedItem { get; set; }

		/// <summary>
		/// Raised when an item has been double clicked.
		/// </summary>
		event EventHandler ItemDoubleClicked;

		/// <summary>
		/// Raised when the selection has changed.
		/// </summary>
		event EventHandler SelectionChanged;
	}
}
