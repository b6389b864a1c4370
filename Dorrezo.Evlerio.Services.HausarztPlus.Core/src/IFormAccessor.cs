using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;


namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    /// <summary>
    /// Interface for FormAccessor
    /// </summary>
    interface IFormAccessor
    {
        /// <summary>
        /// Gets the form by entry identifier.
        /// </summary>
        /// <param name="entryId">The entry identifier.</param>
        /// <returns>The server form.</returns>
        IClientForm GetFormByEntryId(long entryId);
    }
}
