using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Phr
{
    /// <summary>
    /// The patient record's server module: serves PhrService under the name 037's PhrServiceProxy
    /// uses ("Phr").
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("Phr", typeof(PhrService));
        }
    }
}
