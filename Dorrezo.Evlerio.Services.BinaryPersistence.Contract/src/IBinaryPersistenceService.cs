using System;

namespace Dorrezo.Evlerio.Services.BinaryPersistence.Contract
{
    /// <summary>
    /// Interface that provides methods to manage binary or non-binary data.
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    public interface IBinaryPersistenceService : IDisposable
    {
        #region Methods

        /// <summary>
        /// Saves the specified data on the specified path for the root folder.
        /// </summary>
        /// <param name="path">The relative path where to persist the data.</param>
        /// <param name="data">The data to persist.</param>
        void Save(string path, byte[] data);

        /// <summary>
        /// Saves the specified data on the specified path for the specified party.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where to persist the data.</param>
        /// <param name="data">The data to persist.</param>
        void Save(long partyId, string path, byte[] data);

        /// <summary>
        /// Retrieves the data that matches the specified path for the root folder.
        /// </summary>
        /// <param name="path">The relative path where to retrieve the data.</param>
        /// <returns>The requested data.</returns>
        byte[] Get(string path);

        /// <summary>
        /// Retrieves the data that matches the specified path for the specified party.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where to retrieve the data.</param>
        /// <returns>The requested data.</returns>
        byte[] Get(long partyId, string path);

        /// <summary>
        /// Deletes the data that matches the specified path for the root folder.
        /// </summary>
        /// <param name="path">The relative path of the data to delete.</param>
        void Delete(string path);

        /// <summary>
        /// Deletes the data that matches the specified path for the specified party.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path of the data to delete.</param>
        void Delete(long partyId, string path);

        #endregion
    }
}
