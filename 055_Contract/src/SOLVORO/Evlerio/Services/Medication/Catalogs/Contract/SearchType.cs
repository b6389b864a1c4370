namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Which search a search filter runs.
    /// </summary>
    public enum SearchType
    {
        None,
        Unknown,
        Unspecified,
        Normal,
        Simple,
        Filter,
        Formula,
        Formulae,
        PackagesByPharmaceuticalFormula,
        MedicamentName,
        ATC,
        Ingredient,
        PharmaceuticalSubstanceAgent,
        Manufacturer,
        IFANumber,
        ICDPrimalCode,
        IceCategory,
        MedicationCategory,
        RebateCategory,
        AutIdemPackages,
        Hausliste,
        PatientPackages,
        PatientenPackages,
        CurrentPatient,
        MostUsedByCurrentPatient,
        ContinousMedicationsForPatient,
        SearchByPatientContinuousMedications,
        SearchByPatientEmergencyMedications,
        SearchByPatientPrevMeds,
        SearchByPatientPrevNonMeds,
        SearchByPatientPreviousPrescription,
        EmergencyKitFourOrFive,
        Doctor,
        SingleArticlesWhoIsWho,
        ByPackageDisplayCount,
        ByCategoryDisplayTrigramValue,
        ByPackageShortNameTrigramValue,
        possibleDigaInteractions
    }
}
