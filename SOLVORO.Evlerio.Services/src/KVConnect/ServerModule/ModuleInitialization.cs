/*
 * Registers five service types with the host under fixed names, and InitializeModule does nothing,
 * so all of the module's setup happens in RegisterServices.
 */
using Dorrezo.Evlerio.ServiceHostCore;
using System.ServiceModel;
using SOLVORO.Evlerio.Services.Communication.Contract;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA;
using SOLVORO.Evlerio.Services.Communication.Core.ePA;
using SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule
{
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("KVConnectManagementService", typeof(KVConnectManagementService));
            services.Add("KVConnectService", typeof(KVConnectService));
            services.Add("MedicalMessageService", typeof(MedicalMessageService));
            services.Add("TIConnectorService", typeof(TIConnectorService));
            // The registration name ePAService differs from its type: lookups by that name resolve
            // to ePAService_easyTI.
            services.Add("ePAService", typeof(ePAService_easyTI));
        }
    }
}
