/*
 * Registers this module's types in StructureMap when the module is initialized: the integration
 * service, the template filters and the record info service. InitializeModule first switches off
 * the default StructureMap config file and then registers each type in a fixed order.
 * FormRuntimeIntegrationService resolves IRecordInfoService in its constructor, so that
 * registration has to exist before the service is first requested.
 */
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Filter;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record;
using Dorrezo.Common;
using StructureMap;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core
{
    public class ModuleInitialization : IModule
    {
        #region instance management

        /// <summary>
        ///   Initializes a new <see cref="ModuleInitialization"/> instance.
        /// </summary>
        public ModuleInitialization()
        {
        }

        #endregion

        #region IModule Members

        /// <summary>
        ///   Initializes the module.
        /// </summary>
        public void InitializeModule()
        {
            ConfigureStructureMap();
            CreateModuleFacadeServices();
            RegisterTemplateFilter();
            BuildRecordTextService();
        }

        #endregion

        #region methods (private)
        private static void ConfigureStructureMap()
        {
            if (StructureMapConfiguration.UseDefaultStructureMapConfigFile)
            {
                StructureMapConfiguration.UseDefaultStructureMapConfigFile = false;
            }
        }

        private static void CreateModuleFacadeServices()
        {
            // AsSingletons makes requests for IFormRuntimeIntegrationService share one instance,
            // so its constructor, including the record info lookup, runs once.
            StructureMapConfiguration.BuildInstancesOf<IFormRuntimeIntegrationService>()
                .TheDefaultIsConcreteType<FormRuntimeIntegrationService>()
                .AsSingletons();

        }

        private static void RegisterTemplateFilter()
        {
            // Both filter types are registered against ITemplateFilter, whose instances
            // FormRuntimeIntegrationService.IsFiltered enumerates through GetAllInstances.
            StructureMapConfiguration.BuildInstancesOf<ITemplateFilter>()
            .TheDefaultIsConcreteType<VaendGValidTemplateFilter>();

            StructureMapConfiguration.BuildInstancesOf<ITemplateFilter>()
            .TheDefaultIsConcreteType<ClientVersionFilter>();
        }

        private static void BuildRecordTextService()
        {
            StructureMapConfiguration.BuildInstancesOf<IRecordInfoService>()
                .TheDefaultIsConcreteType<PhrRecordInfoService>();
        }

        #endregion
    }
}
