// KVK port type of the connector (reads the image of a legacy insurance card) and its message and
// schema types, in the generated pattern of the other connector port types. Only the members the
// TI connector service uses are here.
namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Kvk
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.solralin.de/conn/KVKService/WSDL/v4.0", ConfigurationName="KVKServicePortType")]
    public interface KVKServicePortType
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/KVKService/v4.0#ReadKVK", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/KVKService/v4.0#ReadKVK", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ReadKVKResponse ReadKVK(ReadKVK request);
    }

    public class KVKServicePortTypeClient : System.ServiceModel.ClientBase<KVKServicePortType>, KVKServicePortType
    {
        public KVKServicePortTypeClient()
        {
        }

        public KVKServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public ReadKVKResponse ReadKVK(ReadKVK request)
        {
            return base.Channel.ReadKVK(request);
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

    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadKVK", WrapperNamespace="http://ws.solralin.de/conn/KVKService/v4.0", IsWrapped=true)]
    public class ReadKVK
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=0)]
        public ContextType Context;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/KVKService/v4.0", Order=1)]
        public string KVKHandle;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadKVKResponse", WrapperNamespace="http://ws.solralin.de/conn/KVKService/v4.0", IsWrapped=true)]
    public class ReadKVKResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/KVKService/v4.0", Order=0)]
        public byte[] KVK;
    }
}
