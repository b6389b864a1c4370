/*
 * Exposes the statistics options and the current cost center ID; the ID is nullable, so it may be
 * absent.
 */
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IMedicationContext
    {
        StatisticsOptions StatisticsOptions { get; }

        long? CurrentCostCenterID { get; }
    }
}
