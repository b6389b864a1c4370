namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Where a catalogue search looks (default search area of the search options, the simple and the DiGA search inputs). The
    /// options and the default name the medicament search's areas otherwise than its radio buttons
    /// do: one area under each pair of names.
    /// </summary>
    public enum CatalogSearchArea
    {
        MedicamentName,
        Medicaments = MedicamentName,
        Name,
        Agents,
        ActiveIngredients = Agents,
        Producers,
        Suppliers = Producers,
        Hersteller,
        PCN,
        PCNs = PCN,
        PZN,
        Hinweise
    }
}
