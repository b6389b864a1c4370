using System;
using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;

namespace Dorrezo.Evlerio.Client
{
	/// <summary>
	/// Policy assertion that sends the client's version with every request, as the
	/// ClientVersion header.
	/// </summary>
	public class ClientVersionAssertion : PolicyAssertion
	{
		public const string HeaderName = "ClientVersion";
		public const string HeaderNamespace = "http://dorrezo.de/p4m";

		private readonly string _ClientVersion;

		public ClientVersionAssertion(string clientVersion)
		{
			if (clientVersion == null)
				throw new ArgumentNullException("clientVersion");
			_ClientVersion = clientVersion;
		}

		public string ClientVersion
		{
			get { return _ClientVersion; }
		}

		public override SoapFilter CreateClientOutputFilter()
		{
			return new ClientVersionOutputFilter(_ClientVersion);
		}

		private sealed class ClientVersionOutputFilter : SoapFilter
		{
			private readonly string _ClientVersion;

			public ClientVersionOutputFilter(string clientVersion)
			{
				_ClientVersion = clientVersion;
			}

			public override void ProcessMessage(SoapEnvelope envelope)
			{
				XmlElement header = envelope.CreateHeader();
				XmlElement version = envelope.CreateElement(HeaderName, HeaderNamespace);
				version.InnerText = _ClientVersion;
				header.AppendChild(version);
			}
		}
	}
}
