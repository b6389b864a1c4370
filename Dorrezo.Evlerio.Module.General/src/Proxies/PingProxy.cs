/*
 * Calls a SOAP Ping operation on the Login endpoint, after attaching a policy with a user-name
 * token and the client version before each call.
 */
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services;
using Dorrezo.Evlerio.Client;
using System.Web.Services.Protocols;
using Dorrezo.Common;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

namespace Dorrezo.Evlerio.Module.General.Proxies
{
	[DesignerCategoryAttribute("code")]
	[WebServiceBindingAttribute(Name = "LoginServiceBinding", Namespace = "http://vendor.example/p4m")]
	[ToolboxItem(false)]
	internal class PingProxy : WebServicesClientProtocol
	{
		private const string _PingUser = @"\PingService\Ping";
		private const string _PingPassword = "<PING_PASSWORD>";
		private bool _timeoutScaled;

		public PingProxy()
		{
		}

		/// <summary>
		/// Points the proxy at the Login endpoint for the given host and port; Ping uses whatever
		/// Destination holds when it is called.
		/// </summary>
		public void SetUrl(string host, int port)
		{
			this.Destination = ProxyConfiguration.CreateClientEndpointReference("Login", host, port);
		}

		[SoapDocumentMethod("http://vendor.example/p4m/Ping", RequestNamespace = "http://vendor.example/p4m", ResponseNamespace = "http://vendor.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string Ping()
		{
			configure();
			var request = base.Invoke("Ping", new object[0]);
			return (string)request[0];
		}

		private void configure()
		{
			_ = RequestSoapContext;
			//Timeout in s
			if (!_timeoutScaled)
			{
				Timeout *= 1000;
				_timeoutScaled = true;
			}

			// The token password is the lowercase hex MD5 of the UTF-8 bytes of the constant, two
			// hex digits per byte, 32 characters in all.
			var bytesToHash = System.Text.Encoding.UTF8.GetBytes(_PingPassword);
			var passwordMd5 = "";
			foreach (var b in MD5.Create().ComputeHash(bytesToHash))
			{
				passwordMd5 += b.ToString("x2");
			}

			// A new policy is built and set on every call, so the token and version are fresh each
			// time.
			var p = new Policy();
			var auth = new UsernameOverTransportAssertion();
			auth.UsernameTokenProvider = new UsernameTokenProvider(_PingUser, passwordMd5);
			p.Assertions.Add(auth);

			var version = new ClientVersionAssertion(AppRuntime.ClientVersion);
			p.Assertions.Add(version);

			this.SetPolicy(p);
		}
	}
}
