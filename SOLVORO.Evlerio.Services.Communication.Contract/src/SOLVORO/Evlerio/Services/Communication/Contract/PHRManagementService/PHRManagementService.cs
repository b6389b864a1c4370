#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RequestFacilityAuthorization", WrapperNamespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", IsWrapped=true)]
    public class RequestFacilityAuthorizationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0")]
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ContextType Context;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
        public string EhcHandle;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", Order=2)]
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.AuthorizationConfigurationType AuthorizationConfiguration;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", Order=3)]
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RecordIdentifierType RecordIdentifier;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", Order=4)]
        public string OrganizationName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", Order=5)]
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationInsurantName InsurantName;

        public RequestFacilityAuthorizationRequest()
        {
        }

        public RequestFacilityAuthorizationRequest(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ContextType Context, string EhcHandle, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.AuthorizationConfigurationType AuthorizationConfiguration, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RecordIdentifierType RecordIdentifier, string OrganizationName, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationInsurantName InsurantName)
        {
            this.Context = Context;
            this.EhcHandle = EhcHandle;
            this.AuthorizationConfiguration = AuthorizationConfiguration;
            this.RecordIdentifier = RecordIdentifier;
            this.OrganizationName = OrganizationName;
            this.InsurantName = InsurantName;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RequestFacilityAuthorizationResponse", WrapperNamespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", IsWrapped=true)]
    public class RequestFacilityAuthorizationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.Status Status;

        public RequestFacilityAuthorizationResponse()
        {
        }

        public RequestFacilityAuthorizationResponse(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.Status Status)
        {
            this.Status = Status;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetHomeCommunityID", WrapperNamespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", IsWrapped=true)]
    public class GetHomeCommunityIDRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0")]
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ContextType Context;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", Order=1)]
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.InsurantIdType InsurantID;

        public GetHomeCommunityIDRequest()
        {
        }

        public GetHomeCommunityIDRequest(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ContextType Context, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.InsurantIdType InsurantID)
        {
            this.Context = Context;
            this.InsurantID = InsurantID;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetHomeCommunityIDResponse", WrapperNamespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", IsWrapped=true)]
    public class GetHomeCommunityIDResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.Status Status;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string HomeCommunityID;

        public GetHomeCommunityIDResponse()
        {
        }

        public GetHomeCommunityIDResponse(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.Status Status, string HomeCommunityID)
        {
            this.Status = Status;
            this.HomeCommunityID = HomeCommunityID;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3")]
    public class GetAuthorizationListResponseAuthorizationList : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GetAuthorizationListResponseAuthorizationListAuthorizationEntry[] authorizationEntryField;
        
        [System.Xml.Serialization.XmlElementAttribute("AuthorizationEntry", Order=0)]
        public GetAuthorizationListResponseAuthorizationListAuthorizationEntry[] AuthorizationEntry {
            get {
                return this.authorizationEntryField;
            }
            set {
                this.authorizationEntryField = value;
                this.RaisePropertyChanged("AuthorizationEntry");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3")]
    public class GetAuthorizationListResponseAuthorizationListAuthorizationEntry : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RecordIdentifierType recordIdentifierField;
        
        private System.DateTime validToField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/fa/phr/v1.1", Order=0)]
        public RecordIdentifierType RecordIdentifier {
            get {
                return this.recordIdentifierField;
            }
            set {
                this.recordIdentifierField = value;
                this.RaisePropertyChanged("RecordIdentifier");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime ValidTo {
            get {
                return this.validToField;
            }
            set {
                this.validToField = value;
                this.RaisePropertyChanged("ValidTo");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthorizationList", WrapperNamespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", IsWrapped=true)]
    public class GetAuthorizationListRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0")]
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ContextType Context;
        
        public GetAuthorizationListRequest()
        {
        }
        
        public GetAuthorizationListRequest(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ContextType Context)
        {
            this.Context = Context;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthorizationListResponse", WrapperNamespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", IsWrapped=true)]
    public class GetAuthorizationListResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.Status Status;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/phrs/PHRManagementService/v1.3", Order=1)]
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetAuthorizationListResponseAuthorizationList AuthorizationList;

        public GetAuthorizationListResponse()
        {
        }

        public GetAuthorizationListResponse(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.Status Status, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetAuthorizationListResponseAuthorizationList AuthorizationList)
        {
            this.Status = Status;
            this.AuthorizationList = AuthorizationList;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PHRManagementServicePortTypeClient : System.ServiceModel.ClientBase<SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType>, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType
    {
        public PHRManagementServicePortTypeClient()
        {
        }

        public PHRManagementServicePortTypeClient(string endpointConfigurationName)
            :
            base(endpointConfigurationName)
        {
        }

        public PHRManagementServicePortTypeClient(string endpointConfigurationName, string remoteAddress)
            :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public PHRManagementServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
            :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public PHRManagementServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            :
            base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccountResponse1 SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType.ActivateAccount(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccountRequest request)
        {
            return base.Channel.ActivateAccount(request);
        }

        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccountResponse ActivateAccount(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccount ActivateAccount1)
        {
            SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccountRequest inValue = new SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccountRequest();
            inValue.ActivateAccount = ActivateAccount1;
            SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccountResponse1 retVal = ((SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType)(this)).ActivateAccount(inValue);
            return retVal.ActivateAccountResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccountResponse1> SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType.ActivateAccountAsync(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccountRequest request)
        {
            return base.Channel.ActivateAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccountResponse1> ActivateAccountAsync(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccount ActivateAccount)
        {
            SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccountRequest inValue = new SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ActivateAccountRequest();
            inValue.ActivateAccount = ActivateAccount;
            return ((SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType)(this)).ActivateAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationResponse SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType.RequestFacilityAuthorization(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationRequest request)
        {
            return base.Channel.RequestFacilityAuthorization(request);
        }
        
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.Status RequestFacilityAuthorization(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ContextType Context, string EhcHandle, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.AuthorizationConfigurationType AuthorizationConfiguration, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RecordIdentifierType RecordIdentifier, string OrganizationName, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationInsurantName InsurantName) {
            SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationRequest inValue = new SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationRequest();
            inValue.Context = Context;
            inValue.EhcHandle = EhcHandle;
            inValue.AuthorizationConfiguration = AuthorizationConfiguration;
            inValue.RecordIdentifier = RecordIdentifier;
            inValue.OrganizationName = OrganizationName;
            inValue.InsurantName = InsurantName;
            SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationResponse retVal = ((SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType)(this)).RequestFacilityAuthorization(inValue);
            return retVal.Status;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationResponse> SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType.RequestFacilityAuthorizationAsync(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationRequest request)
        {
            return base.Channel.RequestFacilityAuthorizationAsync(request);
        }
        
        public System.Threading.Tasks.Task<SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationResponse> RequestFacilityAuthorizationAsync(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ContextType Context, string EhcHandle, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.AuthorizationConfigurationType AuthorizationConfiguration, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RecordIdentifierType RecordIdentifier, string OrganizationName, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationInsurantName InsurantName) {
            SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationRequest inValue = new SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.RequestFacilityAuthorizationRequest();
            inValue.Context = Context;
            inValue.EhcHandle = EhcHandle;
            inValue.AuthorizationConfiguration = AuthorizationConfiguration;
            inValue.RecordIdentifier = RecordIdentifier;
            inValue.OrganizationName = OrganizationName;
            inValue.InsurantName = InsurantName;
            return ((SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType)(this)).RequestFacilityAuthorizationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetHomeCommunityIDResponse SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType.GetHomeCommunityID(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetHomeCommunityIDRequest request)
        {
            return base.Channel.GetHomeCommunityID(request);
        }
        
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.Status GetHomeCommunityID(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ContextType Context, SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.InsurantIdType InsurantID, out string HomeCommunityID) {
            SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetHomeCommunityIDRequest inValue = new SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetHomeCommunityIDRequest();
            inValue.Context = Context;
            inValue.InsurantID = InsurantID;
            SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetHomeCommunityIDResponse retVal = ((SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType)(this)).GetHomeCommunityID(inValue);
            HomeCommunityID = retVal.HomeCommunityID;
            return retVal.Status;
        }
        
        public System.Threading.Tasks.Task<SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetHomeCommunityIDResponse> GetHomeCommunityIDAsync(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetHomeCommunityIDRequest request)
        {
            return base.Channel.GetHomeCommunityIDAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetAuthorizationListResponse SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType.GetAuthorizationList(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetAuthorizationListRequest request)
        {
            return base.Channel.GetAuthorizationList(request);
        }
        
        public SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.Status GetAuthorizationList(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ContextType Context, out SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetAuthorizationListResponseAuthorizationList AuthorizationList) {
            SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetAuthorizationListRequest inValue = new SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetAuthorizationListRequest();
            inValue.Context = Context;
            SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetAuthorizationListResponse retVal = ((SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.PHRManagementServicePortType)(this)).GetAuthorizationList(inValue);
            AuthorizationList = retVal.AuthorizationList;
            return retVal.Status;
        }
        
        public System.Threading.Tasks.Task<SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetAuthorizationListResponse> GetAuthorizationListAsync(SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.GetAuthorizationListRequest request)
        {
            return base.Channel.GetAuthorizationListAsync(request);
        }
    }
}
#pragma warning restore 1591
