using System.Security.Cryptography.X509Certificates;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
    /// <summary>
    /// Information about current Pxs export
    /// </summary>
    public interface IBeoContext
    {
        /// <summary>
        /// Alias of currently selected care provider
        /// </summary>
        string CareProviderAlias { get; }

		/// <summary>
		/// Certificate used to connect to Pxs
		/// </summary>
		X509Certificate2 Certificate { get; }
        
        /// <summary>
        /// Host URL (e.g. https://server.example/context)
        /// </summary>
        string HostUrl { get; }

        /// <summary>
        /// Returns true if underlying values are valid
        /// </summary>
        bool IsValid { get; }

		/// <summary>
		/// OIDs
		/// </summary>
		PxsOids PxsOids { get; }
		
		/// <summary>
		/// Pxs password
		/// </summary>
		string PxsSystemAuthentication { get; }

		/// <summary>
		/// Pxs username
		/// </summary>
		string PxsSystemUsername { get; }

		/// <summary>
		/// Is Pxs server using HTTP high security with certificates?
		/// </summary>
		bool UseCertificate { get; }
    }
}
