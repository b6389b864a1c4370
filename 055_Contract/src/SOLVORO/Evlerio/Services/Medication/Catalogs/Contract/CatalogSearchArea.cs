namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Where a catalogue search looks (default search area of the search options, the simple and the DiGA search inputs).
    /// </summary>
    public enum CatalogSearchArea
    {
        MedicamentName,
        Medicaments,
        Name,
        Agents,
        ActiveIngredients,
        Producers,
        Suppliers,
        Hersteller,
        PCN,
        PCNs,
        PZN,
        Hinweise
    }
}
