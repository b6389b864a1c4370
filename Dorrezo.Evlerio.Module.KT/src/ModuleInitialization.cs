using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client.Services;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.KT
{
    /// <summary>
    /// Registers the client KT service (the insurer search flyout, validation and the private and
    /// temporary insurer records) when the module loads.
    /// </summary>
    public class ModuleInitialization : IModule
    {
        /// <summary>
        /// Key of the insurer search flyout window in a sub view.
        /// </summary>
        internal const string SearchWindowKey = "Dorrezo.Evlerio.Module.KT.ShowSearchFlyWindow";

        public void InitializeModule()
        {
            KTService ktService = new KTService();
            // Registered before Initialize, so code run while initializing can already resolve it.
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IKTService), ktService));
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IInternalKTService), ktService));
            ktService.Initialize();

            IUIService uiService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUIService>();
            if (uiService != null)
            {
                uiService.BindCommand(SearchWindowKey, ktService.ShowSearchFlyWindow);
            }
        }
    }
}
