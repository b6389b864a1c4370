using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// Shows the meta data of the catalogue data sources (Load) and of the AMTS data (LoadAMTS).
    /// </summary>
    internal interface IDataSourceInformationView : IDataSourceInformationLookup
    {
    }
}
