namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MedicamentPrescriptionBinding", Namespace="http://dorrezo.de/p4m")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetPrescriptionRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MedicamentPrescriptionResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreatePrescriptionRequest))]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class MedicamentPrescriptionServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IMedicamentPrescriptionService, System.IDisposable {
        public MedicamentPrescriptionServiceProxy() {
            base.ServiceName = "Medication.Prescription";
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateFormularPrescription", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CreateFormularPrescriptionResponse CreateFormularPrescription(CreateFormularPrescriptionRequest request) {
            object[] results = this.Invoke("CreateFormularPrescription", new object[] {
                        request});
            return ((CreateFormularPrescriptionResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFormularPrescription", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFormularPrescriptionResponse GetFormularPrescription(GetFormularPrescriptionRequest request) {
            object[] results = this.Invoke("GetFormularPrescription", new object[] {
                        request});
            return ((GetFormularPrescriptionResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckReferenceKeysContainsPrescriptionData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CheckReferenceKeysContainsPrescriptionDataResponse CheckReferenceKeysContainsPrescriptionData(CheckReferenceKeysContainsPrescriptionDataRequest request) {
            object[] results = this.Invoke("CheckReferenceKeysContainsPrescriptionData", new object[] {
                        request});
            return ((CheckReferenceKeysContainsPrescriptionDataResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFormularPrescriptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFormularPrescriptionsResponse GetFormularPrescriptions(GetFormularPrescriptionsRequest request) {
            object[] results = this.Invoke("GetFormularPrescriptions", new object[] {
                        request});
            return ((GetFormularPrescriptionsResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckPatientHasPrescriptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CheckPatientHasPrescriptionsResponse CheckPatientHasPrescriptions(CheckPatientHasPrescriptionsRequest request) {
            object[] results = this.Invoke("CheckPatientHasPrescriptions", new object[] {
                        request});
            return ((CheckPatientHasPrescriptionsResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetPrescriptionStatus", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SetPrescriptionStatusResponse SetPrescriptionStatus(SetPrescriptionStatusRequest request) {
            object[] results = this.Invoke("SetPrescriptionStatus", new object[] {
                        request});
            return ((SetPrescriptionStatusResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreatePrescription", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFormularPrescriptionResponse CreatePrescription(CreateReceiptPrescriptionRequest request) {
            object[] results = this.Invoke("CreatePrescription", new object[] {
                        request});
            return ((GetFormularPrescriptionResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdatePrescription", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdatePrescriptionResponse UpdatePrescription(UpdatePrescriptionRequest request) {
            object[] results = this.Invoke("UpdatePrescription", new object[] {
                        request});
            return ((UpdatePrescriptionResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPrescriptionById", RequestElementName="GetPrescriptionById", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="GetPrescriptionByIdResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPrescriptionByIdResult")]
        public GetFormularPrescriptionResponse GetPrescription(GetPrescriptionByIdRequest request) {
            object[] results = this.Invoke("GetPrescription", new object[] {
                        request});
            return ((GetFormularPrescriptionResponse)(results[0]));
        }
        [System.Web.Services.WebMethodAttribute(MessageName="GetPrescription1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPrescriptionBy", RequestElementName="GetPrescriptionBy", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="GetPrescriptionByResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPrescriptionByResult")]
        public GetFormularPrescriptionResponse GetPrescription(GetFormularPrescriptionRequest request) {
            object[] results = this.Invoke("GetPrescription1", new object[] {
                        request});
            return ((GetFormularPrescriptionResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePrescriptionById", RequestElementName="DeletePrescriptionById", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="DeletePrescriptionByIdResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("DeletePrescriptionByIdResult")]
        public DeletePrescriptionResponse DeletePrescription(DeletePrescriptionByIdRequest request) {
            object[] results = this.Invoke("DeletePrescription", new object[] {
                        request});
            return ((DeletePrescriptionResponse)(results[0]));
        }
        [System.Web.Services.WebMethodAttribute(MessageName="DeletePrescription1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePrescription", RequestElementName="DeletePrescription", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="DeletePrescriptionResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("DeletePrescriptionResult")]
        public DeletePrescriptionResponse DeletePrescription(DeletePrescriptionRequest request) {
            object[] results = this.Invoke("DeletePrescription1", new object[] {
                        request});
            return ((DeletePrescriptionResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreatePrescriptionMetaDataShort", RequestElementName="CreatePrescriptionMetaDataShort", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="CreatePrescriptionMetaDataShortResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreatePrescriptionMetaDataShortResult")]
        public CreatePrescriptionMetaDataResponse CreatePrescriptionMetaData(CreatePrescriptionMetaDataRequest request) {
            object[] results = this.Invoke("CreatePrescriptionMetaData", new object[] {
                        request});
            return ((CreatePrescriptionMetaDataResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PrescriptionImport", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrescriptionImportResponse PrescriptionImport(PrescriptionImportRequest request) {
            object[] results = this.Invoke("PrescriptionImport", new object[] {
                        request});
            return ((PrescriptionImportResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetOptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetPrescriptionOptionsResponse GetOptions(GetPrescriptionOptionsRequest request) {
            object[] results = this.Invoke("GetOptions", new object[] {
                        request});
            return ((GetPrescriptionOptionsResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveOptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveOptionsResponse SaveOptions(SaveOptionsRequest request) {
            object[] results = this.Invoke("SaveOptions", new object[] {
                        request});
            return ((SaveOptionsResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPrescriptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFormularPrescriptionsResponse GetPrescriptions(GetFormularPrescriptionsRequest request) {
            object[] results = this.Invoke("GetPrescriptions", new object[] {
                        request});
            return ((GetFormularPrescriptionsResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPrescriptionsByPatientID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFormularPrescriptionsResponse GetPrescriptionsByPatientID(GetPrescriptionsByPatientIDRequest request) {
            object[] results = this.Invoke("GetPrescriptionsByPatientID", new object[] {
                        request});
            return ((GetFormularPrescriptionsResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPrescriptionByReferenceKey", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFormularPrescriptionResponse GetPrescriptionByReferenceKey(GetPrescriptionByReferenceKeyRequest request) {
            object[] results = this.Invoke("GetPrescriptionByReferenceKey", new object[] {
                        request});
            return ((GetFormularPrescriptionResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetTakingPlanPrescriptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetTakingPlanPrescriptionsResponse GetTakingPlanPrescriptions(GetTakingPlanPrescriptionsRequest request) {
            object[] results = this.Invoke("GetTakingPlanPrescriptions", new object[] {
                        request});
            return ((GetTakingPlanPrescriptionsResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveTakingPlanPrescription", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveTakingPlanPrescriptionResponse SaveTakingPlanPrescription(SaveTakingPlanPrescriptionRequest request) {
            object[] results = this.Invoke("SaveTakingPlanPrescription", new object[] {
                        request});
            return ((SaveTakingPlanPrescriptionResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetNotAccountedFormularPrescriptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFormularPrescriptionsResponse GetNotAccountedFormularPrescriptions(long costCenterId, string careProvider, long patientId, string contracts, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate) {
            object[] results = this.Invoke("GetNotAccountedFormularPrescriptions", new object[] {
                        costCenterId,
                        careProvider,
                        patientId,
                        contracts,
                        startDate,
                        endDate});
            return ((GetFormularPrescriptionsResponse)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetMedicationsToHide", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetMedicationsToHide(long patientId) {
            object[] results = this.Invoke("GetMedicationsToHide", new object[] {
                        patientId});
            return ((string[])(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/HidePrescriptionData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void HidePrescriptionData(HidePrescriptionDataRequest req) {
            this.Invoke("HidePrescriptionData", new object[] {
                        req});
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RemoveMedicationToHide", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveMedicationToHide(long patientId, string pcn) {
            this.Invoke("RemoveMedicationToHide", new object[] {
                        patientId,
                        pcn});
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPackagePZNByPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetPackagePZNByPatient(long costCenterId, long patientId, int recipeType) {
            object[] results = this.Invoke("GetPackagePZNByPatient", new object[] {
                        costCenterId,
                        patientId,
                        recipeType});
            return ((string[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPresciptionInfoByPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Prescription[] GetPresciptionInfoByPatient(long costCenterId, long patientId, int recipeType) {
            object[] results = this.Invoke("GetPresciptionInfoByPatient", new object[] {
                        costCenterId,
                        patientId,
                        recipeType});
            return ((Prescription[])(results[0]));
        }        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetMostRecentMEPByPrescriptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetMostRecentMEPByPrescriptions(long PatientID) {
            object[] results = this.Invoke("GetMostRecentMEPByPrescriptions", new object[] {
                        PatientID});
            return ((long)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetMostRecentBMPIdByPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetMostRecentBMPIdByPatient(long PatientID) {
            object[] results = this.Invoke("GetMostRecentBMPIdByPatient", new object[] {
                        PatientID});
            return ((long)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetBMPCarrierById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBMPCarrierById(long BMPID) {
            object[] results = this.Invoke("GetBMPCarrierById", new object[] {
                        BMPID});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFullBMPByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan GetFullBMPByID(long BMPId) {
            object[] results = this.Invoke("GetFullBMPByID", new object[] {
                        BMPId});
            return ((Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveBMP", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveBMP(long BMPID, long PatientID, System.DateTime LastTimeStamp, string BmpFullCarrierXml, bool deleted, System.Nullable<System.DateTime> wasPrinted) {
            object[] results = this.Invoke("SaveBMP", new object[] {
                        BMPID,
                        PatientID,
                        LastTimeStamp,
                        BmpFullCarrierXml,
                        deleted,
                        wasPrinted});
            return ((long)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteBMP", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteBMP(long BMPID, bool logicallyOnly) {
            this.Invoke("DeleteBMP", new object[] {
                        BMPID,
                        logicallyOnly});
        }
    }
}
