namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// A view that shows the meta data of the catalogue data sources.
    /// </summary>
    public interface IDataSourceInformationLookup
    {
        /// <summary>Shows the meta data of the medication catalogue.</summary>
        void Load(DataSourceInformation item);

        /// <summary>Shows the meta data of the AMTS data.</summary>
        void LoadAMTS(DataSourceInformation item);
    }

    /// <summary>
    /// A view that lists communication entries.
    /// </summary>
    public interface ICommunicationEntriesLookup
    {
    }

    /// <summary>
    /// A search input whose search parameters are read as a package data request.
    /// </summary>
    public interface IPackagaDataRequestLookup
    {
        /// <summary>The search parameters currently set in the view.</summary>
        PackageDataRequest Request { get; }
    }

    /// <summary>
    /// An editor of one search filter condition.
    /// </summary>
    public interface ISearchFilterItemLookup
    {
        /// <summary>The condition as currently set in the view.</summary>
        SearchFilterItem GetFilter();
    }

    /// <summary>
    /// A view that shows one package.
    /// </summary>
    public interface IPackageDataLookup
    {
        /// <summary>Shows the given package.</summary>
        void Load(PackageData package);
    }
}
