using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Catalogues
{
    /// <summary>
    /// The catalogue server module: serves 060's proxy at "CatalogueService".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("CatalogueService", typeof(CatalogueService));
        }
    }
}
