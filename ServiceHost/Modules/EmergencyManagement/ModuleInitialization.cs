using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.EmergencyManagement
{
    /// <summary>
    /// The emergency data server module: serves 083's proxy at "EmergencyManagementService".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("EmergencyManagementService", typeof(EmergencyManagementService));
        }
    }
}
