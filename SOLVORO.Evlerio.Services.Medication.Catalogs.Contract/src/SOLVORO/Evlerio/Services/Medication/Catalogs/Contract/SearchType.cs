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
        RebateCategory,
        AutIdemPackages,
        Hausliste,
        PatientPackages,
        PatientenPackages,
        CurrentPatient,
        MostUsedByCurrentPatient,
        SearchByPatientContinuousMedications,
        // One search: 039's patient tree runs a patient's continuous medication under the second
        // name, its results control offers that list's delete under the first.
        ContinousMedicationsForPatient = SearchByPatientContinuousMedications,
        SearchByPatientEmergencyMedications,
        SearchByPatientPrevMeds,
        SearchByPatientPrevNonMeds,
        SearchByPatientPreviousPrescription,
        EmergencyKitFourOrFive,
        Doctor,
        SingleArticlesWhoIsWho,
        ByPackageShortNameTrigramValue,
        possibleDigaInteractions,
        // The practice tree's searches are the catalogue's: 039's presenter runs the most prescribed
        // packages for ATC and a category's packages for ATC or ICDPrimalCode, and its results treat a
        // category's list as MedicationCategory.
        ByPackageDisplayCount = ATC,
        ByCategoryDisplayTrigramValue = ICDPrimalCode,
        MedicationCategory = ICDPrimalCode
    }
}
