using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Forms
{
    /// <summary>
    /// The forms server module: serves 083's proxy at "Forms".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("Forms", typeof(FormsService));
        }
    }
}
