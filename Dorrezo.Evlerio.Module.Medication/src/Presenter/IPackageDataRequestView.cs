using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// Search input: the presenter reads its Request and focuses it.
    /// </summary>
    internal interface IPackageDataRequestView : IPackagaDataRequestLookup, IFocusableView
    {
    }
}
