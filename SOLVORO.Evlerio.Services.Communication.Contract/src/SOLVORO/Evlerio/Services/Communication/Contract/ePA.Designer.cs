#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Communication.Contract {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Dorrezo.Evlerio.Client;
    using SOLVORO.Evlerio.Services.Communication.Contract.ePA;
    using SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI;
    using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Services.WebServiceBindingAttribute(Name="ePAServiceBinding", Namespace="http://dorrezo.de/p4m")]
    public class ePAServiceProxy : WebServiceAccessBase, IePAService {
        /// <remarks/>
        public event GetePACompletedEventHandler getePACompleted;

        /// <remarks/>
        public event HasePACompletedEventHandler HasePACompleted;
        
        /// <remarks/>
        public event SaveePACompletedEventHandler SaveePACompleted;
        
        /// <remarks/>
        public event TransMissionProtocol_GetCompletedEventHandler TransMissionProtocol_GetCompleted;
        
        /// <remarks/>
        public event TransMissionProtocolEntryToDBCompletedEventHandler TransMissionProtocolEntryToDBCompleted;
        
        /// <remarks/>
        public event TransMissionProtocolEntryFromDBCompletedEventHandler TransMissionProtocolEntryFromDBCompleted;

        private System.Threading.SendOrPostCallback GetePAOperationCompleted;
        
        private System.Threading.SendOrPostCallback HasePAOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveePAOperationCompleted;
        
        private System.Threading.SendOrPostCallback TransMissionProtocol_GetOperationCompleted;
        
        private System.Threading.SendOrPostCallback TransMissionProtocolEntryToDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback TransMissionProtocolEntryFromDBOperationCompleted;
        

        /// <remarks/>
        public ePAServiceProxy() 
        {
            base.ServiceName = "ePAService";
        }
        
        /// <remarks/>
        public void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/TriggerReadCard", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TriggerReadCard(long costCenterId, string cardHandle, string memberShipId) {
            object[] results = this.Invoke("TriggerReadCard", new object[] {
                        costCenterId,
                        cardHandle,
                        memberShipId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetePA", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ePAContainer GetePA(ePARequest req) {
            object[] results = this.Invoke("GetePA", new object[] {
                        req});
            return ((ePAContainer)(results[0]));
        }
        
        /// <remarks/>
        public void GetePAAsync(ePARequest req) {
            this.GetePAAsync(req, null);
        }
        
        /// <remarks/>
        public void GetePAAsync(ePARequest req, object userState) {
            if ((this.GetePAOperationCompleted == null)) {
                this.GetePAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetePAOperationCompleted);
            }
            this.InvokeAsync("GetePA", new object[] {
                        req}, this.GetePAOperationCompleted, userState);
        }
        
        private void OnGetePAOperationCompleted(object arg) {
            if ((this.getePACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getePACompleted(this, new GetePACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetePADocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ePAEntry GetePADocument(ePARequest req) {
            object[] results = this.Invoke("GetePADocument", new object[] {
                        req});
            return ((ePAEntry)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteePADocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ePAContainer DeleteePADocument(ePAContainer cont) {
            object[] results = this.Invoke("DeleteePADocument", new object[] {
                        cont});
            return ((ePAContainer)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetePAMedication", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ePAEntry GetePAMedication(ePARequest req) {
            object[] results = this.Invoke("GetePAMedication", new object[] {
                        req});
            return ((ePAEntry)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetSMCBState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SMCBState GetSMCBState(long costCenterId) {
            object[] results = this.Invoke("GetSMCBState", new object[] {
                        costCenterId});
            return ((SMCBState)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetePAState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public easyTIStateResult GetePAState(ePARequest req)
        {
            object[] results = this.Invoke("GetePAState", new object[] {
                        req});
            return ((easyTIStateResult)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/HasePA", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ePAContainer HasePA(ePARequest req) {
            object[] results = this.Invoke("HasePA", new object[] {
                        req});
            return ((ePAContainer)(results[0]));
        }
        
        /// <remarks/>
        public void HasePAAsync(ePARequest req) {
            this.HasePAAsync(req, null);
        }
        
        /// <remarks/>
        public void HasePAAsync(ePARequest req, object userState) {
            if ((this.HasePAOperationCompleted == null)) {
                this.HasePAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHasePAOperationCompleted);
            }
            this.InvokeAsync("HasePA", new object[] {
                        req}, this.HasePAOperationCompleted, userState);
        }
        
        private void OnHasePAOperationCompleted(object arg) {
            if ((this.HasePACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HasePACompleted(this, new HasePACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveePA", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ePAContainer SaveePA(ePAContainer cont) {
            object[] results = this.Invoke("SaveePA", new object[] {
                        cont});
            return ((ePAContainer)(results[0]));
        }
        
        /// <remarks/>
        public void SaveePAAsync(ePAContainer cont) {
            this.SaveePAAsync(cont, null);
        }
        
        /// <remarks/>
        public void SaveePAAsync(ePAContainer cont, object userState) {
            if ((this.SaveePAOperationCompleted == null)) {
                this.SaveePAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveePAOperationCompleted);
            }
            this.InvokeAsync("SaveePA", new object[] {
                        cont}, this.SaveePAOperationCompleted, userState);
        }
        
        private void OnSaveePAOperationCompleted(object arg) {
            if ((this.SaveePACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveePACompleted(this, new SaveePACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/TransMissionProtocol_Get", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ePATransMissionProtocolContainer TransMissionProtocol_Get(ePATransMissionProtocolRequest req) {
            object[] results = this.Invoke("TransMissionProtocol_Get", new object[] {
                        req});
            return ((ePATransMissionProtocolContainer)(results[0]));
        }
        
        /// <remarks/>
        public void TransMissionProtocol_GetAsync(ePATransMissionProtocolRequest req) {
            this.TransMissionProtocol_GetAsync(req, null);
        }
        
        /// <remarks/>
        public void TransMissionProtocol_GetAsync(ePATransMissionProtocolRequest req, object userState) {
            if ((this.TransMissionProtocol_GetOperationCompleted == null)) {
                this.TransMissionProtocol_GetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTransMissionProtocol_GetOperationCompleted);
            }
            this.InvokeAsync("TransMissionProtocol_Get", new object[] {
                        req}, this.TransMissionProtocol_GetOperationCompleted, userState);
        }
        
        private void OnTransMissionProtocol_GetOperationCompleted(object arg) {
            if ((this.TransMissionProtocol_GetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TransMissionProtocol_GetCompleted(this, new TransMissionProtocol_GetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/TransMissionProtocolEntryToDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ePATransMissionProtocolEntry TransMissionProtocolEntryToDB(ePATransMissionProtocolEntry tmpe) {
            object[] results = this.Invoke("TransMissionProtocolEntryToDB", new object[] {
                        tmpe});
            return ((ePATransMissionProtocolEntry)(results[0]));
        }
        
        /// <remarks/>
        public void TransMissionProtocolEntryToDBAsync(ePATransMissionProtocolEntry tmpe) {
            this.TransMissionProtocolEntryToDBAsync(tmpe, null);
        }
        
        /// <remarks/>
        public void TransMissionProtocolEntryToDBAsync(ePATransMissionProtocolEntry tmpe, object userState) {
            if ((this.TransMissionProtocolEntryToDBOperationCompleted == null)) {
                this.TransMissionProtocolEntryToDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTransMissionProtocolEntryToDBOperationCompleted);
            }
            this.InvokeAsync("TransMissionProtocolEntryToDB", new object[] {
                        tmpe}, this.TransMissionProtocolEntryToDBOperationCompleted, userState);
        }
        
        private void OnTransMissionProtocolEntryToDBOperationCompleted(object arg) {
            if ((this.TransMissionProtocolEntryToDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TransMissionProtocolEntryToDBCompleted(this, new TransMissionProtocolEntryToDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/TransMissionProtocolEntryFromDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ePATransMissionProtocolEntry TransMissionProtocolEntryFromDB(long tmid) {
            object[] results = this.Invoke("TransMissionProtocolEntryFromDB", new object[] {
                        tmid});
            return ((ePATransMissionProtocolEntry)(results[0]));
        }
        
        /// <remarks/>
        public void TransMissionProtocolEntryFromDBAsync(long tmid) {
            this.TransMissionProtocolEntryFromDBAsync(tmid, null);
        }
        
        /// <remarks/>
        public void TransMissionProtocolEntryFromDBAsync(long tmid, object userState) {
            if ((this.TransMissionProtocolEntryFromDBOperationCompleted == null)) {
                this.TransMissionProtocolEntryFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTransMissionProtocolEntryFromDBOperationCompleted);
            }
            this.InvokeAsync("TransMissionProtocolEntryFromDB", new object[] {
                        tmid}, this.TransMissionProtocolEntryFromDBOperationCompleted, userState);
        }
        
        private void OnTransMissionProtocolEntryFromDBOperationCompleted(object arg) {
            if ((this.TransMissionProtocolEntryFromDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TransMissionProtocolEntryFromDBCompleted(this, new TransMissionProtocolEntryFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class GetePACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetePACompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ePAContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ePAContainer)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class HasePACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal HasePACompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public ePAContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ePAContainer)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class SaveePACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal SaveePACompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class TransMissionProtocol_GetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal TransMissionProtocol_GetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ePATransMissionProtocolContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ePATransMissionProtocolContainer)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class TransMissionProtocolEntryToDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal TransMissionProtocolEntryToDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ePATransMissionProtocolEntry Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ePATransMissionProtocolEntry)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class TransMissionProtocolEntryFromDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal TransMissionProtocolEntryFromDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ePATransMissionProtocolEntry Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ePATransMissionProtocolEntry)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
