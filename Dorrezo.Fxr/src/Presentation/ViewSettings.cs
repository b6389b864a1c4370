using System;
using System.ComponentModel;
using System.Drawing;

namespace Dorrezo.Fxr.Presentation
{
	/// <summary>
	/// Provides settings for a view, represented by a page in an fxr application <see cref="Form"/>.
	/// </summary>
	public sealed class ViewSettings : INotifyPropertyChanged
	{
		#region Contants

		/// <summary>
		/// These strings are the property names sent with PropertyChanged, and bindings listen for
		/// these exact names.
		/// </summary>
		internal const string CurrentPagePropertyName = "CurrentPage";
		internal const string PageTotalPropertyName = "PageTotal";
		internal const string NextPageExistsPropertyName = "NextPageExists";
		internal const string PreviousPageExistsPropertyName = "PreviousPageExists";
		internal const string IsFirstPagePropertyName = "IsFirstPage";
		internal const string IsLastPagePropertyName = "IsLastPage";

		#endregion

		#region Private fields

		private int _CurrentPage;
		private int _PreviousPage;
		/// <summary>
		/// The page total is fixed at construction, so a different page count needs a new instance.
		/// </summary>
		private readonly int _PagesTotal;
		private Size _PageSize = new Size();
		#endregion

		#region Initialization/Finalization logic

		/// <summary>
		/// Initializes a new instance of the <see cref="ViewSettings"/> class.
		/// </summary>
		/// <param name="currentPage">
		/// The current page of the view.
		/// </param>
		/// <param name="pagesTotal">
		/// The total number of pages available in the view.
		/// </param>
		public ViewSettings(int currentPage, int pagesTotal)
		{
			// Guard
			ThrowOnNullOrNegativePageNumber(currentPage);
			ThrowOnNullOrNegativePageNumber(pagesTotal);
			// Requires 1 <= currentPage <= pagesTotal. For example, (2, 5) is accepted, while (6,
			// 5) and (0, 5) throw ArgumentException.
			ThrowOnNumberGreaterThanPagesTotal(currentPage, pagesTotal);

			// Initialize fields
			_CurrentPage = currentPage;
			_PagesTotal = pagesTotal;
		}

		#endregion

		#region Public events

		/// <summary>
		/// Informs subscribers that a property of this <see cref="ViewSettings"/> instance has changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region Public API

		/// <summary>
		/// Returns false and changes nothing on the last page. From page 4 of 5 it moves to 5, then
		/// returns false.
		/// </summary>
		internal bool IncrementCurrentPage()
		{
			bool incrementSucceeded = NextPageExists;

			// Only increment if we can
			if (incrementSucceeded)
			{
				// Inrement
				_CurrentPage++;
				FireChanged();
			}
			
			// Call was successful?
			return incrementSucceeded;
		}

		/// <summary>
		/// Returns false and changes nothing on page 1.
		/// </summary>
		internal bool DecrementCurrentPage()
		{
			bool decrementSucceeded = PreviousPageExists;

			// Only decrement if we can
			if (decrementSucceeded)
			{
				// Decrement
				_CurrentPage--;
				FireChanged();
			}

			// Call was successful?
			return decrementSucceeded;
		}

		/// <summary>
		/// Get and sets the page number for the current view.
		/// </summary>
		/// <exception cref="ArgumentException">
		/// If a a negative number, or a number greater than <see cref="PagesTotal"/> is supplied.
		/// </exception>
		public int CurrentPage
		{
			get { return _CurrentPage; }
			internal set
			{
				// Guard
				ThrowOnNullOrNegativePageNumber(value);
				ThrowOnNumberGreaterThanPagesTotal(value, _PagesTotal);

				// Set
				_CurrentPage = value;
				// Notifications are raised even when the value is unchanged.
				FireChanged();
			}
		}

		/// <summary>
		/// Gets and sets the page number of the previous page.
		/// </summary>
		/// <exception cref="ArgumentException">
		/// If a a negative number, or a number greater than <see cref="PagesTotal"/> is supplied.
		/// </exception>
		public int PreviousPage
		{
			get { return _PreviousPage; }
			// Only the upper bound is checked, so 0 is accepted to mean no previous page. No
			// change notification is raised.
			internal set
			{
				// Guard
				ThrowOnNumberGreaterThanPagesTotal(value, _PagesTotal);

				// Set
				_PreviousPage = value;
			}
		}

		/// <summary>
		/// Gets the pages total for the current view.
		/// </summary>
		public int PagesTotal
		{
			get { return _PagesTotal; }
		}

		/// <summary>
		/// Indicates if there is a next page available.
		/// </summary>
		public bool NextPageExists
		{
			// Example: page 3 of 5 gives true, page 5 of 5 gives false.
			get { return _CurrentPage < _PagesTotal; }
		}

		/// <summary>
		/// Indicates if there is a previous page available.
		/// </summary>
		public bool PreviousPageExists
		{
			get { return !IsFirstPage; }
		}

		/// <summary>
		/// Indicates that the current page is not the first page.
		/// </summary>
		public bool CurrentPageIsNotFirstPage
		{
			get { return !IsFirstPage; }
		}

		/// <summary>
		/// Indicates that the current page is not the last page.
		/// </summary>
		public bool CurrentPageIsNotLastPage
		{
			get { return !IsLastPage; }
		}

		/// <summary>
		/// Determines if the current page is the first page.
		/// </summary>
		public bool IsFirstPage
		{
			get { return _CurrentPage == 1; }
		}

		/// <summary>
		/// Determines if the current page is the last page.
		/// </summary>
		public bool IsLastPage
		{
			get { return _CurrentPage == _PagesTotal; }
		}

		/// <summary>
		/// Provides the absolute size of the current page.
		/// </summary>
		/// <remarks>
		/// Used by view renderers to render the item in the correct canvas.
		/// </remarks>
		public Size PageSize
		{
			get { return _PageSize; }
			// Setting PageSize raises no notification.
			internal set { _PageSize = value; }
		}

		/// <summary>
		/// Notifies subscribers that all page settings may have changed.
		/// </summary>
		public void ReloadSettings()
		{
			FireChanged();
		}
		#endregion

		#region Private methods

		private void OnPropertyChanged(string propertyName)
		{
			// Subscribers?
			if (PropertyChanged != null)
			{
				// Raise event
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Always raises all these names in this order, whatever actually changed. PreviousPage and
		/// PageSize are not among them.
		/// </summary>
		private void FireChanged()
		{
			// Fire
			OnPropertyChanged(CurrentPagePropertyName);
			OnPropertyChanged(PageTotalPropertyName);
			OnPropertyChanged(NextPageExistsPropertyName);
			OnPropertyChanged(PreviousPageExistsPropertyName);
			OnPropertyChanged(IsFirstPagePropertyName);
			OnPropertyChanged(IsLastPagePropertyName);
			OnPropertyChanged("CurrentPageIsNotFirstPage");
			OnPropertyChanged("CurrentPageIsNotLastPage");
		}
		#endregion

		#region Argument validation

		/// <summary>
		/// Zero is rejected as well as negative numbers.
		/// </summary>
		private static void ThrowOnNullOrNegativePageNumber(int number)
		{
			/* Guard */
			if (number <= 0)
				throw new ArgumentException(SR.NegativePageNumberSupplied);
		}


		/// <summary>
		/// A number equal to pagesTotal is allowed.
		/// </summary>
		private static void ThrowOnNumberGreaterThanPagesTotal(int number, int pagesTotal)
		{
			/* Guard */
            if (number > pagesTotal && number != pagesTotal)
				throw new ArgumentException(SR.CurrentPageMustntBeGreaterThanPagesTotal);
		}
		#endregion
	}
}
