using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.KT
{
    /// <summary>
    /// The server module of the cost bearers (083's KT contract): serves KTService under the name
    /// its client proxy (KTServiceProxy) calls.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("KTService", typeof(KTService));
        }
    }
}
