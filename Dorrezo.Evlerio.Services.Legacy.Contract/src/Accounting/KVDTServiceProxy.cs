#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Dorrezo.Evlerio.Beo.Accounting.KVDT;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Web.Services.WebServiceBindingAttribute(Name="KVDTServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    public class KVDTServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IKVDTService, System.IDisposable {
        private System.Threading.SendOrPostCallback DoAccountingOperationCompleted;
        private System.Threading.SendOrPostCallback GetAccountableQuartersOperationCompleted;
        private System.Threading.SendOrPostCallback SetScheinAccountedOperationCompleted;
        private System.Threading.SendOrPostCallback AccountingFinishedOperationCompleted;
        private System.Threading.SendOrPostCallback GetAccountingStatusOperationCompleted;
        private System.Threading.SendOrPostCallback GetResultOperationCompleted;
        private System.Threading.SendOrPostCallback CancelAccountingOperationCompleted;
        private System.Threading.SendOrPostCallback GetAccountedQuartalsInformationOperationCompleted;
        private System.Threading.SendOrPostCallback GetResultFromBackupOperationCompleted;
        private System.Threading.SendOrPostCallback UndoAccountingOperationCompleted;
        
        public KVDTServiceProxy() {
            this.ServiceName = "KVDTService";
        }
        
        public event DoAccountingCompletedEventHandler DoAccountingCompleted;
        
        public event GetAccountableQuartersCompletedEventHandler GetAccountableQuartersCompleted;
        
        public event SetScheinAccountedCompletedEventHandler SetScheinAccountedCompleted;
        
        public event AccountingFinishedCompletedEventHandler AccountingFinishedCompleted;
        
        public event GetAccountingStatusCompletedEventHandler GetAccountingStatusCompleted;
        
        public event GetResultCompletedEventHandler GetResultCompleted;
        
        public event CancelAccountingCompletedEventHandler CancelAccountingCompleted;
        
        public event GetAccountedQuartalsInformationCompletedEventHandler GetAccountedQuartalsInformationCompleted;
        
        public event GetResultFromBackupCompletedEventHandler GetResultFromBackupCompleted;
        
        public event UndoAccountingCompletedEventHandler UndoAccountingCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DoAccounting", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DoAccounting(AccountingConfig config) {
            object[] results = this.Invoke("DoAccounting", new object[] {
                        config});
            return ((string)(results[0]));
        }
        
        public void DoAccountingAsync(AccountingConfig config) {
            this.DoAccountingAsync(config, null);
        }
        
        public void DoAccountingAsync(AccountingConfig config, object userState) {
            if ((this.DoAccountingOperationCompleted == null)) {
                this.DoAccountingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoAccountingOperationCompleted);
            }
            this.InvokeAsync("DoAccounting", new object[] {
                        config}, this.DoAccountingOperationCompleted, userState);
        }
        
        private void OnDoAccountingOperationCompleted(object arg) {
            if ((this.DoAccountingCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DoAccountingCompleted(this, new DoAccountingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAccountableQuarters", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccountingQuarterInformation GetAccountableQuarters() {
            object[] results = this.Invoke("GetAccountableQuarters", new object[0]);
            return ((AccountingQuarterInformation)(results[0]));
        }
        
        public void GetAccountableQuartersAsync() {
            this.GetAccountableQuartersAsync(null);
        }
        
        public void GetAccountableQuartersAsync(object userState) {
            if ((this.GetAccountableQuartersOperationCompleted == null)) {
                this.GetAccountableQuartersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountableQuartersOperationCompleted);
            }
            this.InvokeAsync("GetAccountableQuarters", new object[0], this.GetAccountableQuartersOperationCompleted, userState);
        }
        
        private void OnGetAccountableQuartersOperationCompleted(object arg) {
            if ((this.GetAccountableQuartersCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetAccountableQuartersCompleted(this, new GetAccountableQuartersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetScheinAccounted", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetScheinAccounted(bool accounted, string processId) {
            this.Invoke("SetScheinAccounted", new object[] {
                        accounted,
                        processId});
        }
        
        public void SetScheinAccountedAsync(bool accounted, string processId) {
            this.SetScheinAccountedAsync(accounted, processId, null);
        }
        
        public void SetScheinAccountedAsync(bool accounted, string processId, object userState) {
            if ((this.SetScheinAccountedOperationCompleted == null)) {
                this.SetScheinAccountedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetScheinAccountedOperationCompleted);
            }
            this.InvokeAsync("SetScheinAccounted", new object[] {
                        accounted,
                        processId}, this.SetScheinAccountedOperationCompleted, userState);
        }
        
        private void OnSetScheinAccountedOperationCompleted(object arg) {
            if ((this.SetScheinAccountedCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.SetScheinAccountedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/AccountingFinished", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AccountingFinished(string processId) {
            object[] results = this.Invoke("AccountingFinished", new object[] {
                        processId});
            return ((bool)(results[0]));
        }
        
        public void AccountingFinishedAsync(string processId) {
            this.AccountingFinishedAsync(processId, null);
        }
        
        public void AccountingFinishedAsync(string processId, object userState) {
            if ((this.AccountingFinishedOperationCompleted == null)) {
                this.AccountingFinishedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAccountingFinishedOperationCompleted);
            }
            this.InvokeAsync("AccountingFinished", new object[] {
                        processId}, this.AccountingFinishedOperationCompleted, userState);
        }
        
        private void OnAccountingFinishedOperationCompleted(object arg) {
            if ((this.AccountingFinishedCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.AccountingFinishedCompleted(this, new AccountingFinishedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAccountingStatus", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccountingStatus GetAccountingStatus(string processId) {
            object[] results = this.Invoke("GetAccountingStatus", new object[] {
                        processId});
            return ((AccountingStatus)(results[0]));
        }
        
        public void GetAccountingStatusAsync(string processId) {
            this.GetAccountingStatusAsync(processId, null);
        }
        
        public void GetAccountingStatusAsync(string processId, object userState) {
            if ((this.GetAccountingStatusOperationCompleted == null)) {
                this.GetAccountingStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountingStatusOperationCompleted);
            }
            this.InvokeAsync("GetAccountingStatus", new object[] {
                        processId}, this.GetAccountingStatusOperationCompleted, userState);
        }
        
        private void OnGetAccountingStatusOperationCompleted(object arg) {
            if ((this.GetAccountingStatusCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetAccountingStatusCompleted(this, new GetAccountingStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetResult", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccountingResult GetResult(string processid) {
            object[] results = this.Invoke("GetResult", new object[] {
                        processid});
            return ((AccountingResult)(results[0]));
        }
        
        public void GetResultAsync(string processid) {
            this.GetResultAsync(processid, null);
        }
        
        public void GetResultAsync(string processid, object userState) {
            if ((this.GetResultOperationCompleted == null)) {
                this.GetResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultOperationCompleted);
            }
            this.InvokeAsync("GetResult", new object[] {
                        processid}, this.GetResultOperationCompleted, userState);
        }
        
        private void OnGetResultOperationCompleted(object arg) {
            if ((this.GetResultCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetResultCompleted(this, new GetResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CancelAccounting", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CancelAccounting(string processId) {
            this.Invoke("CancelAccounting", new object[] {
                        processId});
        }
        
        public void CancelAccountingAsync(string processId) {
            this.CancelAccountingAsync(processId, null);
        }
        
        public void CancelAccountingAsync(string processId, object userState) {
            if ((this.CancelAccountingOperationCompleted == null)) {
                this.CancelAccountingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelAccountingOperationCompleted);
            }
            this.InvokeAsync("CancelAccounting", new object[] {
                        processId}, this.CancelAccountingOperationCompleted, userState);
        }
        
        private void OnCancelAccountingOperationCompleted(object arg) {
            if ((this.CancelAccountingCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.CancelAccountingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindKVDTResultFolderFromBackupId", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FindKVDTResultFolderFromBackupId(string backupId) {
            object[] results = this.Invoke("FindKVDTResultFolderFromBackupId", new object[] {
                        backupId});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAccountedQuartalsInformation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetAccountedQuartalsInformation(long organisationId) {
            object[] results = this.Invoke("GetAccountedQuartalsInformation", new object[] {
                        organisationId});
            return ((string[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAccountedQuartalsInformation4Quarter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetAccountedQuartalsInformation4Quarter(long organisationId, int quarter) {
            object[] results = this.Invoke("GetAccountedQuartalsInformation4Quarter", new object[] {
                        organisationId,
                        quarter});
            return ((string[])(results[0]));
        }
        
        public void GetAccountedQuartalsInformationAsync(long organisationId) {
            this.GetAccountedQuartalsInformationAsync(organisationId, null);
        }
        
        public void GetAccountedQuartalsInformationAsync(long organisationId, object userState) {
            if ((this.GetAccountedQuartalsInformationOperationCompleted == null)) {
                this.GetAccountedQuartalsInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountedQuartalsInformationOperationCompleted);
            }
            this.InvokeAsync("GetAccountedQuartalsInformation", new object[] {
                        organisationId}, this.GetAccountedQuartalsInformationOperationCompleted, userState);
        }
        
        public void GetAccountedQuartalsInformation4QuarterAsync(long organisationId, int quarter) {
            this.GetAccountedQuartalsInformation4QuarterAsync(organisationId, null, quarter);
        }
        
        public void GetAccountedQuartalsInformation4QuarterAsync(long organisationId, object userState, int quarter) {
            if ((this.GetAccountedQuartalsInformationOperationCompleted == null)) {
                this.GetAccountedQuartalsInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountedQuartalsInformationOperationCompleted);
            }
            this.InvokeAsync("GetAccountedQuartalsInformation4Quarter", new object[] {
                        organisationId,
                        quarter}, this.GetAccountedQuartalsInformationOperationCompleted, userState);
        }
        
        private void OnGetAccountedQuartalsInformationOperationCompleted(object arg) {
            if ((this.GetAccountedQuartalsInformationCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetAccountedQuartalsInformationCompleted(this, new GetAccountedQuartalsInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetResultFromBackup", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccountingResult GetResultFromBackup(string backupId) {
            object[] results = this.Invoke("GetResultFromBackup", new object[] {
                        backupId});
            return ((AccountingResult)(results[0]));
        }
        
        public void GetResultFromBackupAsync(string backupId) {
            this.GetResultFromBackupAsync(backupId, null);
        }
        
        public void GetResultFromBackupAsync(string backupId, object userState) {
            if ((this.GetResultFromBackupOperationCompleted == null)) {
                this.GetResultFromBackupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultFromBackupOperationCompleted);
            }
            this.InvokeAsync("GetResultFromBackup", new object[] {
                        backupId}, this.GetResultFromBackupOperationCompleted, userState);
        }
        
        private void OnGetResultFromBackupOperationCompleted(object arg) {
            if ((this.GetResultFromBackupCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetResultFromBackupCompleted(this, new GetResultFromBackupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UndoAccounting", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UndoAccounting(string accountingId) {
            this.Invoke("UndoAccounting", new object[] {
                        accountingId});
        }
        
        public void UndoAccountingAsync(string accountingId) {
            this.UndoAccountingAsync(accountingId, null);
        }
        
        public void UndoAccountingAsync(string accountingId, object userState) {
            if ((this.UndoAccountingOperationCompleted == null)) {
                this.UndoAccountingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUndoAccountingOperationCompleted);
            }
            this.InvokeAsync("UndoAccounting", new object[] {
                        accountingId}, this.UndoAccountingOperationCompleted, userState);
        }
        
        private void OnUndoAccountingOperationCompleted(object arg) {
            if ((this.UndoAccountingCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.UndoAccountingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetResultFromBackupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetResultFromBackupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public AccountingResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AccountingResult)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
