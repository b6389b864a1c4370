/*
 * Connects the HausarztPlus service to the service host. RegisterServices maps the name
 * HausarztPlusService to the HausarztPlusService type. InitializeModule first registers a static
 * factory that builds leistungs verifiers from a validator factory fed by
 * ValidatorSetupDataProvider. On a server machine, it then asks the HausarztPlus service to fetch
 * any missing VPID for care providers. Finally it calls TestFunction on that service.
 */
using System.IO;

using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core;
using Dorrezo.Evlerio.Security;
using Dorrezo.FormDesigner.FormElements;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    using System.Diagnostics.CodeAnalysis;

    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Beo.Statistic;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Security;

    using Microsoft.Web.Services3;

    /// <summary>
    /// service module that describes all services provided by the hausarztplus service host
    /// </summary>
    public class ModuleInitialization : IServiceModule, Dorrezo.Common.IModule
    {
        #region Public Methods and Operators
        
        /// <summary>
        /// The initialize module.
        /// </summary>
        public void InitializeModule()
        {
            // Statische FactoryMethods für den Initertest File wird von ServiceManager auf Referenzen geprüft erkennt hier aber nicht die verwendung im Service Layer
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(ILeistungsVerifierFactory), new LeistungsVerifierFactory(new LeistungsValidatorFactory(new ValidatorSetupDataProvider()))));                  

            // Only a server machine with loaded organisations fills in VPIDs; other machines go
            // straight to TestFunction.
            if (World.Instance.IsServerMachine && World.Instance.Organisations != null)
            {
                foreach (var org in World.Instance.Organisations)
                {
                    if (org.CareProviders != null)
                    {
                        foreach (var kv in org.CareProviders)
                        {
                            // A care provider needs a lookup when it has an HAEV member number but
                            // no VPID_H, or an HAEV Medi ID but no VPID_F. For example, a set
                            // member number with an empty VPID_H triggers exactly one call, even
                            // if VPID_F is empty as well.
                            if ((!string.IsNullOrEmpty(kv.HAEV_Mitgliedsnummer) && string.IsNullOrEmpty(kv.VPID_H))
                                || (!string.IsNullOrEmpty(kv.HAEV_MediID) && string.IsNullOrEmpty(kv.VPID_F)))
                            {
                                //hole die fehlende VPID vom Webservice
                                ServiceManager.GetService<IHausarztPlusService>().GetCareProviderVPID(kv.ID);
                            }
                        }
                    }
                }
            }

            // Runs on every machine, after the VPID pass.
            ServiceManager.GetService<IHausarztPlusService>().TestFunction();
        }                

        public void RegisterServices(IServices services)
        {
            services.Add("HausarztPlusService", typeof(HausarztPlusService));
        }
        #endregion
    }
}
