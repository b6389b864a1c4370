using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// Statistics options page of the medication options.
    /// </summary>
    internal interface IMedicationStatisticsOptionsView : IStatisticsOptionsLookup
    {
    }
}
