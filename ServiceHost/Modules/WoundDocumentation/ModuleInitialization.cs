using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.WoundDocumentation
{
    /// <summary>
    /// The wound documentation server module: serves 083's proxy at "WoundDocService".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("WoundDocService", typeof(WoundDocService));
        }
    }
}
