using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Lab
{
    /// <summary>
    /// The server module of the laboratory data: serves LabService under the name its client
    /// proxy (037 LabServiceProxy, by the last segment of its Url) calls.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("LabService", typeof(LabService));
        }
    }
}
