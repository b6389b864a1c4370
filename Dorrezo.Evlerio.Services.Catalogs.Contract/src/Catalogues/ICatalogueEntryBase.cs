namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues
{
    /// <summary>
    /// ICatalogueEntryBase
    /// </summary>
    public interface ICatalogueEntryBase
    {
        /// <summary>
        /// StammdateiID
        /// </summary>
        long StammdateiID
        { 
            // Every property is read-write so serializers can fill entries from incoming data.
            get;set; 
        }
        /// <summary>
        /// Code
        /// </summary>
        string Code
        { 
            get;set; 
        }
        /// <summary>
        /// DisplayValue
        /// </summary>
        string DisplayValue
        { 
            get;set; 
        }

        /// <summary>
        /// CatalogType
        /// </summary>
        CatalogType CatalogType
        {
            // Set by the catalogue that produced the entry, so callers can tell which catalogue an
            // entry came from.
            get;set;
        }
    }
}
