using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Client
{
	/// <summary>
	/// The property service as the client sees it (AppRuntime.PropertyService): the stores of
	/// PropertyServiceProvider, plus the short form that reads one container without its subtree.
	/// </summary>
	public sealed class AppPropertyService : IPropertyService
	{
		internal AppPropertyService()
		{
		}

		public IPropertyContainer GetPropertyContainer(long partyId, string uncPath)
		{
			return GetPropertyContainer(partyId, uncPath, false);
		}

		public IPropertyContainer GetPropertyContainer(long partyId, string uncPath, bool loadSubTree)
		{
			return PropertyServiceProvider.PropertyService.GetPropertyContainer(partyId, uncPath, loadSubTree);
		}

		public IPropertyContainer CreateNewPropertyContainer(long partyId, string uncPath)
		{
			return PropertyServiceProvider.PropertyService.CreateNewPropertyContainer(partyId, uncPath);
		}

		public void SaveProperties(IPropertyContainer propertyContainer)
		{
			PropertyServiceProvider.PropertyService.SaveProperties(propertyContainer);
		}
	}
}
