#pragma warning disable 1591
namespace Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EmergencyManagementServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class EmergencyManagementServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IEmergencyManagementService, System.IDisposable {
        
        private System.Threading.SendOrPostCallback InsertEmergencyMedicationOperationCompleted;

        private System.Threading.SendOrPostCallback CheckEmergencyMedicationExistsForPatientIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetEmergencyMedicationsByPatientIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetLatestEmergencyRecordVersionOperationCompleted;

        private System.Threading.SendOrPostCallback GetExactEmergencyRecordVersionOperationCompleted;

        private System.Threading.SendOrPostCallback GetLatestEmergencyRecordOperationCompleted;

        private System.Threading.SendOrPostCallback GetEmergencyRecordsByFilterOperationCompleted;

        private System.Threading.SendOrPostCallback InsertEmergencyDiagnosisOpsOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateEmergencyDiagnosisOpsOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteEmergencyDiagnosisOpsOperationCompleted;

        private System.Threading.SendOrPostCallback GetEmergencyDiagnosisOpsOfPatientOperationCompleted;

        private System.Threading.SendOrPostCallback InsertIncompatibilityOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateIncompatibilityOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteIncompatibilityOperationCompleted;

        private System.Threading.SendOrPostCallback GetIncompatibilitiesOfPatientOperationCompleted;

        private System.Threading.SendOrPostCallback GetEmergencyIncompatibilitiesOfPatientOperationCompleted;

        private System.Threading.SendOrPostCallback SaveEmergencyRecordHistoricalOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteEmergencyRecordByPatientIDOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteEmergencyMedicationByIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetEmergencyMedicationByIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetRecordEntryFromEmergencyRecordIDOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteRecordEntryByEmergencyRecordIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetIncompatibilityByCodeOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteEmergencyRecordEntryByIDOperationCompleted;
        
        public EmergencyManagementServiceProxy() {
            this.ServiceName = "EmergencyManagementService";
        }

        public event InsertEmergencyMedicationCompletedEventHandler InsertEmergencyMedicationCompleted;

        public event CheckEmergencyMedicationExistsForPatientIDCompletedEventHandler CheckEmergencyMedicationExistsForPatientIDCompleted;

        public event GetEmergencyMedicationsByPatientIDCompletedEventHandler GetEmergencyMedicationsByPatientIDCompleted;

        public event GetLatestEmergencyRecordVersionCompletedEventHandler GetLatestEmergencyRecordVersionCompleted;

        public event GetExactEmergencyRecordVersionCompletedEventHandler GetExactEmergencyRecordVersionCompleted;

        public event GetLatestEmergencyRecordCompletedEventHandler GetLatestEmergencyRecordCompleted;

        public event GetEmergencyRecordsByFilterCompletedEventHandler GetEmergencyRecordsByFilterCompleted;

        public event InsertEmergencyDiagnosisOpsCompletedEventHandler InsertEmergencyDiagnosisOpsCompleted;

        public event UpdateEmergencyDiagnosisOpsCompletedEventHandler UpdateEmergencyDiagnosisOpsCompleted;

        public event DeleteEmergencyDiagnosisOpsCompletedEventHandler DeleteEmergencyDiagnosisOpsCompleted;

        public event GetEmergencyDiagnosisOpsOfPatientCompletedEventHandler GetEmergencyDiagnosisOpsOfPatientCompleted;

        public event InsertIncompatibilityCompletedEventHandler InsertIncompatibilityCompleted;

        public event UpdateIncompatibilityCompletedEventHandler UpdateIncompatibilityCompleted;

        public event DeleteIncompatibilityCompletedEventHandler DeleteIncompatibilityCompleted;

        public event GetIncompatibilitiesOfPatientCompletedEventHandler GetIncompatibilitiesOfPatientCompleted;

        public event GetEmergencyIncompatibilitiesOfPatientCompletedEventHandler GetEmergencyIncompatibilitiesOfPatientCompleted;

        public event SaveEmergencyRecordHistoricalCompletedEventHandler SaveEmergencyRecordHistoricalCompleted;

        public event DeleteEmergencyRecordByPatientIDCompletedEventHandler DeleteEmergencyRecordByPatientIDCompleted;

        public event DeleteEmergencyMedicationByIDCompletedEventHandler DeleteEmergencyMedicationByIDCompleted;

        public event GetEmergencyMedicationByIDCompletedEventHandler GetEmergencyMedicationByIDCompleted;

        public event GetRecordEntryFromEmergencyRecordIDCompletedEventHandler GetRecordEntryFromEmergencyRecordIDCompleted;

        public event DeleteRecordEntryByEmergencyRecordIDCompletedEventHandler DeleteRecordEntryByEmergencyRecordIDCompleted;

        public event GetIncompatibilityByCodeCompletedEventHandler GetIncompatibilityByCodeCompleted;

        public event DeleteEmergencyRecordEntryByIDCompletedEventHandler DeleteEmergencyRecordEntryByIDCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InsertEmergencyMedication", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long InsertEmergencyMedication(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication emergencyMedication) {
            object[] results = this.Invoke("InsertEmergencyMedication", new object[] {
                        emergencyMedication});
            return ((long)(results[0]));
        }
        
        public void InsertEmergencyMedicationAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication emergencyMedication) {
            this.InsertEmergencyMedicationAsync(emergencyMedication, null);
        }
        
        public void InsertEmergencyMedicationAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication emergencyMedication, object userState) {
            if ((this.InsertEmergencyMedicationOperationCompleted == null)) {
                this.InsertEmergencyMedicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertEmergencyMedicationOperationCompleted);
            }
            this.InvokeAsync("InsertEmergencyMedication", new object[] {
                        emergencyMedication}, this.InsertEmergencyMedicationOperationCompleted, userState);
        }
        
        private void OnInsertEmergencyMedicationOperationCompleted(object arg) {
            if ((this.InsertEmergencyMedicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertEmergencyMedicationCompleted(this, new InsertEmergencyMedicationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckEmergencyMedicationExistsForPatientID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication CheckEmergencyMedicationExistsForPatientID(string pharmaceuticalCentralNumber, long patientID) {
            object[] results = this.Invoke("CheckEmergencyMedicationExistsForPatientID", new object[] {
                        pharmaceuticalCentralNumber,
                        patientID});
            return ((Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication)(results[0]));
        }
        
        public void CheckEmergencyMedicationExistsForPatientIDAsync(string pharmaceuticalCentralNumber, long patientID) {
            this.CheckEmergencyMedicationExistsForPatientIDAsync(pharmaceuticalCentralNumber, patientID, null);
        }
        
        public void CheckEmergencyMedicationExistsForPatientIDAsync(string pharmaceuticalCentralNumber, long patientID, object userState) {
            if ((this.CheckEmergencyMedicationExistsForPatientIDOperationCompleted == null)) {
                this.CheckEmergencyMedicationExistsForPatientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckEmergencyMedicationExistsForPatientIDOperationCompleted);
            }
            this.InvokeAsync("CheckEmergencyMedicationExistsForPatientID", new object[] {
                        pharmaceuticalCentralNumber,
                        patientID}, this.CheckEmergencyMedicationExistsForPatientIDOperationCompleted, userState);
        }
        
        private void OnCheckEmergencyMedicationExistsForPatientIDOperationCompleted(object arg) {
            if ((this.CheckEmergencyMedicationExistsForPatientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckEmergencyMedicationExistsForPatientIDCompleted(this, new CheckEmergencyMedicationExistsForPatientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEmergencyMedicationsByPatientID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication[] GetEmergencyMedicationsByPatientID(long patientID) {
            object[] results = this.Invoke("GetEmergencyMedicationsByPatientID", new object[] {
                        patientID});
            return ((Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication[])(results[0]));
        }
        
        public void GetEmergencyMedicationsByPatientIDAsync(long patientID) {
            this.GetEmergencyMedicationsByPatientIDAsync(patientID, null);
        }
        
        public void GetEmergencyMedicationsByPatientIDAsync(long patientID, object userState) {
            if ((this.GetEmergencyMedicationsByPatientIDOperationCompleted == null)) {
                this.GetEmergencyMedicationsByPatientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmergencyMedicationsByPatientIDOperationCompleted);
            }
            this.InvokeAsync("GetEmergencyMedicationsByPatientID", new object[] {
                        patientID}, this.GetEmergencyMedicationsByPatientIDOperationCompleted, userState);
        }
        
        private void OnGetEmergencyMedicationsByPatientIDOperationCompleted(object arg) {
            if ((this.GetEmergencyMedicationsByPatientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmergencyMedicationsByPatientIDCompleted(this, new GetEmergencyMedicationsByPatientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetLatestEmergencyRecordVersion", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecordVersion GetLatestEmergencyRecordVersion(long patientID) {
            object[] results = this.Invoke("GetLatestEmergencyRecordVersion", new object[] {
                        patientID});
            return ((Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecordVersion)(results[0]));
        }
        
        public void GetLatestEmergencyRecordVersionAsync(long patientID) {
            this.GetLatestEmergencyRecordVersionAsync(patientID, null);
        }
        
        public void GetLatestEmergencyRecordVersionAsync(long patientID, object userState) {
            if ((this.GetLatestEmergencyRecordVersionOperationCompleted == null)) {
                this.GetLatestEmergencyRecordVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestEmergencyRecordVersionOperationCompleted);
            }
            this.InvokeAsync("GetLatestEmergencyRecordVersion", new object[] {
                        patientID}, this.GetLatestEmergencyRecordVersionOperationCompleted, userState);
        }
        
        private void OnGetLatestEmergencyRecordVersionOperationCompleted(object arg) {
            if ((this.GetLatestEmergencyRecordVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLatestEmergencyRecordVersionCompleted(this, new GetLatestEmergencyRecordVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetExactEmergencyRecordVersion", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord GetExactEmergencyRecordVersion(long emergencyRecordID, int version) {
            object[] results = this.Invoke("GetExactEmergencyRecordVersion", new object[] {
                        emergencyRecordID,
                        version});
            return ((Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord)(results[0]));
        }
        
        public void GetExactEmergencyRecordVersionAsync(long emergencyRecordID, int version) {
            this.GetExactEmergencyRecordVersionAsync(emergencyRecordID, version, null);
        }
        
        public void GetExactEmergencyRecordVersionAsync(long emergencyRecordID, int version, object userState) {
            if ((this.GetExactEmergencyRecordVersionOperationCompleted == null)) {
                this.GetExactEmergencyRecordVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExactEmergencyRecordVersionOperationCompleted);
            }
            this.InvokeAsync("GetExactEmergencyRecordVersion", new object[] {
                        emergencyRecordID,
                        version}, this.GetExactEmergencyRecordVersionOperationCompleted, userState);
        }
        
        private void OnGetExactEmergencyRecordVersionOperationCompleted(object arg) {
            if ((this.GetExactEmergencyRecordVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExactEmergencyRecordVersionCompleted(this, new GetExactEmergencyRecordVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetLatestEmergencyRecord", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord GetLatestEmergencyRecord(long patientID) {
            object[] results = this.Invoke("GetLatestEmergencyRecord", new object[] {
                        patientID});
            return ((Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord)(results[0]));
        }
        
        public void GetLatestEmergencyRecordAsync(long patientID) {
            this.GetLatestEmergencyRecordAsync(patientID, null);
        }
        
        public void GetLatestEmergencyRecordAsync(long patientID, object userState) {
            if ((this.GetLatestEmergencyRecordOperationCompleted == null)) {
                this.GetLatestEmergencyRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestEmergencyRecordOperationCompleted);
            }
            this.InvokeAsync("GetLatestEmergencyRecord", new object[] {
                        patientID}, this.GetLatestEmergencyRecordOperationCompleted, userState);
        }
        
        private void OnGetLatestEmergencyRecordOperationCompleted(object arg) {
            if ((this.GetLatestEmergencyRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLatestEmergencyRecordCompleted(this, new GetLatestEmergencyRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEmergencyRecordsByFilter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord[] GetEmergencyRecordsByFilter(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecordSearchFilter filter) {
            object[] results = this.Invoke("GetEmergencyRecordsByFilter", new object[] {
                        filter});
            return ((Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord[])(results[0]));
        }
        
        public void GetEmergencyRecordsByFilterAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecordSearchFilter filter) {
            this.GetEmergencyRecordsByFilterAsync(filter, null);
        }
        
        public void GetEmergencyRecordsByFilterAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecordSearchFilter filter, object userState) {
            if ((this.GetEmergencyRecordsByFilterOperationCompleted == null)) {
                this.GetEmergencyRecordsByFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmergencyRecordsByFilterOperationCompleted);
            }
            this.InvokeAsync("GetEmergencyRecordsByFilter", new object[] {
                        filter}, this.GetEmergencyRecordsByFilterOperationCompleted, userState);
        }
        
        private void OnGetEmergencyRecordsByFilterOperationCompleted(object arg) {
            if ((this.GetEmergencyRecordsByFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmergencyRecordsByFilterCompleted(this, new GetEmergencyRecordsByFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InsertEmergencyDiagnosisOps", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long InsertEmergencyDiagnosisOps(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps emergencyDiagnosisOps) {
            object[] results = this.Invoke("InsertEmergencyDiagnosisOps", new object[] {
                        emergencyDiagnosisOps});
            return ((long)(results[0]));
        }
        
        public void InsertEmergencyDiagnosisOpsAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps emergencyDiagnosisOps) {
            this.InsertEmergencyDiagnosisOpsAsync(emergencyDiagnosisOps, null);
        }
        
        public void InsertEmergencyDiagnosisOpsAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps emergencyDiagnosisOps, object userState) {
            if ((this.InsertEmergencyDiagnosisOpsOperationCompleted == null)) {
                this.InsertEmergencyDiagnosisOpsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertEmergencyDiagnosisOpsOperationCompleted);
            }
            this.InvokeAsync("InsertEmergencyDiagnosisOps", new object[] {
                        emergencyDiagnosisOps}, this.InsertEmergencyDiagnosisOpsOperationCompleted, userState);
        }
        
        private void OnInsertEmergencyDiagnosisOpsOperationCompleted(object arg) {
            if ((this.InsertEmergencyDiagnosisOpsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertEmergencyDiagnosisOpsCompleted(this, new InsertEmergencyDiagnosisOpsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateEmergencyDiagnosisOps", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateEmergencyDiagnosisOps(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps emergencyDiagnosisOps) {
            this.Invoke("UpdateEmergencyDiagnosisOps", new object[] {
                        emergencyDiagnosisOps});
        }
        
        public void UpdateEmergencyDiagnosisOpsAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps emergencyDiagnosisOps) {
            this.UpdateEmergencyDiagnosisOpsAsync(emergencyDiagnosisOps, null);
        }
        
        public void UpdateEmergencyDiagnosisOpsAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps emergencyDiagnosisOps, object userState) {
            if ((this.UpdateEmergencyDiagnosisOpsOperationCompleted == null)) {
                this.UpdateEmergencyDiagnosisOpsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEmergencyDiagnosisOpsOperationCompleted);
            }
            this.InvokeAsync("UpdateEmergencyDiagnosisOps", new object[] {
                        emergencyDiagnosisOps}, this.UpdateEmergencyDiagnosisOpsOperationCompleted, userState);
        }
        
        private void OnUpdateEmergencyDiagnosisOpsOperationCompleted(object arg) {
            if ((this.UpdateEmergencyDiagnosisOpsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateEmergencyDiagnosisOpsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteEmergencyDiagnosisOps", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteEmergencyDiagnosisOps(long emergencyDiagnosisOpsId) {
            this.Invoke("DeleteEmergencyDiagnosisOps", new object[] {
                        emergencyDiagnosisOpsId});
        }
        
        public void DeleteEmergencyDiagnosisOpsAsync(long emergencyDiagnosisOpsId) {
            this.DeleteEmergencyDiagnosisOpsAsync(emergencyDiagnosisOpsId, null);
        }
        
        public void DeleteEmergencyDiagnosisOpsAsync(long emergencyDiagnosisOpsId, object userState) {
            if ((this.DeleteEmergencyDiagnosisOpsOperationCompleted == null)) {
                this.DeleteEmergencyDiagnosisOpsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEmergencyDiagnosisOpsOperationCompleted);
            }
            this.InvokeAsync("DeleteEmergencyDiagnosisOps", new object[] {
                        emergencyDiagnosisOpsId}, this.DeleteEmergencyDiagnosisOpsOperationCompleted, userState);
        }
        
        private void OnDeleteEmergencyDiagnosisOpsOperationCompleted(object arg) {
            if ((this.DeleteEmergencyDiagnosisOpsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEmergencyDiagnosisOpsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEmergencyDiagnosisOpsOfPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps[] GetEmergencyDiagnosisOpsOfPatient(long patientId) {
            object[] results = this.Invoke("GetEmergencyDiagnosisOpsOfPatient", new object[] {
                        patientId});
            return ((Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps[])(results[0]));
        }
        
        public void GetEmergencyDiagnosisOpsOfPatientAsync(long patientId) {
            this.GetEmergencyDiagnosisOpsOfPatientAsync(patientId, null);
        }
        
        public void GetEmergencyDiagnosisOpsOfPatientAsync(long patientId, object userState) {
            if ((this.GetEmergencyDiagnosisOpsOfPatientOperationCompleted == null)) {
                this.GetEmergencyDiagnosisOpsOfPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmergencyDiagnosisOpsOfPatientOperationCompleted);
            }
            this.InvokeAsync("GetEmergencyDiagnosisOpsOfPatient", new object[] {
                        patientId}, this.GetEmergencyDiagnosisOpsOfPatientOperationCompleted, userState);
        }
        
        private void OnGetEmergencyDiagnosisOpsOfPatientOperationCompleted(object arg) {
            if ((this.GetEmergencyDiagnosisOpsOfPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmergencyDiagnosisOpsOfPatientCompleted(this, new GetEmergencyDiagnosisOpsOfPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InsertIncompatibility", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long InsertIncompatibility(Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility incompatibility) {
            object[] results = this.Invoke("InsertIncompatibility", new object[] {
                        incompatibility});
            return ((long)(results[0]));
        }
        
        public void InsertIncompatibilityAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility incompatibility) {
            this.InsertIncompatibilityAsync(incompatibility, null);
        }
        
        public void InsertIncompatibilityAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility incompatibility, object userState) {
            if ((this.InsertIncompatibilityOperationCompleted == null)) {
                this.InsertIncompatibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertIncompatibilityOperationCompleted);
            }
            this.InvokeAsync("InsertIncompatibility", new object[] {
                        incompatibility}, this.InsertIncompatibilityOperationCompleted, userState);
        }
        
        private void OnInsertIncompatibilityOperationCompleted(object arg) {
            if ((this.InsertIncompatibilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertIncompatibilityCompleted(this, new InsertIncompatibilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateIncompatibility", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateIncompatibility(Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility incompatibility) {
            this.Invoke("UpdateIncompatibility", new object[] {
                        incompatibility});
        }
        
        public void UpdateIncompatibilityAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility incompatibility) {
            this.UpdateIncompatibilityAsync(incompatibility, null);
        }
        
        public void UpdateIncompatibilityAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility incompatibility, object userState) {
            if ((this.UpdateIncompatibilityOperationCompleted == null)) {
                this.UpdateIncompatibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateIncompatibilityOperationCompleted);
            }
            this.InvokeAsync("UpdateIncompatibility", new object[] {
                        incompatibility}, this.UpdateIncompatibilityOperationCompleted, userState);
        }
        
        private void OnUpdateIncompatibilityOperationCompleted(object arg) {
            if ((this.UpdateIncompatibilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateIncompatibilityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteIncompatibility", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteIncompatibility(long incompatibilityId) {
            this.Invoke("DeleteIncompatibility", new object[] {
                        incompatibilityId});
        }
        
        public void DeleteIncompatibilityAsync(long incompatibilityId) {
            this.DeleteIncompatibilityAsync(incompatibilityId, null);
        }
        
        public void DeleteIncompatibilityAsync(long incompatibilityId, object userState) {
            if ((this.DeleteIncompatibilityOperationCompleted == null)) {
                this.DeleteIncompatibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteIncompatibilityOperationCompleted);
            }
            this.InvokeAsync("DeleteIncompatibility", new object[] {
                        incompatibilityId}, this.DeleteIncompatibilityOperationCompleted, userState);
        }
        
        private void OnDeleteIncompatibilityOperationCompleted(object arg) {
            if ((this.DeleteIncompatibilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteIncompatibilityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetIncompatibilitiesOfPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility[] GetIncompatibilitiesOfPatient(long patientId) {
            object[] results = this.Invoke("GetIncompatibilitiesOfPatient", new object[] {
                        patientId});
            return ((Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility[])(results[0]));
        }
        
        public void GetIncompatibilitiesOfPatientAsync(long patientId) {
            this.GetIncompatibilitiesOfPatientAsync(patientId, null);
        }
        
        public void GetIncompatibilitiesOfPatientAsync(long patientId, object userState) {
            if ((this.GetIncompatibilitiesOfPatientOperationCompleted == null)) {
                this.GetIncompatibilitiesOfPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIncompatibilitiesOfPatientOperationCompleted);
            }
            this.InvokeAsync("GetIncompatibilitiesOfPatient", new object[] {
                        patientId}, this.GetIncompatibilitiesOfPatientOperationCompleted, userState);
        }
        
        private void OnGetIncompatibilitiesOfPatientOperationCompleted(object arg) {
            if ((this.GetIncompatibilitiesOfPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIncompatibilitiesOfPatientCompleted(this, new GetIncompatibilitiesOfPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEmergencyIncompatibilitiesOfPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility[] GetEmergencyIncompatibilitiesOfPatient(long patientId) {
            object[] results = this.Invoke("GetEmergencyIncompatibilitiesOfPatient", new object[] {
                        patientId});
            return ((Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility[])(results[0]));
        }
        
        public void GetEmergencyIncompatibilitiesOfPatientAsync(long patientId) {
            this.GetEmergencyIncompatibilitiesOfPatientAsync(patientId, null);
        }
        
        public void GetEmergencyIncompatibilitiesOfPatientAsync(long patientId, object userState) {
            if ((this.GetEmergencyIncompatibilitiesOfPatientOperationCompleted == null)) {
                this.GetEmergencyIncompatibilitiesOfPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmergencyIncompatibilitiesOfPatientOperationCompleted);
            }
            this.InvokeAsync("GetEmergencyIncompatibilitiesOfPatient", new object[] {
                        patientId}, this.GetEmergencyIncompatibilitiesOfPatientOperationCompleted, userState);
        }
        
        private void OnGetEmergencyIncompatibilitiesOfPatientOperationCompleted(object arg) {
            if ((this.GetEmergencyIncompatibilitiesOfPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmergencyIncompatibilitiesOfPatientCompleted(this, new GetEmergencyIncompatibilitiesOfPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveEmergencyRecordHistorical", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord SaveEmergencyRecordHistorical(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord emergencyRecord, bool patientRecordEntryRequested, long costCenterID, long careProviderID) {
            object[] results = this.Invoke("SaveEmergencyRecordHistorical", new object[] {
                        emergencyRecord,
                        patientRecordEntryRequested,
                        costCenterID,
                        careProviderID});
            return ((Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord)(results[0]));
        }
        
        public void SaveEmergencyRecordHistoricalAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord emergencyRecord, bool patientRecordEntryRequested, long costCenterID, long careProviderID) {
            this.SaveEmergencyRecordHistoricalAsync(emergencyRecord, patientRecordEntryRequested, costCenterID, careProviderID, null);
        }
        
        public void SaveEmergencyRecordHistoricalAsync(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord emergencyRecord, bool patientRecordEntryRequested, long costCenterID, long careProviderID, object userState) {
            if ((this.SaveEmergencyRecordHistoricalOperationCompleted == null)) {
                this.SaveEmergencyRecordHistoricalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveEmergencyRecordHistoricalOperationCompleted);
            }
            this.InvokeAsync("SaveEmergencyRecordHistorical", new object[] {
                        emergencyRecord,
                        patientRecordEntryRequested,
                        costCenterID,
                        careProviderID}, this.SaveEmergencyRecordHistoricalOperationCompleted, userState);
        }
        
        private void OnSaveEmergencyRecordHistoricalOperationCompleted(object arg) {
            if ((this.SaveEmergencyRecordHistoricalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveEmergencyRecordHistoricalCompleted(this, new SaveEmergencyRecordHistoricalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteEmergencyRecordByPatientID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteEmergencyRecordByPatientID(long patientID) {
            this.Invoke("DeleteEmergencyRecordByPatientID", new object[] {
                        patientID});
        }
        
        public void DeleteEmergencyRecordByPatientIDAsync(long patientID) {
            this.DeleteEmergencyRecordByPatientIDAsync(patientID, null);
        }
        
        public void DeleteEmergencyRecordByPatientIDAsync(long patientID, object userState) {
            if ((this.DeleteEmergencyRecordByPatientIDOperationCompleted == null)) {
                this.DeleteEmergencyRecordByPatientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEmergencyRecordByPatientIDOperationCompleted);
            }
            this.InvokeAsync("DeleteEmergencyRecordByPatientID", new object[] {
                        patientID}, this.DeleteEmergencyRecordByPatientIDOperationCompleted, userState);
        }
        
        private void OnDeleteEmergencyRecordByPatientIDOperationCompleted(object arg) {
            if ((this.DeleteEmergencyRecordByPatientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEmergencyRecordByPatientIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteEmergencyMedicationByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteEmergencyMedicationByID(long medicationID) {
            this.Invoke("DeleteEmergencyMedicationByID", new object[] {
                        medicationID});
        }
        
        public void DeleteEmergencyMedicationByIDAsync(long medicationID) {
            this.DeleteEmergencyMedicationByIDAsync(medicationID, null);
        }
        
        public void DeleteEmergencyMedicationByIDAsync(long medicationID, object userState) {
            if ((this.DeleteEmergencyMedicationByIDOperationCompleted == null)) {
                this.DeleteEmergencyMedicationByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEmergencyMedicationByIDOperationCompleted);
            }
            this.InvokeAsync("DeleteEmergencyMedicationByID", new object[] {
                        medicationID}, this.DeleteEmergencyMedicationByIDOperationCompleted, userState);
        }
        
        private void OnDeleteEmergencyMedicationByIDOperationCompleted(object arg) {
            if ((this.DeleteEmergencyMedicationByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEmergencyMedicationByIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEmergencyMedicationByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication GetEmergencyMedicationByID(long medicationID) {
            object[] results = this.Invoke("GetEmergencyMedicationByID", new object[] {
                        medicationID});
            return ((Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication)(results[0]));
        }
        
        public void GetEmergencyMedicationByIDAsync(long medicationID) {
            this.GetEmergencyMedicationByIDAsync(medicationID, null);
        }
        
        public void GetEmergencyMedicationByIDAsync(long medicationID, object userState) {
            if ((this.GetEmergencyMedicationByIDOperationCompleted == null)) {
                this.GetEmergencyMedicationByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmergencyMedicationByIDOperationCompleted);
            }
            this.InvokeAsync("GetEmergencyMedicationByID", new object[] {
                        medicationID}, this.GetEmergencyMedicationByIDOperationCompleted, userState);
        }
        
        private void OnGetEmergencyMedicationByIDOperationCompleted(object arg) {
            if ((this.GetEmergencyMedicationByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmergencyMedicationByIDCompleted(this, new GetEmergencyMedicationByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetRecordEntryFromEmergencyRecordID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry GetRecordEntryFromEmergencyRecordID(long emergencyRecordID) {
            object[] results = this.Invoke("GetRecordEntryFromEmergencyRecordID", new object[] {
                        emergencyRecordID});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }
        
        public void GetRecordEntryFromEmergencyRecordIDAsync(long emergencyRecordID) {
            this.GetRecordEntryFromEmergencyRecordIDAsync(emergencyRecordID, null);
        }
        
        public void GetRecordEntryFromEmergencyRecordIDAsync(long emergencyRecordID, object userState) {
            if ((this.GetRecordEntryFromEmergencyRecordIDOperationCompleted == null)) {
                this.GetRecordEntryFromEmergencyRecordIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecordEntryFromEmergencyRecordIDOperationCompleted);
            }
            this.InvokeAsync("GetRecordEntryFromEmergencyRecordID", new object[] {
                        emergencyRecordID}, this.GetRecordEntryFromEmergencyRecordIDOperationCompleted, userState);
        }
        
        private void OnGetRecordEntryFromEmergencyRecordIDOperationCompleted(object arg) {
            if ((this.GetRecordEntryFromEmergencyRecordIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRecordEntryFromEmergencyRecordIDCompleted(this, new GetRecordEntryFromEmergencyRecordIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteRecordEntryByEmergencyRecordID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteRecordEntryByEmergencyRecordID(long emergencyRecordID) {
            this.Invoke("DeleteRecordEntryByEmergencyRecordID", new object[] {
                        emergencyRecordID});
        }
        
        public void DeleteRecordEntryByEmergencyRecordIDAsync(long emergencyRecordID) {
            this.DeleteRecordEntryByEmergencyRecordIDAsync(emergencyRecordID, null);
        }
        
        public void DeleteRecordEntryByEmergencyRecordIDAsync(long emergencyRecordID, object userState) {
            if ((this.DeleteRecordEntryByEmergencyRecordIDOperationCompleted == null)) {
                this.DeleteRecordEntryByEmergencyRecordIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRecordEntryByEmergencyRecordIDOperationCompleted);
            }
            this.InvokeAsync("DeleteRecordEntryByEmergencyRecordID", new object[] {
                        emergencyRecordID}, this.DeleteRecordEntryByEmergencyRecordIDOperationCompleted, userState);
        }
        
        private void OnDeleteRecordEntryByEmergencyRecordIDOperationCompleted(object arg) {
            if ((this.DeleteRecordEntryByEmergencyRecordIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRecordEntryByEmergencyRecordIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetIncompatibilityByCode", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility GetIncompatibilityByCode(string code) {
            object[] results = this.Invoke("GetIncompatibilityByCode", new object[] {
                        code});
            return ((Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility)(results[0]));
        }
        
        public void GetIncompatibilityByCodeAsync(string code) {
            this.GetIncompatibilityByCodeAsync(code, null);
        }
        
        public void GetIncompatibilityByCodeAsync(string code, object userState) {
            if ((this.GetIncompatibilityByCodeOperationCompleted == null)) {
                this.GetIncompatibilityByCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIncompatibilityByCodeOperationCompleted);
            }
            this.InvokeAsync("GetIncompatibilityByCode", new object[] {
                        code}, this.GetIncompatibilityByCodeOperationCompleted, userState);
        }
        
        private void OnGetIncompatibilityByCodeOperationCompleted(object arg) {
            if ((this.GetIncompatibilityByCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIncompatibilityByCodeCompleted(this, new GetIncompatibilityByCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteEmergencyRecordEntryByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteEmergencyRecordEntryByID(long entryID) {
            this.Invoke("DeleteEmergencyRecordEntryByID", new object[] {
                        entryID});
        }
        
        public void DeleteEmergencyRecordEntryByIDAsync(long entryID) {
            this.DeleteEmergencyRecordEntryByIDAsync(entryID, null);
        }
        
        public void DeleteEmergencyRecordEntryByIDAsync(long entryID, object userState) {
            if ((this.DeleteEmergencyRecordEntryByIDOperationCompleted == null)) {
                this.DeleteEmergencyRecordEntryByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEmergencyRecordEntryByIDOperationCompleted);
            }
            this.InvokeAsync("DeleteEmergencyRecordEntryByID", new object[] {
                        entryID}, this.DeleteEmergencyRecordEntryByIDOperationCompleted, userState);
        }
        
        private void OnDeleteEmergencyRecordEntryByIDOperationCompleted(object arg) {
            if ((this.DeleteEmergencyRecordEntryByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEmergencyRecordEntryByIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
