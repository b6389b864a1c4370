using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.ScheinManagement
{
    /// <summary>
    /// The server module of the Scheine: serves ScheinManagementService under the name its
    /// client proxy (037 ScheinManagementServiceProxy) calls.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("ScheinManagement", typeof(ScheinManagementService));
        }
    }
}
