using Dorrezo.Common;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.ContractManagement
{
    /// <summary>
    /// Entry point of the module: registers the client's contract management service, which the
    /// medication options and the participation screens take from the ServiceManager.
    /// </summary>
    public class ModuleInitialization : IModule
    {
        public void InitializeModule()
        {
            ServiceManager.AddService<IContractManagementService>(new ContractManagementService());
        }
    }
}
