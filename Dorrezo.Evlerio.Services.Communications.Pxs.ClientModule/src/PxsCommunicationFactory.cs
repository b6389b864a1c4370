/*
 * Base class for the PXS import and export factories, holding the client and user-management
 * agents. GetPxsServerInfo looks up the server configuration for the selected cost center and care
 * provider, and yields null when that configuration cannot be used. Subclasses check for that null
 * before calling CreateContext. CreateContext copies the server settings and the current patient,
 * user, cost center and care provider into a new DtoCommunicationContext for one communication.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule
{
    public abstract class PxsCommunicationFactory : CommunicationFactory
    {
        private readonly PhrClientAgent _PhrClientAgent;
        private readonly UserManagementAgent _UserManagementAgent;

        public PxsCommunicationFactory(string communicatorName, string operationName, PhrClientAgent phrClientAgent, UserManagementAgent userManagementAgent) :
            base(communicatorName, operationName)
        {
            // Both agents are required, so a null fails here instead of later in GetPxsServerInfo
            // or CreateContext.
            Dorrezo.Common.Guard.ArgumentNotNull(phrClientAgent, "phrClientAgent");
            Dorrezo.Common.Guard.ArgumentNotNull(userManagementAgent, "userManagementAgent");

            _PhrClientAgent = phrClientAgent;
            _UserManagementAgent = userManagementAgent;
        }

        protected Evlerio.Services.Prg.Common.PxsServerInfo GetPxsServerInfo()
        {
            Evlerio.Services.Prg.Common.PxsServerInfo pxsInfo = Evlerio.Services.Prg.Common.PxsConfiguration.GetPxsServerInfo(this.UserManagementAgent.GetSelectedCostCenterID(), this.UserManagementAgent.GetSelectedCareProviderID());
            // A configuration that is missing, disabled or has no host counts as unavailable, so
            // callers only ever see usable server info or null.
            if (pxsInfo == null || pxsInfo.Enabled == false || string.IsNullOrEmpty(pxsInfo.Host))
                return null;
            return pxsInfo;
        }

        /// <summary>
        /// pxsServerInfo must not be null, because it is dereferenced without a check.
        /// </summary>
        protected DtoCommunicationContext CreateContext(ICommunication communication, Evlerio.Services.Prg.Common.PxsServerInfo pxsServerInfo)
        {
            DtoCommunicationContext context = new DtoCommunicationContext(communication);
            context.HostUrl = pxsServerInfo.Host;
            context.PxsSystemUsername = pxsServerInfo.SystemUsername;
            context.PxsSystemAuthentication = pxsServerInfo.SystemAuthentication;

            context.UseCertificate = pxsServerInfo.UseCertificate;

            context.CurrentPatientID = this.PhrClientAgent.GetCurrentPatientID();
            context.CurrentUserID = this.UserManagementAgent.GetCurrentUserID();
            context.SelectedCostCenterID = this.UserManagementAgent.GetSelectedCostCenterID();
            context.SelectedCareProviderID = this.UserManagementAgent.GetSelectedCareProviderID();
            context.PxsOids = PxsOids.Create();

            Evlerio.Services.Prg.Common.PxsCareProviderInfo careProviderInfo = Evlerio.Services.Prg.Common.PxsConfiguration.GetCareProviderInfo(context.SelectedCareProviderID);
            // A care provider or cost center without PXS configuration gets an empty string rather
            // than null.
            if (careProviderInfo != null)
                context.CareProviderAlias = careProviderInfo.Alias;
            else
                context.CareProviderAlias = "";
            Evlerio.Services.Prg.Common.PxsCostCenterInfo costCenterInfo = Evlerio.Services.Prg.Common.PxsConfiguration.GetCostCenterInfo(context.SelectedCostCenterID);
            if (costCenterInfo != null)
                context.CostCenterIdentification = costCenterInfo.Identification;
            else
                context.CostCenterIdentification = "";

            return context;
        }

        protected PhrClientAgent PhrClientAgent
        {
            get { return _PhrClientAgent; }
        }

        protected UserManagementAgent UserManagementAgent
        {
            get { return _UserManagementAgent; }
        }
    }
}
