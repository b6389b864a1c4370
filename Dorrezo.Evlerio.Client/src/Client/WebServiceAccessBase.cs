using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.Client
{
	/// <summary>
	/// Base of the generated service proxies. Setting ServiceName addresses the proxy: the
	/// ProxyConfiguration points it at urn:ServiceName on the configured server and adds the login
	/// and client-version assertions. The calls are open to the client's service tasks
	/// (IWebServiceClientDecorator).
	/// </summary>
	public class WebServiceAccessBase : WebServicesClientProtocol, IWebServiceClientDecorator
	{
		private string _ServiceName;
		private IWin32Window _Owner;

		public WebServiceAccessBase()
		{
		}

		/// <summary>
		/// The name the service is registered under on the server.
		/// </summary>
		public string ServiceName
		{
			get { return _ServiceName; }
			set
			{
				_ServiceName = value;
				new ProxyConfiguration().Configure(this);
			}
		}

		public new object[] Invoke(string methodName, object[] parameters)
		{
			return base.Invoke(methodName, parameters);
		}

		public new void InvokeAsync(string methodName, object[] parameters, SendOrPostCallback callback, object userState)
		{
			base.InvokeAsync(methodName, parameters, callback, userState);
		}

		public new void CancelAsync(object userState)
		{
			base.CancelAsync(userState);
		}

		/// <summary>
		/// The window the calls are made for (see ServiceAccess).
		/// </summary>
		public IWin32Window Owner
		{
			get { return _Owner; }
			set { _Owner = value; }
		}
	}
}
