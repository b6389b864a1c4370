// Message types of the CardTerminal port type. Their generated declarations are not in the first commit;
// the port type names them only, so they stand here empty.
namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.CardTerminal
{
    [System.ServiceModel.MessageContract] public partial class EjectCardRequest { }
    [System.ServiceModel.MessageContract] public partial class EjectCardResponse1 { }
    [System.ServiceModel.MessageContract] public partial class RequestCardRequest { }
    [System.ServiceModel.MessageContract] public partial class RequestCardResponse1 { }
}

namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.CardTerminal.ws.solralin.de.tel.error.v2._0
{
    // The connector's error fault, as the port type names it in its own namespace.
    public class Error : global::ws.solralin.de.tel.error.v2._0.Error { }
}
