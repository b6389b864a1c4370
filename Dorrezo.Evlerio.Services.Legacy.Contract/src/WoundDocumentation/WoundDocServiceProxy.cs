using Dorrezo.Common;
#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.WoundDocumentation {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Diagnostics;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Beo.WoundDocumentation;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Security;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WoundDocServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class WoundDocServiceProxy : WebServiceAccessBase, IWoundDocService {
        
        private System.Threading.SendOrPostCallback CreateWoundDocumentationByIdsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateWoundDocumentationOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoadWoundDocumentationOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveWoundDocumentationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWoundDocumentationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteWoundDocumentationOperationCompleted;

        private System.Threading.SendOrPostCallback GetPrintableWoundDocumentationAsPDFOperationCompleted;

        public WoundDocServiceProxy() {
            this.ServiceName = "WoundDocService";
        }

        public event CreateWoundDocumentationByIdsCompletedEventHandler CreateWoundDocumentationByIdsCompleted;
        
        public event CreateWoundDocumentationCompletedEventHandler CreateWoundDocumentationCompleted;
        
        public event LoadWoundDocumentationCompletedEventHandler LoadWoundDocumentationCompleted;
        
        public event SaveWoundDocumentationCompletedEventHandler SaveWoundDocumentationCompleted;
        
        public event UpdateWoundDocumentationCompletedEventHandler UpdateWoundDocumentationCompleted;
        
        public event DeleteWoundDocumentationCompletedEventHandler DeleteWoundDocumentationCompleted;

        public event GetPrintableWoundDocumentationAsPDFCompletedEventHandler GetPrintableWoundDocumentationAsPDFCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateWoundDocumentationByIds", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.WoundDocumentation.WoundDoc CreateWoundDocumentationByIds(long patientId, long doctorId) {
            object[] results = this.Invoke("CreateWoundDocumentationByIds", new object[] {
                        patientId,
                        doctorId});
            return ((Dorrezo.Evlerio.Beo.WoundDocumentation.WoundDoc)(results[0]));
        }

        public void CreateWoundDocumentationByIdsAsync(long patientId, long doctorId) {
            this.CreateWoundDocumentationByIdsAsync(patientId, doctorId, null);
        }
        
        public void CreateWoundDocumentationByIdsAsync(long patientId, long doctorId, object userState) {
            if ((this.CreateWoundDocumentationByIdsOperationCompleted == null)) {
                this.CreateWoundDocumentationByIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateWoundDocumentationByIdsOperationCompleted);
            }
            this.InvokeAsync("CreateWoundDocumentationByIds", new object[] {
                        patientId,
                        doctorId}, this.CreateWoundDocumentationByIdsOperationCompleted, userState);
        }
        
        private void OnCreateWoundDocumentationByIdsOperationCompleted(object arg) {
            if ((this.CreateWoundDocumentationByIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateWoundDocumentationByIdsCompleted(this, new CreateWoundDocumentationByIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateWoundDocumentation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.WoundDocumentation.WoundDoc CreateWoundDocumentation(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long doctorId) {
            object[] results = this.Invoke("CreateWoundDocumentation", new object[] {
                        patient,
                        doctorId});
            return ((Dorrezo.Evlerio.Beo.WoundDocumentation.WoundDoc)(results[0]));
        }
        
        public void CreateWoundDocumentationAsync(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long doctorId) {
            this.CreateWoundDocumentationAsync(patient, doctorId, null);
        }
        
        public void CreateWoundDocumentationAsync(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long doctorId, object userState) {
            if ((this.CreateWoundDocumentationOperationCompleted == null)) {
                this.CreateWoundDocumentationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateWoundDocumentationOperationCompleted);
            }
            this.InvokeAsync("CreateWoundDocumentation", new object[] {
                        patient,
                        doctorId}, this.CreateWoundDocumentationOperationCompleted, userState);
        }
        
        private void OnCreateWoundDocumentationOperationCompleted(object arg) {
            if ((this.CreateWoundDocumentationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateWoundDocumentationCompleted(this, new CreateWoundDocumentationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/LoadWoundDocumentation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.WoundDocumentation.WoundDoc LoadWoundDocumentation(long id, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> preFrom) {
            object[] results = this.Invoke("LoadWoundDocumentation", new object[] {
                        id,
                        preFrom});
            return ((Dorrezo.Evlerio.Beo.WoundDocumentation.WoundDoc)(results[0]));
        }
        
        public void LoadWoundDocumentationAsync(long id, System.Nullable<long> preFrom) {
            this.LoadWoundDocumentationAsync(id, preFrom, null);
        }
        
        public void LoadWoundDocumentationAsync(long id, System.Nullable<long> preFrom, object userState) {
            if ((this.LoadWoundDocumentationOperationCompleted == null)) {
                this.LoadWoundDocumentationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadWoundDocumentationOperationCompleted);
            }
            this.InvokeAsync("LoadWoundDocumentation", new object[] {
                        id,
                        preFrom}, this.LoadWoundDocumentationOperationCompleted, userState);
        }
        
        private void OnLoadWoundDocumentationOperationCompleted(object arg) {
            if ((this.LoadWoundDocumentationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadWoundDocumentationCompleted(this, new LoadWoundDocumentationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveWoundDocumentation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry SaveWoundDocumentation(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("SaveWoundDocumentation", new object[] {
                        entry});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }
        
        public void SaveWoundDocumentationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.SaveWoundDocumentationAsync(entry, null);
        }
        
        public void SaveWoundDocumentationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.SaveWoundDocumentationOperationCompleted == null)) {
                this.SaveWoundDocumentationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveWoundDocumentationOperationCompleted);
            }
            this.InvokeAsync("SaveWoundDocumentation", new object[] {
                        entry}, this.SaveWoundDocumentationOperationCompleted, userState);
        }
        
        private void OnSaveWoundDocumentationOperationCompleted(object arg) {
            if ((this.SaveWoundDocumentationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveWoundDocumentationCompleted(this, new SaveWoundDocumentationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateWoundDocumentation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry UpdateWoundDocumentation(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("UpdateWoundDocumentation", new object[] {
                        entry});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }
        
        public void UpdateWoundDocumentationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.UpdateWoundDocumentationAsync(entry, null);
        }
        
        public void UpdateWoundDocumentationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.UpdateWoundDocumentationOperationCompleted == null)) {
                this.UpdateWoundDocumentationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWoundDocumentationOperationCompleted);
            }
            this.InvokeAsync("UpdateWoundDocumentation", new object[] {
                        entry}, this.UpdateWoundDocumentationOperationCompleted, userState);
        }
        
        private void OnUpdateWoundDocumentationOperationCompleted(object arg) {
            if ((this.UpdateWoundDocumentationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWoundDocumentationCompleted(this, new UpdateWoundDocumentationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteWoundDocumentation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteWoundDocumentation(long id) {
            this.Invoke("DeleteWoundDocumentation", new object[] {
                        id});
        }
        
        public void DeleteWoundDocumentationAsync(long id) {
            this.DeleteWoundDocumentationAsync(id, null);
        }
        
        public void DeleteWoundDocumentationAsync(long id, object userState) {
            if ((this.DeleteWoundDocumentationOperationCompleted == null)) {
                this.DeleteWoundDocumentationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteWoundDocumentationOperationCompleted);
            }
            this.InvokeAsync("DeleteWoundDocumentation", new object[] {
                        id}, this.DeleteWoundDocumentationOperationCompleted, userState);
        }
        
        private void OnDeleteWoundDocumentationOperationCompleted(object arg) {
            if ((this.DeleteWoundDocumentationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteWoundDocumentationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPrintableWoundDocumentationAsPDF", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetPrintableWoundDocumentationAsPDF(long id) {
            object[] results = this.Invoke("GetPrintableWoundDocumentationAsPDF", new object[] {
                        id});
            return ((byte[])(results[0]));
        }

        public void GetPrintableWoundDocumentationAsPDFAsync(long id) {
            this.GetPrintableWoundDocumentationAsPDFAsync(id, null);
        }

        public void GetPrintableWoundDocumentationAsPDFAsync(long id, object userState) {
            if ((this.GetPrintableWoundDocumentationAsPDFOperationCompleted == null)) {
                this.GetPrintableWoundDocumentationAsPDFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintableWoundDocumentationAsPDFOperationCompleted);
            }
            this.InvokeAsync("GetPrintableWoundDocumentationAsPDF", new object[] {
                        id}, this.GetPrintableWoundDocumentationAsPDFOperationCompleted, userState);
        }

        private void OnGetPrintableWoundDocumentationAsPDFOperationCompleted(object arg) {
            if ((this.GetPrintableWoundDocumentationAsPDFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintableWoundDocumentationAsPDFCompleted(this, new GetPrintableWoundDocumentationAsPDFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
#pragma warning restore 1591
