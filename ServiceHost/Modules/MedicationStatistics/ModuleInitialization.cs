using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.MedicationStatistics
{
    /// <summary>
    /// The medication statistics server module: serves 076's statistics service under the name
    /// its proxy uses.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("Medication.MedicationStatistics", typeof(StatisticsService));
        }
    }
}
