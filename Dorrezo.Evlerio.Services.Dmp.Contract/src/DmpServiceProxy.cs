namespace Dorrezo.Evlerio.Services.Dmp.Contract {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DmpServiceSoap", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class DmpServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IDmpService {
        
        private System.Threading.SendOrPostCallback ExportDmpsOperationCompleted;

        public event ExportDmpsCompletedEventHandler ExportDmpsCompleted;

        /// <remarks/>
        public DmpServiceProxy() {
            this.ServiceName = "DmpService";
        }
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDmpContracts", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DmpContract[] GetDmpContracts() {
            object[] results = this.Invoke("GetDmpContracts", new object[0]);
            return (DmpContract[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDmpContract", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DmpContract GetDmpContract(string identifyingName, System.DateTime revisionDate) {
            object[] results = this.Invoke("GetDmpContract", new object[] {
                        identifyingName,
                        revisionDate});
            return (DmpContract)results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDatenannahmestellen", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DmpDatenannahmestelle[] GetDatenannahmestellen(System.DateTime date, int kvBereich, int kbvIdDmp, int kostentraegerGruppe) {
            object[] results = this.Invoke("GetDatenannahmestellen", new object[] {
                        date,
                        kvBereich,
                        kbvIdDmp,
                        kostentraegerGruppe});
            return (DmpDatenannahmestelle[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SearchDatenannahmestelle", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DmpDatenannahmestelle[] SearchDatenannahmestelle(System.DateTime date, string searchWord, int mode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> kvarea, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> dmpKbvIdentifier, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ktgroup) {
            object[] results = this.Invoke("SearchDatenannahmestelle", new object[] {
                        date,
                        searchWord,
                        mode,
                        kvarea,
                        dmpKbvIdentifier,
                        ktgroup});
            return (DmpDatenannahmestelle[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateDatenannahmestelle", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid UpdateDatenannahmestelle(DmpDatenannahmestelle da, string kvDmpKtXml, System.DateTime createdDate) {
            object[] results = this.Invoke("UpdateDatenannahmestelle", new object[] {
                        da,
                        kvDmpKtXml,
                        createdDate});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDatenannahmestelleById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DmpDatenannahmestelle GetDatenannahmestelleById(System.Guid id, System.Nullable<System.DateTime> date) {
            object[] results = this.Invoke("GetDatenannahmestelleById", new object[] {
                        id,
                        date});
            return (DmpDatenannahmestelle)results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteDatenannahmestelle", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteDatenannahmestelle(System.Guid id) {
            this.Invoke("DeleteDatenannahmestelle", new object[] {
                        id});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDaSummary", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Dmp.Contract.Dto.DmpDaSummaryResult[] GetDaSummary(System.Guid datenstelleGuid, System.DateTime date) {
            object[] results = this.Invoke("GetDaSummary", new object[] {
                        datenstelleGuid,
                        date});
            return (Dorrezo.Evlerio.Services.Dmp.Contract.Dto.DmpDaSummaryResult[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDmpKvGeltungsbereiche", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Dmp.Contract.Dto.DmpKvArea[] GetDmpKvGeltungsbereiche() {
            object[] results = this.Invoke("GetDmpKvGeltungsbereiche", new object[0]);
            return (Dorrezo.Evlerio.Services.Dmp.Contract.Dto.DmpKvArea[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDmpKtGroups", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Dmp.Contract.Dto.DmpKtGroup[] GetDmpKtGroups() {
            object[] results = this.Invoke("GetDmpKtGroups", new object[0]);
            return (Dorrezo.Evlerio.Services.Dmp.Contract.Dto.DmpKtGroup[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckUniqueTempOrgIK", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckUniqueTempOrgIK(string organisationIK, System.Guid datenstelleGuid) {
            object[] results = this.Invoke("CheckUniqueTempOrgIK", new object[] {
                        organisationIK,
                        datenstelleGuid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetHksDocumentation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HksDocumentation GetHksDocumentation(long hksDocumentationId, DmpQueryContext queryContext) {
            object[] results = this.Invoke("GetHksDocumentation", new object[] {
                        hksDocumentationId,
                        queryContext});
            return (HksDocumentation)results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDmpDocumentation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DmpDocumentation GetDmpDocumentation(long dmpDocumentationId, DmpQueryContext queryContext) {
            object[] results = this.Invoke("GetDmpDocumentation", new object[] {
                        dmpDocumentationId,
                        queryContext});
            return (DmpDocumentation)results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FillDmpDocumentationDiabetesWithOldValues", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FillDmpDocumentationDiabetesWithOldValues(DmpDocumentation generalData, DmpDocumentationDiabetes oldDmpDocumentation, ref DmpDocumentationDiabetes newDmpDocumentation) {
            object[] results = this.Invoke("FillDmpDocumentationDiabetesWithOldValues", new object[] {
                        generalData,
                        oldDmpDocumentation,
                        newDmpDocumentation});
            newDmpDocumentation = ((DmpDocumentationDiabetes)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FillDmpDocumentationKhkWithOldValues", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FillDmpDocumentationKhkWithOldValues(DmpDocumentation generalData, DmpDocumentationKhk oldDmpDocumentation, ref DmpDocumentationKhk newDmpDocumentation) {
            object[] results = this.Invoke("FillDmpDocumentationKhkWithOldValues", new object[] {
                        generalData,
                        oldDmpDocumentation,
                        newDmpDocumentation});
            newDmpDocumentation = ((DmpDocumentationKhk)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FillDmpDocumentationOstWithOldValues", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FillDmpDocumentationOstWithOldValues(DmpDocumentation generalData, DmpDocumentationOsteoporose oldDmpDocumentation, ref DmpDocumentationOsteoporose newDmpDocumentation) {
            object[] results = this.Invoke("FillDmpDocumentationOstWithOldValues", new object[] {
                        generalData,
                        oldDmpDocumentation,
                        newDmpDocumentation});
            newDmpDocumentation = ((DmpDocumentationOsteoporose)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FillDmpDocumentationAsthmaWithOldValues", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FillDmpDocumentationAsthmaWithOldValues(DmpDocumentation generalData, DmpDocumentationAsthma oldDmpDocumentation, ref DmpDocumentationAsthma newDmpDocumentation) {
            object[] results = this.Invoke("FillDmpDocumentationAsthmaWithOldValues", new object[] {
                        generalData,
                        oldDmpDocumentation,
                        newDmpDocumentation});
            newDmpDocumentation = ((DmpDocumentationAsthma)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FillDmpDocumentationCopdWithOldValues", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FillDmpDocumentationCopdWithOldValues(DmpDocumentation generalData, DmpDocumentationCopd oldDmpDocumentation, ref DmpDocumentationCopd newDmpDocumentation) {
            object[] results = this.Invoke("FillDmpDocumentationCopdWithOldValues", new object[] {
                        generalData,
                        oldDmpDocumentation,
                        newDmpDocumentation});
            newDmpDocumentation = ((DmpDocumentationCopd)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDateFromOldesDpmdocumentation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetDateFromOldesDpmdocumentation(long costCenterID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> careproviderId) {
            object[] results = this.Invoke("GetDateFromOldesDpmdocumentation", new object[] {
                        costCenterID,
                        careproviderId});
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateDmpDocumentation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DmpDocumentation CreateDmpDocumentation(DmpDocumentation dmpDocumentation, DmpQueryContext creationContext) {
            object[] results = this.Invoke("CreateDmpDocumentation", new object[] {
                        dmpDocumentation,
                        creationContext});
            return (DmpDocumentation)results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateDmpDocumentation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDmpDocumentation(DmpDocumentation dmpDocumentation) {
            this.Invoke("UpdateDmpDocumentation", new object[] {
                        dmpDocumentation});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveDmpDocumentation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DmpDocumentation SaveDmpDocumentation(DmpDocumentation dmpDocumentation, DmpQueryContext creationContext) {
            object[] results = this.Invoke("SaveDmpDocumentation", new object[] {
                        dmpDocumentation,
                        creationContext});
            return (DmpDocumentation)results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPossibleDocumentations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DmpDocumentationSelection[] GetPossibleDocumentations(long careProviderId, long patientId, long costCenterId, string lanr) {
            object[] results = this.Invoke("GetPossibleDocumentations", new object[] {
                        careProviderId,
                        patientId,
                        costCenterId,
                        lanr});
            return (DmpDocumentationSelection[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/HksGetPossibleDocumentations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HksDocumentationSelection[] HksGetPossibleDocumentations(long careProviderId, long patientId, long costCenterId, string lanr) {
            object[] results = this.Invoke("HksGetPossibleDocumentations", new object[] {
                        careProviderId,
                        patientId,
                        costCenterId,
                        lanr});
            return (HksDocumentationSelection[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/AreFirstDocumentationPresent", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Dmp.Contract.Dmp.FirstDocumentationPresent[] AreFirstDocumentationPresent(long patientId) {
            object[] results = this.Invoke("AreFirstDocumentationPresent", new object[] {
                        patientId});
            return (Dorrezo.Evlerio.Services.Dmp.Contract.Dmp.FirstDocumentationPresent[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/HksAreFirstDocumentationPresent", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Dmp.Contract.Dmp.FirstDocumentationPresent[] HksAreFirstDocumentationPresent(long patientId) {
            object[] results = this.Invoke("HksAreFirstDocumentationPresent", new object[] {
                        patientId});
            return (Dorrezo.Evlerio.Services.Dmp.Contract.Dmp.FirstDocumentationPresent[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDmpDocumentationsByPatientId", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DmpDocumentation[] GetDmpDocumentationsByPatientId(long patientId) {
            object[] results = this.Invoke("GetDmpDocumentationsByPatientId", new object[] {
                        patientId});
            return (DmpDocumentation[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DmpDocumentationExists", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DmpDocumentationExists(long careProviderId, string identifyingName) {
            object[] results = this.Invoke("DmpDocumentationExists", new object[] {
                        careProviderId,
                        identifyingName});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DmpPatientDocumentationExists", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DmpPatientDocumentationExists(string identifyingName, DmpDocumentationProgressionType progressionType, long patientId, bool exportedOnly, out int documentationCount) {
            object[] results = this.Invoke("DmpPatientDocumentationExists", new object[] {
                        identifyingName,
                        progressionType,
                        patientId,
                        exportedOnly});
            documentationCount = ((int)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetOldestDmpDocumentDateByCostcenter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> GetOldestDmpDocumentDateByCostcenter(long costCenterId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> careProviderId) {
            object[] results = this.Invoke("GetOldestDmpDocumentDateByCostcenter", new object[] {
                        costCenterId,
                        careProviderId});
            return ((System.Nullable<System.DateTime>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DmpCareProviderParticipationExists", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DmpCareProviderParticipationExists([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> costCenterId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> careProviderId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> date, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string docType) {
            object[] results = this.Invoke("DmpCareProviderParticipationExists", new object[] {
                        costCenterId,
                        careProviderId,
                        date,
                        docType});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteDmpDocumentation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteDmpDocumentation(long dmpDocumentationID) {
            object[] results = this.Invoke("DeleteDmpDocumentation", new object[] {
                        dmpDocumentationID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FallnummerUsedByOtherPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] FallnummerUsedByOtherPatient(string[] currentNumbers, long patientId, long costcenterId) {
            object[] results = this.Invoke("FallnummerUsedByOtherPatient", new object[] {
                        currentNumbers,
                        patientId,
                        costcenterId});
            return (string[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDocumentationTypesOfPatientOfSameYear", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<DmpDocumentationSameYear> GetDocumentationTypesOfPatientOfSameYear(long patientId, System.DateTime documentationDate) {
            object[] results = this.Invoke("GetDocumentationTypesOfPatientOfSameYear", new object[] {
                        patientId,
                        documentationDate});
            return (System.Collections.Generic.List<DmpDocumentationSameYear>)results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SearchDocumentations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DmpExportSearchResult[] SearchDocumentations(DmpExportSearchCriteria searchCriteria) {
            object[] results = this.Invoke("SearchDocumentations", new object[] {
                        searchCriteria});
            return (DmpExportSearchResult[])results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ExportDmps", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Dmp.Contract.Export.DmpExportResult ExportDmps(Dorrezo.Evlerio.Services.Dmp.Contract.Export.DmpDocumentationExport[] dmpExportArr, string softwareProduct, string softwareVersion, Dorrezo.Evlerio.Services.Dmp.Contract.Export.PackageSize packageSize, bool validateOnly, Dorrezo.Evlerio.Services.Dmp.Contract.Export.eMDExportProperties exportProperties) {
            object[] results = this.Invoke("ExportDmps", new object[] {
                        dmpExportArr,
                        softwareProduct,
                        softwareVersion,
                        packageSize,
                        validateOnly,
                        exportProperties});
            return (Dorrezo.Evlerio.Services.Dmp.Contract.Export.DmpExportResult)results[0];
        }
        
        /// <remarks/>
        public void ExportDmpsAsync(Dorrezo.Evlerio.Services.Dmp.Contract.Export.DmpDocumentationExport[] dmpExportArr, string softwareProduct, string softwareVersion, Dorrezo.Evlerio.Services.Dmp.Contract.Export.PackageSize packageSize, bool validateOnly, Dorrezo.Evlerio.Services.Dmp.Contract.Export.eMDExportProperties exportProperties) {
            this.ExportDmpsAsync(dmpExportArr, softwareProduct, softwareVersion, packageSize, validateOnly, exportProperties, null);
        }
        
        /// <remarks/>
        public void ExportDmpsAsync(Dorrezo.Evlerio.Services.Dmp.Contract.Export.DmpDocumentationExport[] dmpExportArr, string softwareProduct, string softwareVersion, Dorrezo.Evlerio.Services.Dmp.Contract.Export.PackageSize packageSize, bool validateOnly, Dorrezo.Evlerio.Services.Dmp.Contract.Export.eMDExportProperties exportProperties, object userState) {
            if ((this.ExportDmpsOperationCompleted == null)) {
                this.ExportDmpsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportDmpsOperationCompleted);
            }
            this.InvokeAsync("ExportDmps", new object[] {
                        dmpExportArr,
                        softwareProduct,
                        softwareVersion,
                        packageSize,
                        validateOnly,
                        exportProperties}, this.ExportDmpsOperationCompleted, userState);
        }
        
        private void OnExportDmpsOperationCompleted(object arg) {
            if ((this.ExportDmpsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExportDmpsCompleted(this, new ExportDmpsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/IsXpmInstalled", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsXpmInstalled(long dmpDocId, out string dmpQuarter) {
            object[] results = this.Invoke("IsXpmInstalled", new object[] {
                        dmpDocId});
            dmpQuarter = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/IsXkmInstalled", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsXkmInstalled() {
            object[] results = this.Invoke("IsXkmInstalled", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InsertDmpDocumentationExport", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertDmpDocumentationExport(Dorrezo.Evlerio.Services.Dmp.Contract.Export.DmpDocumentationExport dmpDocumentationExport) {
            this.Invoke("InsertDmpDocumentationExport", new object[] {
                        dmpDocumentationExport});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDmpPrintData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DmpPrintDataResult GetDmpPrintData(long[] dmpIdArr, string softwareProduct, string softwareVersion) {
            object[] results = this.Invoke("GetDmpPrintData", new object[] {
                        dmpIdArr,
                        softwareProduct,
                        softwareVersion});
            return (DmpPrintDataResult)results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCurrentDmpSequenceNumber", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetCurrentDmpSequenceNumber(long dmpDocumentationId, string originator, System.DateTime exportDate) {
            object[] results = this.Invoke("GetCurrentDmpSequenceNumber", new object[] {
                        dmpDocumentationId,
                        originator,
                        exportDate});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateDmpDocumentationStatus", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDmpDocumentationStatus(long dmpDocumentationId, DmpDocumentStatus status) {
            this.Invoke("UpdateDmpDocumentationStatus", new object[] {
                        dmpDocumentationId,
                        status});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetVerificationModuleInfo", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Services.Dmp.Contract.Export.VerificationModuleInfo GetVerificationModuleInfo(DmpDocumentation doc) {
            object[] results = this.Invoke("GetVerificationModuleInfo", new object[] {
                        doc});
            return (Dorrezo.Evlerio.Services.Dmp.Contract.Export.VerificationModuleInfo)results[0];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/MoveDMPToSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MoveDMPToSchein(long patientId, long sourceScheinID, long destinationScheinID) {
            this.Invoke("MoveDMPToSchein", new object[] {
                        patientId,
                        sourceScheinID,
                        destinationScheinID});
        }

        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class ExportDmpsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            private object[] results;
            
            internal ExportDmpsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            /// <remarks/>
            public Dorrezo.Evlerio.Services.Dmp.Contract.Export.DmpExportResult Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((Dorrezo.Evlerio.Services.Dmp.Contract.Export.DmpExportResult)(this.results[0]));
                }
            }
        }

        public delegate void ExportDmpsCompletedEventHandler(object sender, ExportDmpsCompletedEventArgs e);
    }
}
