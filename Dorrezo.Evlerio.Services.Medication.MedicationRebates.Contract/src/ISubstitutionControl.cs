/*
 * A selectable list of substitutions: Clear empties it, and Add appends one Substitution per call.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract
{
    public interface ISubstitutionControl : IPackageSelectable
    {
        void Clear();
        void Add(Substitution substitutableATC);
    }
}
