/*
 * Configures the StructureMap container for the form runtime UI. The configure method runs four
 * steps in order. It first registers services already owned by the host application as fixed
 * singleton objects. It then maps the runtime's internal interfaces to concrete types, registers
 * the facade services, and finally resolves a set of services so they are built during
 * configuration. Form factories and UI element builder strategies are registered under names, so
 * callers pick one by display context or key.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.ChildWindow;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.Dialog;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.ExternalView;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.RibbonExtensions;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using StructureMap;
using StructureMap.Configuration.DSL;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
	internal class DependencyConfiguration : Registry
	{
		/// <summary>
		/// BootstrapServices runs last because it resolves types whose registrations the three
		/// earlier steps add.
		/// </summary>
		protected override void configure()
		{
			ImportEvlerioServices();

			BuildRecipesForInternalServices();

			BuildRecipeForModuleFacadeServices();

			BootstrapServices();
		}

		/// <summary>
		/// These objects are read from ServiceManager and AppRuntime at configure time. The
		/// container then always hands out whatever instance existed at that moment.
		/// </summary>
		private static void ImportEvlerioServices()
		{
			var uiService = ServiceManager.GetService<IUIService>();
			StructureMapConfiguration.BuildInstancesOf<IUIService>()
				.TheDefaultIs(Registry.Object(uiService))
				.AsSingletons();

			// One adapter backs both the sub-view and the child-window layout manager interfaces,
			// so both share the same wrapped layout manager.
			var layoutManager = new LayoutManagerAdapter(AppRuntime.LayoutManager);
			StructureMapConfiguration.BuildInstancesOf<ISubViewLayoutManager>()
				.TheDefaultIs(Registry.Object<ISubViewLayoutManager>(layoutManager))
				.AsSingletons();

			StructureMapConfiguration.BuildInstancesOf<IChildWindowLayoutManager>()
				.TheDefaultIs(Registry.Object<IChildWindowLayoutManager>(layoutManager))
				.AsSingletons();

			StructureMapConfiguration.BuildInstancesOf<IPrintService>()
				.TheDefaultIs(Registry.Object(ServiceManager.GetService<IPrintService>()))
				.AsSingletons();
		}

		private static void BuildRecipesForInternalServices()
		{
			// Two builder strategies are registered under the names "3" and "2" and are resolved
			// by those names.
			StructureMapConfiguration.AddInstanceOf<IUIElementBuilderStrategy>().UsingConcreteType<GalleryStrategy>().WithName("3");
			StructureMapConfiguration.AddInstanceOf<IUIElementBuilderStrategy>().UsingConcreteType<SimpleButtonStrategy>().WithName("2");

			StructureMapConfiguration.BuildInstancesOf<IFormFactoryServicePolicy>()
				.TheDefaultIsConcreteType<FormFactoryServicePolicy>()
				.AsSingletons();
			StructureMapConfiguration.BuildInstancesOf<IInstanceTracker>()
				.TheDefaultIsConcreteType<InstanceTracker>()
				.AsSingletons();
			StructureMapConfiguration.BuildInstancesOf<IFormTemplateAgent>()
				.TheDefaultIsConcreteType<FormTemplateAgent>()
				.AsSingletons();
			StructureMapConfiguration.BuildInstancesOf<IFormEntityAgent>()
				.TheDefaultIsConcreteType<FormEntityAgent>()
				.AsSingletons();
			// Because this agent is a singleton, every form factory, and thus every form, shares
			// its FormKey and request.
			StructureMapConfiguration.BuildInstancesOf<Dorrezo.Fxr.Foundation.IAutoCompleteCustomEntriesService>()
				.TheDefaultIsConcreteType<AutoCompleteCustomEntiresAgent>()
				.AsSingletons();
			StructureMapConfiguration.BuildInstancesOf<IPrintGateway>()
				.TheDefaultIsConcreteType<PrintGateway>()
				.AsSingletons();

			// One factory is registered per DisplayContext value, and a caller resolves the right
			// one with GetNamedInstance.
			StructureMapConfiguration.AddInstanceOf<IFormFactory>()
				.UsingConcreteType<SubViewFormFactory>()
				.WithName(DisplayContext.SubView);
			StructureMapConfiguration.AddInstanceOf<IFormFactory>()
				.UsingConcreteType<ChildWindowFormFactory>()
				.WithName(DisplayContext.ChildWindow);
			StructureMapConfiguration.AddInstanceOf<IFormFactory>()
				.UsingConcreteType<DialogFormFactory>()
				.WithName(DisplayContext.Dialog);
			StructureMapConfiguration.AddInstanceOf<IFormFactory>()
				.UsingConcreteType<ExternalViewFormFactory>()
				.WithName(DisplayContext.CustomViewContainer);

			StructureMapConfiguration.BuildInstancesOf<IFormInfoService>()
				.TheDefaultIsConcreteType<FormInfoService>()
				.AsSingletons();
			// Presenters have no AsSingletons, so StructureMap builds a new presenter on each
			// request, one per form.
			StructureMapConfiguration.BuildInstancesOf<SubViewFormPresenter>().TheDefaultIsConcreteType<SubViewFormPresenter>();
			StructureMapConfiguration.BuildInstancesOf<ChildWindowFormPresenter>().TheDefaultIsConcreteType<ChildWindowFormPresenter>();
			StructureMapConfiguration.BuildInstancesOf<DialogFormPresenter>().TheDefaultIsConcreteType<DialogFormPresenter>();
			StructureMapConfiguration.BuildInstancesOf<ExternalViewFormPresenter>().TheDefaultIsConcreteType<ExternalViewFormPresenter>();

			StructureMapConfiguration.BuildInstancesOf<IUIElementBuilder>()
				.TheDefaultIsConcreteType<UIElementBuilder>()
				.AsSingletons();
			StructureMapConfiguration.BuildInstancesOf<IMenuController>()
				.TheDefaultIsConcreteType<MenuController>()
				.AsSingletons();
			StructureMapConfiguration.BuildInstancesOf<IMessageDialogService>()
				.TheDefaultIsConcreteType<MessageDialogService>()
				.AsSingletons();
		}

		private static void BuildRecipeForModuleFacadeServices()
		{
			StructureMapConfiguration.BuildInstancesOf<IFormFactoryService>().TheDefaultIsConcreteType<FormFactoryService>().AsSingletons();
			StructureMapConfiguration.BuildInstancesOf<PrintDriver>().TheDefaultIsConcreteType<PrintDriver>().AsSingletons();
			StructureMapConfiguration.BuildInstancesOf<LegacyPrintDriver>().TheDefaultIsConcreteType<LegacyPrintDriver>().AsSingletons();
			StructureMapConfiguration.BuildInstancesOf<IFormRecordManagementService>().TheDefaultIsConcreteType<FormRecordManagementService>().AsSingletons();
		}

		/// <summary>
		/// Each call forces construction and caches the singletons now; the returned objects are
		/// discarded. Only the SubView, ChildWindow and Dialog factories are built here. The
		/// CustomViewContainer factory is created on its first request.
		/// </summary>
		private static void BootstrapServices()
		{
			ObjectFactory.GetInstance<IFormRuntimeIntegrationService>();
			ObjectFactory.GetAllInstances<IPrintGateway>();
			ObjectFactory.GetInstance<IUIService>();
			ObjectFactory.GetInstance<ISubViewLayoutManager>();
			ObjectFactory.GetInstance<IFormTemplateAgent>();
			ObjectFactory.GetInstance<IFormEntityAgent>();
			ObjectFactory.GetInstance<PrintDriver>();
			ObjectFactory.GetInstance<LegacyPrintDriver>();
			ObjectFactory.GetInstance<IFormFactoryServicePolicy>();
			ObjectFactory.GetInstance<IInstanceTracker>();
			ObjectFactory.GetInstance<IFormFactoryService>();
			ObjectFactory.GetInstance<IMenuController>();

			ObjectFactory.GetNamedInstance<IFormFactory>(DisplayContext.SubView);
			ObjectFactory.GetNamedInstance<IFormFactory>(DisplayContext.ChildWindow);
			ObjectFactory.GetNamedInstance<IFormFactory>(DisplayContext.Dialog);
			ObjectFactory.GetInstance<IFormRecordManagementService>();
		}
	}
}
