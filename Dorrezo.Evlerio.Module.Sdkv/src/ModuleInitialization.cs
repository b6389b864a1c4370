/*
 * Registers a new SdkvService as the ISdkvService implementation with the client ServiceManager
 * when the module initializes.
 */
using Dorrezo.Evlerio.Client.Services;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Sdkv
{
    class ModuleInitialization : Common.IModule
    {
        #region IModule Members

        public void InitializeModule()
        {
            ServiceManager.AddService<ISdkvService>(new SdkvService());
        }

        #endregion
    }
}
