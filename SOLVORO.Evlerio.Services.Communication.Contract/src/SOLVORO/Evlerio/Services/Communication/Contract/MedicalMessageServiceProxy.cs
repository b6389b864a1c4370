#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Communication.Contract {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Services.WebServiceBindingAttribute(Name="MedicalMessageServiceBinding", Namespace="http://dorrezo.de/p4m")]
    public class MedicalMessageServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IMedicalMessageService {
        
        private System.Threading.SendOrPostCallback Send_eMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllMessagesFromServiceBackendOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllMessagesForCareproviderFromDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllMessagesForCostCenterFromDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPraxisAccountInfosForCostCenterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountInfosForCarePoviderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllAccountInfosForTransportMethodOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveAccountInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAccountInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMailReadStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetArchiveFlagOperationCompleted;
        
        private System.Threading.SendOrPostCallback RunAutoArchivierungslaufOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchLDAPOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestConnectivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSignedContentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFullMailByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback Forward_eMessage_ToReceiverOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrepareOneClickMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrepareOneClickMailLegacyOperationCompleted;
        
        /// <remarks/>
        public MedicalMessageServiceProxy() {
            this.ServiceName = "MedicalMessageService";
        }
        
        /// <remarks/>
        public event Send_eMessageCompletedEventHandler Send_eMessageCompleted;
        
        /// <remarks/>
        public event GetAllMessagesFromServiceBackendCompletedEventHandler GetAllMessagesFromServiceBackendCompleted;
        
        /// <remarks/>
        public event GetAllMessagesForCareproviderFromDBCompletedEventHandler GetAllMessagesForCareproviderFromDBCompleted;
        
        /// <remarks/>
        public event GetAllMessagesForCostCenterFromDBCompletedEventHandler GetAllMessagesForCostCenterFromDBCompleted;
        
        /// <remarks/>
        public event GetPraxisAccountInfosForCostCenterCompletedEventHandler GetPraxisAccountInfosForCostCenterCompleted;
        
        /// <remarks/>
        public event GetAccountInfosForCarePoviderCompletedEventHandler GetAccountInfosForCarePoviderCompleted;
        
        /// <remarks/>
        public event GetAllAccountInfosForTransportMethodCompletedEventHandler GetAllAccountInfosForTransportMethodCompleted;
        
        /// <remarks/>
        public event SaveAccountInfoCompletedEventHandler SaveAccountInfoCompleted;
        
        /// <remarks/>
        public event DeleteAccountInfoCompletedEventHandler DeleteAccountInfoCompleted;
        
        /// <remarks/>
        public event SetMailReadStatusCompletedEventHandler SetMailReadStatusCompleted;
        
        /// <remarks/>
        public event SetArchiveFlagCompletedEventHandler SetArchiveFlagCompleted;
        
        /// <remarks/>
        public event RunAutoArchivierungslaufCompletedEventHandler RunAutoArchivierungslaufCompleted;
        
        /// <remarks/>
        public event SearchLDAPCompletedEventHandler SearchLDAPCompleted;
        
        /// <remarks/>
        public event TestConnectivityCompletedEventHandler TestConnectivityCompleted;
        
        /// <remarks/>
        public event GetSignedContentCompletedEventHandler GetSignedContentCompleted;
        
        /// <remarks/>
        public event GetFullMailByIdCompletedEventHandler GetFullMailByIdCompleted;
        
        /// <remarks/>
        public event Forward_eMessage_ToReceiverCompletedEventHandler Forward_eMessage_ToReceiverCompleted;
        
        /// <remarks/>
        public event PrepareOneClickMailCompletedEventHandler PrepareOneClickMailCompleted;
        
        /// <remarks/>
        public event PrepareOneClickMailLegacyCompletedEventHandler PrepareOneClickMailLegacyCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/Send_eMessage", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MedicalMessageTransferOperationStatus Send_eMessage(KIM_KVC_CommonMsgRequest msgRequest, object MessageReadyToSend) {
            object[] results = this.Invoke("Send_eMessage", new object[] {
                        msgRequest,
                        MessageReadyToSend});
            return ((MedicalMessageTransferOperationStatus)(results[0]));
        }
        
        /// <remarks/>
        public void Send_eMessageAsync(KIM_KVC_CommonMsgRequest msgRequest, object MessageReadyToSend) {
            this.Send_eMessageAsync(msgRequest, MessageReadyToSend, null);
        }
        
        /// <remarks/>
        public void Send_eMessageAsync(KIM_KVC_CommonMsgRequest msgRequest, object MessageReadyToSend, object userState) {
            if ((this.Send_eMessageOperationCompleted == null)) {
                this.Send_eMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSend_eMessageOperationCompleted);
            }
            this.InvokeAsync("Send_eMessage", new object[] {
                        msgRequest,
                        MessageReadyToSend}, this.Send_eMessageOperationCompleted, userState);
        }
        
        private void OnSend_eMessageOperationCompleted(object arg) {
            if ((this.Send_eMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Send_eMessageCompleted(this, new Send_eMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllMessagesFromServiceBackend", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MedicalMessageFetchMailsStatus GetAllMessagesFromServiceBackend(CommonGetMailsRequest gmr) {
            object[] results = this.Invoke("GetAllMessagesFromServiceBackend", new object[] {
                        gmr});
            return ((MedicalMessageFetchMailsStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllMessagesFromServiceBackendAsync(CommonGetMailsRequest gmr) {
            this.GetAllMessagesFromServiceBackendAsync(gmr, null);
        }
        
        /// <remarks/>
        public void GetAllMessagesFromServiceBackendAsync(CommonGetMailsRequest gmr, object userState) {
            if ((this.GetAllMessagesFromServiceBackendOperationCompleted == null)) {
                this.GetAllMessagesFromServiceBackendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllMessagesFromServiceBackendOperationCompleted);
            }
            this.InvokeAsync("GetAllMessagesFromServiceBackend", new object[] {
                        gmr}, this.GetAllMessagesFromServiceBackendOperationCompleted, userState);
        }
        
        private void OnGetAllMessagesFromServiceBackendOperationCompleted(object arg) {
            if ((this.GetAllMessagesFromServiceBackendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllMessagesFromServiceBackendCompleted(this, new GetAllMessagesFromServiceBackendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllMessagesForCareproviderFromDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<CommonMailDTO> GetAllMessagesForCareproviderFromDB(CommonGetMailsRequest gmr) {
            object[] results = this.Invoke("GetAllMessagesForCareproviderFromDB", new object[] {
                        gmr});
            return ((System.Collections.Generic.List<CommonMailDTO>)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllMessagesForCareproviderFromDBAsync(CommonGetMailsRequest gmr) {
            this.GetAllMessagesForCareproviderFromDBAsync(gmr, null);
        }
        
        /// <remarks/>
        public void GetAllMessagesForCareproviderFromDBAsync(CommonGetMailsRequest gmr, object userState) {
            if ((this.GetAllMessagesForCareproviderFromDBOperationCompleted == null)) {
                this.GetAllMessagesForCareproviderFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllMessagesForCareproviderFromDBOperationCompleted);
            }
            this.InvokeAsync("GetAllMessagesForCareproviderFromDB", new object[] {
                        gmr}, this.GetAllMessagesForCareproviderFromDBOperationCompleted, userState);
        }
        
        private void OnGetAllMessagesForCareproviderFromDBOperationCompleted(object arg) {
            if ((this.GetAllMessagesForCareproviderFromDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllMessagesForCareproviderFromDBCompleted(this, new GetAllMessagesForCareproviderFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllMessagesForCostCenterFromDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<CommonMailDTO> GetAllMessagesForCostCenterFromDB(CommonGetMailsRequest gmr) {
            object[] results = this.Invoke("GetAllMessagesForCostCenterFromDB", new object[] {
                        gmr});
            return ((System.Collections.Generic.List<CommonMailDTO>)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllMessagesForCostCenterFromDBAsync(CommonGetMailsRequest gmr) {
            this.GetAllMessagesForCostCenterFromDBAsync(gmr, null);
        }
        
        /// <remarks/>
        public void GetAllMessagesForCostCenterFromDBAsync(CommonGetMailsRequest gmr, object userState) {
            if ((this.GetAllMessagesForCostCenterFromDBOperationCompleted == null)) {
                this.GetAllMessagesForCostCenterFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllMessagesForCostCenterFromDBOperationCompleted);
            }
            this.InvokeAsync("GetAllMessagesForCostCenterFromDB", new object[] {
                        gmr}, this.GetAllMessagesForCostCenterFromDBOperationCompleted, userState);
        }
        
        private void OnGetAllMessagesForCostCenterFromDBOperationCompleted(object arg) {
            if ((this.GetAllMessagesForCostCenterFromDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllMessagesForCostCenterFromDBCompleted(this, new GetAllMessagesForCostCenterFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPraxisAccountInfosForCostCenter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CommonAccountInfo GetPraxisAccountInfosForCostCenter(long CostCenterId, MedicalMessageTransportMethod serviceType) {
            object[] results = this.Invoke("GetPraxisAccountInfosForCostCenter", new object[] {
                        CostCenterId,
                        serviceType});
            return ((CommonAccountInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetPraxisAccountInfosForCostCenterAsync(long CostCenterId, MedicalMessageTransportMethod serviceType) {
            this.GetPraxisAccountInfosForCostCenterAsync(CostCenterId, serviceType, null);
        }
        
        /// <remarks/>
        public void GetPraxisAccountInfosForCostCenterAsync(long CostCenterId, MedicalMessageTransportMethod serviceType, object userState) {
            if ((this.GetPraxisAccountInfosForCostCenterOperationCompleted == null)) {
                this.GetPraxisAccountInfosForCostCenterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPraxisAccountInfosForCostCenterOperationCompleted);
            }
            this.InvokeAsync("GetPraxisAccountInfosForCostCenter", new object[] {
                        CostCenterId,
                        serviceType}, this.GetPraxisAccountInfosForCostCenterOperationCompleted, userState);
        }
        
        private void OnGetPraxisAccountInfosForCostCenterOperationCompleted(object arg) {
            if ((this.GetPraxisAccountInfosForCostCenterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPraxisAccountInfosForCostCenterCompleted(this, new GetPraxisAccountInfosForCostCenterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAccountInfosForCarePovider", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CommonAccountInfo GetAccountInfosForCarePovider(long CareProviderId, MedicalMessageTransportMethod serviceType) {
            object[] results = this.Invoke("GetAccountInfosForCarePovider", new object[] {
                        CareProviderId,
                        serviceType});
            return ((CommonAccountInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountInfosForCarePoviderAsync(long CareProviderId, MedicalMessageTransportMethod serviceType) {
            this.GetAccountInfosForCarePoviderAsync(CareProviderId, serviceType, null);
        }
        
        /// <remarks/>
        public void GetAccountInfosForCarePoviderAsync(long CareProviderId, MedicalMessageTransportMethod serviceType, object userState) {
            if ((this.GetAccountInfosForCarePoviderOperationCompleted == null)) {
                this.GetAccountInfosForCarePoviderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountInfosForCarePoviderOperationCompleted);
            }
            this.InvokeAsync("GetAccountInfosForCarePovider", new object[] {
                        CareProviderId,
                        serviceType}, this.GetAccountInfosForCarePoviderOperationCompleted, userState);
        }
        
        private void OnGetAccountInfosForCarePoviderOperationCompleted(object arg) {
            if ((this.GetAccountInfosForCarePoviderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountInfosForCarePoviderCompleted(this, new GetAccountInfosForCarePoviderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllAccountInfosForTransportMethod", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<CommonAccountInfo> GetAllAccountInfosForTransportMethod(MedicalMessageTransportMethod serviceType) {
            object[] results = this.Invoke("GetAllAccountInfosForTransportMethod", new object[] {
                        serviceType});
            return ((System.Collections.Generic.List<CommonAccountInfo>)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllAccountInfosForTransportMethodAsync(MedicalMessageTransportMethod serviceType) {
            this.GetAllAccountInfosForTransportMethodAsync(serviceType, null);
        }
        
        /// <remarks/>
        public void GetAllAccountInfosForTransportMethodAsync(MedicalMessageTransportMethod serviceType, object userState) {
            if ((this.GetAllAccountInfosForTransportMethodOperationCompleted == null)) {
                this.GetAllAccountInfosForTransportMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllAccountInfosForTransportMethodOperationCompleted);
            }
            this.InvokeAsync("GetAllAccountInfosForTransportMethod", new object[] {
                        serviceType}, this.GetAllAccountInfosForTransportMethodOperationCompleted, userState);
        }
        
        private void OnGetAllAccountInfosForTransportMethodOperationCompleted(object arg) {
            if ((this.GetAllAccountInfosForTransportMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllAccountInfosForTransportMethodCompleted(this, new GetAllAccountInfosForTransportMethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveAccountInfo", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveAccountInfo(CommonAccountInfo cai) {
            object[] results = this.Invoke("SaveAccountInfo", new object[] {
                        cai});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveAccountInfoAsync(CommonAccountInfo cai) {
            this.SaveAccountInfoAsync(cai, null);
        }
        
        /// <remarks/>
        public void SaveAccountInfoAsync(CommonAccountInfo cai, object userState) {
            if ((this.SaveAccountInfoOperationCompleted == null)) {
                this.SaveAccountInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveAccountInfoOperationCompleted);
            }
            this.InvokeAsync("SaveAccountInfo", new object[] {
                        cai}, this.SaveAccountInfoOperationCompleted, userState);
        }
        
        private void OnSaveAccountInfoOperationCompleted(object arg) {
            if ((this.SaveAccountInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveAccountInfoCompleted(this, new SaveAccountInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteAccountInfo", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteAccountInfo(CommonAccountInfo cai) {
            object[] results = this.Invoke("DeleteAccountInfo", new object[] {
                        cai});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteAccountInfoAsync(CommonAccountInfo cai) {
            this.DeleteAccountInfoAsync(cai, null);
        }
        
        /// <remarks/>
        public void DeleteAccountInfoAsync(CommonAccountInfo cai, object userState) {
            if ((this.DeleteAccountInfoOperationCompleted == null)) {
                this.DeleteAccountInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAccountInfoOperationCompleted);
            }
            this.InvokeAsync("DeleteAccountInfo", new object[] {
                        cai}, this.DeleteAccountInfoOperationCompleted, userState);
        }
        
        private void OnDeleteAccountInfoOperationCompleted(object arg) {
            if ((this.DeleteAccountInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAccountInfoCompleted(this, new DeleteAccountInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetMailReadStatus", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetMailReadStatus(long[] MailIds, bool IsKIM, bool MailIsRead) {
            this.Invoke("SetMailReadStatus", new object[] {
                        MailIds,
                        IsKIM,
                        MailIsRead});
        }
        
        /// <remarks/>
        public void SetMailReadStatusAsync(long[] MailIds, bool IsKIM, bool MailIsRead) {
            this.SetMailReadStatusAsync(MailIds, IsKIM, MailIsRead, null);
        }
        
        /// <remarks/>
        public void SetMailReadStatusAsync(long[] MailIds, bool IsKIM, bool MailIsRead, object userState) {
            if ((this.SetMailReadStatusOperationCompleted == null)) {
                this.SetMailReadStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMailReadStatusOperationCompleted);
            }
            this.InvokeAsync("SetMailReadStatus", new object[] {
                        MailIds,
                        IsKIM,
                        MailIsRead}, this.SetMailReadStatusOperationCompleted, userState);
        }
        
        private void OnSetMailReadStatusOperationCompleted(object arg) {
            if ((this.SetMailReadStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetMailReadStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetArchiveFlag", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetArchiveFlag(long[] MailIds, bool IsKIM, bool MoveToArchiveOrBack, string ArchivingComment) {
            this.Invoke("SetArchiveFlag", new object[] {
                        MailIds,
                        IsKIM,
                        MoveToArchiveOrBack,
                        ArchivingComment});
        }
        
        /// <remarks/>
        public void SetArchiveFlagAsync(long[] MailIds, bool IsKIM, bool MoveToArchiveOrBack, string ArchivingComment) {
            this.SetArchiveFlagAsync(MailIds, IsKIM, MoveToArchiveOrBack, ArchivingComment, null);
        }
        
        /// <remarks/>
        public void SetArchiveFlagAsync(long[] MailIds, bool IsKIM, bool MoveToArchiveOrBack, string ArchivingComment, object userState) {
            if ((this.SetArchiveFlagOperationCompleted == null)) {
                this.SetArchiveFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetArchiveFlagOperationCompleted);
            }
            this.InvokeAsync("SetArchiveFlag", new object[] {
                        MailIds,
                        IsKIM,
                        MoveToArchiveOrBack,
                        ArchivingComment}, this.SetArchiveFlagOperationCompleted, userState);
        }
        
        private void OnSetArchiveFlagOperationCompleted(object arg) {
            if ((this.SetArchiveFlagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetArchiveFlagCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RunAutoArchivierungslauf", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RunAutoArchivierungslauf(bool IsKIM, bool AlleArchivieren) {
            this.Invoke("RunAutoArchivierungslauf", new object[] {
                        IsKIM,
                        AlleArchivieren});
        }
        
        /// <remarks/>
        public void RunAutoArchivierungslaufAsync(bool IsKIM, bool AlleArchivieren) {
            this.RunAutoArchivierungslaufAsync(IsKIM, AlleArchivieren, null);
        }
        
        /// <remarks/>
        public void RunAutoArchivierungslaufAsync(bool IsKIM, bool AlleArchivieren, object userState) {
            if ((this.RunAutoArchivierungslaufOperationCompleted == null)) {
                this.RunAutoArchivierungslaufOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRunAutoArchivierungslaufOperationCompleted);
            }
            this.InvokeAsync("RunAutoArchivierungslauf", new object[] {
                        IsKIM,
                        AlleArchivieren}, this.RunAutoArchivierungslaufOperationCompleted, userState);
        }
        
        private void OnRunAutoArchivierungslaufOperationCompleted(object arg) {
            if ((this.RunAutoArchivierungslaufCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RunAutoArchivierungslaufCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SearchLDAP", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<LDAPSSearchResult> SearchLDAP(LDAPSearchRequest searchFilter, CommonAccountInfo account, bool KVCUseTestSystem) {
            object[] results = this.Invoke("SearchLDAP", new object[] {
                        searchFilter,
                        account,
                        KVCUseTestSystem});
            return ((System.Collections.Generic.List<LDAPSSearchResult>)(results[0]));
        }
        
        /// <remarks/>
        public void SearchLDAPAsync(LDAPSearchRequest searchFilter, CommonAccountInfo account, bool KVCUseTestSystem) {
            this.SearchLDAPAsync(searchFilter, account, KVCUseTestSystem, null);
        }
        
        /// <remarks/>
        public void SearchLDAPAsync(LDAPSearchRequest searchFilter, CommonAccountInfo account, bool KVCUseTestSystem, object userState) {
            if ((this.SearchLDAPOperationCompleted == null)) {
                this.SearchLDAPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchLDAPOperationCompleted);
            }
            this.InvokeAsync("SearchLDAP", new object[] {
                        searchFilter,
                        account,
                        KVCUseTestSystem}, this.SearchLDAPOperationCompleted, userState);
        }
        
        private void OnSearchLDAPOperationCompleted(object arg) {
            if ((this.SearchLDAPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchLDAPCompleted(this, new SearchLDAPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/TestConnectivity", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MedicalMessageConnectivityStatus TestConnectivity(CommonConnectivityTestRequest ConTestReq) {
            object[] results = this.Invoke("TestConnectivity", new object[] {
                        ConTestReq});
            return ((MedicalMessageConnectivityStatus)(results[0]));
        }
        
        /// <remarks/>
        public void TestConnectivityAsync(CommonConnectivityTestRequest ConTestReq) {
            this.TestConnectivityAsync(ConTestReq, null);
        }
        
        /// <remarks/>
        public void TestConnectivityAsync(CommonConnectivityTestRequest ConTestReq, object userState) {
            if ((this.TestConnectivityOperationCompleted == null)) {
                this.TestConnectivityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestConnectivityOperationCompleted);
            }
            this.InvokeAsync("TestConnectivity", new object[] {
                        ConTestReq}, this.TestConnectivityOperationCompleted, userState);
        }
        
        private void OnTestConnectivityOperationCompleted(object arg) {
            if ((this.TestConnectivityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestConnectivityCompleted(this, new TestConnectivityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetSignedContent", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] GetSignedContent(byte[] p7sSignedBytes) {
            object[] results = this.Invoke("GetSignedContent", new object[] {
                        p7sSignedBytes});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSignedContentAsync(byte[] p7sSignedBytes) {
            this.GetSignedContentAsync(p7sSignedBytes, null);
        }
        
        /// <remarks/>
        public void GetSignedContentAsync(byte[] p7sSignedBytes, object userState) {
            if ((this.GetSignedContentOperationCompleted == null)) {
                this.GetSignedContentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignedContentOperationCompleted);
            }
            this.InvokeAsync("GetSignedContent", new object[] {
                        p7sSignedBytes}, this.GetSignedContentOperationCompleted, userState);
        }
        
        private void OnGetSignedContentOperationCompleted(object arg) {
            if ((this.GetSignedContentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSignedContentCompleted(this, new GetSignedContentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFullMailById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CommonMailDTO GetFullMailById(long MailId, MedicalMessageTransportMethod TransportServiceType) {
            object[] results = this.Invoke("GetFullMailById", new object[] {
                        MailId,
                        TransportServiceType});
            return ((CommonMailDTO)(results[0]));
        }
        
        /// <remarks/>
        public void GetFullMailByIdAsync(long MailId, MedicalMessageTransportMethod TransportServiceType) {
            this.GetFullMailByIdAsync(MailId, TransportServiceType, null);
        }
        
        /// <remarks/>
        public void GetFullMailByIdAsync(long MailId, MedicalMessageTransportMethod TransportServiceType, object userState) {
            if ((this.GetFullMailByIdOperationCompleted == null)) {
                this.GetFullMailByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFullMailByIdOperationCompleted);
            }
            this.InvokeAsync("GetFullMailById", new object[] {
                        MailId,
                        TransportServiceType}, this.GetFullMailByIdOperationCompleted, userState);
        }
        
        private void OnGetFullMailByIdOperationCompleted(object arg) {
            if ((this.GetFullMailByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFullMailByIdCompleted(this, new GetFullMailByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/Forward_eMessage_ToReceiver", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MedicalMessageTransferOperationStatus Forward_eMessage_ToReceiver(CommonMailDTO msg) {
            object[] results = this.Invoke("Forward_eMessage_ToReceiver", new object[] {
                        msg});
            return ((MedicalMessageTransferOperationStatus)(results[0]));
        }
        
        /// <remarks/>
        public void Forward_eMessage_ToReceiverAsync(CommonMailDTO msg) {
            this.Forward_eMessage_ToReceiverAsync(msg, null);
        }
        
        /// <remarks/>
        public void Forward_eMessage_ToReceiverAsync(CommonMailDTO msg, object userState) {
            if ((this.Forward_eMessage_ToReceiverOperationCompleted == null)) {
                this.Forward_eMessage_ToReceiverOperationCompleted = new System.Threading.SendOrPostCallback(this.OnForward_eMessage_ToReceiverOperationCompleted);
            }
            this.InvokeAsync("Forward_eMessage_ToReceiver", new object[] {
                        msg}, this.Forward_eMessage_ToReceiverOperationCompleted, userState);
        }
        
        private void OnForward_eMessage_ToReceiverOperationCompleted(object arg) {
            if ((this.Forward_eMessage_ToReceiverCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Forward_eMessage_ToReceiverCompleted(this, new Forward_eMessage_ToReceiverCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PrepareOneClickMail", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MedicalMessagingMIMEMailWithDA_DTO PrepareOneClickMail(KIM_KVC_CommonMsgRequest msgrequest) {
            object[] results = this.Invoke("PrepareOneClickMail", new object[] {
                        msgrequest});
            return ((MedicalMessagingMIMEMailWithDA_DTO)(results[0]));
        }
        
        /// <remarks/>
        public void PrepareOneClickMailAsync(KIM_KVC_CommonMsgRequest msgrequest) {
            this.PrepareOneClickMailAsync(msgrequest, null);
        }
        
        /// <remarks/>
        public void PrepareOneClickMailAsync(KIM_KVC_CommonMsgRequest msgrequest, object userState) {
            if ((this.PrepareOneClickMailOperationCompleted == null)) {
                this.PrepareOneClickMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareOneClickMailOperationCompleted);
            }
            this.InvokeAsync("PrepareOneClickMail", new object[] {
                        msgrequest}, this.PrepareOneClickMailOperationCompleted, userState);
        }
        
        private void OnPrepareOneClickMailOperationCompleted(object arg) {
            if ((this.PrepareOneClickMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrepareOneClickMailCompleted(this, new PrepareOneClickMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PrepareOneClickMailLegacy", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PrepareOneClickMailLegacy(KIM_KVC_CommonMsgRequest msgrequest) {
            object[] results = this.Invoke("PrepareOneClickMailLegacy", new object[] {
                        msgrequest});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void PrepareOneClickMailLegacyAsync(KIM_KVC_CommonMsgRequest msgrequest) {
            this.PrepareOneClickMailLegacyAsync(msgrequest, null);
        }
        
        /// <remarks/>
        public void PrepareOneClickMailLegacyAsync(KIM_KVC_CommonMsgRequest msgrequest, object userState) {
            if ((this.PrepareOneClickMailLegacyOperationCompleted == null)) {
                this.PrepareOneClickMailLegacyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareOneClickMailLegacyOperationCompleted);
            }
            this.InvokeAsync("PrepareOneClickMailLegacy", new object[] {
                        msgrequest}, this.PrepareOneClickMailLegacyOperationCompleted, userState);
        }
        
        private void OnPrepareOneClickMailLegacyOperationCompleted(object arg) {
            if ((this.PrepareOneClickMailLegacyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrepareOneClickMailLegacyCompleted(this, new PrepareOneClickMailLegacyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
