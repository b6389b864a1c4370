using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// Shows the producer of a package.
    /// </summary>
    internal interface IProducerView
    {
        void Load(Producer item);
    }
}
