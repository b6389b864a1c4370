using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.FormRuntime
{
    /// <summary>
    /// The form runtime's server module: serves 010's template proxy at "FormTemplateService".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("FormTemplateService", typeof(FormTemplateService));
        }
    }
}
