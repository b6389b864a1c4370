// Event port type of the connector (cards, card terminals, resource information) and its message
// and schema types, in the generated pattern of the other connector port types. Only the members
// the TI connector service uses are here.
namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.solralin.de/conn/EventService/WSDL/v7.1", ConfigurationName="EventServicePortType")]
    public interface EventServicePortType
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/EventService/v7.1#GetCards", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/EventService/v7.1#GetCards", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCardsResponse GetCards(GetCards request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/EventService/v7.1#GetCardTerminals", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/EventService/v7.1#GetCardTerminals", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCardTerminalsResponse GetCardTerminals(GetCardTerminals request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/EventService/v7.1#GetResourceInformation", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/EventService/v7.1#GetResourceInformation", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetResourceInformationResponse GetResourceInformation(GetResourceInformation request);
    }

    public class EventServicePortTypeClient : System.ServiceModel.ClientBase<EventServicePortType>, EventServicePortType
    {
        public EventServicePortTypeClient()
        {
        }

        public EventServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public GetCardsResponse GetCards(GetCards request)
        {
            return base.Channel.GetCards(request);
        }

        public GetCardTerminalsResponse GetCardTerminals(GetCardTerminals request)
        {
            return base.Channel.GetCardTerminals(request);
        }

        public GetResourceInformationResponse GetResourceInformation(GetResourceInformation request)
        {
            return base.Channel.GetResourceInformation(request);
        }
    }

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

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCards", WrapperNamespace="http://ws.solralin.de/conn/EventService/v7.1", IsWrapped=true)]
    public class GetCards
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=0)]
        public ContextType Context;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardTerminalInfo/v8.0", Order=1)]
        public string CtId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardServiceCommon/v2.0", Order=2)]
        public CardTypeType CardType;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CardTypeSpecified;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/EventService/v7.1", Order=3)]
        public bool mandantWide;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mandantWideSpecified;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardsResponse", WrapperNamespace="http://ws.solralin.de/conn/EventService/v7.1", IsWrapped=true)]
    public class GetCardsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardService/v8.1", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Card", IsNullable=false)]
        public CardInfoType[] Cards;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardTerminals", WrapperNamespace="http://ws.solralin.de/conn/EventService/v7.1", IsWrapped=true)]
    public class GetCardTerminals
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=0)]
        public ContextType Context;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/EventService/v7.1", Order=1)]
        public bool mandantWide;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mandantWideSpecified;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardTerminalsResponse", WrapperNamespace="http://ws.solralin.de/conn/EventService/v7.1", IsWrapped=true)]
    public class GetCardTerminalsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardTerminalInfo/v8.0", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CardTerminal", IsNullable=false)]
        public CardTerminalInfoType[] CardTerminals;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetResourceInformation", WrapperNamespace="http://ws.solralin.de/conn/EventService/v7.1", IsWrapped=true)]
    public class GetResourceInformation
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=0)]
        public ContextType Context;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardTerminalInfo/v8.0", Order=1)]
        public string CtId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/CardServiceCommon/v2.0", Order=2)]
        public string CardHandle;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetResourceInformationResponse", WrapperNamespace="http://ws.solralin.de/conn/EventService/v7.1", IsWrapped=true)]
    public class GetResourceInformationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=1)]
        public Connector Connector;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public enum Result
    {
        OK,
        Warning,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public class Status
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Result Result { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/tel/error/v2.0", Order=1)]
        public global::ws.solralin.de.tel.error.v2._0.Error Error { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public class Connector
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ConnectorVPNTIStatus VPNTIStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ConnectorVPNSISStatus VPNSISStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public OperatingState OperatingState { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public class ConnectorVPNTIStatus
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ConnectorVPNTIStatusConnectionStatus ConnectionStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime Timestamp { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public class ConnectorVPNSISStatus
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ConnectorVPNSISStatusConnectionStatus ConnectionStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime Timestamp { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public class OperatingState
    {
        [System.Xml.Serialization.XmlElementAttribute("ErrorState", Order=0)]
        public ErrorState[] ErrorState { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public class ErrorState
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ErrorCondition { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ErrorStateSeverity Severity { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ErrorStateType Type { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Value { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime ValidFrom { get; set; }
    }
}
