// VSD port type of the connector (reads the insured-person data of an eGK) and its message and
// schema types, in the generated pattern of the other connector port types. Only the members the
// TI connector service uses are here.
namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Vsd
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.solralin.de/conn/vsds/VSDService/WSDL/v5.2", ConfigurationName="VSDServicePortType")]
    public interface VSDServicePortType
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/vsds/VSDService/v5.2#ReadVSD", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/vsds/VSDService/v5.2#ReadVSD", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ReadVSDResponse ReadVSD(ReadVSD request);
    }

    public class VSDServicePortTypeClient : System.ServiceModel.ClientBase<VSDServicePortType>, VSDServicePortType
    {
        public VSDServicePortTypeClient()
        {
        }

        public VSDServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public ReadVSDResponse ReadVSD(ReadVSD request)
        {
            return base.Channel.ReadVSD(request);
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

    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadVSD", WrapperNamespace="http://ws.solralin.de/conn/vsds/VSDService/v5.2", IsWrapped=true)]
    public class ReadVSD
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/vsds/VSDService/v5.2", Order=0)]
        public string EhcHandle;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/vsds/VSDService/v5.2", Order=1)]
        public string HpcHandle;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/vsds/VSDService/v5.2", Order=2)]
        public bool PerformOnlineCheck;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/vsds/VSDService/v5.2", Order=3)]
        public bool ReadOnlineReceipt;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=4)]
        public ContextType Context;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadVSDResponse", WrapperNamespace="http://ws.solralin.de/conn/vsds/VSDService/v5.2", IsWrapped=true)]
    public class ReadVSDResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/vsds/VSDService/v5.2", Order=0)]
        public byte[] AllgemeineVersicherungsdaten;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/vsds/VSDService/v5.2", Order=1)]
        public byte[] PersoenlicheVersichertendaten;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/vsds/VSDService/v5.2", Order=2)]
        public byte[] GeschuetzteVersichertendaten;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/vsds/VSDService/v5.2", Order=3)]
        public VSD_StatusType VSD_Status;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/vsds/VSDService/v5.2", Order=4)]
        public byte[] Pruefungsnachweis;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/fa/vsdm/vsd/v5.2")]
    public class VSD_StatusType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime Timestamp { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Version { get; set; }
    }
}
