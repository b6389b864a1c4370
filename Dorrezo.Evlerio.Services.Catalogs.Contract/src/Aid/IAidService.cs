using System;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Aid
{
    /// <summary>
    /// Interface contains the service method(s) and incorporates the IDisposable for use in declaration.
    /// </summary>
    public interface IAidService : IDisposable
    {
        /// <summary>
        /// Takes the filter wrapped in a request; IDisposable lets callers put the service in a
        /// using block.
        /// </summary>
        GetAidsByFilterResponse GetAidsByFilter(GetAidsByFilterRequest request);
    }
}
