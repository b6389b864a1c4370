namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    using Dorrezo.Evlerio.Beo.MediaImport;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Common.Collections;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PhrServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class PhrServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IPhrService, System.IDisposable {
        
        private System.Threading.SendOrPostCallback DeleteEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllEntryTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntryTypeByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntryTypeBySystemEntryTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteEntryTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveEntryTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllEntryTypesBoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientRecordEntryByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientRecordEntryByIdEntryDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientRecordEntryByTimeInsertedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientRecordEntriesByTimeInsertedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrgPatientRecordEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveSimpleTextEntryDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSimpleTextEntryDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSimpleTextEntryDetailByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientRecordEntriesByIdsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPhrEntriesWithAttachmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientVisitByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientVisitByDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePatientVisitOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveEntryFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteEntryFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFiltersByPatientOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetEntryFileReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntryFileByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetThumbnailforEntryFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntryFilesByEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntryFilesByEntryIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveEntryFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGdtDeviceByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGdtDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveGdtDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllGdtDevicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetImportDeviceByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteImportDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveImportDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllImportDevicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback FilterAllEntriesOperationCompleted;
        
        public PhrServiceProxy() {
            this.ServiceName = "Phr";
        }
        
        public event DeleteEntryCompletedEventHandler DeleteEntryCompleted;
        
        public event GetAllEntryTypesCompletedEventHandler GetAllEntryTypesCompleted;
        
        public event GetEntryTypeByIdCompletedEventHandler GetEntryTypeByIdCompleted;
        
        public event GetEntryTypeBySystemEntryTypeCompletedEventHandler GetEntryTypeBySystemEntryTypeCompleted;
        
        public event DeleteEntryTypeCompletedEventHandler DeleteEntryTypeCompleted;
        
        public event SaveEntryTypeCompletedEventHandler SaveEntryTypeCompleted;
        
        public event GetAllEntryTypesBoolCompletedEventHandler GetAllEntryTypesBoolCompleted;
        
        public event GetPatientRecordEntryByIdCompletedEventHandler GetPatientRecordEntryByIdCompleted;
        
        public event GetPatientRecordEntryByIdEntryDetailCompletedEventHandler GetPatientRecordEntryByIdEntryDetailCompleted;
        
        public event SaveEntryCompletedEventHandler SaveEntryCompleted;
        
        public event GetPatientRecordEntryByTimeInsertedCompletedEventHandler GetPatientRecordEntryByTimeInsertedCompleted;
        
        public event GetPatientRecordEntriesByTimeInsertedCompletedEventHandler GetPatientRecordEntriesByTimeInsertedCompleted;
        
        public event GetPrgPatientRecordEntriesCompletedEventHandler GetPrgPatientRecordEntriesCompleted;
        
        public event SaveSimpleTextEntryDetailCompletedEventHandler SaveSimpleTextEntryDetailCompleted;
        
        public event DeleteSimpleTextEntryDetailCompletedEventHandler DeleteSimpleTextEntryDetailCompleted;
        
        public event GetSimpleTextEntryDetailByIdCompletedEventHandler GetSimpleTextEntryDetailByIdCompleted;
        
        public event GetPatientRecordEntriesByIdsCompletedEventHandler GetPatientRecordEntriesByIdsCompleted;
        
        public event GetPhrEntriesWithAttachmentsCompletedEventHandler GetPhrEntriesWithAttachmentsCompleted;
        
        public event GetPatientVisitByIdCompletedEventHandler GetPatientVisitByIdCompleted;
        
        public event GetPatientVisitByDateCompletedEventHandler GetPatientVisitByDateCompleted;
        
        public event SavePatientVisitCompletedEventHandler SavePatientVisitCompleted;
        
        public event SaveEntryFilterCompletedEventHandler SaveEntryFilterCompleted;
        
        public event DeleteEntryFilterCompletedEventHandler DeleteEntryFilterCompleted;
        
        public event GetAllFiltersByPatientCompletedEventHandler GetAllFiltersByPatientCompleted;
        
        public event SetEntryFileReadCompletedEventHandler SetEntryFileReadCompleted;
        
        public event GetEntryFileByIdCompletedEventHandler GetEntryFileByIdCompleted;
        
        public event GetThumbnailforEntryFileCompletedEventHandler GetThumbnailforEntryFileCompleted;
        
        public event GetEntryFilesByEntryCompletedEventHandler GetEntryFilesByEntryCompleted;
        
        public event GetEntryFilesByEntryIDCompletedEventHandler GetEntryFilesByEntryIDCompleted;
        
        public event SaveEntryFileCompletedEventHandler SaveEntryFileCompleted;
        
        public event GetGdtDeviceByIdCompletedEventHandler GetGdtDeviceByIdCompleted;
        
        public event DeleteGdtDeviceCompletedEventHandler DeleteGdtDeviceCompleted;
        
        public event SaveGdtDeviceCompletedEventHandler SaveGdtDeviceCompleted;
        
        public event GetAllGdtDevicesCompletedEventHandler GetAllGdtDevicesCompleted;
        
        public event GetImportDeviceByIdCompletedEventHandler GetImportDeviceByIdCompleted;
        
        public event DeleteImportDeviceCompletedEventHandler DeleteImportDeviceCompleted;
        
        public event SaveImportDeviceCompletedEventHandler SaveImportDeviceCompleted;
        
        public event GetAllImportDevicesCompletedEventHandler GetAllImportDevicesCompleted;
        
        public event FilterAllEntriesCompletedEventHandler FilterAllEntriesCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteEntry(long patientRecordEntryId) {
            this.Invoke("DeleteEntry", new object[] {
                        patientRecordEntryId});
        }
        
        public void DeleteEntry(PatientRecordEntry entry) {
            this.DeleteEntry(entry, null);
        }
        
        public void DeleteEntry(PatientRecordEntry entry, object userState) {
            if ((this.DeleteEntryOperationCompleted == null)) {
                this.DeleteEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEntryOperationCompleted);
            }
            this.InvokeAsync("DeleteEntry", new object[] {
                        entry.IdEntry}, this.DeleteEntryOperationCompleted, userState);
        }
        
        private void OnDeleteEntryOperationCompleted(object arg) {
            if ((this.DeleteEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEntryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllEntryTypes", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<long, EntryType> GetAllEntryTypes() {
            object[] results = this.Invoke("GetAllEntryTypes", new object[0]);
            return ((DictionaryWrapper<long, EntryType>)(results[0]));
        }
        
        public void GetAllEntryTypesAsync() {
            this.GetAllEntryTypesAsync(null);
        }
        
        public void GetAllEntryTypesAsync(object userState) {
            if ((this.GetAllEntryTypesOperationCompleted == null)) {
                this.GetAllEntryTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllEntryTypesOperationCompleted);
            }
            this.InvokeAsync("GetAllEntryTypes", new object[0], this.GetAllEntryTypesOperationCompleted, userState);
        }
        
        private void OnGetAllEntryTypesOperationCompleted(object arg) {
            if ((this.GetAllEntryTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllEntryTypesCompleted(this, new GetAllEntryTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEntryTypeById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntryType GetEntryTypeById(long entryTypeId) {
            object[] results = this.Invoke("GetEntryTypeById", new object[] {
                        entryTypeId});
            return ((EntryType)(results[0]));
        }
        
        public void GetEntryTypeByIdAsync(long entryTypeId) {
            this.GetEntryTypeByIdAsync(entryTypeId, null);
        }
        
        public void GetEntryTypeByIdAsync(long entryTypeId, object userState) {
            if ((this.GetEntryTypeByIdOperationCompleted == null)) {
                this.GetEntryTypeByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntryTypeByIdOperationCompleted);
            }
            this.InvokeAsync("GetEntryTypeById", new object[] {
                        entryTypeId}, this.GetEntryTypeByIdOperationCompleted, userState);
        }
        
        private void OnGetEntryTypeByIdOperationCompleted(object arg) {
            if ((this.GetEntryTypeByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntryTypeByIdCompleted(this, new GetEntryTypeByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEntryTypeBySystemEntryType", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntryType GetEntryTypeBySystemEntryType(SystemEntryType systemEntryType) {
            object[] results = this.Invoke("GetEntryTypeBySystemEntryType", new object[] {
                        systemEntryType});
            return ((EntryType)(results[0]));
        }
        
        public void GetEntryTypeBySystemEntryTypeAsync(SystemEntryType systemEntryType) {
            this.GetEntryTypeBySystemEntryTypeAsync(systemEntryType, null);
        }
        
        public void GetEntryTypeBySystemEntryTypeAsync(SystemEntryType systemEntryType, object userState) {
            if ((this.GetEntryTypeBySystemEntryTypeOperationCompleted == null)) {
                this.GetEntryTypeBySystemEntryTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntryTypeBySystemEntryTypeOperationCompleted);
            }
            this.InvokeAsync("GetEntryTypeBySystemEntryType", new object[] {
                        systemEntryType}, this.GetEntryTypeBySystemEntryTypeOperationCompleted, userState);
        }
        
        private void OnGetEntryTypeBySystemEntryTypeOperationCompleted(object arg) {
            if ((this.GetEntryTypeBySystemEntryTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntryTypeBySystemEntryTypeCompleted(this, new GetEntryTypeBySystemEntryTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteEntryType", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteEntryType(long entryTypeId) {
            this.Invoke("DeleteEntryType", new object[] {
                        entryTypeId});
        }
        
        public void DeleteEntryTypeAsync(long entryTypeId) {
            this.DeleteEntryTypeAsync(entryTypeId, null);
        }
        
        public void DeleteEntryTypeAsync(long entryTypeId, object userState) {
            if ((this.DeleteEntryTypeOperationCompleted == null)) {
                this.DeleteEntryTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEntryTypeOperationCompleted);
            }
            this.InvokeAsync("DeleteEntryType", new object[] {
                        entryTypeId}, this.DeleteEntryTypeOperationCompleted, userState);
        }
        
        private void OnDeleteEntryTypeOperationCompleted(object arg) {
            if ((this.DeleteEntryTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEntryTypeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveEntryType", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveEntryType(EntryType entryType) {
            object[] results = this.Invoke("SaveEntryType", new object[] {
                        entryType});
            return ((long)(results[0]));
        }
        
        public void SaveEntryTypeAsync(EntryType entryType) {
            this.SaveEntryTypeAsync(entryType, null);
        }
        
        public void SaveEntryTypeAsync(EntryType entryType, object userState) {
            if ((this.SaveEntryTypeOperationCompleted == null)) {
                this.SaveEntryTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveEntryTypeOperationCompleted);
            }
            this.InvokeAsync("SaveEntryType", new object[] {
                        entryType}, this.SaveEntryTypeOperationCompleted, userState);
        }
        
        private void OnSaveEntryTypeOperationCompleted(object arg) {
            if ((this.SaveEntryTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveEntryTypeCompleted(this, new SaveEntryTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllEntryTypesBool", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<long, EntryType> GetAllEntryTypesBool(bool checkUsage) {
            object[] results = this.Invoke("GetAllEntryTypesBool", new object[] {
                        checkUsage});
            return ((DictionaryWrapper<long, EntryType>)(results[0]));
        }
        
        public void GetAllEntryTypesBoolAsync(bool checkUsage) {
            this.GetAllEntryTypesBoolAsync(checkUsage, null);
        }
        
        public void GetAllEntryTypesBoolAsync(bool checkUsage, object userState) {
            if ((this.GetAllEntryTypesBoolOperationCompleted == null)) {
                this.GetAllEntryTypesBoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllEntryTypesBoolOperationCompleted);
            }
            this.InvokeAsync("GetAllEntryTypesBool", new object[] {
                        checkUsage}, this.GetAllEntryTypesBoolOperationCompleted, userState);
        }
        
        private void OnGetAllEntryTypesBoolOperationCompleted(object arg) {
            if ((this.GetAllEntryTypesBoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllEntryTypesBoolCompleted(this, new GetAllEntryTypesBoolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientRecordEntryById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientRecordEntry GetPatientRecordEntryById(long patientRecordEntryId) {
            object[] results = this.Invoke("GetPatientRecordEntryById", new object[] {
                        patientRecordEntryId});
            return ((PatientRecordEntry)(results[0]));
        }
        
        public void GetPatientRecordEntryByIdAsync(long patientRecordEntryId) {
            this.GetPatientRecordEntryByIdAsync(patientRecordEntryId, null);
        }
        
        public void GetPatientRecordEntryByIdAsync(long patientRecordEntryId, object userState) {
            if ((this.GetPatientRecordEntryByIdOperationCompleted == null)) {
                this.GetPatientRecordEntryByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientRecordEntryByIdOperationCompleted);
            }
            this.InvokeAsync("GetPatientRecordEntryById", new object[] {
                        patientRecordEntryId}, this.GetPatientRecordEntryByIdOperationCompleted, userState);
        }
        
        private void OnGetPatientRecordEntryByIdOperationCompleted(object arg) {
            if ((this.GetPatientRecordEntryByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientRecordEntryByIdCompleted(this, new GetPatientRecordEntryByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientRecordEntryByIdEntryDetail", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientRecordEntry GetPatientRecordEntryByIdEntryDetail(long entryDetailId, SystemEntryType systemEntryType) {
            object[] results = this.Invoke("GetPatientRecordEntryByIdEntryDetail", new object[] {
                        entryDetailId,
                        systemEntryType});
            return ((PatientRecordEntry)(results[0]));
        }
        
        public void GetPatientRecordEntryByIdEntryDetailAsync(long entryDetailId, SystemEntryType systemEntryType) {
            this.GetPatientRecordEntryByIdEntryDetailAsync(entryDetailId, systemEntryType, null);
        }
        
        public void GetPatientRecordEntryByIdEntryDetailAsync(long entryDetailId, SystemEntryType systemEntryType, object userState) {
            if ((this.GetPatientRecordEntryByIdEntryDetailOperationCompleted == null)) {
                this.GetPatientRecordEntryByIdEntryDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientRecordEntryByIdEntryDetailOperationCompleted);
            }
            this.InvokeAsync("GetPatientRecordEntryByIdEntryDetail", new object[] {
                        entryDetailId,
                        systemEntryType}, this.GetPatientRecordEntryByIdEntryDetailOperationCompleted, userState);
        }
        
        private void OnGetPatientRecordEntryByIdEntryDetailOperationCompleted(object arg) {
            if ((this.GetPatientRecordEntryByIdEntryDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientRecordEntryByIdEntryDetailCompleted(this, new GetPatientRecordEntryByIdEntryDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long[] SaveEntry(PatientRecordEntry entry) {
            object[] results = this.Invoke("SaveEntry", new object[] {
                        entry});
            return ((long[])(results[0]));
        }
        
        public void SaveEntryAsync(PatientRecordEntry entry) {
            this.SaveEntryAsync(entry, null);
        }
        
        public void SaveEntryAsync(PatientRecordEntry entry, object userState) {
            if ((this.SaveEntryOperationCompleted == null)) {
                this.SaveEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveEntryOperationCompleted);
            }
            this.InvokeAsync("SaveEntry", new object[] {
                        entry}, this.SaveEntryOperationCompleted, userState);
        }
        
        private void OnSaveEntryOperationCompleted(object arg) {
            if ((this.SaveEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveEntryCompleted(this, new SaveEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientRecordEntryByTimeInserted", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientRecordEntry GetPatientRecordEntryByTimeInserted(System.DateTime timeInserted, long patientId) {
            object[] results = this.Invoke("GetPatientRecordEntryByTimeInserted", new object[] {
                        timeInserted,
                        patientId});
            return ((PatientRecordEntry)(results[0]));
        }
        
        public void GetPatientRecordEntryByTimeInsertedAsync(System.DateTime timeInserted, long patientId) {
            this.GetPatientRecordEntryByTimeInsertedAsync(timeInserted, patientId, null);
        }
        
        public void GetPatientRecordEntryByTimeInsertedAsync(System.DateTime timeInserted, long patientId, object userState) {
            if ((this.GetPatientRecordEntryByTimeInsertedOperationCompleted == null)) {
                this.GetPatientRecordEntryByTimeInsertedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientRecordEntryByTimeInsertedOperationCompleted);
            }
            this.InvokeAsync("GetPatientRecordEntryByTimeInserted", new object[] {
                        timeInserted,
                        patientId}, this.GetPatientRecordEntryByTimeInsertedOperationCompleted, userState);
        }
        
        private void OnGetPatientRecordEntryByTimeInsertedOperationCompleted(object arg) {
            if ((this.GetPatientRecordEntryByTimeInsertedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientRecordEntryByTimeInsertedCompleted(this, new GetPatientRecordEntryByTimeInsertedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientRecordEntriesByTimeInserted", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientRecordEntry[] GetPatientRecordEntriesByTimeInserted(System.DateTime timeInserted, long patientId) {
            object[] results = this.Invoke("GetPatientRecordEntriesByTimeInserted", new object[] {
                        timeInserted,
                        patientId});
            return ((PatientRecordEntry[])(results[0]));
        }
        
        public void GetPatientRecordEntriesByTimeInsertedAsync(System.DateTime timeInserted, long patientId) {
            this.GetPatientRecordEntriesByTimeInsertedAsync(timeInserted, patientId, null);
        }
        
        public void GetPatientRecordEntriesByTimeInsertedAsync(System.DateTime timeInserted, long patientId, object userState) {
            if ((this.GetPatientRecordEntriesByTimeInsertedOperationCompleted == null)) {
                this.GetPatientRecordEntriesByTimeInsertedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientRecordEntriesByTimeInsertedOperationCompleted);
            }
            this.InvokeAsync("GetPatientRecordEntriesByTimeInserted", new object[] {
                        timeInserted,
                        patientId}, this.GetPatientRecordEntriesByTimeInsertedOperationCompleted, userState);
        }
        
        private void OnGetPatientRecordEntriesByTimeInsertedOperationCompleted(object arg) {
            if ((this.GetPatientRecordEntriesByTimeInsertedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientRecordEntriesByTimeInsertedCompleted(this, new GetPatientRecordEntriesByTimeInsertedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPrgPatientRecordEntries", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientRecordEntry[] GetPrgPatientRecordEntries(long patientId, long userId, long costCenterId) {
            object[] results = this.Invoke("GetPrgPatientRecordEntries", new object[] {
                        patientId,
                        userId,
                        costCenterId});
            return ((PatientRecordEntry[])(results[0]));
        }
        
        public void GetPrgPatientRecordEntriesAsync(long patientId, long userId, long costCenterId) {
            this.GetPrgPatientRecordEntriesAsync(patientId, userId, costCenterId, null);
        }
        
        public void GetPrgPatientRecordEntriesAsync(long patientId, long userId, long costCenterId, object userState) {
            if ((this.GetPrgPatientRecordEntriesOperationCompleted == null)) {
                this.GetPrgPatientRecordEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrgPatientRecordEntriesOperationCompleted);
            }
            this.InvokeAsync("GetPrgPatientRecordEntries", new object[] {
                        patientId,
                        userId,
                        costCenterId}, this.GetPrgPatientRecordEntriesOperationCompleted, userState);
        }
        
        private void OnGetPrgPatientRecordEntriesOperationCompleted(object arg) {
            if ((this.GetPrgPatientRecordEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrgPatientRecordEntriesCompleted(this, new GetPrgPatientRecordEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveSimpleTextEntryDetail", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientRecordEntry SaveSimpleTextEntryDetail(PatientRecordEntry entry) {
            object[] results = this.Invoke("SaveSimpleTextEntryDetail", new object[] {
                        entry});
            return ((PatientRecordEntry)(results[0]));
        }
        
        public void SaveSimpleTextEntryDetailAsync(PatientRecordEntry entry) {
            this.SaveSimpleTextEntryDetailAsync(entry, null);
        }
        
        public void SaveSimpleTextEntryDetailAsync(PatientRecordEntry entry, object userState) {
            if ((this.SaveSimpleTextEntryDetailOperationCompleted == null)) {
                this.SaveSimpleTextEntryDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveSimpleTextEntryDetailOperationCompleted);
            }
            this.InvokeAsync("SaveSimpleTextEntryDetail", new object[] {
                        entry}, this.SaveSimpleTextEntryDetailOperationCompleted, userState);
        }
        
        private void OnSaveSimpleTextEntryDetailOperationCompleted(object arg) {
            if ((this.SaveSimpleTextEntryDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveSimpleTextEntryDetailCompleted(this, new SaveSimpleTextEntryDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteSimpleTextEntryDetail", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteSimpleTextEntryDetail(PatientRecordEntry entry) {
            this.Invoke("DeleteSimpleTextEntryDetail", new object[] {
                        entry});
        }
        
        public void DeleteSimpleTextEntryDetailAsync(PatientRecordEntry entry) {
            this.DeleteSimpleTextEntryDetailAsync(entry, null);
        }
        
        public void DeleteSimpleTextEntryDetailAsync(PatientRecordEntry entry, object userState) {
            if ((this.DeleteSimpleTextEntryDetailOperationCompleted == null)) {
                this.DeleteSimpleTextEntryDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSimpleTextEntryDetailOperationCompleted);
            }
            this.InvokeAsync("DeleteSimpleTextEntryDetail", new object[] {
                        entry}, this.DeleteSimpleTextEntryDetailOperationCompleted, userState);
        }
        
        private void OnDeleteSimpleTextEntryDetailOperationCompleted(object arg) {
            if ((this.DeleteSimpleTextEntryDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSimpleTextEntryDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetSimpleTextEntryDetailById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SimpleTextEntryDetail GetSimpleTextEntryDetailById(long detailId) {
            object[] results = this.Invoke("GetSimpleTextEntryDetailById", new object[] {
                        detailId});
            return ((SimpleTextEntryDetail)(results[0]));
        }
        
        public void GetSimpleTextEntryDetailByIdAsync(long detailId) {
            this.GetSimpleTextEntryDetailByIdAsync(detailId, null);
        }
        
        public void GetSimpleTextEntryDetailByIdAsync(long detailId, object userState) {
            if ((this.GetSimpleTextEntryDetailByIdOperationCompleted == null)) {
                this.GetSimpleTextEntryDetailByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSimpleTextEntryDetailByIdOperationCompleted);
            }
            this.InvokeAsync("GetSimpleTextEntryDetailById", new object[] {
                        detailId}, this.GetSimpleTextEntryDetailByIdOperationCompleted, userState);
        }
        
        private void OnGetSimpleTextEntryDetailByIdOperationCompleted(object arg) {
            if ((this.GetSimpleTextEntryDetailByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSimpleTextEntryDetailByIdCompleted(this, new GetSimpleTextEntryDetailByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientRecordEntriesByIds", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientRecordEntry[] GetPatientRecordEntriesByIds(long[] ids) {
            object[] results = this.Invoke("GetPatientRecordEntriesByIds", new object[] {
                        ids});
            return ((PatientRecordEntry[])(results[0]));
        }
        
        public void GetPatientRecordEntriesByIdsAsync(long[] ids) {
            this.GetPatientRecordEntriesByIdsAsync(ids, null);
        }
        
        public void GetPatientRecordEntriesByIdsAsync(long[] ids, object userState) {
            if ((this.GetPatientRecordEntriesByIdsOperationCompleted == null)) {
                this.GetPatientRecordEntriesByIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientRecordEntriesByIdsOperationCompleted);
            }
            this.InvokeAsync("GetPatientRecordEntriesByIds", new object[] {
                        ids}, this.GetPatientRecordEntriesByIdsOperationCompleted, userState);
        }
        
        private void OnGetPatientRecordEntriesByIdsOperationCompleted(object arg) {
            if ((this.GetPatientRecordEntriesByIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientRecordEntriesByIdsCompleted(this, new GetPatientRecordEntriesByIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPhrEntriesWithAttachments", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientRecordEntry[] GetPhrEntriesWithAttachments(long[] ids) {
            object[] results = this.Invoke("GetPhrEntriesWithAttachments", new object[] {
                        ids});
            return ((PatientRecordEntry[])(results[0]));
        }
        
        public void GetPhrEntriesWithAttachmentsAsync(long[] ids) {
            this.GetPhrEntriesWithAttachmentsAsync(ids, null);
        }
        
        public void GetPhrEntriesWithAttachmentsAsync(long[] ids, object userState) {
            if ((this.GetPhrEntriesWithAttachmentsOperationCompleted == null)) {
                this.GetPhrEntriesWithAttachmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPhrEntriesWithAttachmentsOperationCompleted);
            }
            this.InvokeAsync("GetPhrEntriesWithAttachments", new object[] {
                        ids}, this.GetPhrEntriesWithAttachmentsOperationCompleted, userState);
        }
        
        private void OnGetPhrEntriesWithAttachmentsOperationCompleted(object arg) {
            if ((this.GetPhrEntriesWithAttachmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPhrEntriesWithAttachmentsCompleted(this, new GetPhrEntriesWithAttachmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientVisitById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientVisit GetPatientVisitById(long patientVisitId) {
            object[] results = this.Invoke("GetPatientVisitById", new object[] {
                        patientVisitId});
            return ((PatientVisit)(results[0]));
        }
        
        public void GetPatientVisitByIdAsync(long patientVisitId) {
            this.GetPatientVisitByIdAsync(patientVisitId, null);
        }
        
        public void GetPatientVisitByIdAsync(long patientVisitId, object userState) {
            if ((this.GetPatientVisitByIdOperationCompleted == null)) {
                this.GetPatientVisitByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientVisitByIdOperationCompleted);
            }
            this.InvokeAsync("GetPatientVisitById", new object[] {
                        patientVisitId}, this.GetPatientVisitByIdOperationCompleted, userState);
        }
        
        private void OnGetPatientVisitByIdOperationCompleted(object arg) {
            if ((this.GetPatientVisitByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientVisitByIdCompleted(this, new GetPatientVisitByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientVisitByDate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientVisit[] GetPatientVisitByDate(long scheinId, System.DateTime dateVisit) {
            object[] results = this.Invoke("GetPatientVisitByDate", new object[] {
                        scheinId,
                        dateVisit});
            return ((PatientVisit[])(results[0]));
        }
        
        public void GetPatientVisitByDateAsync(long scheinId, System.DateTime dateVisit) {
            this.GetPatientVisitByDateAsync(scheinId, dateVisit, null);
        }
        
        public void GetPatientVisitByDateAsync(long scheinId, System.DateTime dateVisit, object userState) {
            if ((this.GetPatientVisitByDateOperationCompleted == null)) {
                this.GetPatientVisitByDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientVisitByDateOperationCompleted);
            }
            this.InvokeAsync("GetPatientVisitByDate", new object[] {
                        scheinId,
                        dateVisit}, this.GetPatientVisitByDateOperationCompleted, userState);
        }
        
        private void OnGetPatientVisitByDateOperationCompleted(object arg) {
            if ((this.GetPatientVisitByDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientVisitByDateCompleted(this, new GetPatientVisitByDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SavePatientVisit", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SavePatientVisit(PatientVisit visit) {
            object[] results = this.Invoke("SavePatientVisit", new object[] {
                        visit});
            return ((long)(results[0]));
        }
        
        public void SavePatientVisitAsync(PatientVisit visit) {
            this.SavePatientVisitAsync(visit, null);
        }
        
        public void SavePatientVisitAsync(PatientVisit visit, object userState) {
            if ((this.SavePatientVisitOperationCompleted == null)) {
                this.SavePatientVisitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePatientVisitOperationCompleted);
            }
            this.InvokeAsync("SavePatientVisit", new object[] {
                        visit}, this.SavePatientVisitOperationCompleted, userState);
        }
        
        private void OnSavePatientVisitOperationCompleted(object arg) {
            if ((this.SavePatientVisitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavePatientVisitCompleted(this, new SavePatientVisitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveEntryFilter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveEntryFilter(EntryFilter filter) {
            object[] results = this.Invoke("SaveEntryFilter", new object[] {
                        filter});
            return ((long)(results[0]));
        }
        
        public void SaveEntryFilterAsync(EntryFilter filter) {
            this.SaveEntryFilterAsync(filter, null);
        }
        
        public void SaveEntryFilterAsync(EntryFilter filter, object userState) {
            if ((this.SaveEntryFilterOperationCompleted == null)) {
                this.SaveEntryFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveEntryFilterOperationCompleted);
            }
            this.InvokeAsync("SaveEntryFilter", new object[] {
                        filter}, this.SaveEntryFilterOperationCompleted, userState);
        }
        
        private void OnSaveEntryFilterOperationCompleted(object arg) {
            if ((this.SaveEntryFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveEntryFilterCompleted(this, new SaveEntryFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteEntryFilter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteEntryFilter(long filterId) {
            this.Invoke("DeleteEntryFilter", new object[] {
                        filterId});
        }
        
        public void DeleteEntryFilterAsync(long filterId) {
            this.DeleteEntryFilterAsync(filterId, null);
        }
        
        public void DeleteEntryFilterAsync(long filterId, object userState) {
            if ((this.DeleteEntryFilterOperationCompleted == null)) {
                this.DeleteEntryFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEntryFilterOperationCompleted);
            }
            this.InvokeAsync("DeleteEntryFilter", new object[] {
                        filterId}, this.DeleteEntryFilterOperationCompleted, userState);
        }
        
        private void OnDeleteEntryFilterOperationCompleted(object arg) {
            if ((this.DeleteEntryFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEntryFilterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllFiltersByPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<long, EntryFilter> GetAllFiltersByPatient(long patientId) {
            object[] results = this.Invoke("GetAllFiltersByPatient", new object[] {
                        patientId});
            return ((DictionaryWrapper<long, EntryFilter>)(results[0]));
        }
        
        public void GetAllFiltersByPatientAsync(long patientId) {
            this.GetAllFiltersByPatientAsync(patientId, null);
        }
        
        public void GetAllFiltersByPatientAsync(long patientId, object userState) {
            if ((this.GetAllFiltersByPatientOperationCompleted == null)) {
                this.GetAllFiltersByPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFiltersByPatientOperationCompleted);
            }
            this.InvokeAsync("GetAllFiltersByPatient", new object[] {
                        patientId}, this.GetAllFiltersByPatientOperationCompleted, userState);
        }
        
        private void OnGetAllFiltersByPatientOperationCompleted(object arg) {
            if ((this.GetAllFiltersByPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFiltersByPatientCompleted(this, new GetAllFiltersByPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetEntryFileRead", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetEntryFileRead(long entryFileId, bool isRead) {
            object[] results = this.Invoke("SetEntryFileRead", new object[] {
                        entryFileId,
                        isRead});
        }
        
        public void SetEntryFileReadAsync(long entryFileId, bool isRead) {
            if ((this.SetEntryFileReadOperationCompleted == null)) {
                this.SetEntryFileReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetEntryFileReadOperationCompleted);
            }
            this.InvokeAsync("SetEntryFileRead", new object[] {
                        entryFileId,
                        isRead}, this.SetEntryFileReadOperationCompleted, null);
        }
        
        public void SetEntryFileReadAsync(long entryFileId, bool isRead, object userState) {
            if ((this.SetEntryFileReadOperationCompleted == null)) {
                this.SetEntryFileReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetEntryFileReadOperationCompleted);
            }
            this.InvokeAsync("SetEntryFileRead", new object[] {
                        entryFileId,
                        isRead}, this.SetEntryFileReadOperationCompleted, userState);
        }
        
        private void OnSetEntryFileReadOperationCompleted(object arg) {
            if ((this.SetEntryFileReadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetEntryFileReadCompleted(this, new SetEntryFileReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEntryFileById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntryFile GetEntryFileById(long entryFileId) {
            object[] results = this.Invoke("GetEntryFileById", new object[] {
                        entryFileId});
            return ((EntryFile)(results[0]));
        }
        
        public void GetEntryFileByIdAsync(long entryFileId) {
            this.GetEntryFileByIdAsync(entryFileId, null);
        }
        
        public void GetEntryFileByIdAsync(long entryFileId, object userState) {
            if ((this.GetEntryFileByIdOperationCompleted == null)) {
                this.GetEntryFileByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntryFileByIdOperationCompleted);
            }
            this.InvokeAsync("GetEntryFileById", new object[] {
                        entryFileId}, this.GetEntryFileByIdOperationCompleted, userState);
        }
        
        private void OnGetEntryFileByIdOperationCompleted(object arg) {
            if ((this.GetEntryFileByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntryFileByIdCompleted(this, new GetEntryFileByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetThumbnailforEntryFile", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] GetThumbnailforEntryFile(long entryFileId) {
            object[] results = this.Invoke("GetThumbnailforEntryFile", new object[] {
                        entryFileId});
            return ((byte[])(results[0]));
        }
        
        public void GetThumbnailforEntryFileAsync(long entryFileId) {
            this.GetThumbnailforEntryFileAsync(entryFileId, null);
        }
        
        public void GetThumbnailforEntryFileAsync(long entryFileId, object userState) {
            if ((this.GetThumbnailforEntryFileOperationCompleted == null)) {
                this.GetThumbnailforEntryFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetThumbnailforEntryFileOperationCompleted);
            }
            this.InvokeAsync("GetThumbnailforEntryFile", new object[] {
                        entryFileId}, this.GetThumbnailforEntryFileOperationCompleted, userState);
        }
        
        private void OnGetThumbnailforEntryFileOperationCompleted(object arg) {
            if ((this.GetThumbnailforEntryFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetThumbnailforEntryFileCompleted(this, new GetThumbnailforEntryFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEntryFilesByPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntryFile[] GetEntryFilesByPatient(long PatientId, EntryFileRequest req) {
            object[] results = this.Invoke("GetEntryFilesByPatient", new object[] {
                        PatientId,
                        req});
            return ((EntryFile[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEntryFilesByEntryID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<long, EntryFile> GetEntryFilesByEntryID(long entryId, bool createThumbnails, bool sendFileBlob) {
            object[] results = this.Invoke("GetEntryFilesByEntryID", new object[] {
                        entryId,
                        createThumbnails,
                        sendFileBlob});
            return ((DictionaryWrapper<long, EntryFile>)(results[0]));
        }
        
        public void GetEntryFilesByEntryIDAsync(long entryId, bool createThumbnails, bool sendFileBlob) {
            this.GetEntryFilesByEntryIDAsync(entryId, createThumbnails, sendFileBlob, null);
        }
        
        public void GetEntryFilesByEntryIDAsync(long entryId, bool createThumbnails, bool sendFileBlob, object userState) {
            if ((this.GetEntryFilesByEntryIDOperationCompleted == null)) {
                this.GetEntryFilesByEntryIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntryFilesByEntryIDOperationCompleted);
            }
            this.InvokeAsync("GetEntryFilesByEntryID", new object[] {
                        entryId,
                        createThumbnails,
                        sendFileBlob}, this.GetEntryFilesByEntryIDOperationCompleted, userState);
        }
        
        private void OnGetEntryFilesByEntryIDOperationCompleted(object arg) {
            if ((this.GetEntryFilesByEntryIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntryFilesByEntryIDCompleted(this, new GetEntryFilesByEntryIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEntryFilesByEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<long, EntryFile> GetEntryFilesByEntry(long entryId) {
            object[] results = this.Invoke("GetEntryFilesByEntry", new object[] {
                        entryId});
            return ((DictionaryWrapper<long, EntryFile>)(results[0]));
        }
        
        public void GetEntryFilesByEntryAsync(long entryId) {
            this.GetEntryFilesByEntryAsync(entryId, null);
        }
        
        public void GetEntryFilesByEntryAsync(long entryId, object userState) {
            if ((this.GetEntryFilesByEntryOperationCompleted == null)) {
                this.GetEntryFilesByEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntryFilesByEntryOperationCompleted);
            }
            this.InvokeAsync("GetEntryFilesByEntry", new object[] {
                        entryId}, this.GetEntryFilesByEntryOperationCompleted, userState);
        }
        
        private void OnGetEntryFilesByEntryOperationCompleted(object arg) {
            if ((this.GetEntryFilesByEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntryFilesByEntryCompleted(this, new GetEntryFilesByEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveEntryFile", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveEntryFile(EntryFile file) {
            object[] results = this.Invoke("SaveEntryFile", new object[] {
                        file});
            return ((long)(results[0]));
        }
        
        public void SaveEntryFileAsync(EntryFile file) {
            this.SaveEntryFileAsync(file, null);
        }
        
        public void SaveEntryFileAsync(EntryFile file, object userState) {
            if ((this.SaveEntryFileOperationCompleted == null)) {
                this.SaveEntryFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveEntryFileOperationCompleted);
            }
            this.InvokeAsync("SaveEntryFile", new object[] {
                        file}, this.SaveEntryFileOperationCompleted, userState);
        }
        
        private void OnSaveEntryFileOperationCompleted(object arg) {
            if ((this.SaveEntryFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveEntryFileCompleted(this, new SaveEntryFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetGdtDeviceById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GdtDevice GetGdtDeviceById(long gdtDeviceId) {
            object[] results = this.Invoke("GetGdtDeviceById", new object[] {
                        gdtDeviceId});
            return ((GdtDevice)(results[0]));
        }
        
        public void GetGdtDeviceByIdAsync(long gdtDeviceId) {
            this.GetGdtDeviceByIdAsync(gdtDeviceId, null);
        }
        
        public void GetGdtDeviceByIdAsync(long gdtDeviceId, object userState) {
            if ((this.GetGdtDeviceByIdOperationCompleted == null)) {
                this.GetGdtDeviceByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGdtDeviceByIdOperationCompleted);
            }
            this.InvokeAsync("GetGdtDeviceById", new object[] {
                        gdtDeviceId}, this.GetGdtDeviceByIdOperationCompleted, userState);
        }
        
        private void OnGetGdtDeviceByIdOperationCompleted(object arg) {
            if ((this.GetGdtDeviceByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGdtDeviceByIdCompleted(this, new GetGdtDeviceByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteGdtDevice", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteGdtDevice(long gdtDeviceId) {
            this.Invoke("DeleteGdtDevice", new object[] {
                        gdtDeviceId});
        }
        
        public void DeleteGdtDeviceAsync(long gdtDeviceId) {
            this.DeleteGdtDeviceAsync(gdtDeviceId, null);
        }
        
        public void DeleteGdtDeviceAsync(long gdtDeviceId, object userState) {
            if ((this.DeleteGdtDeviceOperationCompleted == null)) {
                this.DeleteGdtDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteGdtDeviceOperationCompleted);
            }
            this.InvokeAsync("DeleteGdtDevice", new object[] {
                        gdtDeviceId}, this.DeleteGdtDeviceOperationCompleted, userState);
        }
        
        private void OnDeleteGdtDeviceOperationCompleted(object arg) {
            if ((this.DeleteGdtDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteGdtDeviceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveGdtDevice", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveGdtDevice(GdtDevice gdtDevice) {
            object[] results = this.Invoke("SaveGdtDevice", new object[] {
                        gdtDevice});
            return ((long)(results[0]));
        }
        
        public void SaveGdtDeviceAsync(GdtDevice gdtDevice) {
            this.SaveGdtDeviceAsync(gdtDevice, null);
        }
        
        public void SaveGdtDeviceAsync(GdtDevice gdtDevice, object userState) {
            if ((this.SaveGdtDeviceOperationCompleted == null)) {
                this.SaveGdtDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveGdtDeviceOperationCompleted);
            }
            this.InvokeAsync("SaveGdtDevice", new object[] {
                        gdtDevice}, this.SaveGdtDeviceOperationCompleted, userState);
        }
        
        private void OnSaveGdtDeviceOperationCompleted(object arg) {
            if ((this.SaveGdtDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveGdtDeviceCompleted(this, new SaveGdtDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllGdtDevices", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<long, GdtDevice> GetAllGdtDevices() {
            object[] results = this.Invoke("GetAllGdtDevices", new object[0]);
            return ((DictionaryWrapper<long, GdtDevice>)(results[0]));
        }
        
        public void GetAllGdtDevicesAsync() {
            this.GetAllGdtDevicesAsync(null);
        }
        
        public void GetAllGdtDevicesAsync(object userState) {
            if ((this.GetAllGdtDevicesOperationCompleted == null)) {
                this.GetAllGdtDevicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllGdtDevicesOperationCompleted);
            }
            this.InvokeAsync("GetAllGdtDevices", new object[0], this.GetAllGdtDevicesOperationCompleted, userState);
        }
        
        private void OnGetAllGdtDevicesOperationCompleted(object arg) {
            if ((this.GetAllGdtDevicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllGdtDevicesCompleted(this, new GetAllGdtDevicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetImportDeviceById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ImportDevice GetImportDeviceById(long importDeviceId) {
            object[] results = this.Invoke("GetImportDeviceById", new object[] {
                        importDeviceId});
            return ((ImportDevice)(results[0]));
        }
        
        public void GetImportDeviceByIdAsync(long importDeviceId) {
            this.GetImportDeviceByIdAsync(importDeviceId, null);
        }
        
        public void GetImportDeviceByIdAsync(long importDeviceId, object userState) {
            if ((this.GetImportDeviceByIdOperationCompleted == null)) {
                this.GetImportDeviceByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetImportDeviceByIdOperationCompleted);
            }
            this.InvokeAsync("GetImportDeviceById", new object[] {
                        importDeviceId}, this.GetImportDeviceByIdOperationCompleted, userState);
        }
        
        private void OnGetImportDeviceByIdOperationCompleted(object arg) {
            if ((this.GetImportDeviceByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetImportDeviceByIdCompleted(this, new GetImportDeviceByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteImportDevice", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteImportDevice(ImportDevice importDevice) {
            this.Invoke("DeleteImportDevice", new object[] {
                        importDevice});
        }
        
        public void DeleteImportDeviceAsync(ImportDevice importDevice) {
            this.DeleteImportDeviceAsync(importDevice, null);
        }
        
        public void DeleteImportDeviceAsync(ImportDevice importDevice, object userState) {
            if ((this.DeleteImportDeviceOperationCompleted == null)) {
                this.DeleteImportDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteImportDeviceOperationCompleted);
            }
            this.InvokeAsync("DeleteImportDevice", new object[] {
                        importDevice}, this.DeleteImportDeviceOperationCompleted, userState);
        }
        
        private void OnDeleteImportDeviceOperationCompleted(object arg) {
            if ((this.DeleteImportDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteImportDeviceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveImportDevice", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveImportDevice(ImportDevice importDevice) {
            object[] results = this.Invoke("SaveImportDevice", new object[] {
                        importDevice});
            return ((long)(results[0]));
        }
        
        public void SaveImportDeviceAsync(ImportDevice importDevice) {
            this.SaveImportDeviceAsync(importDevice, null);
        }
        
        public void SaveImportDeviceAsync(ImportDevice importDevice, object userState) {
            if ((this.SaveImportDeviceOperationCompleted == null)) {
                this.SaveImportDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveImportDeviceOperationCompleted);
            }
            this.InvokeAsync("SaveImportDevice", new object[] {
                        importDevice}, this.SaveImportDeviceOperationCompleted, userState);
        }
        
        private void OnSaveImportDeviceOperationCompleted(object arg) {
            if ((this.SaveImportDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveImportDeviceCompleted(this, new SaveImportDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllImportDevices", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<long, ImportDevice> GetAllImportDevices() {
            object[] results = this.Invoke("GetAllImportDevices", new object[0]);
            return ((DictionaryWrapper<long, ImportDevice>)(results[0]));
        }
        
        public void GetAllImportDevicesAsync() {
            this.GetAllImportDevicesAsync(null);
        }
        
        public void GetAllImportDevicesAsync(object userState) {
            if ((this.GetAllImportDevicesOperationCompleted == null)) {
                this.GetAllImportDevicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllImportDevicesOperationCompleted);
            }
            this.InvokeAsync("GetAllImportDevices", new object[0], this.GetAllImportDevicesOperationCompleted, userState);
        }
        
        private void OnGetAllImportDevicesOperationCompleted(object arg) {
            if ((this.GetAllImportDevicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllImportDevicesCompleted(this, new GetAllImportDevicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FilterAllEntries", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet FilterAllEntries(PatientRecordEntryRequest r) {
            object[] results = this.Invoke("FilterAllEntries", new object[] {
                        r});
            return ((DataSet)(results[0]));
        }
        
        public void FilterAllEntriesAsync(PatientRecordEntryRequest r) {
            this.FilterAllEntriesAsync(r, null);
        }
        
        public void FilterAllEntriesAsync(PatientRecordEntryRequest r, object userState) {
            if ((this.FilterAllEntriesOperationCompleted == null)) {
                this.FilterAllEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFilterAllEntriesOperationCompleted);
            }
            this.InvokeAsync("FilterAllEntries", new object[] {
                        r}, this.FilterAllEntriesOperationCompleted, userState);
        }
        
        private void OnFilterAllEntriesOperationCompleted(object arg) {
            if ((this.FilterAllEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FilterAllEntriesCompleted(this, new FilterAllEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
