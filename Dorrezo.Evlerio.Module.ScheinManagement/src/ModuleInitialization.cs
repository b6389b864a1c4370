/*
 * Registers a new ScheinManagementService as IScheinManagementService, so later
 * ServiceManager.GetService calls for that interface can find it.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    public class ModuleInitialization : IModule
    {
        #region IModule-Member

        public void InitializeModule()
        {
            ServiceManager.AddService<IScheinManagementService>(new ScheinManagementService());
        }
        #endregion
    }
}
