#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Communication {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Beo.Communication;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Communication.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CommunicationBackendServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class CommunicationBackendServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, ICommunicationBackendService, System.IDisposable {
        
        private System.Threading.SendOrPostCallback AddEhrSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateEhrSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteEhrSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEhrSystemListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEhrSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveEhrAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEhrAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActiveEhrAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEhrAccountListOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteEhrAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportMedicationOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportDiagnosisOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportNewRecordEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportRecordEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPersonListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateAuthorizationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOwnGrantedAuthorizationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGrantedAuthorizationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RevokeAuthorizationOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadPhrEmergencyDatasetOperationCompleted;
        
        private System.Threading.SendOrPostCallback WritePhrEmergencyDatasetOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePhrEmergencyDatasetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHealthRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterProfessionalOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterNonProfessionalOperationCompleted;
        
        public CommunicationBackendServiceProxy() {
            this.ServiceName = "CommunicationBackendService";
        }
        
        public event AddEhrSystemCompletedEventHandler AddEhrSystemCompleted;
        
        public event UpdateEhrSystemCompletedEventHandler UpdateEhrSystemCompleted;
        
        public event DeleteEhrSystemCompletedEventHandler DeleteEhrSystemCompleted;
        
        public event GetEhrSystemListCompletedEventHandler GetEhrSystemListCompleted;
        
        public event GetEhrSystemCompletedEventHandler GetEhrSystemCompleted;
        
        public event SaveEhrAccountCompletedEventHandler SaveEhrAccountCompleted;
        
        public event GetEhrAccountCompletedEventHandler GetEhrAccountCompleted;
        
        public event GetActiveEhrAccountCompletedEventHandler GetActiveEhrAccountCompleted;
        
        public event GetEhrAccountListCompletedEventHandler GetEhrAccountListCompleted;
        
        public event DeleteEhrAccountCompletedEventHandler DeleteEhrAccountCompleted;
        
        public event ExportMedicationCompletedEventHandler ExportMedicationCompleted;
        
        public event ExportDiagnosisCompletedEventHandler ExportDiagnosisCompleted;
        
        public event ExportDocumentCompletedEventHandler ExportDocumentCompleted;
        
        public event CreateHealthRecordCompletedEventHandler CreateHealthRecordCompleted;
        
        public event ImportDocumentCompletedEventHandler ImportDocumentCompleted;
        
        public event ExportNewRecordEntriesCompletedEventHandler ExportNewRecordEntriesCompleted;
        
        public event ExportRecordEntriesCompletedEventHandler ExportRecordEntriesCompleted;
        
        public event CheckLoginCompletedEventHandler CheckLoginCompleted;
        
        public event GetPersonListCompletedEventHandler GetPersonListCompleted;
        
        public event CreateAuthorizationCompletedEventHandler CreateAuthorizationCompleted;
        
        public event GetOwnGrantedAuthorizationCompletedEventHandler GetOwnGrantedAuthorizationCompleted;
        
        public event GetGrantedAuthorizationsCompletedEventHandler GetGrantedAuthorizationsCompleted;
        
        public event RevokeAuthorizationCompletedEventHandler RevokeAuthorizationCompleted;
        
        public event ReadPhrEmergencyDatasetCompletedEventHandler ReadPhrEmergencyDatasetCompleted;
        
        public event WritePhrEmergencyDatasetCompletedEventHandler WritePhrEmergencyDatasetCompleted;
        
        public event DeletePhrEmergencyDatasetCompletedEventHandler DeletePhrEmergencyDatasetCompleted;
        
        public event GetHealthRecordCompletedEventHandler GetHealthRecordCompleted;
        
        public event RegisterProfessionalCompletedEventHandler RegisterProfessionalCompleted;
        
        public event RegisterNonProfessionalCompletedEventHandler RegisterNonProfessionalCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/AddEhrSystem", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddEhrSystem(EhrSystem es) {
            this.Invoke("AddEhrSystem", new object[] {
                        es});
        }
        
        public void AddEhrSystemAsync(EhrSystem es) {
            this.AddEhrSystemAsync(es, null);
        }
        
        public void AddEhrSystemAsync(EhrSystem es, object userState) {
            if ((this.AddEhrSystemOperationCompleted == null)) {
                this.AddEhrSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddEhrSystemOperationCompleted);
            }
            this.InvokeAsync("AddEhrSystem", new object[] {
                        es}, this.AddEhrSystemOperationCompleted, userState);
        }
        
        private void OnAddEhrSystemOperationCompleted(object arg) {
            if ((this.AddEhrSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddEhrSystemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }       

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateEhrSystem", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateEhrSystem(EhrSystem es) {
            this.Invoke("UpdateEhrSystem", new object[] {
                        es});
        }
        
        public void UpdateEhrSystemAsync(EhrSystem es) {
            this.UpdateEhrSystemAsync(es, null);
        }
        
        public void UpdateEhrSystemAsync(EhrSystem es, object userState) {
            if ((this.UpdateEhrSystemOperationCompleted == null)) {
                this.UpdateEhrSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEhrSystemOperationCompleted);
            }
            this.InvokeAsync("UpdateEhrSystem", new object[] {
                        es}, this.UpdateEhrSystemOperationCompleted, userState);
        }
        
        private void OnUpdateEhrSystemOperationCompleted(object arg) {
            if ((this.UpdateEhrSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateEhrSystemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteEhrSystem", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteEhrSystem(int systemId) {
            this.Invoke("DeleteEhrSystem", new object[] {
                        systemId});
        }
        
        public void DeleteEhrSystemAsync(int systemId) {
            this.DeleteEhrSystemAsync(systemId, null);
        }
        
        public void DeleteEhrSystemAsync(int systemId, object userState) {
            if ((this.DeleteEhrSystemOperationCompleted == null)) {
                this.DeleteEhrSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEhrSystemOperationCompleted);
            }
            this.InvokeAsync("DeleteEhrSystem", new object[] {
                        systemId}, this.DeleteEhrSystemOperationCompleted, userState);
        }
        
        private void OnDeleteEhrSystemOperationCompleted(object arg) {
            if ((this.DeleteEhrSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEhrSystemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEhrSystemList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EhrSystem[] GetEhrSystemList(int systemGroupId) {
            object[] results = this.Invoke("GetEhrSystemList", new object[] {
                        systemGroupId});
            return ((EhrSystem[])(results[0]));
        }
        
        public void GetEhrSystemListAsync(int systemGroupId) {
            this.GetEhrSystemListAsync(systemGroupId, null);
        }
        
        public void GetEhrSystemListAsync(int systemGroupId, object userState) {
            if ((this.GetEhrSystemListOperationCompleted == null)) {
                this.GetEhrSystemListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEhrSystemListOperationCompleted);
            }
            this.InvokeAsync("GetEhrSystemList", new object[] {
                        systemGroupId}, this.GetEhrSystemListOperationCompleted, userState);
        }
        
        private void OnGetEhrSystemListOperationCompleted(object arg) {
            if ((this.GetEhrSystemListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEhrSystemListCompleted(this, new GetEhrSystemListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEhrSystem", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EhrSystem GetEhrSystem(int systemId) {
            object[] results = this.Invoke("GetEhrSystem", new object[] {
                        systemId});
            return ((EhrSystem)(results[0]));
        }
        
        public void GetEhrSystemAsync(int systemId) {
            this.GetEhrSystemAsync(systemId, null);
        }

        public void GetEhrSystemAsync(int systemId, object userState) {
            if ((this.GetEhrSystemOperationCompleted == null)) {
                this.GetEhrSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEhrSystemOperationCompleted);
            }
            this.InvokeAsync("GetEhrSystem", new object[] {
                        systemId}, this.GetEhrSystemOperationCompleted, userState);
        }
        
        private void OnGetEhrSystemOperationCompleted(object arg) {
            if ((this.GetEhrSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEhrSystemCompleted(this, new GetEhrSystemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateEhrAccount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer UpdateEhrAccount(WorkplaceSetting wp, EhrAccount ea) {
            object[] results = this.Invoke("UpdateEhrAccount", new object[] {
                        wp,
                        ea});
            return ((OperationContainer)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveEhrAccount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveEhrAccount(EhrAccount ea) {
            this.Invoke("SaveEhrAccount", new object[] {
                        ea});
        }
        
        public void SaveEhrAccountAsync(EhrAccount ea) {
            this.SaveEhrAccountAsync(ea, null);
        }
        
        public void SaveEhrAccountAsync(EhrAccount ea, object userState) {
            if ((this.SaveEhrAccountOperationCompleted == null)) {
                this.SaveEhrAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveEhrAccountOperationCompleted);
            }
            this.InvokeAsync("SaveEhrAccount", new object[] {
                        ea}, this.SaveEhrAccountOperationCompleted, userState);
        }
        
        private void OnSaveEhrAccountOperationCompleted(object arg) {
            if ((this.SaveEhrAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveEhrAccountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEhrAccount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EhrAccount GetEhrAccount(long partyId, int systemId) {
            object[] results = this.Invoke("GetEhrAccount", new object[] {
                        partyId,
                        systemId});
            return ((EhrAccount)(results[0]));
        }
        
        public void GetEhrAccountAsync(long partyId, int systemId) {
            this.GetEhrAccountAsync(partyId, systemId, null);
        }
        
        public void GetEhrAccountAsync(long partyId, int systemId, object userState) {
            if ((this.GetEhrAccountOperationCompleted == null)) {
                this.GetEhrAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEhrAccountOperationCompleted);
            }
            this.InvokeAsync("GetEhrAccount", new object[] {
                        partyId,
                        systemId}, this.GetEhrAccountOperationCompleted, userState);
        }
        
        private void OnGetEhrAccountOperationCompleted(object arg) {
            if ((this.GetEhrAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEhrAccountCompleted(this, new GetEhrAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetActiveEhrAccount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EhrAccount GetActiveEhrAccount(long partyId, int systemGroupId) {
            object[] results = this.Invoke("GetActiveEhrAccount", new object[] {
                        partyId,
                        systemGroupId});
            return ((EhrAccount)(results[0]));
        }
        
        public void GetActiveEhrAccountAsync(long partyId, int systemGroupId) {
            this.GetActiveEhrAccountAsync(partyId, systemGroupId, null);
        }
        
        public void GetActiveEhrAccountAsync(long partyId, int systemGroupId, object userState) {
            if ((this.GetActiveEhrAccountOperationCompleted == null)) {
                this.GetActiveEhrAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetActiveEhrAccountOperationCompleted);
            }
            this.InvokeAsync("GetActiveEhrAccount", new object[] {
                        partyId,
                        systemGroupId}, this.GetActiveEhrAccountOperationCompleted, userState);
        }
        
        private void OnGetActiveEhrAccountOperationCompleted(object arg) {
            if ((this.GetActiveEhrAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetActiveEhrAccountCompleted(this, new GetActiveEhrAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEhrAccountList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EhrAccount[] GetEhrAccountList(long partyId) {
            object[] results = this.Invoke("GetEhrAccountList", new object[] {
                        partyId});
            return ((EhrAccount[])(results[0]));
        }
        
        public void GetEhrAccountListAsync(long partyId) {
            this.GetEhrAccountListAsync(partyId, null);
        }
        
        public void GetEhrAccountListAsync(long partyId, object userState) {
            if ((this.GetEhrAccountListOperationCompleted == null)) {
                this.GetEhrAccountListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEhrAccountListOperationCompleted);
            }
            this.InvokeAsync("GetEhrAccountList", new object[] {
                        partyId}, this.GetEhrAccountListOperationCompleted, userState);
        }
        
        private void OnGetEhrAccountListOperationCompleted(object arg) {
            if ((this.GetEhrAccountListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEhrAccountListCompleted(this, new GetEhrAccountListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteEhrAccount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteEhrAccount(long partyId, int systemId) {
            this.Invoke("DeleteEhrAccount", new object[] {
                        partyId,
                        systemId});
        }
        
        public void DeleteEhrAccountAsync(long partyId, int systemId) {
            this.DeleteEhrAccountAsync(partyId, systemId, null);
        }
        
        public void DeleteEhrAccountAsync(long partyId, int systemId, object userState) {
            if ((this.DeleteEhrAccountOperationCompleted == null)) {
                this.DeleteEhrAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEhrAccountOperationCompleted);
            }
            this.InvokeAsync("DeleteEhrAccount", new object[] {
                        partyId,
                        systemId}, this.DeleteEhrAccountOperationCompleted, userState);
        }
        
        private void OnDeleteEhrAccountOperationCompleted(object arg) {
            if ((this.DeleteEhrAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEhrAccountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ExportMedication", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TransferOperationContainer ExportMedication(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://dorrezo.de/sdk", IsNullable=true)] Medication med) {
            object[] results = this.Invoke("ExportMedication", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        med});
            return ((TransferOperationContainer)(results[0]));
        }

        public void ExportMedicationAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, Medication med) {
            this.ExportMedicationAsync(wp, careProviderId, patientId, phrId, med, null);
        }
        
        public void ExportMedicationAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, Medication med, object userState) {
            if ((this.ExportMedicationOperationCompleted == null)) {
                this.ExportMedicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportMedicationOperationCompleted);
            }
            this.InvokeAsync("ExportMedication", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        med}, this.ExportMedicationOperationCompleted, userState);
        }
        
        private void OnExportMedicationOperationCompleted(object arg) {
            if ((this.ExportMedicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExportMedicationCompleted(this, new ExportMedicationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <param name="careProviderId">Das Behandlungsumfeld des Behandlers auf der Client Seite</param>
        /// <param name="patientId">Das Behandlungsumfeld des Patienten</param>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ExportDiagnosis", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TransferOperationContainer ExportDiagnosis(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://dorrezo.de/sdk", IsNullable=true)] Diagnosis diag) {
            object[] results = this.Invoke("ExportDiagnosis", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        diag});
            return ((TransferOperationContainer)(results[0]));
        }

        public void ExportDiagnosisAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, Diagnosis diag) {
            this.ExportDiagnosisAsync(wp, careProviderId, patientId, phrId, diag, null);
        }
        
        public void ExportDiagnosisAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, Diagnosis diag, object userState) {
            if ((this.ExportDiagnosisOperationCompleted == null)) {
                this.ExportDiagnosisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportDiagnosisOperationCompleted);
            }
            this.InvokeAsync("ExportDiagnosis", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        diag}, this.ExportDiagnosisOperationCompleted, userState);
        }
        
        private void OnExportDiagnosisOperationCompleted(object arg) {
            if ((this.ExportDiagnosisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExportDiagnosisCompleted(this, new ExportDiagnosisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ExportDocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TransferOperationContainer ExportDocument(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://dorrezo.de/sdk", IsNullable=true)] Document doc) {
            object[] results = this.Invoke("ExportDocument", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        doc});
            return ((TransferOperationContainer)(results[0]));
        }

        public void ExportDocumentAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, Document doc) {
            this.ExportDocumentAsync(wp, careProviderId, patientId, phrId, doc, null);
        }
        
        public void ExportDocumentAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, Document doc, object userState) {
            if ((this.ExportDocumentOperationCompleted == null)) {
                this.ExportDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportDocumentOperationCompleted);
            }
            this.InvokeAsync("ExportDocument", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        doc}, this.ExportDocumentOperationCompleted, userState);
        }

        private void OnExportDocumentOperationCompleted(object arg) {
            if ((this.ExportDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExportDocumentCompleted(this, new ExportDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private void OnCreateHealthRecordOperationCompleted(object arg) {
            if ((this.CreateHealthRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateHealthRecordCompleted(this, new CreateHealthRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ImportDocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TransferOperationContainer ImportDocument(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, string entryId, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://dorrezo.de/sdk", IsNullable=true)] out Document doc) {
            object[] results = this.Invoke("ImportDocument", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        entryId});
            doc = ((Document)(results[1]));
            return ((TransferOperationContainer)(results[0]));
        }

        public void ImportDocumentAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, string entryId) {
            this.ImportDocumentAsync(wp, careProviderId, patientId, phrId, entryId, null);
        }
        
        public void ImportDocumentAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, string entryId, object userState) {
            if ((this.ImportDocumentOperationCompleted == null)) {
                this.ImportDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportDocumentOperationCompleted);
            }
            this.InvokeAsync("ImportDocument", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        entryId}, this.ImportDocumentOperationCompleted, userState);
        }
        
        private void OnImportDocumentOperationCompleted(object arg) {
            if ((this.ImportDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportDocumentCompleted(this, new ImportDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ExportNewRecordEntries", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TransferOperationContainer ExportNewRecordEntries(WorkplaceSetting wp, long careProviderId, long costCenterID, long patientId, string phrId) {
            object[] results = this.Invoke("ExportNewRecordEntries", new object[] {
                        wp,
                        careProviderId,
                        costCenterID,
                        patientId,
                        phrId});
            return ((TransferOperationContainer)(results[0]));
        }
        
        public void ExportNewRecordEntriesAsync(WorkplaceSetting wp, long careProviderId, long costCenterID, long patientId, string phrId) {
            this.ExportNewRecordEntriesAsync(wp, careProviderId, costCenterID, patientId, phrId, null);
        }
        
        public void ExportNewRecordEntriesAsync(WorkplaceSetting wp, long careProviderId, long costCenterID, long patientId, string phrId, object userState) {
            if ((this.ExportNewRecordEntriesOperationCompleted == null)) {
                this.ExportNewRecordEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportNewRecordEntriesOperationCompleted);
            }
            this.InvokeAsync("ExportNewRecordEntries", new object[] {
                        wp,
                        careProviderId,
                        costCenterID,
                        patientId,
                        phrId}, this.ExportNewRecordEntriesOperationCompleted, userState);
        }
        
        private void OnExportNewRecordEntriesOperationCompleted(object arg) {
            if ((this.ExportNewRecordEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExportNewRecordEntriesCompleted(this, new ExportNewRecordEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ExportRecordEntries", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TransferOperationContainer ExportRecordEntries(WorkplaceSetting wp, long careProviderId, long costCenterId, long patientId, string phrId, long[] entryId, out EntryFile[] notExportedEntryFiles) {
            object[] results = this.Invoke("ExportRecordEntries", new object[] {
                        wp,
                        careProviderId,
                        costCenterId,
                        patientId,
                        phrId,
                        entryId});
            notExportedEntryFiles = ((EntryFile[])(results[1]));
            return ((TransferOperationContainer)(results[0]));
        }

        public void ExportRecordEntriesAsync(WorkplaceSetting wp, long careProviderId, long costCenterId, long patientId, string phrId, long[] entryId) {
            this.ExportRecordEntriesAsync(wp, careProviderId, costCenterId, patientId, phrId, entryId, null);
        }
        
        public void ExportRecordEntriesAsync(WorkplaceSetting wp, long careProviderId, long costCenterId, long patientId, string phrId, long[] entryId, object userState) {
            if ((this.ExportRecordEntriesOperationCompleted == null)) {
                this.ExportRecordEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportRecordEntriesOperationCompleted);
            }
            this.InvokeAsync("ExportRecordEntries", new object[] {
                        wp,
                        careProviderId,
                        costCenterId,
                        patientId,
                        phrId,
                        entryId}, this.ExportRecordEntriesOperationCompleted, userState);
        }
        
        private void OnExportRecordEntriesOperationCompleted(object arg) {
            if ((this.ExportRecordEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExportRecordEntriesCompleted(this, new ExportRecordEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckLogin", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer CheckLogin(WorkplaceSetting wp, EhrSystem eh, EhrAccount ea) {
            object[] results = this.Invoke("CheckLogin", new object[] {
                        wp,
                        eh,
                        ea});
            return ((OperationContainer)(results[0]));
        }

        public void CheckLoginAsync(WorkplaceSetting wp, EhrSystem eh, EhrAccount ea) {
            this.CheckLoginAsync(wp, eh, ea, null);
        }
        
        public void CheckLoginAsync(WorkplaceSetting wp, EhrSystem eh, EhrAccount ea, object userState) {
            if ((this.CheckLoginOperationCompleted == null)) {
                this.CheckLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckLoginOperationCompleted);
            }
            this.InvokeAsync("CheckLogin", new object[] {
                        wp,
                        eh,
                        ea}, this.CheckLoginOperationCompleted, userState);
        }
        
        private void OnCheckLoginOperationCompleted(object arg) {
            if ((this.CheckLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckLoginCompleted(this, new CheckLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPersonList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer GetPersonList(WorkplaceSetting wp, long careProviderId, HealthRecordQuery query, out Person[] list) {
            object[] results = this.Invoke("GetPersonList", new object[] {
                        wp,
                        careProviderId,
                        query});
            list = ((Person[])(results[1]));
            return ((OperationContainer)(results[0]));
        }

        public void GetPersonListAsync(WorkplaceSetting wp, long careProviderId, HealthRecordQuery query) {
            this.GetPersonListAsync(wp, careProviderId, query, null);
        }
        
        public void GetPersonListAsync(WorkplaceSetting wp, long careProviderId, HealthRecordQuery query, object userState) {
            if ((this.GetPersonListOperationCompleted == null)) {
                this.GetPersonListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPersonListOperationCompleted);
            }
            this.InvokeAsync("GetPersonList", new object[] {
                        wp,
                        careProviderId,
                        query}, this.GetPersonListOperationCompleted, userState);
        }
        
        private void OnGetPersonListOperationCompleted(object arg) {
            if ((this.GetPersonListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPersonListCompleted(this, new GetPersonListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateAuthorization", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer CreateAuthorization(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, bool authorizationByPatient, bool ehcAuthentification, string userName, string password, string medProIdentifier, Authorization auth, out string selectedHealthRecordIdentifier) {
            object[] results = this.Invoke("CreateAuthorization", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        authorizationByPatient,
                        ehcAuthentification,
                        userName,
                        password,
                        medProIdentifier,
                        auth});
            selectedHealthRecordIdentifier = ((string)(results[1]));
            return ((OperationContainer)(results[0]));
        }

        public void CreateAuthorizationAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, bool authorizationByPatient, bool ehcAuthentification, string userName, string password, string medProIdentifier, Authorization auth) {
            this.CreateAuthorizationAsync(wp, careProviderId, patientId, phrId, authorizationByPatient, ehcAuthentification, userName, password, medProIdentifier, auth, null);
        }
        
        public void CreateAuthorizationAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, bool authorizationByPatient, bool ehcAuthentification, string userName, string password, string medProIdentifier, Authorization auth, object userState) {
            if ((this.CreateAuthorizationOperationCompleted == null)) {
                this.CreateAuthorizationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAuthorizationOperationCompleted);
            }
            this.InvokeAsync("CreateAuthorization", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        authorizationByPatient,
                        ehcAuthentification,
                        userName,
                        password,
                        medProIdentifier,
                        auth}, this.CreateAuthorizationOperationCompleted, userState);
        }
        
        private void OnCreateAuthorizationOperationCompleted(object arg) {
            if ((this.CreateAuthorizationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateAuthorizationCompleted(this, new CreateAuthorizationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetOwnGrantedAuthorization", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer GetOwnGrantedAuthorization(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, out GrantedAuthorization auth) {
            object[] results = this.Invoke("GetOwnGrantedAuthorization", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId});
            auth = ((GrantedAuthorization)(results[1]));
            return ((OperationContainer)(results[0]));
        }

        public void GetOwnGrantedAuthorizationAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId) {
            this.GetOwnGrantedAuthorizationAsync(wp, careProviderId, patientId, phrId, null);
        }
        
        public void GetOwnGrantedAuthorizationAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, object userState) {
            if ((this.GetOwnGrantedAuthorizationOperationCompleted == null)) {
                this.GetOwnGrantedAuthorizationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOwnGrantedAuthorizationOperationCompleted);
            }
            this.InvokeAsync("GetOwnGrantedAuthorization", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId}, this.GetOwnGrantedAuthorizationOperationCompleted, userState);
        }
        
        private void OnGetOwnGrantedAuthorizationOperationCompleted(object arg) {
            if ((this.GetOwnGrantedAuthorizationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOwnGrantedAuthorizationCompleted(this, new GetOwnGrantedAuthorizationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetGrantedAuthorizations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer GetGrantedAuthorizations(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, out GrantedAuthorization[] records) {
            object[] results = this.Invoke("GetGrantedAuthorizations", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId});
            records = ((GrantedAuthorization[])(results[1]));
            return ((OperationContainer)(results[0]));
        }
        
        public void GetGrantedAuthorizationsAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId) {
            this.GetGrantedAuthorizationsAsync(wp, careProviderId, patientId, phrId, null);
        }
        
        public void GetGrantedAuthorizationsAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, object userState) {
            if ((this.GetGrantedAuthorizationsOperationCompleted == null)) {
                this.GetGrantedAuthorizationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGrantedAuthorizationsOperationCompleted);
            }
            this.InvokeAsync("GetGrantedAuthorizations", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId}, this.GetGrantedAuthorizationsOperationCompleted, userState);
        }
        
        private void OnGetGrantedAuthorizationsOperationCompleted(object arg) {
            if ((this.GetGrantedAuthorizationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGrantedAuthorizationsCompleted(this, new GetGrantedAuthorizationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RevokeAuthorization", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer RevokeAuthorization(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, GrantedAuthorization auth) {
            object[] results = this.Invoke("RevokeAuthorization", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        auth});
            return ((OperationContainer)(results[0]));
        }
        
        public void RevokeAuthorizationAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, GrantedAuthorization auth) {
            this.RevokeAuthorizationAsync(wp, careProviderId, patientId, phrId, auth, null);
        }
        
        public void RevokeAuthorizationAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, GrantedAuthorization auth, object userState) {
            if ((this.RevokeAuthorizationOperationCompleted == null)) {
                this.RevokeAuthorizationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRevokeAuthorizationOperationCompleted);
            }
            this.InvokeAsync("RevokeAuthorization", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        auth}, this.RevokeAuthorizationOperationCompleted, userState);
        }
        
        private void OnRevokeAuthorizationOperationCompleted(object arg) {
            if ((this.RevokeAuthorizationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RevokeAuthorizationCompleted(this, new RevokeAuthorizationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ReadPhrEmergencyDataset", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer ReadPhrEmergencyDataset(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, out EmergencyDataSet eds) {
            object[] results = this.Invoke("ReadPhrEmergencyDataset", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId});
            eds = ((EmergencyDataSet)(results[1]));
            return ((OperationContainer)(results[0]));
        }
        
        public void ReadPhrEmergencyDatasetAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId) {
            this.ReadPhrEmergencyDatasetAsync(wp, careProviderId, patientId, phrId, null);
        }
        
        public void ReadPhrEmergencyDatasetAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, object userState) {
            if ((this.ReadPhrEmergencyDatasetOperationCompleted == null)) {
                this.ReadPhrEmergencyDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadPhrEmergencyDatasetOperationCompleted);
            }
            this.InvokeAsync("ReadPhrEmergencyDataset", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId}, this.ReadPhrEmergencyDatasetOperationCompleted, userState);
        }
        
        private void OnReadPhrEmergencyDatasetOperationCompleted(object arg) {
            if ((this.ReadPhrEmergencyDatasetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadPhrEmergencyDatasetCompleted(this, new ReadPhrEmergencyDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/WritePhrEmergencyDataset", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer WritePhrEmergencyDataset(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, EmergencyDataSet eds) {
            object[] results = this.Invoke("WritePhrEmergencyDataset", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        eds});
            return ((OperationContainer)(results[0]));
        }
        
        public void WritePhrEmergencyDatasetAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, EmergencyDataSet eds) {
            this.WritePhrEmergencyDatasetAsync(wp, careProviderId, patientId, phrId, eds, null);
        }
        
        public void WritePhrEmergencyDatasetAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, EmergencyDataSet eds, object userState) {
            if ((this.WritePhrEmergencyDatasetOperationCompleted == null)) {
                this.WritePhrEmergencyDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWritePhrEmergencyDatasetOperationCompleted);
            }
            this.InvokeAsync("WritePhrEmergencyDataset", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId,
                        eds}, this.WritePhrEmergencyDatasetOperationCompleted, userState);
        }
        
        private void OnWritePhrEmergencyDatasetOperationCompleted(object arg) {
            if ((this.WritePhrEmergencyDatasetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WritePhrEmergencyDatasetCompleted(this, new WritePhrEmergencyDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePhrEmergencyDataset", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer DeletePhrEmergencyDataset(WorkplaceSetting wp, long careProviderId, long patientId, string phrId) {
            object[] results = this.Invoke("DeletePhrEmergencyDataset", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId});
            return ((OperationContainer)(results[0]));
        }

        public void DeletePhrEmergencyDatasetAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId) {
            this.DeletePhrEmergencyDatasetAsync(wp, careProviderId, patientId, phrId, null);
        }
        
        public void DeletePhrEmergencyDatasetAsync(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, object userState) {
            if ((this.DeletePhrEmergencyDatasetOperationCompleted == null)) {
                this.DeletePhrEmergencyDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePhrEmergencyDatasetOperationCompleted);
            }
            this.InvokeAsync("DeletePhrEmergencyDataset", new object[] {
                        wp,
                        careProviderId,
                        patientId,
                        phrId}, this.DeletePhrEmergencyDatasetOperationCompleted, userState);
        }
        
        private void OnDeletePhrEmergencyDatasetOperationCompleted(object arg) {
            if ((this.DeletePhrEmergencyDatasetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePhrEmergencyDatasetCompleted(this, new DeletePhrEmergencyDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetHealthRecord", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer GetHealthRecord(WorkplaceSetting wp, long careProviderId, KVK kvk, out bool userMappingExists, out bool authorizationGranted, out string healthRecordId, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://dorrezo.de/sdk", IsNullable=true)] out Person healthRecordPerson) {
            object[] results = this.Invoke("GetHealthRecord", new object[] {
                        wp,
                        careProviderId,
                        kvk});
            userMappingExists = ((bool)(results[1]));
            authorizationGranted = ((bool)(results[2]));
            healthRecordId = ((string)(results[3]));
            healthRecordPerson = ((Person)(results[4]));
            return ((OperationContainer)(results[0]));
        }

        public void GetHealthRecordAsync(WorkplaceSetting wp, long careProviderId, KVK kvk) {
            this.GetHealthRecordAsync(wp, careProviderId, kvk, null);
        }
        
        public void GetHealthRecordAsync(WorkplaceSetting wp, long careProviderId, KVK kvk, object userState) {
            if ((this.GetHealthRecordOperationCompleted == null)) {
                this.GetHealthRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHealthRecordOperationCompleted);
            }
            this.InvokeAsync("GetHealthRecord", new object[] {
                        wp,
                        careProviderId,
                        kvk}, this.GetHealthRecordOperationCompleted, userState);
        }
        
        private void OnGetHealthRecordOperationCompleted(object arg) {
            if ((this.GetHealthRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHealthRecordCompleted(this, new GetHealthRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RegisterProfessional", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer RegisterProfessional(WorkplaceSetting wp, ProfessionalRegistration reg, out ProfessionalRegistrationResult result) {
            object[] results = this.Invoke("RegisterProfessional", new object[] {
                        wp,
                        reg});
            result = ((ProfessionalRegistrationResult)(results[1]));
            return ((OperationContainer)(results[0]));
        }
        
        public void RegisterProfessionalAsync(WorkplaceSetting wp, ProfessionalRegistration reg) {
            this.RegisterProfessionalAsync(wp, reg, null);
        }
        
        public void RegisterProfessionalAsync(WorkplaceSetting wp, ProfessionalRegistration reg, object userState) {
            if ((this.RegisterProfessionalOperationCompleted == null)) {
                this.RegisterProfessionalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterProfessionalOperationCompleted);
            }
            this.InvokeAsync("RegisterProfessional", new object[] {
                        wp,
                        reg}, this.RegisterProfessionalOperationCompleted, userState);
        }
        
        private void OnRegisterProfessionalOperationCompleted(object arg) {
            if ((this.RegisterProfessionalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterProfessionalCompleted(this, new RegisterProfessionalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RegisterNonProfessional", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OperationContainer RegisterNonProfessional(WorkplaceSetting wp, NonProfessionalRegistration reg, out NonProfessionalRegistrationResult result) {
            object[] results = this.Invoke("RegisterNonProfessional", new object[] {
                        wp,
                        reg});
            result = ((NonProfessionalRegistrationResult)(results[1]));
            return ((OperationContainer)(results[0]));
        }
        
        public void RegisterNonProfessionalAsync(WorkplaceSetting wp, NonProfessionalRegistration reg) {
            this.RegisterNonProfessionalAsync(wp, reg, null);
        }
        
        public void RegisterNonProfessionalAsync(WorkplaceSetting wp, NonProfessionalRegistration reg, object userState) {
            if ((this.RegisterNonProfessionalOperationCompleted == null)) {
                this.RegisterNonProfessionalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterNonProfessionalOperationCompleted);
            }
            this.InvokeAsync("RegisterNonProfessional", new object[] {
                        wp,
                        reg}, this.RegisterNonProfessionalOperationCompleted, userState);
        }
        
        private void OnRegisterNonProfessionalOperationCompleted(object arg) {
            if ((this.RegisterNonProfessionalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterNonProfessionalCompleted(this, new RegisterNonProfessionalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
