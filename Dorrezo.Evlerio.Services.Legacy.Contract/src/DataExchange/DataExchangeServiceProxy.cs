namespace Dorrezo.Evlerio.Services.Legacy.Contract.DataExchange {
    using System.Diagnostics;
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using Dorrezo.Common.Collections;
    using Dorrezo.Evlerio.Client;
    using System.Xml.Schema;
    using Dorrezo.Evlerio.DataExchange;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.Diagnoses;
    using Dorrezo.Evlerio.DataExchange.Xdt.Adt;
    using Dorrezo.Evlerio.Beo;
using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DataExchangeServiceBinding", Namespace="http://vendor.example/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class DataExchangeServiceProxy : WebServiceAccessBase, IDataExchangeService {
        
        private System.Threading.SendOrPostCallback GetPatientFromAdtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientFromBdtOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertPatientDataFromBdtOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertDiagnosesDataFromBdtOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTreatmentPackageOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUeberweisungDataFromPdfOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertRezeptDataFromPdfOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertKHEinweisungDataFromPdfOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataExchangeImportRecordByHashValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataExchangeImportRecordByReferenceObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveDataExchangeImportRecordOperationCompleted;
        
        public DataExchangeServiceProxy() {
            this.ServiceName = "DataExchange";
        }
        
        public event GetPatientFromAdtCompletedEventHandler GetPatientFromAdtCompleted;
        
        public event GetPatientFromBdtCompletedEventHandler GetPatientFromBdtCompleted;
        
        public event InsertPatientDataFromBdtCompletedEventHandler InsertPatientDataFromBdtCompleted;
        
        public event InsertDiagnosesDataFromBdtCompletedEventHandler InsertDiagnosesDataFromBdtCompleted;
        
        public event InsertTreatmentPackageCompletedEventHandler InsertTreatmentPackageCompleted;
        
        public event InsertUeberweisungDataFromPdfCompletedEventHandler InsertUeberweisungDataFromPdfCompleted;
        
        public event InsertRezeptDataFromPdfCompletedEventHandler InsertRezeptDataFromPdfCompleted;
        
        public event InsertKHEinweisungDataFromPdfCompletedEventHandler InsertKHEinweisungDataFromPdfCompleted;
        
        public event GetDataExchangeImportRecordByHashValueCompletedEventHandler GetDataExchangeImportRecordByHashValueCompleted;
        
        public event GetDataExchangeImportRecordByReferenceObjectCompletedEventHandler GetDataExchangeImportRecordByReferenceObjectCompleted;
        
        public event SaveDataExchangeImportRecordCompletedEventHandler SaveDataExchangeImportRecordCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/p4m/GetPatientFromAdt", RequestNamespace="http://vendor.example/p4m", ResponseNamespace="http://vendor.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AdtImportInformation GetPatientFromAdt(StructuredDataCollection data, long careProviderId, long costCenterId, AdtImportInformation importPatientInformation) {
            object[] results = this.Invoke("GetPatientFromAdt", new object[] {
                        data,
                        careProviderId,
                        costCenterId,
                        importPatientInformation});
            return ((AdtImportInformation)(results[0]));
        }
        
        public void GetPatientFromAdtAsync(StructuredDataCollection data, long careProviderId, long costCenterId, AdtImportInformation importPatientInformation) {
            this.GetPatientFromAdtAsync(data, careProviderId, costCenterId, importPatientInformation, null);
        }
        
        public void GetPatientFromAdtAsync(StructuredDataCollection data, long careProviderId, long costCenterId, AdtImportInformation importPatientInformation, object userState) {
            if ((this.GetPatientFromAdtOperationCompleted == null)) {
                this.GetPatientFromAdtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientFromAdtOperationCompleted);
            }
            this.InvokeAsync("GetPatientFromAdt", new object[] {
                        data,
                        careProviderId,
                        costCenterId,
                        importPatientInformation}, this.GetPatientFromAdtOperationCompleted, userState);
        }
        
        private void OnGetPatientFromAdtOperationCompleted(object arg) {
            if ((this.GetPatientFromAdtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientFromAdtCompleted(this, new GetPatientFromAdtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/p4m/GetPatientFromBdt", RequestNamespace="http://vendor.example/p4m", ResponseNamespace="http://vendor.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetPatientFromBdt(StructuredDataCollection data, DictionaryWrapper<long, long> oldNewPatientIdMap,out DictionaryWrapper<long, string> missingFileData,out Patient unmappedPatient,out long[] mappedIds
        ) {
            object[] results = this.Invoke("GetPatientFromBdt", new object[] {
                        data,
                        oldNewPatientIdMap});
            missingFileData = ((DictionaryWrapper<long, string>)(results[1]));
            unmappedPatient = ((Patient)(results[2]));
            mappedIds = ((long[])(results[3]));
            return ((bool)(results[0]));
        }
        
        public void GetPatientFromBdtAsync(StructuredDataCollection data, DictionaryWrapper<long, long> oldNewPatientIdMap) {
            this.GetPatientFromBdtAsync(data, oldNewPatientIdMap, null);
        }
        
        public void GetPatientFromBdtAsync(StructuredDataCollection data, DictionaryWrapper<long, long> oldNewPatientIdMap, object userState) {
            if ((this.GetPatientFromBdtOperationCompleted == null)) {
                this.GetPatientFromBdtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientFromBdtOperationCompleted);
            }
            this.InvokeAsync("GetPatientFromBdt", new object[] {
                        data,
                        oldNewPatientIdMap}, this.GetPatientFromBdtOperationCompleted, userState);
        }
        
        private void OnGetPatientFromBdtOperationCompleted(object arg) {
            if ((this.GetPatientFromBdtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientFromBdtCompleted(this, new GetPatientFromBdtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/p4m/InsertPatientDataFromBdt", RequestNamespace="http://vendor.example/p4m", ResponseNamespace="http://vendor.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertPatientDataFromBdt(StructuredDataCollection data, long patientId,out DictionaryWrapper<long, string> missingFileData,out long[] mappedIds
        ) {
            object[] results = this.Invoke("InsertPatientDataFromBdt", new object[] {
                        data,
                        patientId});
            missingFileData = ((DictionaryWrapper<long, string>)(results[1]));
            mappedIds = ((long[])(results[2]));
            return ((bool)(results[0]));
        }
        
        public void InsertPatientDataFromBdtAsync(StructuredDataCollection data, long patientId) {
            this.InsertPatientDataFromBdtAsync(data, patientId, null);
        }
        
        public void InsertPatientDataFromBdtAsync(StructuredDataCollection data, long patientId, object userState) {
            if ((this.InsertPatientDataFromBdtOperationCompleted == null)) {
                this.InsertPatientDataFromBdtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertPatientDataFromBdtOperationCompleted);
            }
            this.InvokeAsync("InsertPatientDataFromBdt", new object[] {
                        data,
                        patientId}, this.InsertPatientDataFromBdtOperationCompleted, userState);
        }
        
        private void OnInsertPatientDataFromBdtOperationCompleted(object arg) {
            if ((this.InsertPatientDataFromBdtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertPatientDataFromBdtCompleted(this, new InsertPatientDataFromBdtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/p4m/InsertDiagnosesDataFromBdt", RequestNamespace="http://vendor.example/p4m", ResponseNamespace="http://vendor.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertDiagnosesDataFromBdt(StructuredDataCollection data, long careProviderId, long costCenterId) {
            this.Invoke("InsertDiagnosesDataFromBdt", new object[] {
                        data,
                        careProviderId,
                        costCenterId});
        }
        
        public void InsertDiagnosesDataFromBdtAsync(StructuredDataCollection data, long careProviderId, long costCenterId) {
            this.InsertDiagnosesDataFromBdtAsync(data, careProviderId, costCenterId, null);
        }
        
        public void InsertDiagnosesDataFromBdtAsync(StructuredDataCollection data, long careProviderId, long costCenterId, object userState) {
            if ((this.InsertDiagnosesDataFromBdtOperationCompleted == null)) {
                this.InsertDiagnosesDataFromBdtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertDiagnosesDataFromBdtOperationCompleted);
            }
            this.InvokeAsync("InsertDiagnosesDataFromBdt", new object[] {
                        data,
                        careProviderId,
                        costCenterId}, this.InsertDiagnosesDataFromBdtOperationCompleted, userState);
        }
        
        private void OnInsertDiagnosesDataFromBdtOperationCompleted(object arg) {
            if ((this.InsertDiagnosesDataFromBdtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertDiagnosesDataFromBdtCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/p4m/InsertTreatmentPackage", RequestNamespace="http://vendor.example/p4m", ResponseNamespace="http://vendor.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<long, string> InsertTreatmentPackage(StructuredDataCollection data, DictionaryWrapper<long, long> oldNewPatientIdMap, long costCenterId) {
            object[] results = this.Invoke("InsertTreatmentPackage", new object[] {
                        data,
                        oldNewPatientIdMap,
                        costCenterId});
            return ((DictionaryWrapper<long, string>)(results[0]));
        }
        
        public void InsertTreatmentPackageAsync(StructuredDataCollection data, DictionaryWrapper<long, long> oldNewPatientIdMap, long costCenterId) {
            this.InsertTreatmentPackageAsync(data, oldNewPatientIdMap, costCenterId, null);
        }
        
        public void InsertTreatmentPackageAsync(StructuredDataCollection data, DictionaryWrapper<long, long> oldNewPatientIdMap, long costCenterId, object userState) {
            if ((this.InsertTreatmentPackageOperationCompleted == null)) {
                this.InsertTreatmentPackageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTreatmentPackageOperationCompleted);
            }
            this.InvokeAsync("InsertTreatmentPackage", new object[] {
                        data,
                        oldNewPatientIdMap,
                        costCenterId}, this.InsertTreatmentPackageOperationCompleted, userState);
        }
        
        private void OnInsertTreatmentPackageOperationCompleted(object arg) {
            if ((this.InsertTreatmentPackageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertTreatmentPackageCompleted(this, new InsertTreatmentPackageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/p4m/InsertUeberweisungDataFromPdf", RequestNamespace="http://vendor.example/p4m", ResponseNamespace="http://vendor.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertUeberweisungDataFromPdf(bool isCurative, bool isPreventive, bool isBelegaerztlich, bool isAccident, string quarterCount, string quarterYear, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dateOP312, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> isMale, string referralInstitution, bool isRequestedService, bool isKonsiliar, bool isAftertreatment, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dateAU, string[] requests, long patientID, long careProviderID, long costCenterID) {
            object[] results = this.Invoke("InsertUeberweisungDataFromPdf", new object[] {
                        isCurative,
                        isPreventive,
                        isBelegaerztlich,
                        isAccident,
                        quarterCount,
                        quarterYear,
                        dateOP312,
                        isMale,
                        referralInstitution,
                        isRequestedService,
                        isKonsiliar,
                        isAftertreatment,
                        dateAU,
                        requests,
                        patientID,
                        careProviderID,
                        costCenterID});
            return ((bool)(results[0]));
        }
        
        public void InsertUeberweisungDataFromPdfAsync(bool isCurative, bool isPreventive, bool isBelegaerztlich, bool isAccident, string quarterCount, string quarterYear, System.Nullable<System.DateTime> dateOP312, System.Nullable<bool> isMale, string referralInstitution, bool isRequestedService, bool isKonsiliar, bool isAftertreatment, System.Nullable<System.DateTime> dateAU, string[] requests, long patientID, long careProviderID, long costCenterID) {
            this.InsertUeberweisungDataFromPdfAsync(isCurative, isPreventive, isBelegaerztlich, isAccident, quarterCount, quarterYear, dateOP312, isMale, referralInstitution, isRequestedService, isKonsiliar, isAftertreatment, dateAU, requests, patientID, careProviderID, costCenterID, null);
        }
        
        public void InsertUeberweisungDataFromPdfAsync(bool isCurative, bool isPreventive, bool isBelegaerztlich, bool isAccident, string quarterCount, string quarterYear, System.Nullable<System.DateTime> dateOP312, System.Nullable<bool> isMale, string referralInstitution, bool isRequestedService, bool isKonsiliar, bool isAftertreatment, System.Nullable<System.DateTime> dateAU, string[] requests, long patientID, long careProviderID, long costCenterID, object userState) {
            if ((this.InsertUeberweisungDataFromPdfOperationCompleted == null)) {
                this.InsertUeberweisungDataFromPdfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUeberweisungDataFromPdfOperationCompleted);
            }
            this.InvokeAsync("InsertUeberweisungDataFromPdf", new object[] {
                        isCurative,
                        isPreventive,
                        isBelegaerztlich,
                        isAccident,
                        quarterCount,
                        quarterYear,
                        dateOP312,
                        isMale,
                        referralInstitution,
                        isRequestedService,
                        isKonsiliar,
                        isAftertreatment,
                        dateAU,
                        requests,
                        patientID,
                        careProviderID,
                        costCenterID}, this.InsertUeberweisungDataFromPdfOperationCompleted, userState);
        }
        
        private void OnInsertUeberweisungDataFromPdfOperationCompleted(object arg) {
            if ((this.InsertUeberweisungDataFromPdfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertUeberweisungDataFromPdfCompleted(this, new InsertUeberweisungDataFromPdfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/p4m/InsertRezeptDataFromPdf", RequestNamespace="http://vendor.example/p4m", ResponseNamespace="http://vendor.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertRezeptDataFromPdf(string rezeptTemplateName, bool isChargable, bool isNoctu, bool isMisc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> isPrivateOrWorkAccident, bool isBVG, bool isAdditive, bool isSerum, bool isClinicConsumable, bool isReasonRequested, bool[] autIdems, string[] pharmaceuticalCentralNumbers, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dateOfAccident, string employer, long patientID, long careProviderID, long costCenterID) {
            object[] results = this.Invoke("InsertRezeptDataFromPdf", new object[] {
                        rezeptTemplateName,
                        isChargable,
                        isNoctu,
                        isMisc,
                        isPrivateOrWorkAccident,
                        isBVG,
                        isAdditive,
                        isSerum,
                        isClinicConsumable,
                        isReasonRequested,
                        autIdems,
                        pharmaceuticalCentralNumbers,
                        dateOfAccident,
                        employer,
                        patientID,
                        careProviderID,
                        costCenterID});
            return ((bool)(results[0]));
        }
        
        public void InsertRezeptDataFromPdfAsync(string rezeptTemplateName, bool isChargable, bool isNoctu, bool isMisc, System.Nullable<bool> isPrivateOrWorkAccident, bool isBVG, bool isAdditive, bool isSerum, bool isClinicConsumable, bool isReasonRequested, bool[] autIdems, string[] pharmaceuticalCentralNumbers, System.Nullable<System.DateTime> dateOfAccident, string employer, long patientID, long careProviderID, long costCenterID) {
            this.InsertRezeptDataFromPdfAsync(rezeptTemplateName, isChargable, isNoctu, isMisc, isPrivateOrWorkAccident, isBVG, isAdditive, isSerum, isClinicConsumable, isReasonRequested, autIdems, pharmaceuticalCentralNumbers, dateOfAccident, employer, patientID, careProviderID, costCenterID, null);
        }
        
        public void InsertRezeptDataFromPdfAsync(string rezeptTemplateName, bool isChargable, bool isNoctu, bool isMisc, System.Nullable<bool> isPrivateOrWorkAccident, bool isBVG, bool isAdditive, bool isSerum, bool isClinicConsumable, bool isReasonRequested, bool[] autIdems, string[] pharmaceuticalCentralNumbers, System.Nullable<System.DateTime> dateOfAccident, string employer, long patientID, long careProviderID, long costCenterID, object userState) {
            if ((this.InsertRezeptDataFromPdfOperationCompleted == null)) {
                this.InsertRezeptDataFromPdfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertRezeptDataFromPdfOperationCompleted);
            }
            this.InvokeAsync("InsertRezeptDataFromPdf", new object[] {
                        rezeptTemplateName,
                        isChargable,
                        isNoctu,
                        isMisc,
                        isPrivateOrWorkAccident,
                        isBVG,
                        isAdditive,
                        isSerum,
                        isClinicConsumable,
                        isReasonRequested,
                        autIdems,
                        pharmaceuticalCentralNumbers,
                        dateOfAccident,
                        employer,
                        patientID,
                        careProviderID,
                        costCenterID}, this.InsertRezeptDataFromPdfOperationCompleted, userState);
        }
        
        private void OnInsertRezeptDataFromPdfOperationCompleted(object arg) {
            if ((this.InsertRezeptDataFromPdfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertRezeptDataFromPdfCompleted(this, new InsertRezeptDataFromPdfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/p4m/InsertKHEinweisungDataFromPdf", RequestNamespace="http://vendor.example/p4m", ResponseNamespace="http://vendor.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertKHEinweisungDataFromPdf(FormDiagnosis[] diagnoses, string[] findings, string[] measures, string[] advices, string[] statements, string[] hospitals, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> isBelegarztOrNotfall, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> isUnfallOrVersorgungsleiden, long patientID, long careProviderID, long costCenterID) {
            object[] results = this.Invoke("InsertKHEinweisungDataFromPdf", new object[] {
                        diagnoses,
                        findings,
                        measures,
                        advices,
                        statements,
                        hospitals,
                        isBelegarztOrNotfall,
                        isUnfallOrVersorgungsleiden,
                        patientID,
                        careProviderID,
                        costCenterID});
            return ((bool)(results[0]));
        }
        
        public void InsertKHEinweisungDataFromPdfAsync(FormDiagnosis[] diagnoses, string[] findings, string[] measures, string[] advices, string[] statements, string[] hospitals, System.Nullable<bool> isBelegarztOrNotfall, System.Nullable<bool> isUnfallOrVersorgungsleiden, long patientID, long careProviderID, long costCenterID) {
            this.InsertKHEinweisungDataFromPdfAsync(diagnoses, findings, measures, advices, statements, hospitals, isBelegarztOrNotfall, isUnfallOrVersorgungsleiden, patientID, careProviderID, costCenterID, null);
        }
        
        public void InsertKHEinweisungDataFromPdfAsync(FormDiagnosis[] diagnoses, string[] findings, string[] measures, string[] advices, string[] statements, string[] hospitals, System.Nullable<bool> isBelegarztOrNotfall, System.Nullable<bool> isUnfallOrVersorgungsleiden, long patientID, long careProviderID, long costCenterID, object userState) {
            if ((this.InsertKHEinweisungDataFromPdfOperationCompleted == null)) {
                this.InsertKHEinweisungDataFromPdfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertKHEinweisungDataFromPdfOperationCompleted);
            }
            this.InvokeAsync("InsertKHEinweisungDataFromPdf", new object[] {
                        diagnoses,
                        findings,
                        measures,
                        advices,
                        statements,
                        hospitals,
                        isBelegarztOrNotfall,
                        isUnfallOrVersorgungsleiden,
                        patientID,
                        careProviderID,
                        costCenterID}, this.InsertKHEinweisungDataFromPdfOperationCompleted, userState);
        }
        
        private void OnInsertKHEinweisungDataFromPdfOperationCompleted(object arg) {
            if ((this.InsertKHEinweisungDataFromPdfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertKHEinweisungDataFromPdfCompleted(this, new InsertKHEinweisungDataFromPdfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/p4m/GetDataExchangeImportRecordByHashValue", RequestNamespace="http://vendor.example/p4m", ResponseNamespace="http://vendor.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataExchangeImportRecord GetDataExchangeImportRecordByHashValue(string hashValue) {
            object[] results = this.Invoke("GetDataExchangeImportRecordByHashValue", new object[] {
                        hashValue});
            return ((DataExchangeImportRecord)(results[0]));
        }
        
        public void GetDataExchangeImportRecordByHashValueAsync(string hashValue) {
            this.GetDataExchangeImportRecordByHashValueAsync(hashValue, null);
        }
        
        public void GetDataExchangeImportRecordByHashValueAsync(string hashValue, object userState) {
            if ((this.GetDataExchangeImportRecordByHashValueOperationCompleted == null)) {
                this.GetDataExchangeImportRecordByHashValueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataExchangeImportRecordByHashValueOperationCompleted);
            }
            this.InvokeAsync("GetDataExchangeImportRecordByHashValue", new object[] {
                        hashValue}, this.GetDataExchangeImportRecordByHashValueOperationCompleted, userState);
        }
        
        private void OnGetDataExchangeImportRecordByHashValueOperationCompleted(object arg) {
            if ((this.GetDataExchangeImportRecordByHashValueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataExchangeImportRecordByHashValueCompleted(this, new GetDataExchangeImportRecordByHashValueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/p4m/GetDataExchangeImportRecordByReferenceObject", RequestNamespace="http://vendor.example/p4m", ResponseNamespace="http://vendor.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataExchangeImportRecord[] GetDataExchangeImportRecordByReferenceObject(long referenceObject, DataExchangeImportType importType) {
            object[] results = this.Invoke("GetDataExchangeImportRecordByReferenceObject", new object[] {
                        referenceObject,
                        importType});
            return ((DataExchangeImportRecord[])(results[0]));
        }
        
        public void GetDataExchangeImportRecordByReferenceObjectAsync(long referenceObject, DataExchangeImportType importType) {
            this.GetDataExchangeImportRecordByReferenceObjectAsync(referenceObject, importType, null);
        }
        
        public void GetDataExchangeImportRecordByReferenceObjectAsync(long referenceObject, DataExchangeImportType importType, object userState) {
            if ((this.GetDataExchangeImportRecordByReferenceObjectOperationCompleted == null)) {
                this.GetDataExchangeImportRecordByReferenceObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataExchangeImportRecordByReferenceObjectOperationCompleted);
            }
            this.InvokeAsync("GetDataExchangeImportRecordByReferenceObject", new object[] {
                        referenceObject,
                        importType}, this.GetDataExchangeImportRecordByReferenceObjectOperationCompleted, userState);
        }
        
        private void OnGetDataExchangeImportRecordByReferenceObjectOperationCompleted(object arg) {
            if ((this.GetDataExchangeImportRecordByReferenceObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataExchangeImportRecordByReferenceObjectCompleted(this, new GetDataExchangeImportRecordByReferenceObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/p4m/SaveDataExchangeImportRecord", RequestNamespace="http://vendor.example/p4m", ResponseNamespace="http://vendor.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveDataExchangeImportRecord(DataExchangeImportRecord importRecord) {
            this.Invoke("SaveDataExchangeImportRecord", new object[] {
                        importRecord});
        }
        
        public void SaveDataExchangeImportRecordAsync(DataExchangeImportRecord importRecord) {
            this.SaveDataExchangeImportRecordAsync(importRecord, null);
        }
        
        public void SaveDataExchangeImportRecordAsync(DataExchangeImportRecord importRecord, object userState) {
            if ((this.SaveDataExchangeImportRecordOperationCompleted == null)) {
                this.SaveDataExchangeImportRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDataExchangeImportRecordOperationCompleted);
            }
            this.InvokeAsync("SaveDataExchangeImportRecord", new object[] {
                        importRecord}, this.SaveDataExchangeImportRecordOperationCompleted, userState);
        }
        
        private void OnSaveDataExchangeImportRecordOperationCompleted(object arg) {
            if ((this.SaveDataExchangeImportRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveDataExchangeImportRecordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
