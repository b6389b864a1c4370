/*
 * Declares a WCF service contract of six operations, each bound to a fixed action string and
 * returning an ImpfdocResponse.
 */
using System.ServiceModel;

namespace Dorrezo.Evlerio.Module.ExternalPrograms.ImpfdocNE
{

    [ServiceContract]
    public interface IImpfdocNE
    {
        /// <summary>
        /// WCF routes each message by its Action string, so these values must match the ones the
        /// other side uses.
        /// </summary>
        [OperationContract(Action = "Impfdoc.status")]
        ImpfdocResponse GetImpfdocStatus();

        [OperationContract(Action = "Impfdoc.exit")]
        ImpfdocResponse ExitImpfdoc(int forced);

        [OperationContract(Action = "Impfdoc.sessionClose")]
        ImpfdocResponse CloseImpfdocSession();

        [OperationContract(Action = "Impfdoc.windowToFront")]
        ImpfdocResponse BringImpfdocToFront();

        [OperationContract(Action = "Impfdoc.event")]
        ImpfdocResponse GetNextEvent(int maxWaitms);

        [OperationContract(Action = "Impfdoc.request")]
        ImpfdocResponse ImpfdocRequest(string data);

    }
}
