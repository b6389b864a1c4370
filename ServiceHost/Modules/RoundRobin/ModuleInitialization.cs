using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.RoundRobin
{
    /// <summary>
    /// The round-robin (proficiency test) server module: serves 084's proxy at "RoundRobin".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("RoundRobin", typeof(RoundRobinService));
        }
    }
}
