using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// Takes the prescription statistics of the searched packages (PackageCollection.BindTo).
    /// </summary>
    internal interface IPrescriptedPackagesControl : IPackagesControl
    {
    }
}
