using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.ContractManagement
{
    /// <summary>
    /// The contract participation server module: serves 083's proxy at "ContractManagementService".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("ContractManagementService", typeof(ContractManagementService));
        }
    }
}
