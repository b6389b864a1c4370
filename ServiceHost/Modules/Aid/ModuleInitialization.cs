using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Aid
{
    /// <summary>The aid catalogue's server module: the aid service under its proxy's name.</summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("AidService", typeof(AidService));
        }
    }
}
