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
    public class Error : global::ws.solralin.de.tel.error.v2._0.Error { }
}
