namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// How a search filter item joins the others.
    /// </summary>
    public enum SearchFilterItemOperator
    {
        AND,
        OR,
        NOT
    }
}
