using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// Controller for loading and maintaining an applications list of known form templates
    /// </summary>
    public interface IMenuController
    {
        #region Public - Methods

        /// <summary>
        /// Configures the UI according to the set of known form templates
        /// </summary> 
        /// <param name="knownTemplates">all known form templates</param>
        void ConfigureUI(FormInfo[] knownTemplates);

        #endregion
    }
}
