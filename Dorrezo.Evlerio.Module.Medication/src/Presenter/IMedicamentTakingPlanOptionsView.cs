using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// Taking plan options page of the medication options.
    /// </summary>
    internal interface IMedicamentTakingPlanOptionsView : ITakingPlanOptionsLookup
    {
    }
}
