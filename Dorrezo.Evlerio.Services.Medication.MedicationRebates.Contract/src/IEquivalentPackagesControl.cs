/*
 * Contract for a view listing packages equivalent to one Substitution; selection, the selected
 * package and the PackageAccepted event come from IPackageSelectable.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract
{
    public interface IEquivalentPackagesControl : IPackageSelectable
    {
        /// <summary>
        /// Packagen laden
        /// </summary>
        /// <param name="equivalentPackage"></param>
        void Load(Substitution equivalentPackage);
    }
}
