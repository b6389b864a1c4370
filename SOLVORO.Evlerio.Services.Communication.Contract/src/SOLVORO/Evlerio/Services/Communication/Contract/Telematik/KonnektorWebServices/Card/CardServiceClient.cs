// Client and schema types of the connector's card port type (PIN status, verification, change,
// unblocking), in the generated pattern of the other connector port types. Only the members the
// TI connector service uses are here.
namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card
{
    public class CardServicePortTypeClient : System.ServiceModel.ClientBase<CardServicePortType>, CardServicePortType
    {
        public CardServicePortTypeClient()
        {
        }

        public CardServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        VerifyPinResponse CardServicePortType.VerifyPin(VerifyPinRequest request) { return base.Channel.VerifyPin(request); }
        System.Threading.Tasks.Task<VerifyPinResponse> CardServicePortType.VerifyPinAsync(VerifyPinRequest request) { return base.Channel.VerifyPinAsync(request); }
        ChangePinResponse CardServicePortType.ChangePin(ChangePinRequest request) { return base.Channel.ChangePin(request); }
        System.Threading.Tasks.Task<ChangePinResponse> CardServicePortType.ChangePinAsync(ChangePinRequest request) { return base.Channel.ChangePinAsync(request); }
        UnblockPinResponse CardServicePortType.UnblockPin(UnblockPinRequest request) { return base.Channel.UnblockPin(request); }
        System.Threading.Tasks.Task<UnblockPinResponse> CardServicePortType.UnblockPinAsync(UnblockPinRequest request) { return base.Channel.UnblockPinAsync(request); }
        GetPinStatusResponse1 CardServicePortType.GetPinStatus(GetPinStatusRequest request) { return base.Channel.GetPinStatus(request); }
        System.Threading.Tasks.Task<GetPinStatusResponse1> CardServicePortType.GetPinStatusAsync(GetPinStatusRequest request) { return base.Channel.GetPinStatusAsync(request); }
        EnablePinResponse CardServicePortType.EnablePin(EnablePinRequest request) { return base.Channel.EnablePin(request); }
        System.Threading.Tasks.Task<EnablePinResponse> CardServicePortType.EnablePinAsync(EnablePinRequest request) { return base.Channel.EnablePinAsync(request); }
        DisablePinResponse CardServicePortType.DisablePin(DisablePinRequest request) { return base.Channel.DisablePin(request); }
        System.Threading.Tasks.Task<DisablePinResponse> CardServicePortType.DisablePinAsync(DisablePinRequest request) { return base.Channel.DisablePinAsync(request); }

        public PinResponseType VerifyPin(VerifyPin VerifyPin)
        {
            return ((CardServicePortType)this).VerifyPin(new VerifyPinRequest { VerifyPin = VerifyPin }).VerifyPinResponse1;
        }

        public PinResponseType ChangePin(ChangePin ChangePin)
        {
            return ((CardServicePortType)this).ChangePin(new ChangePinRequest { ChangePin = ChangePin }).ChangePinResponse1;
        }

        public PinResponseType UnblockPin(UnblockPin UnblockPin)
        {
            return ((CardServicePortType)this).UnblockPin(new UnblockPinRequest { UnblockPin = UnblockPin }).UnblockPinResponse1;
        }

        public GetPinStatusResponse GetPinStatus(GetPinStatus GetPinStatus)
        {
            return ((CardServicePortType)this).GetPinStatus(new GetPinStatusRequest { GetPinStatus = GetPinStatus }).GetPinStatusResponse;
        }
    }

    public partial class VerifyPinRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardService/v8.1", Order=0)]
        public VerifyPin VerifyPin;
    }

    public partial class VerifyPinResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardServiceCommon/v2.0", Name="VerifyPinResponse", Order=0)]
        public PinResponseType VerifyPinResponse1;
    }

    public partial class ChangePinRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardService/v8.1", Order=0)]
        public ChangePin ChangePin;
    }

    public partial class ChangePinResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardServiceCommon/v2.0", Name="ChangePinResponse", Order=0)]
        public PinResponseType ChangePinResponse1;
    }

    public partial class UnblockPinRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardService/v8.1", Order=0)]
        public UnblockPin UnblockPin;
    }

    public partial class UnblockPinResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardServiceCommon/v2.0", Name="UnblockPinResponse", Order=0)]
        public PinResponseType UnblockPinResponse1;
    }

    public partial class GetPinStatusRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardService/v8.1", Order=0)]
        public GetPinStatus GetPinStatus;
    }

    public partial class GetPinStatusResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardService/v8.1", Order=0)]
        public GetPinStatusResponse GetPinStatusResponse;
    }

    /// <summary>The request fields the PIN operations share.</summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CardService/v8.1")]
    public abstract class PinRequestType
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=0)]
        public ContextType Context { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=1)]
        public string CardHandle { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/CardServiceCommon/v2.0", Order=2)]
        public string PinTyp { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CardService/v8.1")]
    public class VerifyPin : PinRequestType
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CardService/v8.1")]
    public class ChangePin : PinRequestType
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CardService/v8.1")]
    public class UnblockPin : PinRequestType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool SetNewPin { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CardService/v8.1")]
    public class GetPinStatus : PinRequestType
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CardService/v8.1")]
    public class GetPinStatusResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PinStatusEnum PinStatus { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PinStatusSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=2)]
        public string LeftTries { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/CardServiceCommon/v2.0")]
    public class PinResponseType
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PinResultEnum PinResult { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=2)]
        public string LeftTries { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public class Status
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Result Result { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/tel/error/v2.0", Order=1)]
        public global::ws.solralin.de.tel.error.v2._0.Error Error { get; set; }
    }
}
