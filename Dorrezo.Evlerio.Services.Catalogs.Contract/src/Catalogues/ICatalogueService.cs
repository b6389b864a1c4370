namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues
{
    /// <summary>
    /// ICatalogueService,
    /// </summary>
    public interface ICatalogueService
    {
        /// <summary>
        /// Gets the possible catalogue values
        /// </summary>
        /// <param name="cCodeparams">parameters selecting the catalogue and code</param>
        /// <returns>matching catalogue entries</returns>
        CatalogueEntryBase[] GetPossibleCatalogueValues(CatalogueCodeParams cCodeparams);
    }
}
