namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract
{
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Common.Data;
    using Dorrezo.Fxr.Foundation;

    using StructureMap;

    /// <summary>
    /// Classes that wish to handler the storage and retrieval of phr entries should implement this interface.
    /// </summary>
    [PluginFamily(IsSingleton = true)]
    public interface IReferenceRecordHandler
    {
        /// <summary>
        /// Loads the record.
        /// </summary>
        /// <param name="existingSession">The existing session.</param>
        /// <param name="id">The id.</param>
        /// <returns>ReferenceRecord.</returns>
        ReferenceRecord LoadRecord(ISession existingSession, long id);

        /// <summary>
        /// Stores the new record.
        /// </summary>
        /// <param name="existingSession">The existing session.</param>
        /// <param name="detailId">The detail id.</param>
        /// <param name="parameters">The operation key value parameters to be passed</param>
        /// <returns>ReferenceRecord.</returns>
        ReferenceRecord StoreNewRecord(ISession existingSession, long detailId, OperationParameters parameters);

        /// <summary>
        /// Updates the existing record.
        /// </summary>
        /// <param name="existingSession">The existing session.</param>
        /// <param name="existingRecord">The existing record.</param>
        /// <param name="parameters">The operation key value parameters to be passed</param>
        /// <returns>ReferenceRecord.</returns>
        ReferenceRecord UpdateExistingRecord(ISession existingSession, ReferenceRecord existingRecord, OperationParameters parameters);

        /// <summary>
        /// Deletes the specified identifier.
        /// </summary>
        /// <param name="existingSession">The existing session.</param>
        /// <param name="id">The id.</param>
        void Delete(ISession existingSession, long id);
    }
}
