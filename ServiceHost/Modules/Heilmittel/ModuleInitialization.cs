using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Heilmittel
{
    /// <summary>The remedy area's server module: the remedy service under its proxy's name.</summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("Heilmittel", typeof(HeilmittelService));
        }
    }
}
