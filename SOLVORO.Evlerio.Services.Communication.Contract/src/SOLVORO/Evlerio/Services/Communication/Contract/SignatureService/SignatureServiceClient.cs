// Client and the sign, job-number and comfort-signature schema types of the connector's signature
// port type, in the generated pattern of the other connector port types. Only the members the TI
// connector service uses are here.
namespace SOLVORO.Evlerio.Services.Communication.Contract.SignatureService
{
    public class SignatureServicePortTypeClient : System.ServiceModel.ClientBase<SignatureServicePortType>, SignatureServicePortType
    {
        public SignatureServicePortTypeClient()
        {
        }

        public SignatureServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        VerifyDocumentResponse1 SignatureServicePortType.VerifyDocument(VerifyDocumentRequest request) { return base.Channel.VerifyDocument(request); }
        System.Threading.Tasks.Task<VerifyDocumentResponse1> SignatureServicePortType.VerifyDocumentAsync(VerifyDocumentRequest request) { return base.Channel.VerifyDocumentAsync(request); }
        SignDocumentResponse SignatureServicePortType.SignDocument(SignDocumentRequest request) { return base.Channel.SignDocument(request); }
        System.Threading.Tasks.Task<SignDocumentResponse> SignatureServicePortType.SignDocumentAsync(SignDocumentRequest request) { return base.Channel.SignDocumentAsync(request); }
        GetJobNumberResponse1 SignatureServicePortType.GetJobNumber(GetJobNumberRequest request) { return base.Channel.GetJobNumber(request); }
        System.Threading.Tasks.Task<GetJobNumberResponse1> SignatureServicePortType.GetJobNumberAsync(GetJobNumberRequest request) { return base.Channel.GetJobNumberAsync(request); }
        StopSignatureResponse1 SignatureServicePortType.StopSignature(StopSignatureRequest request) { return base.Channel.StopSignature(request); }
        System.Threading.Tasks.Task<StopSignatureResponse1> SignatureServicePortType.StopSignatureAsync(StopSignatureRequest request) { return base.Channel.StopSignatureAsync(request); }
        ActivateComfortSignatureResponse1 SignatureServicePortType.ActivateComfortSignature(ActivateComfortSignatureRequest request) { return base.Channel.ActivateComfortSignature(request); }
        System.Threading.Tasks.Task<ActivateComfortSignatureResponse1> SignatureServicePortType.ActivateComfortSignatureAsync(ActivateComfortSignatureRequest request) { return base.Channel.ActivateComfortSignatureAsync(request); }
        DeactivateComfortSignatureResponse1 SignatureServicePortType.DeactivateComfortSignature(DeactivateComfortSignatureRequest request) { return base.Channel.DeactivateComfortSignature(request); }
        System.Threading.Tasks.Task<DeactivateComfortSignatureResponse1> SignatureServicePortType.DeactivateComfortSignatureAsync(DeactivateComfortSignatureRequest request) { return base.Channel.DeactivateComfortSignatureAsync(request); }
        GetSignatureModeResponse1 SignatureServicePortType.GetSignatureMode(GetSignatureModeRequest request) { return base.Channel.GetSignatureMode(request); }
        System.Threading.Tasks.Task<GetSignatureModeResponse1> SignatureServicePortType.GetSignatureModeAsync(GetSignatureModeRequest request) { return base.Channel.GetSignatureModeAsync(request); }

        public SignResponse[] SignDocument(SignDocument SignDocument)
        {
            return ((SignatureServicePortType)this).SignDocument(new SignDocumentRequest { SignDocument = SignDocument }).SignDocumentResponse1;
        }

        public GetJobNumberResponse GetJobNumber(GetJobNumber GetJobNumber)
        {
            return ((SignatureServicePortType)this).GetJobNumber(new GetJobNumberRequest { GetJobNumber = GetJobNumber }).GetJobNumberResponse;
        }

        public GetSignatureModeResponse GetSignatureMode(GetSignatureMode GetSignatureMode)
        {
            return ((SignatureServicePortType)this).GetSignatureMode(new GetSignatureModeRequest { GetSignatureMode = GetSignatureMode }).GetSignatureModeResponse;
        }

        public ActivateComfortSignatureResponse ActivateComfortSignature(ActivateComfortSignature ActivateComfortSignature)
        {
            return ((SignatureServicePortType)this).ActivateComfortSignature(new ActivateComfortSignatureRequest { ActivateComfortSignature = ActivateComfortSignature }).ActivateComfortSignatureResponse;
        }

        public DeactivateComfortSignatureResponse DeactivateComfortSignature(string[] DeactivateComfortSignature)
        {
            return ((SignatureServicePortType)this).DeactivateComfortSignature(new DeactivateComfortSignatureRequest { DeactivateComfortSignature = DeactivateComfortSignature }).DeactivateComfortSignatureResponse;
        }
    }

    public partial class SignDocumentRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5", Order=0)]
        public SignDocument SignDocument;
    }

    public partial class SignDocumentResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SignDocumentResponse", Namespace="http://ws.solralin.de/conn/SignatureService/v7.5", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SignResponse", IsNullable=false)]
        public SignResponse[] SignDocumentResponse1;
    }

    public partial class GetJobNumberRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5", Order=0)]
        public GetJobNumber GetJobNumber;
    }

    public partial class GetJobNumberResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5", Order=0)]
        public GetJobNumberResponse GetJobNumberResponse;
    }

    public partial class GetSignatureModeRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5", Order=0)]
        public GetSignatureMode GetSignatureMode;
    }

    public partial class GetSignatureModeResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5", Order=0)]
        public GetSignatureModeResponse GetSignatureModeResponse;
    }

    public partial class ActivateComfortSignatureRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5", Order=0)]
        public ActivateComfortSignature ActivateComfortSignature;
    }

    public partial class ActivateComfortSignatureResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5", Order=0)]
        public ActivateComfortSignatureResponse ActivateComfortSignatureResponse;
    }

    public partial class DeactivateComfortSignatureRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CardHandle", Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
        public string[] DeactivateComfortSignature;
    }

    public partial class DeactivateComfortSignatureResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5", Order=0)]
        public DeactivateComfortSignatureResponse DeactivateComfortSignatureResponse;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public class Status
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Result { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/tel/error/v2.0", Order=1)]
        public Error Error { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public class SignResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SignResponseOptionalOutputs OptionalOutputs { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oasis:names:tc:dss:1.0:core:schema", Order=2)]
        public SignatureObject SignatureObject { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RequestID { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public class SignResponseOptionalOutputs
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oasis:names:tc:dss:1.0:core:schema", Order=0)]
        public DocumentWithSignature DocumentWithSignature { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oasis:names:tc:dss:1.0:core:schema")]
    public class DocumentWithSignature
    {
        [System.Xml.Serialization.XmlElementAttribute("Base64Data", typeof(Base64Data), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Base64XML", typeof(byte[]), DataType="base64Binary", Order=0)]
        public object Item { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oasis:names:tc:dss:1.0:core:schema")]
    public class SignatureObject
    {
        [System.Xml.Serialization.XmlElementAttribute("Base64Signature", typeof(Base64Signature), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Signature", typeof(SignatureType), Namespace="http://www.w3.org/2000/09/xmldsig#", Order=0)]
        public object Item { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oasis:names:tc:dss:1.0:core:schema")]
    public class Base64Signature
    {
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public class SignatureType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SignatureValueType SignatureValue { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public class SignatureValueType
    {
        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public class GetJobNumber
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=0)]
        public ContextType Context { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public class GetJobNumberResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string JobNumber { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public class GetSignatureMode
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public string CardHandle { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=1)]
        public ContextType Context { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public class GetSignatureModeResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ComfortSignatureStatusEnum ComfortSignatureStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string ComfortSignatureMax { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ComfortSignatureTimer { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SessionInfo SessionInfo { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public class SessionInfo
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SignatureModeEnum SignatureMode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=1)]
        public string CountRemaining { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TimeRemaining { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public class ActivateComfortSignature
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public string CardHandle { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=1)]
        public ContextType Context { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public class ActivateComfortSignatureResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SignatureModeEnum SignatureMode { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public class DeactivateComfortSignatureResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public enum ComfortSignatureStatusEnum
    {
        ENABLED,
        DISABLED,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public enum SignatureModeEnum
    {
        PIN,
        COMFORT,
        CHARGEABLE_CONTEXT,
    }
}
