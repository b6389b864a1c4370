using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// Shows one package (PackageData) and can be cleared; the result details, the package details
    /// and the formular type choice implement it.
    /// </summary>
    internal interface IPackageDataView : IPackageDataLookup, IClearableView
    {
    }
}
