namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class Send_eMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal Send_eMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public MedicalMessageTransferOperationStatus Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((MedicalMessageTransferOperationStatus)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class GetAllMessagesFromServiceBackendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal GetAllMessagesFromServiceBackendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public MedicalMessageFetchMailsStatus Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((MedicalMessageFetchMailsStatus)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class GetAllMessagesForCareproviderFromDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal GetAllMessagesForCareproviderFromDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<CommonMailDTO> Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<CommonMailDTO>)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class GetAllMessagesForCostCenterFromDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal GetAllMessagesForCostCenterFromDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<CommonMailDTO> Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<CommonMailDTO>)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class GetPraxisAccountInfosForCostCenterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal GetPraxisAccountInfosForCostCenterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public CommonAccountInfo Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((CommonAccountInfo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class GetAccountInfosForCarePoviderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal GetAccountInfosForCarePoviderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public CommonAccountInfo Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((CommonAccountInfo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class GetAllAccountInfosForTransportMethodCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal GetAllAccountInfosForTransportMethodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<CommonAccountInfo> Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<CommonAccountInfo>)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class SaveAccountInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal SaveAccountInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class DeleteAccountInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal DeleteAccountInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class SearchLDAPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal SearchLDAPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<LDAPSSearchResult> Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<LDAPSSearchResult>)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class TestConnectivityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal TestConnectivityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public MedicalMessageConnectivityStatus Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((MedicalMessageConnectivityStatus)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class GetSignedContentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal GetSignedContentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class GetFullMailByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal GetFullMailByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public CommonMailDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((CommonMailDTO)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class Forward_eMessage_ToReceiverCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal Forward_eMessage_ToReceiverCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public MedicalMessageTransferOperationStatus Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((MedicalMessageTransferOperationStatus)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class PrepareOneClickMailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal PrepareOneClickMailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public MedicalMessagingMIMEMailWithDA_DTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((MedicalMessagingMIMEMailWithDA_DTO)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class PrepareOneClickMailLegacyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal PrepareOneClickMailLegacyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    using System;
    using System.Net;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    /// <remarks/>
    public class MedicalMessageTransferOperationStatus
    {
        private long _mailIdInDatabase;
        
        private MailSentStatus _mailStatus = MailSentStatus.UnknownStatus;
        
        private MDNStatus _mdnStatus = MDNStatus.Unknown;
        
        private string _additionalInformation;
        
        private string _msgId;
        
        private CSRStatus _csrStatus = CSRStatus.CSR_Status_Unknown;
        
        private System.Net.HttpStatusCode _responseStatus = System.Net.HttpStatusCode.Unused;
        
        private int _mailCount = 0;
        
        private MailGetStatus _getStatus = MailGetStatus.UnknownStatus;
        
        private List<string> _unknownReceivers = null;
        
        /// <remarks/>
        public long MailIdInDatabase
        {
            get
            {
                return this._mailIdInDatabase;
            }
            set
            {
                this._mailIdInDatabase = value;
            }
        }
        
        /// <remarks/>
        public MDNStatus MdnStatus
        {
            get
            {
                return this._mdnStatus;
            }
            set
            {
                this._mdnStatus = value;
            }
        }
        
        /// <remarks/>
        public string MessageId
        {
            get
            {
                return this._msgId;
            }
            set
            {
                this._msgId = value;
            }
        }
        
        /// <remarks/>
        public List<string> UnknownReceivers
        {
            get
            {
                return this._unknownReceivers;
            }
            set
            {
                this._unknownReceivers = value;
            }
        }
        
        /// <remarks/>
        public MailGetStatus GetStatus
        {
            get
            {
                return this._getStatus;
            }
            set
            {
                this._getStatus = value;
            }
        }
        
        /// <remarks/>
        public int MailCount
        {
            get
            {
                return this._mailCount;
            }
            set
            {
                this._mailCount = value;
            }
        }
        
        /// <remarks/>
        public string AdditionalInformation
        {
            get
            {
                return this._additionalInformation;
            }
            set
            {
                this._additionalInformation = value;
            }
        }
        
        /// <remarks/>
        public CSRStatus CsrStatus
        {
            get
            {
                return this._csrStatus;
            }
            set
            {
                this._csrStatus = value;
            }
        }
        
        /// <remarks/>
        public System.Net.HttpStatusCode ResponseStatus
        {
            get
            {
                return this._responseStatus;
            }
            set
            {
                this._responseStatus = value;
            }
        }
        
        /// <remarks/>
        public MailSentStatus MailStatus
        {
            get
            {
                return this._mailStatus;
            }
            set
            {
                this._mailStatus = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    [System.Web.Services.WebServiceBindingAttribute(Name="KVConnectServiceBinding", Namespace="http://messaging.example/p4m")]
    public class KVConnectServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IKVConnectService
    {
        
        /// <remarks/>
        public KVConnectServiceProxy()
        {
            this.ServiceName = "KVConnectService";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/DecryptMail", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DecryptEncryptStatus DecryptMail(string MessageID, long CareProviderId, string Pin)
        {
            object[] results = this.Invoke("DecryptMail", new object[] {
                        MessageID,
                        CareProviderId,
                        Pin});
            return ((DecryptEncryptStatus)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/DecryptMailByID", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DecryptEncryptStatus DecryptMailByID(long MailID, long CareProviderId, string Pin)
        {
            object[] results = this.Invoke("DecryptMailByID", new object[] {
                        MailID,
                        CareProviderId,
                        Pin});
            return ((DecryptEncryptStatus)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/VerifyMailSignature", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VerificationStatus VerifyMailSignature(string MailId, long CareProviderId, bool useTestSystem)
        {
            object[] results = this.Invoke("VerifyMailSignature", new object[] {
                        MailId,
                        CareProviderId,
                        useTestSystem});
            return ((VerificationStatus)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/SendMDN", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MedicalMessageTransferOperationStatus SendMDN(string OriginalMailMimeContent, long CareProviderId, string Pin, bool useTestSystem)
        {
            object[] results = this.Invoke("SendMDN", new object[] {
                        OriginalMailMimeContent,
                        CareProviderId,
                        Pin,
                        useTestSystem});
            return ((MedicalMessageTransferOperationStatus)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/SearchLDAP", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LDAPSSearchResult[] SearchLDAP(LDAPSEntry searchFilter, bool nurAerzte, bool useTestSystem)
        {
            object[] results = this.Invoke("SearchLDAP", new object[] {
                        searchFilter,
                        nurAerzte,
                        useTestSystem});
            return ((LDAPSSearchResult[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/PrepareToSendDaleUV", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PrepareToSendDaleUV(string PathToDataFile, string PathToOrderFile, long CareProviderId, string Bsnr, bool useTestSystem)
        {
            object[] results = this.Invoke("PrepareToSendDaleUV", new object[] {
                        PathToDataFile,
                        PathToOrderFile,
                        CareProviderId,
                        Bsnr,
                        useTestSystem});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/PrepareToSendDMP", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PrepareToSendDMP(string PathToXKMFile, string PathToiDXFile, long CareProviderId, string Bsnr, bool useTestSystem)
        {
            object[] results = this.Invoke("PrepareToSendDMP", new object[] {
                        PathToXKMFile,
                        PathToiDXFile,
                        CareProviderId,
                        Bsnr,
                        useTestSystem});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/PrepareToSendZALVINIAAbrechnungsinfoRequest", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PrepareToSendZALVINIAAbrechnungsinfoRequest(long CareProviderId, Dorrezo.Common.FHIR.eTerminservice.AbrechnungsinfoParameters requestParameters, bool useTestSystem)
        {
            object[] results = this.Invoke("PrepareToSendZALVINIAAbrechnungsinfoRequest", new object[] {
                        CareProviderId,
                        requestParameters,
                        useTestSystem});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/PrepareToSendArztbrief", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PrepareToSendArztbrief(LDAPSSearchResult[] recipients, byte[] ArztbriefPDFA, long CareProviderId, long CostCenterId, long PatientId, string P4MRootOid, bool pdfaIsSigned, bool RequestMDN, bool useTestSystem)
        {
            object[] results = this.Invoke("PrepareToSendArztbrief", new object[] {
                        recipients,
                        ArztbriefPDFA,
                        CareProviderId,
                        CostCenterId,
                        PatientId,
                        P4MRootOid,
                        pdfaIsSigned,
                        RequestMDN,
                        useTestSystem});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/Save_eAB_RecordEntry", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Save_eAB_RecordEntry(long PatientID, long CareProviderID, long CostCenterID, string AbsenderOderEmpfaengerString, bool inBound, List<CommonMessageAttachmentDTO> attachmentsToSave)
        {
            object[] results = this.Invoke("Save_eAB_RecordEntry", new object[] {
                        PatientID,
                        CareProviderID,
                        CostCenterID,
                        AbsenderOderEmpfaengerString,
                        inBound,
                        attachmentsToSave});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/PrepareToSendAccounting", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PrepareToSendAccounting(string accountingId, long CareProviderId, string Bsnr, bool useTestSystem)
        {
            object[] results = this.Invoke("PrepareToSendAccounting", new object[] {
                        accountingId,
                        CareProviderId,
                        Bsnr,
                        useTestSystem});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/SendMail", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MedicalMessageTransferOperationStatus SendMail(string MimeMailContent, long CareProviderId, string Pin, bool useTestSystem)
        {
            try {
                object[] results = this.Invoke("SendMail", new object[] {
                            MimeMailContent,
                            CareProviderId,
                            Pin,
                            useTestSystem});
                return ((MedicalMessageTransferOperationStatus)(results[0]));
            }
            catch (SoapHeaderException ex) {
                throw new KVConnectException(ex.Code, ex.Message, ex);
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/GetAllMailsFromKVConnectServer", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public List<string> GetAllMailsFromKVConnectServer(long CareProviderId, string Pin, bool useTestSystem, bool SendMDNs, out MedicalMessageTransferOperationStatus Status)
        {
            try {
                object[] results = this.Invoke("GetAllMailsFromKVConnectServer", new object[] {
                            CareProviderId,
                            Pin,
                            useTestSystem,
                            SendMDNs});
                Status = ((MedicalMessageTransferOperationStatus)(results[1]));
                return ((List<string>)(results[0]));
            }
            catch (SoapHeaderException ex) {
                throw new KVConnectException(ex.Code, ex.Message, ex);
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/GetMailFromKVConnectServer", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMailFromKVConnectServer(string MailId, long CareProviderId, string Pin, bool useTestSystem, bool SendMDNs, out MedicalMessageTransferOperationStatus Status)
        {
            try {
                object[] results = this.Invoke("GetMailFromKVConnectServer", new object[] {
                            MailId,
                            CareProviderId,
                            Pin,
                            useTestSystem,
                            SendMDNs});
                Status = ((MedicalMessageTransferOperationStatus)(results[1]));
                return ((string)(results[0]));
            }
            catch (SoapHeaderException ex) {
                throw new KVConnectException(ex.Code, ex.Message, ex);
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/GetAllHeadersFromKVConnectServer", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public List<string> GetAllHeadersFromKVConnectServer(long CareProviderId, bool useTestSystem, out MedicalMessageTransferOperationStatus Status)
        {
            try {
                object[] results = this.Invoke("GetAllHeadersFromKVConnectServer", new object[] {
                            CareProviderId,
                            useTestSystem});
                Status = ((MedicalMessageTransferOperationStatus)(results[1]));
                return ((List<string>)(results[0]));
            }
            catch (SoapHeaderException ex) {
                throw new KVConnectException(ex.Code, ex.Message, ex);
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/GetMailsForCareProvider", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public List<string> GetMailsForCareProvider(long CareProviderId, MailDirection MailInOrOut)
        {
            object[] results = this.Invoke("GetMailsForCareProvider", new object[] {
                        CareProviderId,
                        MailInOrOut});
            return ((List<string>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://messaging.example/p4m/SetMailReadStatus", RequestNamespace="http://messaging.example/p4m", ResponseNamespace="http://messaging.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetMailReadStatus(long[] MailIds, bool MailIsRead)
        {
            object[] results = this.Invoke("SetMailReadStatus", new object[] {
                        MailIds,
                        MailIsRead});
        }
    }
}

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    using System;
    using System.Xml;
    
    
    /// <summary>
    /// KVConnectException
    /// </summary>
    public class KVConnectException : Exception
    {
        
        private string _code;

        private string _message = string.Empty;

        private string ParseErrorMsgName(XmlQualifiedName ErrorMsgName)
        {
            switch(ErrorMsgName.Name)
            {
                case "KvcMissingCredentials":
                    return SR.ExceptionMissingCredentials;
                case "KvcCredsMissingUsername":
                    return SR.ExceptionCredsNoUsername;
                case "KvcCredsMissingPassword":
                    return SR.ExceptionCredsNoPassword;
                case "KvcCredsAccountNotActivated":
                    return SR.ExceptionAccountNotActivated;
                case "KvcInternalServerError":
                    return SR.ExceptionInternalServerError;
                case "KvcTooManyCSRs":
                    return SR.ExceptionTooManyCSRs;
                case "KvcChangeCredsBadRequest":
                    return SR.ExceptionChangeCredsBR;
                case "KvcRsaKeyCreation":
                    return SR.ExceptionRsaKey;
                case "KvcMsgSigning":
                    return SR.ExceptionMsgSigning;
                case "KvcMsgSigningGetPrivateKey":
                    return SR.ExceptionGetPrivateKey;
                case "KvcMsgDecryptionNotSuccessfulNoCareProvider":
                    return SR.ExceptionDecryptionNoReceiver;
                case "KvcMsgDecryptionNotSuccessful":
                case "KvcMsgDecryptionOfContentNotSuccessful":
                    return SR.ExceptionDecryptionNotSuccessful;
                case "KvcUnauthorised":
                    return SR.ExceptionUnauthorised;
                case "KvcForbidden":
                    return SR.ExceptionForbidden;
                case "KvcNotFound":
                    return SR.ExceptionNotFound;
                case "KvcUnsupportedMediaType":
                    return SR.ExceptionUnsupportedMediaType;
                case "KvcConnectionFailed":
                    return SR.ExceptionConnectionFailed;
                case "KvcTls12":
                    return SR.ExceptionTls12;
                case "KvcPrep1ClickMissingRecipientAddress":
                    return SR.Exception1ClickNoRecipient;
                case "KvcInvalidCareProviderId":
                    return SR.ExceptionInvalidCareProviderID;
                case "KvcInvalidCertificateId":
                    return SR.ExceptionInvalidCertificateID;
                case "KvcSendersCertificateExpired":
                    return SR.KvcSendersCertificateExpired;
                case "KvcAdresseeCertificateExpired":
                    return SR.KvcAdresseeCertificateExpired;
                case "KvcInvalidSignatureOnSingleMsg":
                    return SR.KvcInvalidSignatureOnSingleMsg;
                case "KvcInvalidSignatureOnMultipleMsgs":
                    return SR.KvcInvalidSignatureOnMultipleMsgs;
                case "KvcTrustFailure":
                    return SR.KvcTrustFailure;
                default:
                    return SR.ExceptionGenericError;
            }
        }

        public KVConnectException()
        {
        }
        
        public KVConnectException(string message) : 
                base(message)
        {
            this._message = base.Message;
        }
        
        public KVConnectException(string message, Exception InnerException) : 
                base(message, InnerException)
        {
            this._message = base.Message;
        }
        
        public KVConnectException(XmlQualifiedName ErrorMsgName, string ErrorMsg) : 
                base(ErrorMsg)
        {
            this._message = string.Format(this.ParseErrorMsgName(ErrorMsgName), ErrorMsg);
            this._code = ErrorMsgName.Name;
        }
        
        public KVConnectException(XmlQualifiedName ErrorMsgName, string ErrorMsg, Exception InnerException) : 
                base(ErrorMsg, InnerException)
        {
            if ((InnerException.InnerException != null)) {
                this._message = string.Format(this.ParseErrorMsgName(ErrorMsgName), InnerException.InnerException.Message);
            }

            else {
                this._message = string.Format(this.ParseErrorMsgName(ErrorMsgName), ErrorMsg);
            }

            this._code = ErrorMsgName.Name;
        }
        
        public override string Message
        {
            get
            {
                return this._message;
            }
        }
        
        /// <summary>
        /// Gets or sets the Code
        /// </summary>
        public string Code
        {
            get
            {
                return this._code;
            }
            set
            {
                this._code = value;
            }
        }
    }
}
