/*
 * Network helpers driven by an optional proxy taken from the ProxyHost and ProxyPort app settings,
 * which the static constructor reads once into two static fields. The reachability checks send a
 * HEAD request either through the default proxy or through the configured one, and the download
 * methods use a WebClient with the same proxy choice. A custom proxy is used only when the host is
 * non-empty and the port parses to a positive number; otherwise the system proxy applies.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Globalization;
using Dorrezo.Common.Diagnostics;
using System.Configuration;

namespace Dorrezo.Common.Net
{
	public static class NetUtil
	{
		private static string _ProxyHost;
		private static int _ProxyPort;

		static NetUtil()
		{
			RefreshProxyConfiguration();
		}

		public static string LocalIP
		{
			get
			{
				string strHostName = Dns.GetHostName();
				IPHostEntry hostEntry = Dns.GetHostEntry(strHostName);
				string localIP = "";
				// Returns the first address the DNS lookup of the host name yields, which may be
				// IPv4 or IPv6, or an empty string when the list is empty.
				foreach (IPAddress ip in hostEntry.AddressList)
				{
					localIP = ip.ToString();
					return localIP;
				}
				return localIP;
			}
		}

		public static bool CheckInternetConnectionExistsUsingDefaultIEProxy(string url, int? timeout, bool logError)
		{
			return CheckInternetConnectionExists(CreateWebRequestWithDefaultIEProxy, url, timeout, logError);
		}

		public static bool CheckInternetConnectionExistsUsingConfiguredCoreProxy(string url, int? timeout, bool logError)
		{
			return CheckInternetConnectionExists(CreateWebRequestWithConfiguredCoreProxy, url, timeout, logError);
		}

		private static bool CheckInternetConnectionExists(Func<string, WebRequest> createeWebRequest, string url, int? timeout, bool logError)
		{
			if (String.IsNullOrEmpty(url))
				return false;

			CompareInfo compare = CultureInfo.InvariantCulture.CompareInfo;
			if (!(compare.IsPrefix(url, "http://") || compare.IsPrefix(url, "https://")))
				url = "http://" + url;

			const string urlRegex = @"(([a-zA-Z][0-9a-zA-Z+\-\.]*:)?/{0,2}[0-9a-zA-Z;/?:@&=+$\.\-_!~*'()%]+)?(#[0-9a-zA-Z;/?:@&=+$\.\-_!~*'()%]+)?";
			var regex = new Regex(urlRegex);
			if (!regex.IsMatch(url))
				return false;

			// Timeout in milliseconds: null, or a value of zero or less, keeps the 20000 default,
			// while 5000 is used as given.
			int _timeout = 20 * 1000;
			if (timeout.HasValue && timeout.Value > 0)
				_timeout = timeout.Value;

			// Any exception, including the one GetResponse raises for an HTTP error status or a
			// timeout, counts as unreachable and is logged only when logError is set.
			try
			{
				WebRequest webRequest = createeWebRequest(url);
				webRequest.Method = "HEAD";
				webRequest.Timeout = _timeout;

				WebResponse webResponse = webRequest.GetResponse();
				webResponse.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (logError) Log.Error(String.Format("Anfrage der URL: '{0}' fehlgeschlagen.\n", url), ex);
				return false;
			}
		}

		private static WebRequest CreateWebRequestWithConfiguredCoreProxy(string url)
		{
			WebRequest webRequest = CreateWebRequestWithDefaultIEProxy(url);
			webRequest.Proxy = CreateWebProxy();
			return webRequest;
		}

		private static WebRequest CreateWebRequestWithDefaultIEProxy(string url)
		{
			return WebRequest.Create(url);
		}

		internal static IWebProxy CreateWebProxy()
		{
			return CreateWebProxy(false);
		}

		internal static IWebProxy CreateWebProxy(bool ignoreCustomProxySettings)
		{
			// For example, ProxyHost 'proxy' with ProxyPort '8080' yields a WebProxy on port 8080,
			// while a missing or non-numeric port (stored as -1) or port 0 falls back to the
			// system proxy.
			if (String.IsNullOrEmpty(_ProxyHost) || _ProxyPort <= 0 || ignoreCustomProxySettings)
			{
				return WebRequest.GetSystemWebProxy();
			}
			return new WebProxy(_ProxyHost, _ProxyPort);
		}

		/// <summary>
		/// Re-reads both settings; call it after appSettings change, since the static constructor
		/// reads them only once.
		/// </summary>
		internal static void RefreshProxyConfiguration()
		{
			_ProxyHost = GetConfiguredProxyHost();
			_ProxyPort = GetConfiguredProxyPort();
		}

		private static string GetConfiguredProxyHost()
		{
			return ConfigurationManager.AppSettings["ProxyHost"];
		}

		private static int GetConfiguredProxyPort()
		{
			string proxyPortString = ConfigurationManager.AppSettings["ProxyPort"];
			int proxyPort;

			if (!Int32.TryParse(proxyPortString, out proxyPort))
			{
				return -1;
			}

			return proxyPort;
		}

		public static void DownloadFileIntoFile(string uriOfContentToDownload, string tempFileNameToWriteContentInto)
		{
			DownloadFileIntoFile(uriOfContentToDownload, tempFileNameToWriteContentInto, false);
		}

		public static void DownloadFileIntoFile(string uriOfContentToDownload, string tempFileNameToWriteContentInto, bool ignoreCustomProxySettings)
		{
			using (WebClient webClient = CreateWebClient(ignoreCustomProxySettings))
				webClient.DownloadFile(uriOfContentToDownload, tempFileNameToWriteContentInto);
		}

		private static WebClient CreateWebClient()
		{
			return CreateWebClient(false);
		}

		private static WebClient CreateWebClient(bool ignoreCustomProxySettings)
		{
			WebClient webClient = new WebClient();
			webClient.Proxy = CreateWebProxy(ignoreCustomProxySettings);
			return webClient;
		}

		public static bool IsCustomProxyConfigured
		{
			get
			{
				// When the ProxyHost key is absent the host stays null, so the settings are
				// re-read on every call.
				if (_ProxyHost == null)
					//in case of tests, no static constructor is called!
					RefreshProxyConfiguration();
				return !string.IsNullOrEmpty(_ProxyHost) && _ProxyPort > 0;
			}
		}
	}
}
