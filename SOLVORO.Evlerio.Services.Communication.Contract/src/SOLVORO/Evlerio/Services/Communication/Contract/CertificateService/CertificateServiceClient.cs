// Port type, client and the read/verify schema types of the connector's certificate port type,
// in the generated pattern of the other connector port types. Only the members the TI connector
// service uses are here.
namespace SOLVORO.Evlerio.Services.Communication.Contract.CertificateService {

    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.solralin.de/conn/CertificateService/WSDL/v6.0", ConfigurationName="CertificateServicePortType")]
    public interface CertificateServicePortType {

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CertificateService/v6.0#CheckCertificateExpiration", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="http://ws.solralin.de/conn/CertificateService/v6.0#CheckCertificateExpiration", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CheckCertificateExpirationResponse CheckCertificateExpiration(CheckCertificateExpiration request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CertificateService/v6.0#ReadCardCertificate", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="http://ws.solralin.de/conn/CertificateService/v6.0#ReadCardCertificate", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ReadCardCertificateResponse ReadCardCertificate(ReadCardCertificate request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CertificateService/v6.0#VerifyCertificate", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="http://ws.solralin.de/conn/CertificateService/v6.0#VerifyCertificate", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VerifyCertificateResponse VerifyCertificate(VerifyCertificate request);
    }

    public class CertificateServicePortTypeClient : System.ServiceModel.ClientBase<CertificateServicePortType>, CertificateServicePortType {

        public CertificateServicePortTypeClient() {
        }

        public CertificateServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public CheckCertificateExpirationResponse CheckCertificateExpiration(CheckCertificateExpiration request) {
            return base.Channel.CheckCertificateExpiration(request);
        }

        public ReadCardCertificateResponse ReadCardCertificate(ReadCardCertificate request) {
            return base.Channel.ReadCardCertificate(request);
        }

        public VerifyCertificateResponse VerifyCertificate(VerifyCertificate request) {
            return base.Channel.VerifyCertificate(request);
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CertificateService/v6.0")]
    public class ReadCardCertificate {

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public string CardHandle { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=1)]
        public ContextType Context { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CertRef", IsNullable=false)]
        public ReadCardCertificateCertRef[] CertRefList { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CryptType Crypt { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CryptSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CertificateService/v6.0")]
    public class ReadCardCertificateResponse {

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://ws.solralin.de/conn/CertificateServiceCommon/v2.0", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("X509DataInfo", IsNullable=false)]
        public X509DataInfoListTypeX509DataInfo[] X509DataInfoList { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CertificateServiceCommon/v2.0")]
    public class X509DataInfoListTypeX509DataInfo {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ReadCardCertificateCertRef CertRef { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public X509DataInfoListTypeX509DataInfoX509Data X509Data { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CertificateServiceCommon/v2.0")]
    public class X509DataInfoListTypeX509DataInfoX509Data {

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=0)]
        public byte[] X509Certificate { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CertificateService/v6.0")]
    public class VerifyCertificate {

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=0)]
        public ContextType Context { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/CertificateServiceCommon/v2.0", DataType="base64Binary", Order=1)]
        public byte[] X509Certificate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime VerificationTime { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VerificationTimeSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CertificateService/v6.0")]
    public class VerifyCertificateResponse {

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VerificationStatus VerificationStatus { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Role", IsNullable=false)]
        public string[] RoleList { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/CertificateService/v6.0")]
    public class VerificationStatus {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VerificationResultType VerificationResult { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/tel/error/v2.0", Order=1)]
        public Error Error { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/CertificateService/v6.0")]
    public enum VerificationResultType {
        Correct,
        CertificateNotYetValid,
        CertificateExpired,
    }
}
