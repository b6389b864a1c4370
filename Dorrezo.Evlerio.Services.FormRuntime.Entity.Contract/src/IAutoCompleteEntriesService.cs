namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract
{
    using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.AutoComplete;
    using Dorrezo.Common.Data;
    using Dorrezo.Fxr;
    using Dorrezo.Fxr.Elements;

    /// <summary>
    /// AutoComplete entries manipulation interface.
    /// </summary>
    public interface IAutoCompleteEntriesService
    {
        /// <summary>
        /// Retrieves all entries with list of autocomplete elements identifiers that has custom entries.
        /// </summary>
        /// <param name="existingSession"> Session of a dialog.</param>
        /// <param name="formId">Form identifier that user working with.</param>
        /// <returns>Array of <see cref="AutoCompleteEntries"/> entries.</returns>
        AutoCompleteEntries[] GetAllEntries(ISession existingSession, FormResolutionKey formId);

        /// <summary>
        /// Removes custom entries xml.
        /// </summary>
        /// <param name="existingSession"> Session of a dialog.</param>
        /// <param name="removingXml">Xml that need to remove from db.</param>
        void RemoveEntries(ISession existingSession, string removingXml);
    }
}
