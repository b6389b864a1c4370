/*
 * Declares an empty class with no members or behavior.
 */
namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    class StatisticsService
    {
    }
}
