using System;
using System.Security.Cryptography.X509Certificates;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Dorrezo.Cta;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Information about current Pxs export or import
	/// </summary>
	public class BeoContext : IBeoContext
	{
		private string _PxsSystemAuthentication;

		/// <summary>
		/// Creates a new instance based on the specified passed in context.
		/// </summary>
		/// <param name="context">Passed in context</param>
		/// <exception cref="ArgumentNullException">Raised when <paramref name="context" /> is null</exception>
		public BeoContext(IDtoCommunicationContext context)
		{
			Guard.ArgumentNotNull(context, "context");
			CareProviderAlias = context.CareProviderAlias;
			HostUrl = context.HostUrl;
			PxsOids = context.PxsOids;
			PxsSystemAuthentication = context.PxsSystemAuthentication;
			PxsSystemUsername = context.PxsSystemUsername;
			UseCertificate = context.UseCertificate;
		}

		/// <summary>
		/// Certificate found by the thumbprint in PxsSystemAuthentication, or null
		/// </summary>
		public X509Certificate2 Certificate
		{
			// Searches the certificate store again on each read, so callers should keep the result
			// rather than read the property repeatedly.
			get { return FindCertificate(PxsSystemAuthentication); }
		}

		/// <summary>
		/// Alias of currently selected care provider
		/// </summary>
		public string CareProviderAlias { get; private set; }

		/// <summary>
		/// Host URL (e.g. https://server.example/context)
		/// </summary>
		public string HostUrl { get; private set; }

		/// <summary>
		/// OIDs
		/// </summary>
		public PxsOids PxsOids { get; private set; }

		/// <summary>
		/// Pxs password
		/// </summary>
		public string PxsSystemAuthentication
		{
			// When certificates are off, the stored value is treated as encrypted and decrypted on
			// every read; with certificates on it is returned as stored and used as a thumbprint.
			get { return (UseCertificate == false) ? PasswordHelper.Decrypt(_PxsSystemAuthentication) : _PxsSystemAuthentication; }
			private set { _PxsSystemAuthentication = value; }
		}

		/// <summary>
		/// Pxs username
		/// </summary>
		public string PxsSystemUsername { get; private set; }
		
		/// <summary>
		/// Is Pxs server using HTTP high security with certificates?
		/// </summary>
		public bool UseCertificate { get; private set; }

		/// <summary>
		/// Returns if underlying values are valid
		/// </summary>
		public virtual bool IsValid
		{
			// Reads PxsSystemAuthentication through its getter, so with certificates off this also
			// runs the decryption.
			get { return (!string.IsNullOrEmpty(HostUrl) && !string.IsNullOrEmpty(CareProviderAlias) && (PxsOids != null) &&
				!string.IsNullOrEmpty(PxsSystemUsername) && !string.IsNullOrEmpty(PxsSystemAuthentication)); }
		}

		/// <summary>
		/// Find a certificate by its Thumbprint
		/// </summary>
		/// <param name="thumbprint">Thumbprint</param>
		/// <returns>The certificate if found, otherwise null</returns>
		public static X509Certificate2 FindCertificate(string thumbprint)
		{
			var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
			// OpenExistingOnly means the store is not created if it is absent.
			store.Open(OpenFlags.OpenExistingOnly);
			// The final true argument restricts the search to certificates that pass validation,
			// so an expired or untrusted certificate yields null.
			var signingCert = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, true);
			store.Close();

			var enumerator = signingCert.GetEnumerator();
			// Returns the first match only; with no match the loop body never runs and null is
			// returned.
			while (enumerator.MoveNext())
			{
				return enumerator.Current;
			}

			return null;
		}
    }
}
