using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Medication
{
    /// <summary>
    /// The medication area's server module: registers its services under the names their
    /// client proxies use.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("Medication", typeof(MedicationService));
        }
    }
}
