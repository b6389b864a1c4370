using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.Services.Dmp.Core
{
    /// <summary>
    /// The server module of the DMP documentation: the host serves DmpService at "DmpService",
    /// where the clients' DMP module reaches it.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("DmpService", typeof(DmpService));
        }
    }
}
