using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using StructureMap;
using Dorrezo.Fxr;
using System;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// Registered as a singleton family, so one agent instance serves all callers.
    /// </summary>
    [PluginFamily(IsSingleton=true)]
    public interface IFormTemplateAgent
    {
        #region Public - Methods

        /// <summary>
        /// Retrieves all available form templates.
        /// </summary>
        /// <returns>Collection of references to known form templates</returns>
        FormInfo[] ListAllKnownTemplates();

        /// <summary>
        /// Forces re-download of all know form references from the server.
        /// </summary>
        void RefreshKnownTemplates();

        /// <summary>
        /// Attempts to retrieve a dformx blob matching the key.
        /// </summary>
        /// <param name="key">Key identifying a template</param>
        /// <returns>Retrieved dformx text</returns>
        String GetTemplate(Dorrezo.Fxr.FormResolutionKey key);

        /// <summary>
        /// Asynchronous form of ListAllKnownTemplates; results arrive through the callback instead
        /// of a return value.
        /// </summary>
        void BeginListAllKnownTemplates(ListAllKnownTemplatesCompletedDelegate loadedCallback);

        #endregion
    }
}
