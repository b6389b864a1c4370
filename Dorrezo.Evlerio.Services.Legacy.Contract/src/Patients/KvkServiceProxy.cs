using System;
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
    [System.Web.Services.WebServiceBindingAttribute(Name="KvkServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class KvkServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IKvkService {
        
        private System.Threading.SendOrPostCallback InsertKVKOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateNewPatientAndKvkOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateKVKOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteKVKOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKvkForQuarterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllKvkByPatientIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKvkByIDOperationCompleted;

        private System.Threading.SendOrPostCallback MatchPatientsWithKVKOperationCompleted;
        
        /// <remarks/>
        public KvkServiceProxy() {
            ServiceName = "KvkService";
        }
        
        /// <remarks/>
        public event InsertKVKCompletedEventHandler InsertKVKCompleted;
        
        /// <remarks/>
        public event CreateNewPatientAndKvkCompletedEventHandler CreateNewPatientAndKvkCompleted;
        
        /// <remarks/>
        public event UpdateKVKCompletedEventHandler UpdateKVKCompleted;
        
        /// <remarks/>
        public event UpdateKVKCompletedEventHandler DeleteKVKCompleted;
        
        /// <remarks/>
        public event GetKvkForQuarterCompletedEventHandler GetKvkForQuarterCompleted;
        
        /// <remarks/>
        public event GetAllKvkByPatientIDCompletedEventHandler GetAllKvkByPatientIDCompleted;
        
        /// <remarks/>
        public event GetKvkByIDCompletedEventHandler GetKvkByIDCompleted;

        /// <remarks/>
        public event MatchPatientsWithKVKCompletedEventHandler MatchPatientsWithKVKCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InsertKVK", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long InsertKVK(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk) {
            object[] results = this.Invoke("InsertKVK", new object[] {
                        kvk});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void InsertKVKAsync(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk) {
            this.InsertKVKAsync(kvk, null);
        }
        
        /// <remarks/>
        public void InsertKVKAsync(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, object userState) {
            if ((this.InsertKVKOperationCompleted == null)) {
                this.InsertKVKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertKVKOperationCompleted);
            }
            this.InvokeAsync("InsertKVK", new object[] {
                        kvk}, this.InsertKVKOperationCompleted, userState);
        }
        
        private void OnInsertKVKOperationCompleted(object arg) {
            if ((this.InsertKVKCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertKVKCompleted(this, new InsertKVKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateNewPatientAndKvk", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient CreateNewPatientAndKvk(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk) {
            object[] results = this.Invoke("CreateNewPatientAndKvk", new object[] {
                        kvk});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.Patient)(results[0]));
        }
        
        /// <remarks/>
        public void CreateNewPatientAndKvkAsync(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk) {
            this.CreateNewPatientAndKvkAsync(kvk, null);
        }
        
        /// <remarks/>
        public void CreateNewPatientAndKvkAsync(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, object userState) {
            if ((this.CreateNewPatientAndKvkOperationCompleted == null)) {
                this.CreateNewPatientAndKvkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateNewPatientAndKvkOperationCompleted);
            }
            this.InvokeAsync("CreateNewPatientAndKvk", new object[] {
                        kvk}, this.CreateNewPatientAndKvkOperationCompleted, userState);
        }
        
        private void OnCreateNewPatientAndKvkOperationCompleted(object arg) {
            if ((this.CreateNewPatientAndKvkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateNewPatientAndKvkCompleted(this, new CreateNewPatientAndKvkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateKVK", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateKVK(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk) {
            this.Invoke("UpdateKVK", new object[] {
                        kvk});
        }
        
        /// <remarks/>
        public void UpdateKVKAsync(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk) {
            this.UpdateKVKAsync(kvk, null);
        }
        
        /// <remarks/>
        public void UpdateKVKAsync(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, object userState) {
            if ((this.UpdateKVKOperationCompleted == null)) {
                this.UpdateKVKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateKVKOperationCompleted);
            }
            this.InvokeAsync("UpdateKVK", new object[] {
                        kvk}, this.UpdateKVKOperationCompleted, userState);
        }
        
        private void OnUpdateKVKOperationCompleted(object arg) {
            if ((this.UpdateKVKCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateKVKCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteKVK", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteKVK(long kvkId, long patientId) {
            this.Invoke("DeleteKVK", new object[] {
                        kvkId,
                        patientId});
        }
        
        /// <remarks/>
        public void DeleteKVKAsync(long kvkId, long patientId) {
            this.DeleteKVKAsync(kvkId, patientId, null);
        }
        
        /// <remarks/>
        public void DeleteKVKAsync(long kvkId, long patientId, object userState) {
            if ((this.DeleteKVKOperationCompleted == null)) {
                this.DeleteKVKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteKVKOperationCompleted);
            }
            this.InvokeAsync("DeleteKVK", new object[] {
                        kvkId,
                        patientId}, this.DeleteKVKOperationCompleted, userState);
        }
        
        private void OnDeleteKVKOperationCompleted(object arg) {
            if ((this.DeleteKVKCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteKVKCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetKvkForQuarter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.KVK GetKvkForQuarter(long patientID, long costCenterID, System.DateTime dateInQuarter, bool fuzzy) {
            object[] results = this.Invoke("GetKvkForQuarter", new object[] {
                        patientID,
                        costCenterID,
                        dateInQuarter,
                        fuzzy});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.KVK)(results[0]));
        }
        
        /// <remarks/>
        public void GetKvkForQuarterAsync(long patientID, long costCenterID, System.DateTime dateInQuarter, bool fuzzy) {
            this.GetKvkForQuarterAsync(patientID, costCenterID, dateInQuarter, fuzzy, null);
        }
        
        /// <remarks/>
        public void GetKvkForQuarterAsync(long patientID, long costCenterID, System.DateTime dateInQuarter, bool fuzzy, object userState) {
            if ((this.GetKvkForQuarterOperationCompleted == null)) {
                this.GetKvkForQuarterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKvkForQuarterOperationCompleted);
            }
            this.InvokeAsync("GetKvkForQuarter", new object[] {
                        patientID,
                        costCenterID,
                        dateInQuarter,
                        fuzzy}, this.GetKvkForQuarterOperationCompleted, userState);
        }
        
        private void OnGetKvkForQuarterOperationCompleted(object arg) {
            if ((this.GetKvkForQuarterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKvkForQuarterCompleted(this, new GetKvkForQuarterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllKvkByPatientID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.KVK[] GetAllKvkByPatientID(long patientID, bool includeDeleted) {
            object[] results = this.Invoke("GetAllKvkByPatientID", new object[] {
                        patientID,
                        includeDeleted});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.KVK[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllKvkByPatientIDAsync(long patientID, bool includeDeleted) {
            this.GetAllKvkByPatientIDAsync(patientID, includeDeleted, null);
        }
        
        /// <remarks/>
        public void GetAllKvkByPatientIDAsync(long patientID, bool includeDeleted, object userState) {
            if ((this.GetAllKvkByPatientIDOperationCompleted == null)) {
                this.GetAllKvkByPatientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllKvkByPatientIDOperationCompleted);
            }
            this.InvokeAsync("GetAllKvkByPatientID", new object[] {
                        patientID,
                        includeDeleted}, this.GetAllKvkByPatientIDOperationCompleted, userState);
        }
        
        private void OnGetAllKvkByPatientIDOperationCompleted(object arg) {
            if ((this.GetAllKvkByPatientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllKvkByPatientIDCompleted(this, new GetAllKvkByPatientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetKvkByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.KVK GetKvkByID(long kvkID) {
            object[] results = this.Invoke("GetKvkByID", new object[] {
                        kvkID});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.KVK)(results[0]));
        }
        
        /// <remarks/>
        public void GetKvkByIDAsync(long kvkID) {
            this.GetKvkByIDAsync(kvkID, null);
        }
        
        /// <remarks/>
        public void GetKvkByIDAsync(long kvkID, object userState) {
            if ((this.GetKvkByIDOperationCompleted == null)) {
                this.GetKvkByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKvkByIDOperationCompleted);
            }
            this.InvokeAsync("GetKvkByID", new object[] {
                        kvkID}, this.GetKvkByIDOperationCompleted, userState);
        }
        
        private void OnGetKvkByIDOperationCompleted(object arg) {
            if ((this.GetKvkByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKvkByIDCompleted(this, new GetKvkByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        /// <summary>
        /// Searches for matching EpiCare patients of the given KVK (of the insurant).
        /// </summary>
        /// <param name="kvk">KVK to use for the search</param>
        /// <returns>matching EpiCare patients for the given KVK</returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/MatchPatientsWithKVK", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.EvaluatedKVKSearchResult> MatchPatientsWithKVK(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk) {
            object[] results = this.Invoke("MatchPatientsWithKVK", new object[] {
                        kvk});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.EvaluatedKVKSearchResult>)(results[0]));
        }
        
        /// <summary>
        /// Searches for matching EpiCare patients of the given KVK (of the insurant) asynchronously.
        /// </summary>
        /// <param name="kvk">KVK to use for the search</param>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/MatchPatientsWithKVKAsync", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MatchPatientsWithKVKAsync(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk) {
            this.MatchPatientsWithKVKAsync(kvk, null);
        }
        
        public void MatchPatientsWithKVKAsync(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, object userState) {
            if ((this.MatchPatientsWithKVKOperationCompleted == null)) {
                this.MatchPatientsWithKVKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMatchPatientsWithKVKOperationCompleted);
            }
            this.InvokeAsync("MatchPatientsWithKVK", new object[] {
                        kvk}, this.MatchPatientsWithKVKOperationCompleted, userState);
        }
        
        private void OnMatchPatientsWithKVKOperationCompleted(object arg) {
            if ((this.MatchPatientsWithKVKCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MatchPatientsWithKVKCompleted(this, new MatchPatientsWithKVKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
