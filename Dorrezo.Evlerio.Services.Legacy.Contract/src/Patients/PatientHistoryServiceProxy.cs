using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PatientHistoryServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class PatientHistoryServiceProxy : WebServiceAccessBase, IPatientHistoryService {
        
        private System.Threading.SendOrPostCallback CreatePatientHistoryEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePatientHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLastPatientHistoryEntryDatesOperationCompleted;
        
        /// <remarks/>
        public PatientHistoryServiceProxy() {
            ServiceName = "PatientHistoryService";
        }
        
        /// <remarks/>
        public event CreatePatientHistoryEntryCompletedEventHandler CreatePatientHistoryEntryCompleted;
        
        /// <remarks/>
        public event GetPatientHistoryCompletedEventHandler GetPatientHistoryCompleted;
        
        /// <remarks/>
        public event DeletePatientHistoryCompletedEventHandler DeletePatientHistoryCompleted;
        
        /// <remarks/>
        public event GetLastPatientHistoryEntryDatesCompletedEventHandler GetLastPatientHistoryEntryDatesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreatePatientHistoryEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreatePatientHistoryEntry(PatientHistoryEntry entry) {
            this.Invoke("CreatePatientHistoryEntry", new object[] {
                        entry});
        }
        
        /// <remarks/>
        public void CreatePatientHistoryEntryAsync(PatientHistoryEntry entry) {
            this.CreatePatientHistoryEntryAsync(entry, null);
        }
        
        /// <remarks/>
        public void CreatePatientHistoryEntryAsync(PatientHistoryEntry entry, object userState) {
            if ((this.CreatePatientHistoryEntryOperationCompleted == null)) {
                this.CreatePatientHistoryEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePatientHistoryEntryOperationCompleted);
            }
            this.InvokeAsync("CreatePatientHistoryEntry", new object[] {
                        entry}, this.CreatePatientHistoryEntryOperationCompleted, userState);
        }
        
        private void OnCreatePatientHistoryEntryOperationCompleted(object arg) {
            if ((this.CreatePatientHistoryEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePatientHistoryEntryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientHistory", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientHistoryEntry[] GetPatientHistory(long patientID) {
            object[] results = this.Invoke("GetPatientHistory", new object[] {
                        patientID});
            return ((PatientHistoryEntry[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientHistoryAsync(long patientID) {
            this.GetPatientHistoryAsync(patientID, null);
        }
        
        /// <remarks/>
        public void GetPatientHistoryAsync(long patientID, object userState) {
            if ((this.GetPatientHistoryOperationCompleted == null)) {
                this.GetPatientHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientHistoryOperationCompleted);
            }
            this.InvokeAsync("GetPatientHistory", new object[] {
                        patientID}, this.GetPatientHistoryOperationCompleted, userState);
        }
        
        private void OnGetPatientHistoryOperationCompleted(object arg) {
            if ((this.GetPatientHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientHistoryCompleted(this, new GetPatientHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePatientHistory", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeletePatientHistory(long patientID) {
            this.Invoke("DeletePatientHistory", new object[] {
                        patientID});
        }
        
        /// <remarks/>
        public void DeletePatientHistoryAsync(long patientID) {
            this.DeletePatientHistoryAsync(patientID, null);
        }
        
        /// <remarks/>
        public void DeletePatientHistoryAsync(long patientID, object userState) {
            if ((this.DeletePatientHistoryOperationCompleted == null)) {
                this.DeletePatientHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePatientHistoryOperationCompleted);
            }
            this.InvokeAsync("DeletePatientHistory", new object[] {
                        patientID}, this.DeletePatientHistoryOperationCompleted, userState);
        }
        
        private void OnDeletePatientHistoryOperationCompleted(object arg) {
            if ((this.DeletePatientHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePatientHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetLastPatientHistoryEntryDates", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LastPatientHistoryEntryDates GetLastPatientHistoryEntryDates(long patientID) {
            object[] results = this.Invoke("GetLastPatientHistoryEntryDates", new object[] {
                        patientID});
            return ((LastPatientHistoryEntryDates)(results[0]));
        }
        
        /// <remarks/>
        public void GetLastPatientHistoryEntryDatesAsync(long patientID) {
            this.GetLastPatientHistoryEntryDatesAsync(patientID, null);
        }
        
        /// <remarks/>
        public void GetLastPatientHistoryEntryDatesAsync(long patientID, object userState) {
            if ((this.GetLastPatientHistoryEntryDatesOperationCompleted == null)) {
                this.GetLastPatientHistoryEntryDatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastPatientHistoryEntryDatesOperationCompleted);
            }
            this.InvokeAsync("GetLastPatientHistoryEntryDates", new object[] {
                        patientID}, this.GetLastPatientHistoryEntryDatesOperationCompleted, userState);
        }
        
        private void OnGetLastPatientHistoryEntryDatesOperationCompleted(object arg) {
            if ((this.GetLastPatientHistoryEntryDatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastPatientHistoryEntryDatesCompleted(this, new GetLastPatientHistoryEntryDatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
    }
    
}
