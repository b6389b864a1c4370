using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;

using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.BinaryPersistence.Contract.WebServices
{
    /// <summary>
    /// Class that provides methods to manage binary or non-binary data through a web service.
    /// </summary>
    [WebService(Namespace = "http://services.example/p4m", Name = "BinaryPersistenceService")]
    [WebServiceBinding(Namespace = "http://services.example/p4m", Name = "BinaryPersistenceServiceBinding", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    public sealed class BinaryPersistenceEdge
    {
        #region Private fields

        /// <summary>
        /// Ther inner service used by the web service.
        /// </summary>
        private IBinaryPersistenceService _InnerService;

        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryPersistenceEdge"/> class.
        /// </summary>
        public BinaryPersistenceEdge()
        {
            _InnerService = ServiceManager.GetService<IBinaryPersistenceService>();

            if (_InnerService == null)
            {
                throw new ArgumentNullException("this.innerService");
            }
        }

        /// <summary>
        /// Save the specified data on the specified path.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where to persist the data.</param>
        /// <param name="data">The data to persist.</param>
        [WebMethod]
        public void Save(long partyId, string path, byte[] data)
        {
            _InnerService.Save(partyId, path, data);
        }

        /// <summary>
        /// Retrieves the data.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where to retrieve the data.</param>
        /// <returns>The data.</returns>
        [WebMethod]
        public byte[] Get(long partyId, string path)
        {
            return _InnerService.Get(partyId, path);
        }

        /// <summary>
        /// Deletes the data.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path of the data to delete.</param>
        [WebMethod]
        public void Delete(long partyId, string path)
        {
            _InnerService.Delete(partyId, path);
        }
    }
}
