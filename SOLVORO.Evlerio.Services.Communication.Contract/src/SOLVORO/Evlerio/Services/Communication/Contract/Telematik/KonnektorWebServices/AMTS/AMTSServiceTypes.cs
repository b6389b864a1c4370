// Message types of the AMTS port type. Their generated declarations are not in the first commit;
// the port type names them only, so they stand here empty.
namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.AMTS
{
    [System.ServiceModel.MessageContract] public partial class DeleteConsentRequest { }
    [System.ServiceModel.MessageContract] public partial class DeleteConsentResponse1 { }
    [System.ServiceModel.MessageContract] public partial class ReadConsentRequest { }
    [System.ServiceModel.MessageContract] public partial class ReadConsentResponse1 { }
    [System.ServiceModel.MessageContract] public partial class ReadMPRequest { }
    [System.ServiceModel.MessageContract] public partial class ReadMPResponse1 { }
    [System.ServiceModel.MessageContract] public partial class WriteConsentRequest { }
    [System.ServiceModel.MessageContract] public partial class WriteConsentResponse1 { }
    [System.ServiceModel.MessageContract] public partial class WriteMPRequest { }
    [System.ServiceModel.MessageContract] public partial class WriteMPResponse1 { }
}

namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.AMTS.ws.solralin.de.tel.error.v2._0
{
    // The connector's error fault, as the port type names it in its own namespace.
    public class Error : global::ws.solralin.de.tel.error.v2._0.Error { }
}
