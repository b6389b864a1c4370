using System;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Evlerio.ServerModule.Accounting.DailyStatistic;
using Dorrezo.Evlerio.ServerModule.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.ServerModule.Accounting.Analyses;
#if KVDT_ACCOUNTING
using Dorrezo.Evlerio.ServerModule.Accounting.KVDT;
#endif
using Dorrezo.Evlerio.ServerModule.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.ServerModule.Accounting.PrivateLiquidation;

namespace Dorrezo.Evlerio.ServerModule.Accounting
{
    /// <summary>
    /// This entry point defines the accounting admin right and registers the six accounting web
    /// services with the service host.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        #region IModule Member

        public void InitializeModule()
        {
            // Rights can only be defined once the shared world instance exists, so module start-up
            // stops here instead of failing on a null reference.
            if (World.Instance == null)
            {
                throw new InvalidOperationException("World.Instance null");
            }
            // Define module specific rights
            World.Instance.DefineRight("Accounting.Kvdt.Admin", Rights.AccountingKvdtAdministrationDescription);
        }

        #endregion

        #region IServiceModule Member

        public void RegisterServices(IServices services)
        {
            // The string keys are the names the services are registered under, so changing one
            // affects every caller that looks a service up by it.
            services.Add("DailyStatisticService", typeof(DailyStatisticService));
            services.Add("PracticeFeeService", typeof(PracticeFeeService));
#if KVDT_ACCOUNTING // the KVDT export needs the quarter parsers (see the library project)
            services.Add("KVDTService", typeof(KVDTService));
#endif
            services.Add("PatientReceiptManagementService", typeof(PatientReceiptManagementService));
            services.Add("PrivateLiquidationService", typeof(PrivateLiquidationService));
            services.Add("AnalysesService", typeof(AnalysesService));
        }

        #endregion
    }

    /// <summary>
    /// This private class exists only for the sole reason of providing namespace code documentation.
    /// In C#, documentation can only be defined for classesInternal, to be more precise, there is no way to write
    /// documentation for the current namespace itself. As a convenient alternative, here you have a hidden class
    /// just to provide such a documentation.
    /// </summary>
    class NamespaceDoc
    {
        NamespaceDoc()
        {}
    }
}
