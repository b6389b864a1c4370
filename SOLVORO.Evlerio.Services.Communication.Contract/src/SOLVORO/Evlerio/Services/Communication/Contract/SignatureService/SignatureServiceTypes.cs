// Schema and message types of the signature port type. Their generated declarations are not in the
// first commit; the port type names them only (operations, known types), so they stand here empty.
namespace SOLVORO.Evlerio.Services.Communication.Contract.SignatureService
{
    [System.Xml.Serialization.XmlType] public partial class AdditionalServiceInformationType { }
    [System.Xml.Serialization.XmlType] public partial class AgreementMethodType { }
    [System.Xml.Serialization.XmlType] public partial class AttributeDesignatorType { }
    [System.Xml.Serialization.XmlType] public partial class DHKeyValueType { }
    [System.Xml.Serialization.XmlType] public partial class DetailType { }
    [System.Xml.Serialization.XmlType] public partial class DetailedSignatureReportType { }
    [System.Xml.Serialization.XmlType] public partial class DocumentBaseType { }
    [System.Xml.Serialization.XmlType] public partial class EncryptedType { }
    [System.Xml.Serialization.XmlType] public partial class EvidenceRecordValidityType { }
    [System.Xml.Serialization.XmlType] public partial class GenericTimeStampType { }
    [System.Xml.Serialization.XmlType] public partial class ManifestType { }
    [System.Xml.Serialization.XmlType] public partial class Property { }
    [System.Xml.Serialization.XmlType] public partial class QualifyingPropertiesReferenceType { }
    [System.Xml.Serialization.XmlType] public partial class QualifyingPropertiesType { }
    [System.Xml.Serialization.XmlType] public partial class RequestBaseType { }
    [System.Xml.Serialization.XmlType] public partial class ResponseBaseType { }
    [System.Xml.Serialization.XmlType] public partial class SPUserNoticeType { }
    [System.Xml.Serialization.XmlType] public partial class SignaturePropertiesType { }
    [System.Xml.Serialization.XmlType] public partial class SigningTimeInfoType { }
    [System.Xml.Serialization.XmlType] public partial class TrustStatusListType { }
    [System.Xml.Serialization.XmlType] public partial class UpdateSignatureInstructionType { }
    [System.Xml.Serialization.XmlType] public partial class VerifiedUnderSignaturePolicyType { }
    [System.Xml.Serialization.XmlType] public partial class VerifyUnderSignaturePolicyType { }

    [System.ServiceModel.MessageContract] public partial class ActivateComfortSignatureRequest { }
    [System.ServiceModel.MessageContract] public partial class ActivateComfortSignatureResponse1 { }
    [System.ServiceModel.MessageContract] public partial class DeactivateComfortSignatureRequest { }
    [System.ServiceModel.MessageContract] public partial class DeactivateComfortSignatureResponse1 { }
    [System.ServiceModel.MessageContract] public partial class GetJobNumberRequest { }
    [System.ServiceModel.MessageContract] public partial class GetJobNumberResponse1 { }
    [System.ServiceModel.MessageContract] public partial class GetSignatureModeRequest { }
    [System.ServiceModel.MessageContract] public partial class GetSignatureModeResponse1 { }
    [System.ServiceModel.MessageContract] public partial class SignDocumentRequest { }
    [System.ServiceModel.MessageContract] public partial class SignDocumentResponse { }
    [System.ServiceModel.MessageContract] public partial class StopSignatureRequest { }
    [System.ServiceModel.MessageContract] public partial class StopSignatureResponse1 { }
    [System.ServiceModel.MessageContract] public partial class VerifyDocumentRequest { }
    [System.ServiceModel.MessageContract] public partial class VerifyDocumentResponse1 { }
}

namespace SOLVORO.Evlerio.Services.Communication.Contract.SignatureService
{
    // The connector's error fault, as the port type names it in its own namespace.
    public class Error : global::ws.solralin.de.tel.error.v2._0.Error
    {
        /// <summary>The Trace entries of the error, read from its XML nodes.</summary>
        public ErrorTrace[] Trace
        {
            get
            {
                var traces = new System.Collections.Generic.List<ErrorTrace>();
                foreach (System.Xml.XmlNode node in this.Nodes ?? new System.Xml.XmlNode[0])
                {
                    if (node.LocalName != "Trace")
                    {
                        continue;
                    }
                    System.Func<string, string> text = name =>
                    {
                        foreach (System.Xml.XmlNode child in node.ChildNodes)
                        {
                            if (child.LocalName == name) return child.InnerText;
                        }
                        return null;
                    };
                    ErrorTrace trace = new ErrorTrace
                    {
                        EventID = text("EventID"), Instance = text("Instance"), LogReference = text("LogReference"),
                        CompType = text("CompType"), Code = text("Code"), Severity = text("Severity"),
                        ErrorType = text("ErrorType"), ErrorText = text("ErrorText"),
                    };
                    if (text("Detail") != null)
                    {
                        trace.Detail = new ErrorTraceDetail { Value = text("Detail") };
                    }
                    traces.Add(trace);
                }
                return traces.ToArray();
            }
        }
    }
}

namespace SOLVORO.Evlerio.Services.Communication.Contract.SignatureService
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public enum SignDocumentCrypt
    {
        RSA,
        ECC,
        RSA_ECC,
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.5", IsNullable=false)]
    public class SignDocument
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public string CardHandle { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=1)]
        public ContextType Context { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TvMode TvMode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string JobNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SignRequest", Order=4)]
        public SignRequest[] SignRequest { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignDocumentCrypt Crypt { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CryptSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public class SignRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SignRequestOptionalInputs OptionalInputs { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=1)]
        public DocumentType2 Document { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool IncludeRevocationInfo { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RequestID { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public class SignRequestOptionalInputs
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oasis:names:tc:dss:1.0:core:schema", DataType="anyURI", Order=0)]
        public string SignatureType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oasis:names:tc:dss:1.0:core:schema", Order=1)]
        public SignaturePlacement SignaturePlacement { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool IncludeEContent { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludeEContentSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oasis:names:tc:dss:1.0:core:schema")]
    public class SignaturePlacement
    {
        [System.Xml.Serialization.XmlElementAttribute("XPathAfter", typeof(string), Order=0)]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
        public string WhichDocument { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CreateEnvelopedSignature { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DocumentType", Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public class DocumentType2
    {
        [System.Xml.Serialization.XmlElementAttribute("Base64Data", typeof(Base64Data), Namespace="urn:oasis:names:tc:dss:1.0:core:schema", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Base64XML", typeof(byte[]), Namespace="urn:oasis:names:tc:dss:1.0:core:schema", DataType="base64Binary", Order=0)]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string ID { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortText { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oasis:names:tc:dss:1.0:core:schema")]
    public class Base64Data
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MimeType { get; set; }

        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value { get; set; }
    }

    /// <summary>
    /// One trace entry of a connector error, read from the Trace element of the error's XML.
    /// </summary>
    public class ErrorTrace
    {
        public string EventID { get; set; }
        public string Instance { get; set; }
        public string LogReference { get; set; }
        public string CompType { get; set; }
        public string Code { get; set; }
        public string Severity { get; set; }
        public string ErrorType { get; set; }
        public string ErrorText { get; set; }
        public ErrorTraceDetail Detail { get; set; }
    }

    public class ErrorTraceDetail
    {
        public string Encoding { get; set; }
        public string Value { get; set; }
    }
}
