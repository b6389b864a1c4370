namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract
{
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
    using StructureMap;

    /// <summary>
    /// Interface for a factory that can generate IReferenceRecordHandlers.
    /// </summary>
    public interface IReferenceRecordHandlerFactory
    {
        /// <summary>
        /// Gets the handler that will store and return data of the specified type.
        /// </summary>
        /// <param name="registry">The table related to the handler.</param>
        /// <returns>An IReferenceRecordHandler for the provided registry type.</returns>
        IReferenceRecordHandler GetHandler(RegistryType registry);
    }
}
