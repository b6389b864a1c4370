using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.HypertoniaDocumentation
{
    /// <summary>
    /// The hypertension documentation server module: serves 083's proxy at "HypertoniaService".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("HypertoniaService", typeof(HypertoniaService));
        }
    }
}
