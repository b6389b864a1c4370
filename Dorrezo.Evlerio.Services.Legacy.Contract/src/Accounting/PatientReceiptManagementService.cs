namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Services.WebServiceBindingAttribute(Name="PatientReceiptManagementServiceBinding", Namespace="http://dorrezo.de/p4m")]
    public class PatientReceiptManagementServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IPatientReceiptManagementService, System.IDisposable {

        private System.Threading.SendOrPostCallback InsertPatientReceiptOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientReceiptByIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllPatientReceiptsOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientReceiptsByPatientIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientReceiptsByScheinIDOperationCompleted;

        private System.Threading.SendOrPostCallback DeletePatientReceiptOperationCompleted;

        private System.Threading.SendOrPostCallback UpdatePatientReceiptOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientReceiptsByFilterOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientRecordEntryByPatientReceiptIDOperationCompleted;
        
        public PatientReceiptManagementServiceProxy() {
            this.ServiceName = "PatientReceiptManagementService";
        }
        
        public event InsertPatientReceiptCompletedEventHandler InsertPatientReceiptCompleted;
        
        public event GetPatientReceiptByIDCompletedEventHandler GetPatientReceiptByIDCompleted;
        
        public event GetAllPatientReceiptsCompletedEventHandler GetAllPatientReceiptsCompleted;
        
        public event GetPatientReceiptsByPatientIDCompletedEventHandler GetPatientReceiptsByPatientIDCompleted;
        
        public event GetPatientReceiptsByScheinIDCompletedEventHandler GetPatientReceiptsByScheinIDCompleted;
        
        public event DeletePatientReceiptCompletedEventHandler DeletePatientReceiptCompleted;
        
        public event UpdatePatientReceiptCompletedEventHandler UpdatePatientReceiptCompleted;
        
        public event GetPatientReceiptsByFilterCompletedEventHandler GetPatientReceiptsByFilterCompleted;
        
        public event GetPatientRecordEntryByPatientReceiptIDCompletedEventHandler GetPatientRecordEntryByPatientReceiptIDCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InsertPatientReceipt", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long InsertPatientReceipt(Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt patientReceipt) {
            object[] results = this.Invoke("InsertPatientReceipt", new object[] {
                    patientReceipt});
            return ((long)(results[0]));
        }
        
        public void InsertPatientReceiptAsync(Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt patientReceipt) {
            this.InsertPatientReceiptAsync(patientReceipt, null);
        }
        
        public void InsertPatientReceiptAsync(Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt patientReceipt, object userState) {
            if ((this.InsertPatientReceiptOperationCompleted == null)) {
                this.InsertPatientReceiptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertPatientReceiptOperationCompleted);
            }
            this.InvokeAsync("InsertPatientReceipt", new object[] {
                    patientReceipt}, this.InsertPatientReceiptOperationCompleted, userState);
        }
        
        private void OnInsertPatientReceiptOperationCompleted(object arg) {
            if ((this.InsertPatientReceiptCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertPatientReceiptCompleted(this, new InsertPatientReceiptCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientReceiptByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt GetPatientReceiptByID(long patientReceiptID) {
            object[] results = this.Invoke("GetPatientReceiptByID", new object[] {
                    patientReceiptID});
            return ((Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt)(results[0]));
        }
        
        public void GetPatientReceiptByIDAsync(long patientReceiptID) {
            this.GetPatientReceiptByIDAsync(patientReceiptID, null);
        }
        
        public void GetPatientReceiptByIDAsync(long patientReceiptID, object userState) {
            if ((this.GetPatientReceiptByIDOperationCompleted == null)) {
                this.GetPatientReceiptByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientReceiptByIDOperationCompleted);
            }
            this.InvokeAsync("GetPatientReceiptByID", new object[] {
                    patientReceiptID}, this.GetPatientReceiptByIDOperationCompleted, userState);
        }
        
        private void OnGetPatientReceiptByIDOperationCompleted(object arg) {
            if ((this.GetPatientReceiptByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientReceiptByIDCompleted(this, new GetPatientReceiptByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllPatientReceipts", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt[] GetAllPatientReceipts() {
            object[] results = this.Invoke("GetAllPatientReceipts", new object[0]);
            return ((Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt[])(results[0]));
        }
        
        public void GetAllPatientReceiptsAsync() {
            this.GetAllPatientReceiptsAsync(null);
        }
        
        public void GetAllPatientReceiptsAsync(object userState) {
            if ((this.GetAllPatientReceiptsOperationCompleted == null)) {
                this.GetAllPatientReceiptsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllPatientReceiptsOperationCompleted);
            }
            this.InvokeAsync("GetAllPatientReceipts", new object[0], this.GetAllPatientReceiptsOperationCompleted, userState);
        }
        
        private void OnGetAllPatientReceiptsOperationCompleted(object arg) {
            if ((this.GetAllPatientReceiptsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllPatientReceiptsCompleted(this, new GetAllPatientReceiptsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientReceiptsByPatientID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt[] GetPatientReceiptsByPatientID(long patientID) {
            object[] results = this.Invoke("GetPatientReceiptsByPatientID", new object[] {
                    patientID});
            return ((Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt[])(results[0]));
        }
        
        public void GetPatientReceiptsByPatientIDAsync(long patientID) {
            this.GetPatientReceiptsByPatientIDAsync(patientID, null);
        }
        
        public void GetPatientReceiptsByPatientIDAsync(long patientID, object userState) {
            if ((this.GetPatientReceiptsByPatientIDOperationCompleted == null)) {
                this.GetPatientReceiptsByPatientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientReceiptsByPatientIDOperationCompleted);
            }
            this.InvokeAsync("GetPatientReceiptsByPatientID", new object[] {
                    patientID}, this.GetPatientReceiptsByPatientIDOperationCompleted, userState);
        }
        
        private void OnGetPatientReceiptsByPatientIDOperationCompleted(object arg) {
            if ((this.GetPatientReceiptsByPatientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientReceiptsByPatientIDCompleted(this, new GetPatientReceiptsByPatientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientReceiptsByScheinID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt[] GetPatientReceiptsByScheinID(long scheinID) {
            object[] results = this.Invoke("GetPatientReceiptsByScheinID", new object[] {
                    scheinID});
            return ((Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt[])(results[0]));
        }
        
        public void GetPatientReceiptsByScheinIDAsync(long scheinID) {
            this.GetPatientReceiptsByScheinIDAsync(scheinID, null);
        }
        
        public void GetPatientReceiptsByScheinIDAsync(long scheinID, object userState) {
            if ((this.GetPatientReceiptsByScheinIDOperationCompleted == null)) {
                this.GetPatientReceiptsByScheinIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientReceiptsByScheinIDOperationCompleted);
            }
            this.InvokeAsync("GetPatientReceiptsByScheinID", new object[] {
                    scheinID}, this.GetPatientReceiptsByScheinIDOperationCompleted, userState);
        }
        
        private void OnGetPatientReceiptsByScheinIDOperationCompleted(object arg) {
            if ((this.GetPatientReceiptsByScheinIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientReceiptsByScheinIDCompleted(this, new GetPatientReceiptsByScheinIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePatientReceipt", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeletePatientReceipt(long patientReceiptID) {
            this.Invoke("DeletePatientReceipt", new object[] {
                    patientReceiptID});
        }
        
        public void DeletePatientReceiptAsync(long patientReceiptID) {
            this.DeletePatientReceiptAsync(patientReceiptID, null);
        }
        
        public void DeletePatientReceiptAsync(long patientReceiptID, object userState) {
            if ((this.DeletePatientReceiptOperationCompleted == null)) {
                this.DeletePatientReceiptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePatientReceiptOperationCompleted);
            }
            this.InvokeAsync("DeletePatientReceipt", new object[] {
                    patientReceiptID}, this.DeletePatientReceiptOperationCompleted, userState);
        }
        
        private void OnDeletePatientReceiptOperationCompleted(object arg) {
            if ((this.DeletePatientReceiptCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePatientReceiptCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdatePatientReceipt", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePatientReceipt(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.Invoke("UpdatePatientReceipt", new object[] {
                    entry});
        }
        
        public void UpdatePatientReceiptAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.UpdatePatientReceiptAsync(entry, null);
        }
        
        public void UpdatePatientReceiptAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.UpdatePatientReceiptOperationCompleted == null)) {
                this.UpdatePatientReceiptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePatientReceiptOperationCompleted);
            }
            this.InvokeAsync("UpdatePatientReceipt", new object[] {
                    entry}, this.UpdatePatientReceiptOperationCompleted, userState);
        }
        
        private void OnUpdatePatientReceiptOperationCompleted(object arg) {
            if ((this.UpdatePatientReceiptCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePatientReceiptCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientReceiptsByFilter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptManagementSearchResult[] GetPatientReceiptsByFilter(Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptManagementSearchFilter filter) {
            object[] results = this.Invoke("GetPatientReceiptsByFilter", new object[] {
                    filter});
            return ((Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptManagementSearchResult[])(results[0]));
        }
        
        public void GetPatientReceiptsByFilterAsync(Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptManagementSearchFilter filter) {
            this.GetPatientReceiptsByFilterAsync(filter, null);
        }
        
        public void GetPatientReceiptsByFilterAsync(Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptManagementSearchFilter filter, object userState) {
            if ((this.GetPatientReceiptsByFilterOperationCompleted == null)) {
                this.GetPatientReceiptsByFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientReceiptsByFilterOperationCompleted);
            }
            this.InvokeAsync("GetPatientReceiptsByFilter", new object[] {
                    filter}, this.GetPatientReceiptsByFilterOperationCompleted, userState);
        }
        
        private void OnGetPatientReceiptsByFilterOperationCompleted(object arg) {
            if ((this.GetPatientReceiptsByFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientReceiptsByFilterCompleted(this, new GetPatientReceiptsByFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientRecordEntryByPatientReceiptID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry GetPatientRecordEntryByPatientReceiptID(long patientReceiptID) {
            object[] results = this.Invoke("GetPatientRecordEntryByPatientReceiptID", new object[] {
                    patientReceiptID});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }
        
        public void GetPatientRecordEntryByPatientReceiptIDAsync(long patientReceiptID) {
            this.GetPatientRecordEntryByPatientReceiptIDAsync(patientReceiptID, null);
        }
        
        public void GetPatientRecordEntryByPatientReceiptIDAsync(long patientReceiptID, object userState) {
            if ((this.GetPatientRecordEntryByPatientReceiptIDOperationCompleted == null)) {
                this.GetPatientRecordEntryByPatientReceiptIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientRecordEntryByPatientReceiptIDOperationCompleted);
            }
            this.InvokeAsync("GetPatientRecordEntryByPatientReceiptID", new object[] {
                    patientReceiptID}, this.GetPatientRecordEntryByPatientReceiptIDOperationCompleted, userState);
        }
        
        private void OnGetPatientRecordEntryByPatientReceiptIDOperationCompleted(object arg) {
            if ((this.GetPatientRecordEntryByPatientReceiptIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientRecordEntryByPatientReceiptIDCompleted(this, new GetPatientRecordEntryByPatientReceiptIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAllPatientReceiptsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAllPatientReceiptsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt[])(this.results[0]));
            }
        }
    }

#pragma warning restore 1591
}
