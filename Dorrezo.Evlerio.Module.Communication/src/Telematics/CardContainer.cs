/*
 * Declares the callback type that starts a card operation and hands back its operation container.
 */
namespace Dorrezo.Evlerio.Module.Communication.Telematics
{
    using Dorrezo.Evlerio.Beo.Communication;
    using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
    using Dorrezo.Communication.Data;

    public delegate OperationContainer CardOperationStart(IConnectorService cs, CardHandle ch, ContractData cd);
}
