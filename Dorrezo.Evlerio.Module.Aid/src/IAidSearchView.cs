using Dorrezo.Evlerio.Module.Aid.Presenter;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Aid;

namespace Dorrezo.Evlerio.Module.Aid
{
    /// <summary>
    /// Describes the aids search.
    /// </summary>
    internal interface IAidSearchView
    {
        /// <summary>
        /// Called when aid search has completed and had results.
        /// </summary>
        /// <param name="results">The results.</param>
        void OnSearchCompleted(AidResult[] results);

        /// <summary>
        /// Called when catalog has been loaded
        /// </summary>
        /// <param name="result">The result.</param>
        void OnCatalogLoaded(GetAidsByFilterResponse result);

        /// <summary>
        /// Sorts the results of previous search query by specified search types.
        /// </summary>
        /// <param name="searchTypes">The search types.</param>
        void SortResults(params AidSearchType[] searchTypes);

        /// <summary>
        /// Shows the no search results message.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        void ShowNoSearchResultsMessage(string searchTerm);

        /// <summary>
        /// Called when [catalog node expanding].
        /// </summary>
        void OnCatalogNodeExpanding();

        /// <summary>
        /// Gets the search filter.
        /// </summary>
        AidFilter GetSearchFilter();

        /// <summary>
        /// Gets the selected aid.
        /// </summary>
        ISelectedAidLookup SelectedAid { get; }

        /// <summary>
        /// Gets the results view.
        /// </summary>
        IAidResultsView ResultsView { get; }

        /// <summary>
        /// Gets the type of the search.
        /// </summary>
        /// <value>
        /// The type of the search.
        /// </value>
        AidSearchType SearchType { get; }

        /// <summary>
        /// Gets the parent sub view key.
        /// </summary>
        /// <value>
        /// The parent sub view key.
        /// </value>
        string ParentSubViewKey { get; }
    }
}
