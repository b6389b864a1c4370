/*
 * Package details view that loads one package and exposes producer and package sub-views, so a
 * presenter can fill or read them separately.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Client.Services.Medication;
using PackageData=SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IPackageDetailsView
    {
        IProducerView ProducerView { get; }
        IPackageDataView PackageView { get; }
        void Load(PackageData package);
    }
}
