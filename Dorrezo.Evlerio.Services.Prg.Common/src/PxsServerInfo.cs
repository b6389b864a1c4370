using System;
using System.Security.Cryptography.X509Certificates;

namespace Dorrezo.Evlerio.Services.Prg.Common
{
	[Serializable]
	public class PxsServerInfo
	{
		public Guid Guid;
		public string Name;
		public string Host;
		public bool UseHttps;
		public string Version;
		public bool Enabled;
		public string SystemUsername;
		public string SystemAuthentication;
		public bool UseCertificate;

		/// <summary>
		/// Used to return the client certificate with the specified thumbprint.
		/// </summary>
		/// <returns>The client certificate (null if the certificate is not loaded)</returns>
		public X509Certificate2 GetClientCertificate()
		{
			return FindCertificate(SystemAuthentication);
		}

		/// <summary>
		/// Locates the certificate with the specified thumbprint, if existing in the local machine store.
		/// </summary>
		/// <param name="thumbprint"></param>
		/// <returns></returns>
		public static X509Certificate2 FindCertificate(string thumbprint)
		{
			// Only the local machine's personal store is searched, so a certificate in the current
			// user's store is not found.
			X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
			store.Open(OpenFlags.OpenExistingOnly);
			try
			{
			// The final true means only certificates that pass chain validation are returned, so
			// an expired or untrusted match gives null.
			X509Certificate2Collection col = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, true);
			X509Certificate2Enumerator enumerator = col.GetEnumerator();
			while (enumerator.MoveNext())
			{
				// Returns the first match; the store is closed afterwards.
				return enumerator.Current;
			}
			return null;
			}
			finally
			{
				store.Close();
			}
		}

		/// <summary>
		/// Returns the Name as this objects ToString.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return Name;
		}
	}
}
