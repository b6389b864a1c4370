using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Leistungsvergabe
{
    /// <summary>
    /// The server module of the service area Leistungsvergabe (083): serves LeistungService under
    /// the name its client proxy (LeistungServiceProxy) calls.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("LeistungService", typeof(LeistungService));
        }
    }
}
