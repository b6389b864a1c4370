// Message types of the DPE port type. Their generated declarations are not in the first commit;
// the port type names them only, so they stand here empty.
namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Dpe
{
    [System.ServiceModel.MessageContract] public partial class EraseDPERequest { }
    [System.ServiceModel.MessageContract] public partial class EraseDPEResponse { }
    [System.ServiceModel.MessageContract] public partial class ReadDPERequest { }
    [System.ServiceModel.MessageContract] public partial class ReadDPEResponse1 { }
    [System.ServiceModel.MessageContract] public partial class WriteDPERequest { }
    [System.ServiceModel.MessageContract] public partial class WriteDPEResponse { }
}

namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Dpe.ws.solralin.de.tel.error.v2._0
{
    // The connector's error fault, as the port type names it in its own namespace.
    public class Error : global::ws.solralin.de.tel.error.v2._0.Error { }
}
