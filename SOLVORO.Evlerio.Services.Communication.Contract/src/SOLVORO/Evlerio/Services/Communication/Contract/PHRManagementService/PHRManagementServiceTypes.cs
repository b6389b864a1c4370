#pragma warning disable 1591

// The PHR management port type and the schema and message types that its generated client
// (PHRManagementService.cs) names but the first commit does not hold, written from that client.
namespace SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/WSDL/v1.3", ConfigurationName="PHRManagementService.PHRManagementServicePortType")]
    public interface PHRManagementServicePortType
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3#ActivateAccount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ActivateAccountResponse1 ActivateAccount(ActivateAccountRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3#ActivateAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<ActivateAccountResponse1> ActivateAccountAsync(ActivateAccountRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3#RequestFacilityAuthorization", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RequestFacilityAuthorizationResponse RequestFacilityAuthorization(RequestFacilityAuthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3#RequestFacilityAuthorization", ReplyAction="*")]
        System.Threading.Tasks.Task<RequestFacilityAuthorizationResponse> RequestFacilityAuthorizationAsync(RequestFacilityAuthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3#GetHomeCommunityID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetHomeCommunityIDResponse GetHomeCommunityID(GetHomeCommunityIDRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3#GetHomeCommunityID", ReplyAction="*")]
        System.Threading.Tasks.Task<GetHomeCommunityIDResponse> GetHomeCommunityIDAsync(GetHomeCommunityIDRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3#GetAuthorizationList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAuthorizationListResponse GetAuthorizationList(GetAuthorizationListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3#GetAuthorizationList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAuthorizationListResponse> GetAuthorizationListAsync(GetAuthorizationListRequest request);
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ActivateAccountRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", Order=0)]
        public ActivateAccount ActivateAccount;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ActivateAccountResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", Order=0)]
        public ActivateAccountResponse ActivateAccountResponse;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3")]
    public class ActivateAccount
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=0)]
        public ContextType Context { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=1)]
        public string EhcHandle { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/fa/phr/v1.1", Order=2)]
        public RecordIdentifierType RecordIdentifier { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3")]
    public class ActivateAccountResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status { get; set; }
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

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/fa/phr/v1.1")]
    public class InsurantIdType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string root { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string extension { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/fa/phr/v1.1")]
    public class RecordIdentifierType
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InsurantIdType InsurantId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=1)]
        public string HomeCommunityId { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/fa/phr/v1.1")]
    public class AuthorizationConfigurationType
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=0)]
        public System.DateTime AuthorizationValidTo { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DocumentCategoryElement", IsNullable=false)]
        public string[] DocumentCategoryList { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3")]
    public class RequestFacilityAuthorizationInsurantName
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Vorname { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Nachname { get; set; }
    }
}
