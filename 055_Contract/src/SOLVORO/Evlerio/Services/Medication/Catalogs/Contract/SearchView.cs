namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Which view the medication search opens with.
    /// </summary>
    public enum SearchView
    {
        Patient,
        PatientSearch,
        Practice,
        PracticeSearch,
        Catalog,
        Formula,
        Surgery
    }
}
