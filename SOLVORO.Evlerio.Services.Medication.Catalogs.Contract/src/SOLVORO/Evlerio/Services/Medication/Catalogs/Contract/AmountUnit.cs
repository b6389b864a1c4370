namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Unit of a package amount; PackageData.AmountUnit matches its display text against the catalogue unit, PC (pieces) when none matches.
    /// </summary>
    public enum AmountUnit
    {
        PC
    }
}
