namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Shows and edits search options (SearchOptions.BindTo).
    /// </summary>
    public interface ISearchOptionsLookup
    {
        void Load(SearchOptions item);

        SearchOptions Get();
    }
}
