namespace Dorrezo.Evlerio.Module.Aid.Presenter
{
	/// <summary>
	/// Describes the search results view of aids list.
	/// </summary>
	internal interface IAidResultsView
	{
		/// <summary>
		/// Sets the results.
		/// </summary>
		/// <param name="results">The results.</param>
		void Set( params AidResult[] results );

		/// <summary>
		/// Gets the selected result.
		/// </summary>
		/// <returns><see cref="AidResult"/></returns>
		AidResult GetSelected();

		/// <summary>
		/// Clears this instance.
		/// </summary>
		void Clear();

		/// <summary>
		/// Removes the sortings.
		/// </summary>
		void RemoveSortings();

		/// <summary>
		/// Gets or sets the visibility of the product name.
		/// </summary>
		/// <value><c>true</c> if product name is visible; otherwise, <c>false</c>.</value>
		bool ProductNameVisible
		{
			// These visibility members are set-only; the view exposes no way to read the current
			// state back.
			set;
		}

		/// <summary>
		/// Gets or sets the visibility of the product type name.
		/// </summary>
		/// <value><c>true</c> if product type name is visible; otherwise, <c>false</c>.</value>
		bool ProductTypeNameVisible
		{
			set;
		}

		/// <summary>
		/// Gets or sets the visibility of the producer name.
		/// </summary>
		/// <value><c>true</c> if producer name is visible; otherwise, <c>false</c>.</value>
		bool ProducerNameVisible
		{
			set;
		}

		/// <summary>
		/// Gets or sets the visibility of the Id.
		/// </summary>
		/// <value><c>true</c> if id is visible; otherwise, <c>false</c>.</value>
		bool IdVisible
		{
			// Shows or hides the Id column of the results.
			set;
		}

		/// <summary>
		/// Gets or sets the visibility of the amount.
		/// </summary>
		/// <value><c>true</c> if amount is visible; otherwise, <c>false</c>.</value>
		bool AmountVisible
		{
			set;
		}

		/// <summary>
		/// Gets or sets the visibility of the taking plan.
		/// </summary>
		/// <value><c>true</c> if taking plan is visible; otherwise, <c>false</c>.</value>
		bool TakingPlanVisible
		{
			// Shows or hides the taking plan column of the results.
			set;
		}

		/// <summary>
		/// Gets or sets the visibility of the product number.
		/// </summary>
		/// <value><c>true</c> if product number is visible; otherwise, <c>false</c>.</value>
		bool ProductNumberVisible
		{
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the sort menu is enabled.
		/// </summary>
		/// <value><c>true</c> if context menu is enabled; otherwise, <c>false</c>.</value>
		bool ContextMenuEnabled
		{
			// Controls whether the sort menu can be used on the results.
			set;
		}

		/// <summary>
		/// Gets or sets the sorted by amount.
		/// </summary>
		/// <value>The sorted by amount.</value>
		bool SortedByAmount
		{
			// Set-only flag telling the view the results are ordered by amount.
			set;
		}
	}
}
