using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
namespace Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract
{
    /// <summary>
    /// One control per initial package; IRebatesView exposes them as an array in the order they are
    /// loaded.
    /// </summary>
    public interface IInitialPackageControl
    {
        /// <summary>
        /// Laden des initialen Packages.
        /// </summary>
        /// <param name="initialPackage"></param>
        void Load(PackageData initialPackage);
    }
}
