namespace Dorrezo.Evlerio.Module.KT.Search
{
    /// <summary>
    /// Holds which field a payer search is run against.
    /// </summary>
    public class KTSearchAttributes
    {
        /// <summary>
        /// Spezifies what fields are relevant to search
        /// </summary>
        private SearchType _SelectedSearch;

        /// <summary>
        /// Gets the state of the selected.
        /// </summary>
        /// <value>State of the selected.</value>
        public SearchType SelectedSearch { get { return _SelectedSearch; } set { _SelectedSearch = value; } }

        /// <summary>
        /// None means no search field is chosen. The other members name the field that a search
        /// uses.
        /// </summary>
        public enum SearchType
        {
            None,
            Name,
            VKNR,
            IK,
            CitySearchName,
            NamePrivat,
            KatasterNr,
            RegulierungsNr,
            UnternehmensNr
        }
    }
}
