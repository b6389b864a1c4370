namespace Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ContractManagementServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class ContractManagementServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IContractManagementService {
        
        public ContractManagementServiceProxy() {
            this.ServiceName = "ContractManagementService";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllCareProviderDocuments", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.CareProviderDocument[] GetAllCareProviderDocuments(long careProviderId, string identifyingContractName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> careProviderParticipationID) {
            object[] results = this.Invoke("GetAllCareProviderDocuments", new object[] {
                        careProviderId,
                        identifyingContractName,
                        careProviderParticipationID});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.CareProviderDocument[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientParticipationsActiveAtSpecificTime", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation[] GetPatientParticipationsActiveAtSpecificTime(long patientId, long costCenterId, System.DateTime participationDate) {
            object[] results = this.Invoke("GetPatientParticipationsActiveAtSpecificTime", new object[] {
                        patientId,
                        costCenterId,
                        participationDate});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllPatientParticipations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation[] GetAllPatientParticipations([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> patientId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> careProviderParticipationID, long costCenterId) {
            object[] results = this.Invoke("GetAllPatientParticipations", new object[] {
                        patientId,
                        careProviderParticipationID,
                        costCenterId});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ExistPatientParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExistPatientParticipation([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> patientId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> careProviderParticipationID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> costCenterId) {
            object[] results = this.Invoke("ExistPatientParticipation", new object[] {
                        patientId,
                        careProviderParticipationID,
                        costCenterId});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckPatientParticipationExistance", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckPatientParticipationExistance(long careProviderParticipationId) {
            object[] results = this.Invoke("CheckPatientParticipationExistance", new object[] {
                        careProviderParticipationId});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteCareProviderDocuments", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteCareProviderDocuments(long careProviderParticipationID) {
            this.Invoke("DeleteCareProviderDocuments", new object[] {
                        careProviderParticipationID});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateCareProviderParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateCareProviderParticipation(Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation participation) {
            object[] results = this.Invoke("CreateCareProviderParticipation", new object[] {
                        participation});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateCareProviderParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateCareProviderParticipation(Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation participation) {
            this.Invoke("UpdateCareProviderParticipation", new object[] {
                        participation});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreatePatientParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreatePatientParticipation(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation participation) {
            object[] results = this.Invoke("CreatePatientParticipation", new object[] {
                        participation});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdatePatientParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePatientParticipation(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation participation) {
            this.Invoke("UpdatePatientParticipation", new object[] {
                        participation});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation GetPatientParticipation(long patientParticipationId) {
            object[] results = this.Invoke("GetPatientParticipation", new object[] {
                        patientParticipationId});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePatientParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeletePatientParticipation(long patientParticipationId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> deleteDate) {
            this.Invoke("DeletePatientParticipation", new object[] {
                        patientParticipationId,
                        deleteDate});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ActivatePatientParticipations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ActivatePatientParticipations(long[] patientParticipationIds, System.DateTime participationFrom) {
            this.Invoke("ActivatePatientParticipations", new object[] {
                        patientParticipationIds,
                        participationFrom});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeclinePatientParticipations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeclinePatientParticipations(long[] patientParticipationIds, System.DateTime declineDate) {
            this.Invoke("DeclinePatientParticipations", new object[] {
                        patientParticipationIds,
                        declineDate});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateCareProviderDocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateCareProviderDocument(Dorrezo.Evlerio.Beo.ContractManagement.CareProviderDocument document) {
            this.Invoke("CreateCareProviderDocument", new object[] {
                        document});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateCareProviderDocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateCareProviderDocument(Dorrezo.Evlerio.Beo.ContractManagement.CareProviderDocument careProviderDocument) {
            this.Invoke("UpdateCareProviderDocument", new object[] {
                        careProviderDocument});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateS3CCareProviderParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateS3CCareProviderParticipation(Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation participation) {
            object[] results = this.Invoke("CreateS3CCareProviderParticipation", new object[] {
                        participation});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateS3CCareProviderParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateS3CCareProviderParticipation(Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation participation) {
            this.Invoke("UpdateS3CCareProviderParticipation", new object[] {
                        participation});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateS3CPatientParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateS3CPatientParticipation(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation participation) {
            object[] results = this.Invoke("CreateS3CPatientParticipation", new object[] {
                        participation});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateS3CPatientParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateS3CPatientParticipation(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation participation) {
            this.Invoke("UpdateS3CPatientParticipation", new object[] {
                        participation});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteS3CPatientParticipation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteS3CPatientParticipation(long patientParticipationId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> deleteDate) {
            this.Invoke("DeleteS3CPatientParticipation", new object[] {
                        patientParticipationId,
                        deleteDate});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ActivateS3CPatientParticipations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ActivateS3CPatientParticipations(long[] patientParticipationIds, System.DateTime participationFrom) {
            this.Invoke("ActivateS3CPatientParticipations", new object[] {
                        patientParticipationIds,
                        participationFrom});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeclineS3CPatientParticipations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeclineS3CPatientParticipations(long[] patientParticipationIds, System.DateTime declineDate) {
            this.Invoke("DeclineS3CPatientParticipations", new object[] {
                        patientParticipationIds,
                        declineDate});
        }
    }
}
