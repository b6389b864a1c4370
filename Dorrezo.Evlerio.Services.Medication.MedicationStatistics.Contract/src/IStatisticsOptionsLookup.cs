/*
 * Declares a lookup that accepts StatisticsOptions through Load and returns options through Get.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public interface IStatisticsOptionsLookup
    {
        void Load(StatisticsOptions item);
        StatisticsOptions Get();
    }
}
