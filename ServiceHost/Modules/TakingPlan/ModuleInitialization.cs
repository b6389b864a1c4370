using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.TakingPlan
{
    /// <summary>The taking plan's server module: the taking plan service under its proxy's name.</summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("Medication.TakingPlanService", typeof(TakingPlanService));
        }
    }
}
