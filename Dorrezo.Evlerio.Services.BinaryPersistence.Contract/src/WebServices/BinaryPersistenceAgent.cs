using System;

namespace Dorrezo.Evlerio.Services.BinaryPersistence.Contract.WebServices
{
    /// <summary>
    /// Class that provides methods to manage binary or non-binary data through a web service.
    /// </summary>
    public sealed class BinaryPersistenceAgent : IBinaryPersistenceService
    {
        #region Private fields

        /// <summary>
        /// The binary persistence proxy.
        /// </summary>
        private BinaryPersistenceProxy _Proxy;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="proxy">The binary persistence proxy.</param>
        public BinaryPersistenceAgent(BinaryPersistenceProxy proxy)
        {
            if (proxy == null)
            {
                proxy = new BinaryPersistenceProxy();
            }

            _Proxy = proxy;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public BinaryPersistenceAgent()
            : this(null)
        {
        }

        #endregion

        #region IBinaryPersistenceService Members

        /// <summary>
        /// Saves the data.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="data">The data.</param>
        public void Save(string path, byte[] data)
        {
            Save(0, path, data);
        }

        /// <summary>
        /// Saves the data.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where to persist the data.</param>
        /// <param name="data">The data to persist.</param>
        public void Save(long partyId, string path, byte[] data)
        {
            _Proxy.Save(partyId, path, data);
        }

        /// <summary>
        /// Retrieves the data.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>The data.</returns>
        public byte[] Get(string path)
        {
            return Get(0, path);
        }

        /// <summary>
        /// Retrieves the data.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where to retrieve the data.</param>
        /// <returns>The data.</returns>
        public byte[] Get(long partyId, string path)
        {
            return _Proxy.Get(partyId, path);
        }

        /// <summary>
        /// Deletes the data.
        /// </summary>
        /// <param name="path">The path.</param>
        public void Delete(string path)
        {
            Delete(0, path);
        }

        /// <summary>
        /// Deletes the data.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path of the data to delete.</param>
        public void Delete(long partyId, string path)
        {
            _Proxy.Delete(partyId, path);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the data access layer
        /// </summary>
        public void Dispose()
        {
            if (_Proxy != null)
            {
                _Proxy.Dispose();
            }
        }

        #endregion
    }
}
