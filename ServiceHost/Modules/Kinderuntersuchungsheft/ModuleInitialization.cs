using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Kinderuntersuchungsheft
{
    /// <summary>
    /// The children's examination booklet server module: serves 083's proxy at
    /// "KinderuntersuchungsheftService".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("KinderuntersuchungsheftService", typeof(KinderuntersuchungsheftService));
        }
    }
}
