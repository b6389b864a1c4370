/*
 * Adds to the search options lookup a write-only switch that allows or disallows sorting rebated
 * packages to the front.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IMedicationSearchOptionsView : ISearchOptionsLookup
    {
        bool SetSortRebatedPackagesToFrontAllowed { set; }
    }
}
