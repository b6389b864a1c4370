// Schema types of the certificate port type that its generated file names but does not hold.
namespace SOLVORO.Evlerio.Services.Communication.Contract.CertificateService {

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/CertificateServiceCommon/v2.0")]
    public enum CryptType {
        RSA,
        ECC,
        RSA_ECC,
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public enum Result {
        OK,
        Warning,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public class Status {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Result Result { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/tel/error/v2.0", Order=1)]
        public Error Error { get; set; }
    }
}

namespace SOLVORO.Evlerio.Services.Communication.Contract.CertificateService {

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CertificateService/v6.0")]
    public enum ReadCardCertificateCertRef {
        [System.Xml.Serialization.XmlEnumAttribute("C.AUT")]
        C_AUT,
        [System.Xml.Serialization.XmlEnumAttribute("C.ENC")]
        C_ENC,
        [System.Xml.Serialization.XmlEnumAttribute("C.SIG")]
        C_SIG,
        [System.Xml.Serialization.XmlEnumAttribute("C.QES")]
        C_QES,
    }
}
