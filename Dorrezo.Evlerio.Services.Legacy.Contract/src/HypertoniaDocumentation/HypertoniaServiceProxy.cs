using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;
using Dorrezo.Evlerio.Beo.Phr;


namespace Dorrezo.Evlerio.Services.Legacy.Contract.HypertoniaDocumentation
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "HypertoniaServiceBinding", Namespace = "http://services.example/p4m")]
    [ToolboxItem(false)]
    public class HypertoniaServiceProxy: WebServiceAccessBase, IHypertoniaService, IDisposable
    {
        private System.Threading.SendOrPostCallback CreateDocumentationByIdsOperationCompleted;

        private System.Threading.SendOrPostCallback LoadDocumentationOperationCompleted;

        private System.Threading.SendOrPostCallback SaveDocumentationOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateDocumentationOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteDocumentationOperationCompleted;

        public HypertoniaServiceProxy()
        {
            ServiceName = "HypertoniaService";
        }

        public event CreateDocumentationByIdsCompletedEventHandler CreateDocumentationByIdsCompleted;

        public event LoadDocumentationCompletedEventHandler LoadDocumentationCompleted;

        public event SaveDocumentationCompletedEventHandler SaveDocumentationCompleted;

        public event UpdateDocumentationCompletedEventHandler UpdateDocumentationCompleted;

        public event DeleteDocumentationCompletedEventHandler DeleteDocumentationCompleted;

        [SoapDocumentMethod("http://services.example/p4m/CreateDocumentationByIds", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HypertoniaDocumentation.HypertoniaDocumentation CreateDocumentationByIds(long patientId, long doctorId) {
            object[] results = this.Invoke("CreateDocumentationByIds", new object[] {
                        patientId,
                        doctorId});
            return ((Dorrezo.Evlerio.Beo.HypertoniaDocumentation.HypertoniaDocumentation)(results[0]));
        }

        public void CreateDocumentationByIdsAsync(long patientId, long doctorId) {
            this.CreateDocumentationByIdsAsync(patientId, doctorId, null);
        }

        public void CreateDocumentationByIdsAsync(long patientId, long doctorId, object userState) {
            if ((this.CreateDocumentationByIdsOperationCompleted == null)) {
                this.CreateDocumentationByIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDocumentationByIdsOperationCompleted);
            }
            this.InvokeAsync("CreateDocumentationByIds", new object[] {
                        patientId,
                        doctorId}, this.CreateDocumentationByIdsOperationCompleted, userState);
        }

        private void OnCreateDocumentationByIdsOperationCompleted(object arg) {
            if ((this.CreateDocumentationByIdsCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.CreateDocumentationByIdsCompleted(this, new CreateDocumentationByIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://services.example/p4m/LoadDocumentation", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HypertoniaDocumentation.HypertoniaDocumentation LoadDocumentation(long id, [XmlElement(IsNullable=true)] System.Nullable<long> preFrom) {
            object[] results = this.Invoke("LoadDocumentation", new object[] {
                        id,
                        preFrom});
            return ((Dorrezo.Evlerio.Beo.HypertoniaDocumentation.HypertoniaDocumentation)(results[0]));
        }

        public void LoadDocumentationAsync(long id, System.Nullable<long> preFrom) {
            this.LoadDocumentationAsync(id, preFrom, null);
        }

        public void LoadDocumentationAsync(long id, System.Nullable<long> preFrom, object userState) {
            if ((this.LoadDocumentationOperationCompleted == null)) {
                this.LoadDocumentationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadDocumentationOperationCompleted);
            }
            this.InvokeAsync("LoadDocumentation", new object[] {
                        id,
                        preFrom}, this.LoadDocumentationOperationCompleted, userState);
        }

        private void OnLoadDocumentationOperationCompleted(object arg) {
            if ((this.LoadDocumentationCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.LoadDocumentationCompleted(this, new LoadDocumentationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://services.example/p4m/SaveDocumentation", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public PatientRecordEntry SaveDocumentation(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("SaveDocumentation", new object[] {
                        entry});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }

        public void SaveDocumentationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.SaveDocumentationAsync(entry, null);
        }

        public void SaveDocumentationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.SaveDocumentationOperationCompleted == null)) {
                this.SaveDocumentationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDocumentationOperationCompleted);
            }
            this.InvokeAsync("SaveDocumentation", new object[] {
                        entry}, this.SaveDocumentationOperationCompleted, userState);
        }

        private void OnSaveDocumentationOperationCompleted(object arg) {
            if ((this.SaveDocumentationCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.SaveDocumentationCompleted(this, new SaveDocumentationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://services.example/p4m/UpdateDocumentation", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public PatientRecordEntry UpdateDocumentation(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("UpdateDocumentation", new object[] {
                        entry});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }

        public void UpdateDocumentationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.UpdateDocumentationAsync(entry, null);
        }

        public void UpdateDocumentationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.UpdateDocumentationOperationCompleted == null)) {
                this.UpdateDocumentationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDocumentationOperationCompleted);
            }
            this.InvokeAsync("UpdateDocumentation", new object[] {
                        entry}, this.UpdateDocumentationOperationCompleted, userState);
        }

        private void OnUpdateDocumentationOperationCompleted(object arg) {
            if ((this.UpdateDocumentationCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.UpdateDocumentationCompleted(this, new UpdateDocumentationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://services.example/p4m/DeleteDocumentation", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void DeleteDocumentation(long id) {
            this.Invoke("DeleteDocumentation", new object[] {
                        id});
        }

        public void DeleteDocumentationAsync(long id) {
            this.DeleteDocumentationAsync(id, null);
        }

        public void DeleteDocumentationAsync(long id, object userState) {
            if ((this.DeleteDocumentationOperationCompleted == null)) {
                this.DeleteDocumentationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDocumentationOperationCompleted);
            }
            this.InvokeAsync("DeleteDocumentation", new object[] {
                        id}, this.DeleteDocumentationOperationCompleted, userState);
        }

        private void OnDeleteDocumentationOperationCompleted(object arg) {
            if ((this.DeleteDocumentationCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DeleteDocumentationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
