/*
 * Creates the single communication for a PXS import and attaches either an import context or a
 * marker that the server is unavailable.
 */
using System;
using System.Collections.ObjectModel;

namespace Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule
{
    public class PxsImportCommunicationFactory : PxsCommunicationFactory
    {
        public PxsImportCommunicationFactory(string communicatorName, string operationName, PhrClientAgent phrClientAgent, UserManagementAgent userManagementAgent)
            : base(communicatorName, operationName, phrClientAgent, userManagementAgent)
        {
        }

        public override ReadOnlyCollection<ICommunication> CreateCommunications()
        {
            Guid correlationId = Guid.NewGuid();
            // The communication is created before the server check, so the returned collection
            // always holds exactly one communication.
            Communication communication = base.CreateInitializedCommunication(correlationId);
            Services.Prg.Common.PxsServerInfo pxsServerInfo = this.GetPxsServerInfo();
            if (pxsServerInfo == null)
            {
                // Missing server info is flagged on the communication's properties instead of
                // returning nothing, and only when Properties is not null.
                if (communication.Properties != null)
                    communication.Properties["ServerInfoIsUnavailable"] = true;
            }
            else
            {
                DtoImportContext importContext = new DtoImportContext(this.CreateContext(communication, pxsServerInfo));
                // The import start is recorded in local time through the same DtoImportContext
                // type from which PxsClientService reads ImportTimestamp.
                importContext.ImportTimestamp = DateTime.Now;
            }

            return new ReadOnlyCollection<ICommunication>(new Communication[] { communication });
        }
    }
}
