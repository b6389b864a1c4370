namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract
{
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Common.Data;
    using Dorrezo.Fxr;
    using Dorrezo.Fxr.Foundation;

    /// <summary>
    /// Interface for the form entity.
    /// </summary>
    public interface IFormEntityService
    {
        /// <summary>
        /// Mark the record as printed.
        /// </summary>
        /// <param name="existingSession">The existing session.</param>
        /// <param name="record">The ReferenceRecord.</param>
        /// <param name="parameters">The operation key value parameters</param>
        void MarkRecordPrinted(ISession existingSession, ReferenceRecord record, OperationParameters parameters);

        /// <summary>
        /// Loads a record based on the supplied reference.
        /// </summary>
        /// <param name="existingSession">Session of a dialog.</param>
        /// <param name="identity">Identity of a record.</param>
        /// <returns>FormLoadData.</returns>
        FormLoadData LoadByIdentity(ISession existingSession, ReferenceRecord identity);

        /// <summary>
        /// Persists the form data of a record.
        /// </summary>
        /// <param name="existingSession">The existing session.</param>
        /// <param name="identity">The identity of the record to persist.</param>
        /// <param name="dataContext">The data to persist.</param>
        /// <param name="parameters">The operation key value parameters to be passed.</param>
        /// <returns>The updated <see cref="ReferenceRecord"/>.</returns>
        ReferenceRecord Persist(ISession existingSession, ReferenceRecord identity, DataContext dataContext, OperationParameters parameters);

        /// <summary>
        /// Deletes a record.
        /// </summary>
        /// <param name="existingSession">Session of a dialog.</param>
        /// <param name="recordIdentifier">Identifier of a record.</param>
        /// <param name="force">if set to <c>true</c> [force].</param>
        void DeleteRecord(ISession existingSession, ReferenceRecord recordIdentifier, bool force);

        /// <summary>
        /// Returns the key of the template used to generate the record.
        /// </summary>
        /// <param name="existingSession">The existing session.</param>
        /// <param name="recordIdentifier">The record identifier.</param>
        /// <returns>Key to use when loading the form template.</returns>
        FormResolutionKey TemplateUsedForRecord(ISession existingSession, ReferenceRecord recordIdentifier);
    }
}
