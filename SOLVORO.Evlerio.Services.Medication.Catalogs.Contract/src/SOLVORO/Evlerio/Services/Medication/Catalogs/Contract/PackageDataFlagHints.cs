using System;
namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Flags the catalogue sets on a package (AMR exclusions and constraints, ARV, samples and more); tested with HasFlag.
    /// </summary>
    [Flags]
    public enum PackageDataFlagHints
    {
        None = 0,
        AMR3Exclusion = 1,
        AMR3Constraint = 2,
        ARV = 4,
        ArvPackage = 8,
        DrugCategory = 16,
        FlagHint3 = 32,
        PrescriptableMedicalProduct = 64,
        SampleProduct = 128,
        WiderInClinch = 256,
        WiderInstructorChoice = 512
    }
}
