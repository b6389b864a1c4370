/*
 * Hooks the catalogs service into the host, serving ICatalogsService through a factory and
 * registering CatalogsService under the name "Catalogs".
 */
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core
{
	public class CatalogModule : IServiceModule, IModule
	{
		public void InitializeModule()
		{
			// One CatalogsService is created per InitializeModule call and handed to the factory
			// for ICatalogsService.
			ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(ICatalogsService), new CatalogsService()));
		}

		public void RegisterServices(IServices services)
		{
			services.Add("Catalogs", typeof(CatalogsService));
		}
	}
}
