/*
 * Holds a user's default settings for medication search: the starting views, the search focus, the
 * catalog area and the package size, plus flags for handling the package-size filter and for
 * sorting rebated packages. CreateDefault supplies the preset values. BindTo hands the instance to
 * a lookup so that the lookup can load it. Equality and hashing cover all eight settings.
 */
using System;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    [Serializable]
    public sealed class SearchOptions
    {
        /// <summary>
        /// A plain new instance keeps language defaults: enums at 0, flags false and
        /// DefaultPackageSize null. These differ from CreateDefault.
        /// </summary>
        public SearchOptions()
        {
        }

        public string DefaultPackageSize { get; set; }

        public SearchView KnownPatientDefaultView { get; set; }

        public SearchView UnknownPatientDefaultView { get; set; }

        public PatientSearchViewFocus DefaultPatientBasedSearchFocus { get; set; }

        public CatalogSearchArea DefaultCatalogSearchArea { get; set; }

        public bool ShowRemovePackageSizeFilterQuestion { get; set; }

        public bool RemovePackageSizeFilterIfEmptyResult { get; set; }

        public bool SortRebatedPackagesToFront { get; set; }

        /// <summary>
        /// A null lookup throws before Load is called. Otherwise the work of filling this instance
        /// is left to the lookup's Load.
        /// </summary>
        public void BindTo(ISearchOptionsLookup lookup)
        {
            if (lookup == null)
            {
                throw new ArgumentNullException("lookup");
            }

            lookup.Load(this);
        }

        /// <summary>
        /// Preset values: a known patient opens the Patient view, an unknown patient opens the
        /// Practice view, and the package size is N3. The package-size question is shown and
        /// rebated packages sort first. The filter is not dropped automatically on an empty result.
        /// </summary>
        public static SearchOptions CreateDefault()
        {
            return new SearchOptions()
                       {
                           KnownPatientDefaultView = SearchView.Patient,
                           UnknownPatientDefaultView = SearchView.Practice,
                           DefaultPackageSize = PackageSize.N3,
                           DefaultPatientBasedSearchFocus = PatientSearchViewFocus.Medicaments,
                           DefaultCatalogSearchArea = CatalogSearchArea.MedicamentName,
                           ShowRemovePackageSizeFilterQuestion = true,
                           SortRebatedPackagesToFront = true,
                           RemovePackageSizeFilterIfEmptyResult = false
                       };
        }

        /// <summary>
        /// Compares every one of the eight settings; the package size is compared as an ordinal
        /// string match.
        /// </summary>
        public bool Equals(SearchOptions obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            return Equals(obj.KnownPatientDefaultView, KnownPatientDefaultView) && Equals(obj.UnknownPatientDefaultView, UnknownPatientDefaultView) && Equals(obj.DefaultPatientBasedSearchFocus, DefaultPatientBasedSearchFocus) && Equals(obj.DefaultCatalogSearchArea, DefaultCatalogSearchArea) && Equals(obj.ShowRemovePackageSizeFilterQuestion, ShowRemovePackageSizeFilterQuestion) && Equals(obj.SortRebatedPackagesToFront, SortRebatedPackagesToFront) && Equals(obj.RemovePackageSizeFilterIfEmptyResult, RemovePackageSizeFilterIfEmptyResult) && String.Equals(obj.DefaultPackageSize, DefaultPackageSize);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof(SearchOptions)) return false;
            return Equals((SearchOptions)obj);
        }

        /// <summary>
        /// Uses the same eight settings as Equals, so equal options hash alike. A null package size
        /// contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            int result = KnownPatientDefaultView.GetHashCode();
            result = (result * 397) ^ DefaultPatientBasedSearchFocus.GetHashCode();
            result = (result * 397) ^ UnknownPatientDefaultView.GetHashCode();
            result = (result * 397) ^ DefaultCatalogSearchArea.GetHashCode();
            result = (result * 397) ^ ShowRemovePackageSizeFilterQuestion.GetHashCode();
            result = (result * 397) ^ SortRebatedPackagesToFront.GetHashCode();
            result = (result * 397) ^ RemovePackageSizeFilterIfEmptyResult.GetHashCode();
            result = (result * 397) ^ (DefaultPackageSize != null ? DefaultPackageSize.GetHashCode() : 0);
            return result;
        }
    }
}
