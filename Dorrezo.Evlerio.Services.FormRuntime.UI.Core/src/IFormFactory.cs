using System.Windows.Forms;

using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using StructureMap;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// Interface for Form factories capable of creating normal form hosting UI components
    /// </summary>
    [PluginFamily(IsSingleton=true)]
    public interface IFormFactory
    {
        #region Public - Methods

        /// <summary>
        /// Creates a form and its presenter based on the incoming configuration
        /// </summary>
        /// <param name="config"></param>
        /// <returns>returns a newly constructed Form.</returns>
        IClientForm CreateForm(FormConfiguration config);

        /// <summary>
        /// Constructs a form based on the given configuration.  No user interaction will be initiated during load.
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        IClientForm LoadForm(FormConfiguration config);

        #endregion
    }
}
