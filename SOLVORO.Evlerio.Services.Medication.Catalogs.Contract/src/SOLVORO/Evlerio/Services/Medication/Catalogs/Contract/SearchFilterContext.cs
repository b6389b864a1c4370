namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// The prescription context a search filter runs in.
    /// </summary>
    public enum SearchFilterContext
    {
        Unknown,
        KvRecipe,
        KvRecipeClassic,
        KvSearch,
        Private,
        BtmRecipe,
        BTMPrescription,
        TCaseRecipe,
        AmbulantPrescription,
        OutpatientPrescription,
        OutpatientPrescriptionFromOther,
        Auxiliary,
        Lifecare,
        DiGa,
        SearchDigaList
    }
}
