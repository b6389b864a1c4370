using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core
{
    /// <summary>
    /// The statistics service the package comparison reads a cost center's most frequent packages
    /// from: the medication statistics web service, reached through its client (076).
    /// </summary>
    internal class StatisticsService : StatisticsServiceProxy
    {
    }
}
