using System;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// The callback delegate that is called after Pxs import is finished
	/// </summary>
    public delegate void ImportDocumentsCallback(DateTime importDateTime, Exception error, object state);

	/// <summary>
	/// Interface for Pxs Client service responsible for e.g. importing information from Evlerio server.
	/// </summary>
    public interface IPxsClientService : IService, ICommonService
    {
		/// <summary>
		/// Asynchronously imports documents from Pxs
		/// </summary>
		/// <param name="callback">The callback</param>
		/// <param name="state">The state</param>
        void ImportDocumentsAsync(ImportDocumentsCallback callback, object state);
    }
}
