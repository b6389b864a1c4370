using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.FormRuntime
{
    /// <summary>
    /// The form runtime's server module: serves 010's proxies at "FormTemplateService",
    /// "FormEntityService" and "AutoCompleteEntriesService".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("FormTemplateService", typeof(FormTemplateService));
            services.Add("FormEntityService", typeof(FormEntityService));
            services.Add("AutoCompleteEntriesService", typeof(AutoCompleteEntriesService));
        }
    }
}
