// Message types of the Card port type. Their generated declarations are not in the first commit;
// the port type names them only, so they stand here empty.
namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card
{
    [System.ServiceModel.MessageContract] public partial class ChangePinRequest { }
    [System.ServiceModel.MessageContract] public partial class ChangePinResponse { }
    [System.ServiceModel.MessageContract] public partial class DisablePinRequest { }
    [System.ServiceModel.MessageContract] public partial class DisablePinResponse { }
    [System.ServiceModel.MessageContract] public partial class EnablePinRequest { }
    [System.ServiceModel.MessageContract] public partial class EnablePinResponse { }
    [System.ServiceModel.MessageContract] public partial class GetPinStatusRequest { }
    [System.ServiceModel.MessageContract] public partial class GetPinStatusResponse1 { }
    [System.ServiceModel.MessageContract] public partial class UnblockPinRequest { }
    [System.ServiceModel.MessageContract] public partial class UnblockPinResponse { }
    [System.ServiceModel.MessageContract] public partial class VerifyPinRequest { }
    [System.ServiceModel.MessageContract] public partial class VerifyPinResponse { }
}

namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.ws.solralin.de.tel.error.v2._0
{
    // The connector's error fault, as the port type names it in its own namespace.
    public class Error : global::ws.solralin.de.tel.error.v2._0.Error { }
}

namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0")]
    public class ContextType
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public string MandantId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=1)]
        public string ClientSystemId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=2)]
        public string WorkplaceId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=3)]
        public string UserId { get; set; }
    }
}
