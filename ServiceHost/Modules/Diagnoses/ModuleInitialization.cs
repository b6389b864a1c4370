using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Diagnoses
{
    /// <summary>
    /// The server module of the contract area Diagnoses (037): serves OpsService under the name
    /// its client proxy (OpsServiceProxy) calls.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("Ops", typeof(OpsService));
        }
    }
}
