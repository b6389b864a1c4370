using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Sdkv
{
    /// <summary>The SDKV area's server module: the SDKV service under its proxy's name.</summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("Sdkv", typeof(SdkvService));
        }
    }
}
