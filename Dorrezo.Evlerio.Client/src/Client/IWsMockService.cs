/*
 * A service contract that is both a client service and a common service, and returns an
 * IWebServiceClientDecorator from GetWebServiceRedirector.
 */
namespace Dorrezo.Evlerio.Client
{
	using Dorrezo.Common;
	using Dorrezo.Common.Services;
	using Dorrezo.Evlerio.Client.Services;

	/// <summary>
	/// Summary description for IWsMockService.
	/// </summary>
	public interface IWsMockService
		: Dorrezo.Evlerio.Client.Services.IService, Dorrezo.Common.Services.ICommonService
	{
		IWebServiceClientDecorator GetWebServiceRedirector();
	}
}
