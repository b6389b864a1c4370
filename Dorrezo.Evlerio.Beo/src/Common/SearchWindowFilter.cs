using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Common
{
    [Serializable]
    public partial class SearchWindowFilter
    {
        public SearchWindowFilter() { }
        /// <summary>A search for the insurers valid on the given date.</summary>
        public SearchWindowFilter(System.DateTime forDate) { ForDate = forDate; }
        /// <summary>A search for the insurers valid on the given date, in edit mode or not, for valid results only or not.</summary>
        public SearchWindowFilter(System.DateTime forDate, bool editMode, bool onlyValidResults) : this(forDate)
        {
            EditMode = editMode;
            OnlyValidResults = onlyValidResults;
        }
        /// <summary>A search of the given kind (the patient view's statutory or private insurers).</summary>
        public SearchWindowFilter(KTSearchType searchType) { SearchType = searchType; }
        public bool EditMode { get; set; }
        /// <summary>The date the insurers are searched as valid on; a filter made without one searches as of today.</summary>
        public System.DateTime ForDate { get; set; } = System.DateTime.Today;
        public string HaIdentifyingName { get; set; }
        /// <summary>
        /// What the insurer search looks for: Standard is the statutory insurer search, Privat and
        /// KTPrivat the private insurers, KTPrivateCatalog opens with the private catalogue criteria,
        /// Insurance searches by IK, DailyRegional is the daily statistic's regional search, IVContract
        /// the insurers of the selective contract named by HaIdentifyingName.
        /// </summary>
        public enum KTSearchType { Standard, Privat, KTPrivat, KTPrivateCatalog, Insurance, DailyRegional, IVContract }
        public object OnlyValidResults { get; set; }
        public KTSearchType SearchType { get; set; }
    }
}
