namespace Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination
{
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="VaccinationServiceBinding", Namespace="http://services.example/p4m")]
    [System.ComponentModel.ToolboxItem(false)]    
    public class VaccinationServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IVaccinationService, System.IDisposable {

        private System.Threading.SendOrPostCallback InsertVaccinationOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateVaccinationOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteVaccinationOperationCompleted;

        private System.Threading.SendOrPostCallback GetVaccinationByIdOperationCompleted;

        /// <remarks/>
        public VaccinationServiceProxy() {
            this.ServiceName = "Vaccination";
        }




        /// <remarks/>
        public event InsertVaccinationCompletedEventHandler InsertVaccinationCompleted;

        /// <remarks/>
        public event UpdateVaccinationCompletedEventHandler UpdateVaccinationCompleted;

        /// <remarks/>
        public event DeleteVaccinationCompletedEventHandler DeleteVaccinationCompleted;

        /// <remarks/>
        public event GetVaccinationByIdCompletedEventHandler GetVaccinationByIdCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/InsertVaccination", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry InsertVaccination(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("InsertVaccination", new object[] {
                entry});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }

        /// <remarks/>
        public void InsertVaccinationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.InsertVaccinationAsync(entry, null);
        }

        /// <remarks/>
        public void InsertVaccinationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.InsertVaccinationOperationCompleted == null)) {
                this.InsertVaccinationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertVaccinationOperationCompleted);
            }
            this.InvokeAsync("InsertVaccination", new object[] {
                        entry}, this.InsertVaccinationOperationCompleted, userState);
        }

        private void OnInsertVaccinationOperationCompleted(object arg) {
            if ((this.InsertVaccinationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertVaccinationCompleted(this, new InsertVaccinationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/UpdateVaccination", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry UpdateVaccination(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("UpdateVaccination", new object[] {
                entry});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }

        /// <remarks/>
        public void UpdateVaccinationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.UpdateVaccinationAsync(entry, null);
        }

        /// <remarks/>
        public void UpdateVaccinationAsync(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.UpdateVaccinationOperationCompleted == null)) {
                this.UpdateVaccinationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateVaccinationOperationCompleted);
            }
            this.InvokeAsync("UpdateVaccination", new object[] {
                        entry}, this.UpdateVaccinationOperationCompleted, userState);
        }

        private void OnUpdateVaccinationOperationCompleted(object arg) {
            if ((this.UpdateVaccinationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateVaccinationCompleted(this, new UpdateVaccinationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeleteVaccination", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteVaccination(long vaccinationId) {
            this.Invoke("DeleteVaccination", new object[] {
                vaccinationId});
        }

        /// <remarks/>
        public void DeleteVaccinationAsync(long vaccinationId) {
            this.DeleteVaccinationAsync(vaccinationId, null);
        }

        /// <remarks/>
        public void DeleteVaccinationAsync(long vaccinationId, object userState) {
            if ((this.DeleteVaccinationOperationCompleted == null)) {
                this.DeleteVaccinationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteVaccinationOperationCompleted);
            }
            this.InvokeAsync("DeleteVaccination", new object[] {
                        vaccinationId}, this.DeleteVaccinationOperationCompleted, userState);
        }

        private void OnDeleteVaccinationOperationCompleted(object arg) {
            if ((this.DeleteVaccinationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteVaccinationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetVaccinationById", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Vaccination.Vaccination GetVaccinationById(long vaccinationId) {
            object[] results = this.Invoke("GetVaccinationById", new object[] {
                vaccinationId});
            return ((Dorrezo.Evlerio.Beo.Vaccination.Vaccination)(results[0]));
        }

        /// <remarks/>
        public void GetVaccinationByIdAsync(long vaccinationId) {
            this.GetVaccinationByIdAsync(vaccinationId, null);
        }

        /// <remarks/>
        public void GetVaccinationByIdAsync(long vaccinationId, object userState) {
            if ((this.GetVaccinationByIdOperationCompleted == null)) {
                this.GetVaccinationByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVaccinationByIdOperationCompleted);
            }
            this.InvokeAsync("GetVaccinationById", new object[] {
                        vaccinationId}, this.GetVaccinationByIdOperationCompleted, userState);
        }

        private void OnGetVaccinationByIdOperationCompleted(object arg) {
            if ((this.GetVaccinationByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVaccinationByIdCompleted(this, new GetVaccinationByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
