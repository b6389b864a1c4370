/*
 * Registers the form runtime module with the client. InitializeModule configures StructureMap from
 * DependencyConfiguration, registers the service proxies with the service manager, starts the
 * asynchronous template listing that builds the form menu, exports the module's services and
 * prepares the navigation and zoom status buttons. Every step after configuration resolves its
 * objects through ObjectFactory, so the registry has to be in place first. The status buttons
 * share the IUIService held in a field, which CreateStatusButtons sets before it prepares any
 * button.
 */
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.AutoComplete;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Common;
using StructureMap;
using StructureMap.Configuration.DSL;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// Initialize and configure module
    /// </summary>
    public sealed class ModuleInitialization : IModule
    {

        #region Public Methods

        public void InitializeModule()
        {
            // This has to run first, because the template agent, the exported services and
            // IUIService below are all taken from ObjectFactory.
            ConfigureStructureMap();
            RegisterServiceClients();
            // This only begins the template request. The menu is configured later, when the
            // agent's callback arrives.
            StartAsyncOperations();
            ExportModuleServices();
            CreateStatusButtons();
        }

        #endregion

        private static void ConfigureStructureMap()
        {
            // With the default config file switched off, StructureMap does not read its
            // StructureMap.config, so the registry added below supplies the mappings.
            if (StructureMapConfiguration.UseDefaultStructureMapConfigFile)
            {
                StructureMapConfiguration.UseDefaultStructureMapConfigFile = false;
            }
            StructureMapConfiguration.AddRegistry(new DependencyConfiguration());
        }

        /// <summary>
        /// The clients of the form services, which the agents take from the service manager; the
        /// template client answers the start's request for the known templates, so they come first.
        /// </summary>
        private static void RegisterServiceClients()
        {
            Dorrezo.Common.Services.ServiceManager.AddServiceFactory(new Dorrezo.Common.Services.StaticChannelFactory(typeof(IFormTemplateClient), new FormTemplateServiceProxy()));
            Dorrezo.Common.Services.ServiceManager.AddServiceFactory(new Dorrezo.Common.Services.StaticChannelFactory(typeof(IFormEntityClient), new FormEntityServiceProxy()));
            Dorrezo.Common.Services.ServiceManager.AddServiceFactory(new Dorrezo.Common.Services.StaticChannelFactory(typeof(IAutoCompleteEntriesClient), new AutoCompleteEntriesServiceProxy()));
        }

        private static void StartAsyncOperations()
        {
            CreateFormIconsWhenServiceReturnsAllWellknownForms();
        }

        private static void ExportModuleServices()
        {
            ServiceManager.AddService(ObjectFactory.GetInstance<IFormFactoryService>());
            ServiceManager.AddService(ObjectFactory.GetInstance<IFormInfoService>());
            // Both print drivers are exported under the same IPrintClientService contract,
            // PrintDriver before LegacyPrintDriver.
            ServiceManager.AddService<IPrintClientService>(ObjectFactory.GetInstance<PrintDriver>());
            ServiceManager.AddService<IPrintClientService>(ObjectFactory.GetInstance<LegacyPrintDriver>());
            ServiceManager.AddService(ObjectFactory.GetInstance<IFormRecordManagementService>());
        }

        private IUIService _UiService;

        /// <summary>
        /// creates status buttons that are displayed in the lower right corner of the client
        /// </summary>
        private void CreateStatusButtons()
        {
            // The service is kept in the field because PreCreateStatusButton reads it, so it must
            // be set before the first button call.
            _UiService = ObjectFactory.GetInstance<IUIService>();
            PreCreateStatusButton("ribbon.dynforms_move_first", "FormRuntime_MoveFirst",Resources.MoveFirstImage,Resources.Tooltip_MoveFirst);
            PreCreateStatusButton("ribbon.dynforms_move_previous", "FormRuntime_MovePrevious", Resources.MovePreviousImage , Resources.Tooltip_MovePrevious);
            PreCreateStatusButton("ribbon.dynforms_move_next", "FormRuntime_MoveNext", Resources.MoveNextImage , Resources.Tooltip_MoveNext);
            PreCreateStatusButton("ribbon.dynforms_move_last", "FormRuntime_MoveLast", Resources.MoveLastImage , Resources.Tooltip_MoveLast);
            PreCreateStatusButton("ribbon.dynforms_zoomin", "FormRuntime_ZoomIn", Resources.ZoomInImage , Resources.Tooltip_ZoomIn);
            PreCreateStatusButton("ribbon.dynforms_zoomout", "FormRuntime_ZoomOut", Resources.ZoomOutImage, Resources.Tooltip_ZoomOut);
            PreCreateStatusButton("ribbon.dynforms_zoomfit", "FormRuntime_ZoomFit", Resources.ZoomFitImage, Resources.Tooltip_ZoomFit);
            PreCreateStatusButton("ribbon.dynforms_zoomrestore", "FormRuntime_ZoomRestore", Resources.ZoomRestoreImage , Resources.Tooltip_ZoomRestore);
        }

        /// <summary>
        /// Prepares one status button. Its text is cleared so only the image and tooltip show, and
        /// the linked application command is disabled and hidden before it is attached, so the
        /// button starts with an inactive command.
        /// </summary>
        private void PreCreateStatusButton(string viewKey, string commandKey, System.Drawing.Image image, string tooltip)
        {
            UIStatusButton statusButton = _UiService.GetStatusButton(viewKey);
            statusButton.Text = string.Empty;
            statusButton.SmallImage = image;
            statusButton.DefaultTooltip = tooltip;
            ApplicationCommand command = _UiService[commandKey];
            command.Enabled = false;
            command.Visible = false;
            statusButton.LinkedCommand = command;
        }

        private static void CreateFormIconsWhenServiceReturnsAllWellknownForms()
        {
            IFormTemplateAgent agent = ObjectFactory.GetInstance<IFormTemplateAgent>();

            // The context is captured on the initializing thread. When the agent's callback
            // arrives, Send runs ConfigureUI on that captured context and blocks the callback
            // until ConfigureUI finishes.
            var ctx = System.Threading.SynchronizationContext.Current;
            agent.BeginListAllKnownTemplates((templateInfos) => ctx.Send((o) => ObjectFactory.GetInstance<IMenuController>().ConfigureUI(templateInfos), null));
        }
    }
}
