using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Diagnoses
{
    /// <summary>
    /// The server module of the contract area Diagnoses (037): serves DiagnosesService and
    /// OpsService under the names their client proxies (DiagnosesServiceProxy, OpsServiceProxy) call.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("Diagnoses", typeof(DiagnosesService));
            services.Add("Ops", typeof(OpsService));
        }
    }
}
