namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Which view the medication search opens with. The options name the patient and practice
    /// views PatientSearch and PracticeSearch, the search window Patient and Surgery (its
    /// "Praxis" search), the defaults Patient and Practice: one view under each pair of names.
    /// </summary>
    public enum SearchView
    {
        Patient,
        PatientSearch = Patient,
        Practice,
        PracticeSearch = Practice,
        Catalog,
        Formula,
        Surgery = Practice
    }
}
