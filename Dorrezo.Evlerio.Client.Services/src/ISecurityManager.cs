/*
 * Adds one read-only World property to the common client service contracts.
 */
namespace Dorrezo.Evlerio.Client.Services
{
	using Dorrezo.Common.Services;
	using Dorrezo.Evlerio.Security;
	


	public interface ISecurityManager : IService, ICommonService
	{
		#region Properties
		
		World World { get; }

		#endregion
		
	}
}
