namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract
{
    using Dorrezo.Common.Data;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;

    /// <summary>
    /// Form template service interface.
    /// </summary>
    public interface IFormTemplateService
    {
        /// <summary>
        /// List all known templates.
        /// </summary>
        /// <param name="existingSession">Existing session.</param>
        /// <returns>Array of <see cref="FormInfo"/> templates.</returns>
        FormInfo[] ListAllKnownTemplates(ISession existingSession);

        /// <summary>
        /// Gets form template.
        /// </summary>
        /// <param name="existingSession">Existing session.</param>
        /// <param name="key">Key that uniquely identifies form template.</param>
        /// <returns>Form Template.</returns>
        string GetTemplate(ISession existingSession, FormResolutionKey key);
    }
}
