/*
 * Contract that takes TakingPlanOptions through Load and returns them through Get.
 */
namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    public interface ITakingPlanOptionsLookup
    {
        TakingPlanOptions Get() ;
        void Load(TakingPlanOptions  item);
    }
}
