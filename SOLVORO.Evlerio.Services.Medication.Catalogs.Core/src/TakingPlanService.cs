using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core
{
    /// <summary>
    /// The taking-plan service the catalogue reads a patient's most recent medication plan from:
    /// the taking-plan web service, reached through its client (078).
    /// </summary>
    internal class TakingPlanService : MedicationTakingPlanServiceProxy
    {
    }
}
