namespace Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="HausarztPlusServiceBinding", Namespace="http://services.example/p4m")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorrezo.Evlerio.Beo.Lab.SelfValidatingBeo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorrezo.Evlerio.Beo.Phr.DataContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.VorausgegangeneSchwangerschaftKind[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorrezo.Evlerio.Beo.Lab.Finding[]))]
    [System.ComponentModel.ToolboxItem(false)]
    public class HausarztPlusServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IHausarztPlusService, IDisposable {

        public HausarztPlusServiceProxy() {
            this.ServiceName = "HausarztPlusService";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SendPatientParticipationToCore", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung.TeilnahmeerklaerungResult SendPatientParticipationToCore(Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung.TeilnahmeerklaerungRequest ParticipationReq) {
            object[] results = this.Invoke("SendPatientParticipationToCore", new object[] {
                        ParticipationReq});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung.TeilnahmeerklaerungResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeleteCachedAuditResultsForScheinId", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteCachedAuditResultsForScheinId(long scheinId) {
            this.Invoke("DeleteCachedAuditResultsForScheinId", new object[] {
                        scheinId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ProcessAuditLeistung", RequestElementName="ProcessAuditLeistung", RequestNamespace="http://services.example/p4m", ResponseElementName="ProcessAuditLeistungResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ProcessAuditLeistungResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung leistung, System.DateTime referenceDate, Dorrezo.Evlerio.Beo.HausarztPlus.AccountingType accountingType) {
            object[] results = this.Invoke("ProcessAudit", new object[] {
                        costCenterID,
                        careProviderID,
                        leistung,
                        referenceDate,
                        accountingType});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[])(results[0]));
        }

        [System.Web.Services.WebMethodAttribute(MessageName="ProcessAudit1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ProcessAuditLeistungen", RequestElementName="ProcessAuditLeistungen", RequestNamespace="http://services.example/p4m", ResponseElementName="ProcessAuditLeistungenResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ProcessAuditLeistungenResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, long[] scheinIds, Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung[] leistungen, System.DateTime referenceDate, Dorrezo.Evlerio.Beo.HausarztPlus.AccountingType accountingType) {
            object[] results = this.Invoke("ProcessAudit1", new object[] {
                        costCenterID,
                        careProviderID,
                        scheinIds,
                        leistungen,
                        referenceDate,
                        accountingType});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[])(results[0]));
        }

        [System.Web.Services.WebMethodAttribute(MessageName="ProcessAudit2")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ProcessAuditPatient", RequestElementName="ProcessAuditPatient", RequestNamespace="http://services.example/p4m", ResponseElementName="ProcessAuditPatientResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ProcessAuditPatientResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, System.DateTime referenceDate, Dorrezo.Evlerio.Beo.HausarztPlus.AccountingType accountingType) {
            object[] results = this.Invoke("ProcessAudit2", new object[] {
                        costCenterID,
                        careProviderID,
                        patient,
                        referenceDate,
                        accountingType});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[])(results[0]));
        }

        [System.Web.Services.WebMethodAttribute(MessageName="ProcessAudit3")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ProcessAuditCareProvider", RequestElementName="ProcessAuditCareProvider", RequestNamespace="http://services.example/p4m", ResponseElementName="ProcessAuditCareProviderResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ProcessAuditCareProviderResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, System.DateTime referenceDate, Dorrezo.Evlerio.Beo.HausarztPlus.AccountingType accountingType) {
            object[] results = this.Invoke("ProcessAudit3", new object[] {
                        costCenterID,
                        careProviderID,
                        referenceDate,
                        accountingType});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[])(results[0]));
        }

        [System.Web.Services.WebMethodAttribute(MessageName="ProcessAudit4")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ProcessAuditSchein", RequestElementName="ProcessAuditSchein", RequestNamespace="http://services.example/p4m", ResponseElementName="ProcessAuditScheinResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ProcessAuditScheinResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[] ProcessAudit(Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein schein, Dorrezo.Evlerio.Beo.HausarztPlus.AccountingType accountingType) {
            object[] results = this.Invoke("ProcessAudit4", new object[] {
                        schein,
                        accountingType});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[])(results[0]));
        }

        [System.Web.Services.WebMethodAttribute(MessageName="ProcessAudit5")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ProcessAuditContract", RequestElementName="ProcessAuditContract", RequestNamespace="http://services.example/p4m", ResponseElementName="ProcessAuditContractResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ProcessAuditContractResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, string identifyingContractName, System.DateTime referenceDate, Dorrezo.Evlerio.Beo.HausarztPlus.AccountingType accountingType) {
            object[] results = this.Invoke("ProcessAudit5", new object[] {
                        costCenterID,
                        careProviderID,
                        identifyingContractName,
                        referenceDate,
                        accountingType});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ProcessAccountLeistungen", RequestElementName="ProcessAccountLeistungen", RequestNamespace="http://services.example/p4m", ResponseElementName="ProcessAccountLeistungenResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ProcessAccountLeistungenResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Account[] ProcessAccount(long costCenterID, long careProviderID, Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung[] leistungen, string accountName, Dorrezo.Evlerio.Security.Wrapper.DispatchType dispatchType, Dorrezo.Evlerio.Beo.HausarztPlus.AccountingType accountingType, string abrechnungsDateiText) {
            object[] results = this.Invoke("ProcessAccount", new object[] {
                        costCenterID,
                        careProviderID,
                        leistungen,
                        accountName,
                        dispatchType,
                        accountingType,
                        abrechnungsDateiText});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Account[])(results[0]));
        }

        [System.Web.Services.WebMethodAttribute(MessageName="ProcessAccount1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ProcessAccountLeistungIds", RequestElementName="ProcessAccountLeistungIds", RequestNamespace="http://services.example/p4m", ResponseElementName="ProcessAccountLeistungIdsResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ProcessAccountLeistungIdsResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Account[] ProcessAccount(long costCenterID, long careProviderID, long[] leistungIds, string accountName, Dorrezo.Evlerio.Security.Wrapper.DispatchType dispatchType, Dorrezo.Evlerio.Beo.HausarztPlus.AccountingType accountingType, string abrechnungsDateiText) {
            object[] results = this.Invoke("ProcessAccount1", new object[] {
                        costCenterID,
                        careProviderID,
                        leistungIds,
                        accountName,
                        dispatchType,
                        accountingType,
                        abrechnungsDateiText});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Account[])(results[0]));
        }

        [System.Web.Services.WebMethodAttribute(MessageName="ProcessAccount2")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ProcessAccountLeistungID", RequestElementName="ProcessAccountLeistungID", RequestNamespace="http://services.example/p4m", ResponseElementName="ProcessAccountLeistungIDResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ProcessAccountLeistungIDResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Account[] ProcessAccount(long costCenterID, long careProviderID, long leistungID, string accountName, Dorrezo.Evlerio.Security.Wrapper.DispatchType dispatchType, Dorrezo.Evlerio.Beo.HausarztPlus.AccountingType accountingType, string abrechnungsDateiText) {
            object[] results = this.Invoke("ProcessAccount2", new object[] {
                        costCenterID,
                        careProviderID,
                        leistungID,
                        accountName,
                        dispatchType,
                        accountingType,
                        abrechnungsDateiText});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Account[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SaveAccountNoScheinAccess", RequestElementName="SaveAccountNoScheinAccess", RequestNamespace="http://services.example/p4m", ResponseElementName="SaveAccountNoScheinAccessResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SaveAccountNoScheinAccessResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Account SaveAccount(Dorrezo.Evlerio.Beo.HausarztPlus.Account account) {
            object[] results = this.Invoke("SaveAccount", new object[] {
                        account});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Account)(results[0]));
        }

        [System.Web.Services.WebMethodAttribute(MessageName="SaveAccount1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SaveAccountCloseScheine", RequestElementName="SaveAccountCloseScheine", RequestNamespace="http://services.example/p4m", ResponseElementName="SaveAccountCloseScheineResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SaveAccountCloseScheineResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Account SaveAccount(Dorrezo.Evlerio.Beo.HausarztPlus.Account account, bool closeFullyAccountedScheine, out Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein[] closedScheine) {
            object[] results = this.Invoke("SaveAccount1", new object[] {
                        account,
                        closeFullyAccountedScheine});
            closedScheine = ((Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein[])(results[1]));
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Account)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeleteAccount", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAccount(long accountId) {
            this.Invoke("DeleteAccount", new object[] {
                        accountId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeleteAccountEntries", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAccountEntries(long scheinId) {
            this.Invoke("DeleteAccountEntries", new object[] {
                        scheinId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetAccountsByFilter", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Account[] GetAccountsByFilter(Dorrezo.Evlerio.Beo.HausarztPlus.AccountSearchFilter filter) {
            object[] results = this.Invoke("GetAccountsByFilter", new object[] {
                        filter});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Account[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeAccountByParticipationId", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("DeAccountByParticipationId")]
        public void DeAccountByParticipationId(long participationId) {
            this.Invoke("DeAccountByParticipationId", new object[] {
                        participationId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetShippingControlFilter", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.AccountFilterData GetShippingControlFilter(Dorrezo.Evlerio.Beo.HausarztPlus.AccountFilterRequest req) {
            object[] results = this.Invoke("GetShippingControlFilter", new object[] {
                        req});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.AccountFilterData)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetAccountByID", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Account GetAccountByID(long accountID, bool deepRequest) {
            object[] results = this.Invoke("GetAccountByID", new object[] {
                        accountID,
                        deepRequest});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Account)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetAccountsByLeistungID", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Account[] GetAccountsByLeistungID(long leistungID) {
            object[] results = this.Invoke("GetAccountsByLeistungID", new object[] {
                        leistungID});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Account[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/AccountingStateByLeistungID", RequestElementName="AccountingStateByLeistungID", RequestNamespace="http://services.example/p4m", ResponseElementName="AccountingStateByLeistungIDResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("AccountingStateByLeistungIDResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.AccountingState GetAccountingStateForLeistung(long leistungID) {
            object[] results = this.Invoke("GetAccountingStateForLeistung", new object[] {
                        leistungID});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.AccountingState)(results[0]));
        }

        [System.Web.Services.WebMethodAttribute(MessageName="GetAccountingStateForLeistung1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/AccountingStateByLeistungIdAndDate", RequestElementName="AccountingStateByLeistungIdAndDate", RequestNamespace="http://services.example/p4m", ResponseElementName="AccountingStateByLeistungIdAndDateResponse", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("AccountingStateByLeistungIdAndDateResult")]
        public Dorrezo.Evlerio.Beo.HausarztPlus.AccountingState GetAccountingStateForLeistung(long leistungID, System.DateTime referenceDate) {
            object[] results = this.Invoke("GetAccountingStateForLeistung1", new object[] {
                        leistungID,
                        referenceDate});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.AccountingState)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DoSendVEL", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.VorEinschreibeLeistungResult DoSendVEL(long costCenterId, long careProviderId, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, string identifyingName, string cypher, System.DateTime date) {
            object[] results = this.Invoke("DoSendVEL", new object[] {
                        costCenterId,
                        careProviderId,
                        patient,
                        identifyingName,
                        cypher,
                        date});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.VorEinschreibeLeistungResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetClinicalPicturesOfPatients", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.ClinicalPictureResponse GetClinicalPicturesOfPatients(Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.ClinicalPicturePatientRequest cppr) {
            object[] results = this.Invoke("GetClinicalPicturesOfPatients", new object[] {
                        cppr});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.ClinicalPictureResponse)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetHpmInformation", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.HpmInformation GetHpmInformation() {
            object[] results = this.Invoke("GetHpmInformation", new object[0]);
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.HpmInformation)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CheckALLG1947", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckALLG1947() {
            object[] results = this.Invoke("CheckALLG1947", new object[0]);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetCareProviderContractParticipations", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ContractParticipationResult GetCareProviderContractParticipations(string vpid, string bsnr) {
            object[] results = this.Invoke("GetCareProviderContractParticipations", new object[] {
                        vpid,
                        bsnr});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ContractParticipationResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SetHpmTransmissionPath", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetHpmTransmissionPath(Dorrezo.Evlerio.Beo.HausarztPlus.HpmTransmissionPath path) {
            object[] results = this.Invoke("SetHpmTransmissionPath", new object[] {
                        path});
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CheckWELDELORConnectivity", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckWELDELORConnectivity(bool IsTestUebermittlung) {
            object[] results = this.Invoke("CheckWELDELORConnectivity", new object[] {
                        IsTestUebermittlung});
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CheckAccountNameExists", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckAccountNameExists(string accountName) {
            object[] results = this.Invoke("CheckAccountNameExists", new object[] {
                        accountName});
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ValidateAccountName", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ValidateAccountName(string accountName) {
            object[] results = this.Invoke("ValidateAccountName", new object[] {
                        accountName});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetShippingPrintDocumentByID", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Account[] GetShippingPrintDocumentByID(long cacheID) {
            object[] results = this.Invoke("GetShippingPrintDocumentByID", new object[] {
                        cacheID});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Account[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetBlankoZiffern", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Blankoziffer[] GetBlankoZiffern(Dorrezo.Evlerio.Beo.HausarztPlus.BlankoZifferRequest r) {
            object[] results = this.Invoke("GetBlankoZiffern", new object[] {
                        r});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Blankoziffer[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/BlankoZifferToDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long BlankoZifferToDB(Dorrezo.Evlerio.Beo.HausarztPlus.Blankoziffer cypher) {
            object[] results = this.Invoke("BlankoZifferToDB", new object[] {
                        cypher});
            return ((long)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/BlankoZifferDelete", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void BlankoZifferDelete(long blankoZifferId) {
            this.Invoke("BlankoZifferDelete", new object[] {
                        blankoZifferId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetDeniedContracts", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.DeniedContract[] GetDeniedContracts(long patientId, long costCenterId) {
            object[] results = this.Invoke("GetDeniedContracts", new object[] {
                        patientId,
                        costCenterId});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.DeniedContract[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPatientParticipationDetails", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationDetail[] GetPatientParticipationDetails(Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationDetailRequest patientParticipationDetailRequest) {
            object[] results = this.Invoke("GetPatientParticipationDetails", new object[] {
                        patientParticipationDetailRequest});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationDetail[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPatientParticipationInfo", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationInfoResponse GetPatientParticipationInfo(Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationInfoRequest infoRequest) {
            object[] results = this.Invoke("GetPatientParticipationInfo", new object[] {
                        infoRequest});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationInfoResponse)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/UpdatePhrContractEntry", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry UpdatePhrContractEntry(long participationId, long costCenterId, long careProviderId, long patientId, string identifyingContractName, System.DateTime revisionDate, Dorrezo.Evlerio.Beo.ContractManagement.ParticipationStatus status, Dorrezo.Evlerio.Security.Wrapper.ParticipationType participationType) {
            object[] results = this.Invoke("UpdatePhrContractEntry", new object[] {
                        participationId,
                        costCenterId,
                        careProviderId,
                        patientId,
                        identifyingContractName,
                        revisionDate,
                        status,
                        participationType});
            return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeletePhrContractEntry", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeletePhrContractEntry(long participationId, Dorrezo.Evlerio.Security.Wrapper.ParticipationType participationType) {
            this.Invoke("DeletePhrContractEntry", new object[] {
                        participationId,
                        participationType});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetFalltrennungsdatum", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> GetFalltrennungsdatum(long patientId, long costCenterId) {
            object[] results = this.Invoke("GetFalltrennungsdatum", new object[] {
                        patientId,
                        costCenterId});
            return ((System.Nullable<System.DateTime>)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SaveShippingProtocolPrintDocument", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveShippingProtocolPrintDocument(Dorrezo.Evlerio.Beo.HausarztPlus.Account[] dataToPrint) {
            object[] results = this.Invoke("SaveShippingProtocolPrintDocument", new object[] {
                        dataToPrint});
            return ((long)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CreateDeniedContract", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateDeniedContract(Dorrezo.Evlerio.Beo.HausarztPlus.DeniedContract deniedContract) {
            this.Invoke("CreateDeniedContract", new object[] {
                        deniedContract});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeleteDeniedContract", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteDeniedContract(Dorrezo.Evlerio.Beo.HausarztPlus.DeniedContract deniedContract) {
            this.Invoke("DeleteDeniedContract", new object[] {
                        deniedContract});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPatientParticipationsFromWeldelor", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationWeldelorResponse GetPatientParticipationsFromWeldelor(Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationWeldelorRequest request) {
            object[] results = this.Invoke("GetPatientParticipationsFromWeldelor", new object[] {
                        request});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationWeldelorResponse)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetCareProviderVPID", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetCareProviderVPID(long careproviderId) {
            object[] results = this.Invoke("GetCareProviderVPID", new object[] {
                        careproviderId});
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetLeistungAdditionalData", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.LeistungAdditionalDataResponse GetLeistungAdditionalData(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.LeistungAdditionalDataRequest leistungAdditionalDataRequest) {
            object[] results = this.Invoke("GetLeistungAdditionalData", new object[] {
                        leistungAdditionalDataRequest});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.LeistungAdditionalDataResponse)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetLeistungAdditionalAccountingData", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.LeistungAdditionalData[] GetLeistungAdditionalAccountingData(Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung[] leistungen) {
            object[] results = this.Invoke("GetLeistungAdditionalAccountingData", new object[] {
                        leistungen});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.LeistungAdditionalData[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPatientContractUiData", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.PatientContractUiData GetPatientContractUiData(long patientId, long costCenterId, long careProviderId, Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein, System.DateTime contractRevisionDate) {
            object[] results = this.Invoke("GetPatientContractUiData", new object[] {
                        patientId,
                        costCenterId,
                        careProviderId,
                        schein,
                        contractRevisionDate});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.PatientContractUiData)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetMultiMorbiInformation", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.ClinicalPictureResponse> GetMultiMorbiInformation(Dorrezo.Evlerio.Beo.HausarztPlus.MultiMorbiInformationRequest r) {
            object[] results = this.Invoke("GetMultiMorbiInformation", new object[] {
                        r});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.HausarztPlus.Analyses.ClinicalPictureResponse>)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetAccountingDoctorPatientContactAdvices", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.AccountingDoctorPatientContactAdvice[] GetAccountingDoctorPatientContactAdvices(Dorrezo.Evlerio.Beo.HausarztPlus.AccountingDoctorPatientContactAdviceRequest r) {
            object[] results = this.Invoke("GetAccountingDoctorPatientContactAdvices", new object[] {
                        r});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.AccountingDoctorPatientContactAdvice[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetAccountingHIBDiagnosisP3Advices", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.AccountingHIBDiagnosisP3Advice[] GetAccountingHIBDiagnosisP3Advices(Dorrezo.Evlerio.Beo.HausarztPlus.AccountingHIBDiagnosisP3AdviceRequest r) {
            object[] results = this.Invoke("GetAccountingHIBDiagnosisP3Advices", new object[] {
                        r});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.AccountingHIBDiagnosisP3Advice[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetAccountingPatientFlagAdvices", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Accounting.AccountingPatientFlagAdvice[] GetAccountingPatientFlagAdvices(Dorrezo.Evlerio.Beo.Accounting.AccountingPatientFlagAdviceRequest r) {
            object[] results = this.Invoke("GetAccountingPatientFlagAdvices", new object[] {
                        r});
            return ((Dorrezo.Evlerio.Beo.Accounting.AccountingPatientFlagAdvice[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetAppSetting", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAppSetting(string appSettingName) {
            object[] results = this.Invoke("GetAppSetting", new object[] {
                        appSettingName});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CloseAllCompleteAccountedPreQuarterScheine", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long[] CloseAllCompleteAccountedPreQuarterScheine(long costCenterId, long careProviderId, string identifyingName) {
            object[] results = this.Invoke("CloseAllCompleteAccountedPreQuarterScheine", new object[] {
                        costCenterId,
                        careProviderId,
                        identifyingName});
            return ((long[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SavePatientParticipationSendInfos", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationSendInfo[] SavePatientParticipationSendInfos(Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationSendInfo[] sendInfos) {
            object[] results = this.Invoke("SavePatientParticipationSendInfos", new object[] {
                        sendInfos});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationSendInfo[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPatientParticipationSendInfosByFilter", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationSendInfo[] GetPatientParticipationSendInfosByFilter(Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationSendInfoFilter filter) {
            object[] results = this.Invoke("GetPatientParticipationSendInfosByFilter", new object[] {
                        filter});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationSendInfo[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetNotSentPatientParticipationContracts", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetNotSentPatientParticipationContracts(Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationSendInfoFilter filter) {
            object[] results = this.Invoke("GetNotSentPatientParticipationContracts", new object[] {
                        filter});
            return ((string[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetCareProviderOfContractParticipations", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long[] GetCareProviderOfContractParticipations(long costCenterId, string[] contracts) {
            object[] results = this.Invoke("GetCareProviderOfContractParticipations", new object[] {
                        costCenterId,
                        contracts});
            return ((long[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CheckPatientRecordEntryWasSent", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckPatientRecordEntryWasSent(long patientRecordId) {
            object[] results = this.Invoke("CheckPatientRecordEntryWasSent", new object[] {
                        patientRecordId});
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SendUnsentPrescriptions", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Account[] SendUnsentPrescriptions(long costCenterId, long[] careProviderId, string[] contracts) {
            object[] results = this.Invoke("SendUnsentPrescriptions", new object[] {
                        costCenterId,
                        careProviderId,
                        contracts});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Account[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/InsertArribaData", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertArribaData(Dorrezo.Evlerio.Beo.Arriba.ArribaData arribaData) {
            this.Invoke("InsertArribaData", new object[] {
                        arribaData});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ArribaStartConsultation", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationResult ArribaStartConsultation(long ccId, long cpId, long patId, string identifyingName) {
            object[] results = this.Invoke("ArribaStartConsultation", new object[] {
                        ccId,
                        cpId,
                        patId,
                        identifyingName});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ArribaConsultationState", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationStateResult ArribaConsultationState(long ccId, long cpId, long patId, string identifyingName, string konsultationId) {
            object[] results = this.Invoke("ArribaConsultationState", new object[] {
                        ccId,
                        cpId,
                        patId,
                        identifyingName,
                        konsultationId});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationStateResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ArribaConsultationReceipt", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationReceiptResult ArribaConsultationReceipt(long ccId, long cpId, long patId, string identifyingName, string konsultationId) {
            object[] results = this.Invoke("ArribaConsultationReceipt", new object[] {
                        ccId,
                        cpId,
                        patId,
                        identifyingName,
                        konsultationId});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArribaConsultationReceiptResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/IsControllableAid", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.ControllableAid IsControllableAid(string positionNumber) {
            object[] results = this.Invoke("IsControllableAid", new object[] {
                        positionNumber});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.ControllableAid)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetFormData", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.FormDesigner.FormElements.FormSet GetFormData(long phrRecordId) {
            object[] results = this.Invoke("GetFormData", new object[] {
                        phrRecordId});
            return ((Dorrezo.FormDesigner.FormElements.FormSet)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/UpdateDynformRowEntry", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateDynformRowEntry(long rowId, bool printed) {
            object[] results = this.Invoke("UpdateDynformRowEntry", new object[] {
                        rowId,
                        printed});
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetCodingAssistanceDiagnosis", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Security.Wrapper.CodingAssistanceDiagnosis[] GetCodingAssistanceDiagnosis(string baseDiagnosisCode, string region) {
            object[] results = this.Invoke("GetCodingAssistanceDiagnosis", new object[] {
                        baseDiagnosisCode,
                        region});
            return ((Dorrezo.Evlerio.Security.Wrapper.CodingAssistanceDiagnosis[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetCodingAssistanceUrgentDiagnosis", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.CodingAssistanceUrgentDiagnosis GetCodingAssistanceUrgentDiagnosis(string Diagnosis, string region) {
            object[] results = this.Invoke("GetCodingAssistanceUrgentDiagnosis", new object[] {
                        Diagnosis,
                        region});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.CodingAssistanceUrgentDiagnosis)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CheckSuspectedDiagnosis", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckSuspectedDiagnosis(long patientId, string diagnosisCode, System.DateTime date) {
            object[] results = this.Invoke("CheckSuspectedDiagnosis", new object[] {
                        patientId,
                        diagnosisCode,
                        date});
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPatientPcnAutIdem", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetPatientPcnAutIdem(string identifyingName, long patientId, string pcn) {
            object[] results = this.Invoke("GetPatientPcnAutIdem", new object[] {
                        identifyingName,
                        patientId,
                        pcn});
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/InsertPatientPcnAutIdem", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertPatientPcnAutIdem(string identifyingName, long patientId, string pcn) {
            this.Invoke("InsertPatientPcnAutIdem", new object[] {
                        identifyingName,
                        patientId,
                        pcn});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/RemovePatientPcnAutIdem", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemovePatientPcnAutIdem(string identifyingName, long patientId, string pcn) {
            this.Invoke("RemovePatientPcnAutIdem", new object[] {
                        identifyingName,
                        patientId,
                        pcn});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/InsertPatientPcnAtcForHighPrescription", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertPatientPcnAtcForHighPrescription(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PcnAtcForHighPrescriptionDosage entry) {
            this.Invoke("InsertPatientPcnAtcForHighPrescription", new object[] {
                        entry});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/RemovePatientPcnAtcForHighPrescription", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemovePatientPcnAtcForHighPrescription(long costCenterId, string identifyingName, long patientId, string pcn) {
            this.Invoke("RemovePatientPcnAtcForHighPrescription", new object[] {
                        costCenterId,
                        identifyingName,
                        patientId,
                        pcn});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPatientPcnAtcForHighPrescription", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PcnAtcForHighPrescriptionResult GetPatientPcnAtcForHighPrescription(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PcnAtcForHighPrescriptionRequest r) {
            object[] results = this.Invoke("GetPatientPcnAtcForHighPrescription", new object[] {
                        r});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PcnAtcForHighPrescriptionResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPatientIllnessTime", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetPatientIllnessTime(long patientId, System.DateTime startAt) {
            object[] results = this.Invoke("GetPatientIllnessTime", new object[] {
                        patientId,
                        startAt});
            return ((long)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TextCategoryToDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TextCategory TextCategoryToDB(Dorrezo.Evlerio.Beo.Text.TextCategory tc) {
            object[] results = this.Invoke("TextCategoryToDB", new object[] {
                        tc});
            return ((Dorrezo.Evlerio.Beo.Text.TextCategory)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TextCategoryFromDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TextCategory TextCategoryFromDB(long textCategoryId, bool withTextData) {
            object[] results = this.Invoke("TextCategoryFromDB", new object[] {
                        textCategoryId,
                        withTextData});
            return ((Dorrezo.Evlerio.Beo.Text.TextCategory)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TextCategoryDelete", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TextCategoryDelete(long textCategoryId) {
            this.Invoke("TextCategoryDelete", new object[] {
                        textCategoryId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetTextCategoryList", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TextCategory[] GetTextCategoryList(Dorrezo.Evlerio.Beo.Text.TextCategoryRequest tcr) {
            object[] results = this.Invoke("GetTextCategoryList", new object[] {
                        tcr});
            return ((Dorrezo.Evlerio.Beo.Text.TextCategory[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TextDataToDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TextData TextDataToDB(Dorrezo.Evlerio.Beo.Text.TextData td) {
            object[] results = this.Invoke("TextDataToDB", new object[] {
                        td});
            return ((Dorrezo.Evlerio.Beo.Text.TextData)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TextDataFromDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TextData TextDataFromDB(long textDataId) {
            object[] results = this.Invoke("TextDataFromDB", new object[] {
                        textDataId});
            return ((Dorrezo.Evlerio.Beo.Text.TextData)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TextDataDelete", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TextDataDelete(long textDataId) {
            this.Invoke("TextDataDelete", new object[] {
                        textDataId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetTextDataList", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TextData[] GetTextDataList(Dorrezo.Evlerio.Beo.Text.TextDataRequest tdr) {
            object[] results = this.Invoke("GetTextDataList", new object[] {
                        tdr});
            return ((Dorrezo.Evlerio.Beo.Text.TextData[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/PatientWritingToDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.PatientWriting PatientWritingToDB(Dorrezo.Evlerio.Beo.Text.PatientWriting v) {
            object[] results = this.Invoke("PatientWritingToDB", new object[] {
                        v});
            return ((Dorrezo.Evlerio.Beo.Text.PatientWriting)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/PatientWritingFromDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.PatientWriting PatientWritingFromDB(long patientWritingId) {
            object[] results = this.Invoke("PatientWritingFromDB", new object[] {
                        patientWritingId});
            return ((Dorrezo.Evlerio.Beo.Text.PatientWriting)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/PatientWritingDelete", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PatientWritingDelete(long patientWritingId) {
            this.Invoke("PatientWritingDelete", new object[] {
                        patientWritingId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/PatientWritingAndPhrDelete", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PatientWritingAndPhrDelete(long patientWritingId, Dorrezo.Evlerio.Beo.Phr.SystemEntryType set) {
            this.Invoke("PatientWritingAndPhrDelete", new object[] {
                        patientWritingId,
                        set});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/MergePDFWithTemplateByType", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] MergePDFWithTemplateByType(byte[] input, Dorrezo.Evlerio.Beo.Text.TemplateType tt, long costCenterId, long careProviderId, string defaultTemplateName) {
            object[] results = this.Invoke("MergePDFWithTemplateByType", new object[] {
                        input,
                        tt,
                        costCenterId,
                        careProviderId,
                        defaultTemplateName});
            return ((byte[])(results[0]));
        }

        [System.Web.Services.WebMethodAttribute(MessageName="MergePDFwithTemplatePDF2")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/MergePDFwithTemplatePDFAddFile", RequestElementName="MergePDFwithTemplatePDFAddFile", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MergePDFwithTemplatePDF(System.IO.Stream inputPDF, string templatePDFFilename, System.IO.Stream outputPDF) {
            object[] results = this.Invoke("MergePDFwithTemplatePDF2", new object[] {
                        inputPDF,
                        templatePDFFilename,
                        outputPDF});
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/MergePDFwithTemplatePDF", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MergePDFwithTemplatePDF(System.IO.Stream inputPDF, string templatePDFFilename, string templatePDFFilename2, System.IO.Stream outputPDF) {
            object[] results = this.Invoke("MergePDFwithTemplatePDF", new object[] {
                        inputPDF,
                        templatePDFFilename,
                        templatePDFFilename2,
                        outputPDF});
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetMarginsFromType", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Drawing.Printing.Margins GetMarginsFromType(Dorrezo.Evlerio.Beo.Text.TemplateType tt, long costCenterId, long careProviderId, bool followingPages, bool asPoint) {
            object[] results = this.Invoke("GetMarginsFromType", new object[] {
                        tt,
                        costCenterId,
                        careProviderId,
                        followingPages,
                        asPoint});
            return ((System.Drawing.Printing.Margins)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetMarginsFromFile", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Drawing.Printing.Margins GetMarginsFromFile(string fileName, bool asPoint) {
            object[] results = this.Invoke("GetMarginsFromFile", new object[] {
                        fileName,
                        asPoint});
            return ((System.Drawing.Printing.Margins)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetCareProviderTemplateFiles", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TemplateFile[] GetCareProviderTemplateFiles(Dorrezo.Evlerio.Beo.Text.TextType textType, long costCenterId, long careProviderId) {
            object[] results = this.Invoke("GetCareProviderTemplateFiles", new object[] {
                        textType,
                        costCenterId,
                        careProviderId});
            return ((Dorrezo.Evlerio.Beo.Text.TemplateFile[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TextChainToDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TextChain TextChainToDB(Dorrezo.Evlerio.Beo.Text.TextChain v) {
            object[] results = this.Invoke("TextChainToDB", new object[] {
                        v});
            return ((Dorrezo.Evlerio.Beo.Text.TextChain)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TextChainFromDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TextChain TextChainFromDB(long textChainId, bool withEntries) {
            object[] results = this.Invoke("TextChainFromDB", new object[] {
                        textChainId,
                        withEntries});
            return ((Dorrezo.Evlerio.Beo.Text.TextChain)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TextChainDelete", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TextChainDelete(long textChainId) {
            this.Invoke("TextChainDelete", new object[] {
                        textChainId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetTextChainList", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TextChain[] GetTextChainList(Dorrezo.Evlerio.Beo.Text.TextChainRequest tcr) {
            object[] results = this.Invoke("GetTextChainList", new object[] {
                        tcr});
            return ((Dorrezo.Evlerio.Beo.Text.TextChain[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TextChainEntryToDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TextChainEntry TextChainEntryToDB(Dorrezo.Evlerio.Beo.Text.TextChainEntry v) {
            object[] results = this.Invoke("TextChainEntryToDB", new object[] {
                        v});
            return ((Dorrezo.Evlerio.Beo.Text.TextChainEntry)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TextChainEntryFromDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TextChainEntry TextChainEntryFromDB(long textChainEntryId) {
            object[] results = this.Invoke("TextChainEntryFromDB", new object[] {
                        textChainEntryId});
            return ((Dorrezo.Evlerio.Beo.Text.TextChainEntry)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TextChainEntryDelete", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TextChainEntryDelete(long textChainEntryId) {
            this.Invoke("TextChainEntryDelete", new object[] {
                        textChainEntryId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetTextChainEntryList", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Text.TextChainEntry[] GetTextChainEntryList(Dorrezo.Evlerio.Beo.Text.TextChainEntryRequest r) {
            object[] results = this.Invoke("GetTextChainEntryList", new object[] {
                        r});
            return ((Dorrezo.Evlerio.Beo.Text.TextChainEntry[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CertificateToDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificate CertificateToDB(Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificate v) {
            object[] results = this.Invoke("CertificateToDB", new object[] {
                        v});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificate)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CertificateFromDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificate[] CertificateFromDB(long id, long partyId) {
            object[] results = this.Invoke("CertificateFromDB", new object[] {
                        id,
                        partyId});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificate[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DocumentToDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument DocumentToDB(Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument v) {
            object[] results = this.Invoke("DocumentToDB", new object[] {
                        v});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DocumentFromDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument[] DocumentFromDB(Dorrezo.Evlerio.Beo.Analyses.DailyListRequest req) {
            object[] results = this.Invoke("DocumentFromDB", new object[] {
                        req});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ImportedDocumentToDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORImportedDocument ImportedDocumentToDB(Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORImportedDocument v) {
            object[] results = this.Invoke("ImportedDocumentToDB", new object[] {
                        v});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORImportedDocument)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ImportedDocumentFromDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORImportedDocument[] ImportedDocumentFromDB(Dorrezo.Evlerio.Beo.Analyses.DailyListRequest req) {
            object[] results = this.Invoke("ImportedDocumentFromDB", new object[] {
                        req});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORImportedDocument[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CreateCareProviderOBVINORCertificate", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificate CreateCareProviderOBVINORCertificate(long ccId, long cpId, string passWord, string code, byte[] oldCertificate, string oldPassWord) {
            object[] results = this.Invoke("CreateCareProviderOBVINORCertificate", new object[] {
                        ccId,
                        cpId,
                        passWord,
                        code,
                        oldCertificate,
                        oldPassWord});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificate)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CreateCostCenterOBVINORCertificate", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificate CreateCostCenterOBVINORCertificate(long ccId, long cpId, byte[] cpCertificate, string cpPassword) {
            object[] results = this.Invoke("CreateCostCenterOBVINORCertificate", new object[] {
                        ccId,
                        cpId,
                        cpCertificate,
                        cpPassword});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificate)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CheckOBVINORPatientParticipation", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCheckPatient CheckOBVINORPatientParticipation(long ccId, long cpId, long patId, string patientInsuranceNumber, string identifyingName) {
            object[] results = this.Invoke("CheckOBVINORPatientParticipation", new object[] {
                        ccId,
                        cpId,
                        patId,
                        patientInsuranceNumber,
                        identifyingName});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCheckPatient)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SetOBVINORParticipation", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetOBVINORParticipation(long patientId, bool isOBVINOR, System.Nullable<System.DateTime> checkDate) {
            this.Invoke("SetOBVINORParticipation", new object[] {
                        patientId,
                        isOBVINOR,
                        checkDate});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetOBVINORCertificateState", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificateInfo[] GetOBVINORCertificateState(long ccId, long cpId) {
            object[] results = this.Invoke("GetOBVINORCertificateState", new object[] {
                        ccId,
                        cpId});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificateInfo[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetOBVINORCertificateDetails", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificateInfo GetOBVINORCertificateDetails(long ccId, long cpId, string passWord, string code, byte[] oldCertificate, string oldPassWord) {
            object[] results = this.Invoke("GetOBVINORCertificateDetails", new object[] {
                        ccId,
                        cpId,
                        passWord,
                        code,
                        oldCertificate,
                        oldPassWord});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificateInfo)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SignatureCDADocument", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument SignatureCDADocument(long ccId, long cpId, long patId, byte[] certificate, string password, Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument cdaDocument, bool testRun) {
            object[] results = this.Invoke("SignatureCDADocument", new object[] {
                        ccId,
                        cpId,
                        patId,
                        certificate,
                        password,
                        cdaDocument,
                        testRun});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CreateAUPDF", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument CreateAUPDF(long ccId, long cpId, Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument cdaDocument, bool healthInsurance, bool patient, bool employer, bool testRun) {
            object[] results = this.Invoke("CreateAUPDF", new object[] {
                        ccId,
                        cpId,
                        cdaDocument,
                        healthInsurance,
                        patient,
                        employer,
                        testRun});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SearchOBVINORNetworking", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORNetworkingSearchResult[] SearchOBVINORNetworking(Dorrezo.Evlerio.Security.OBVINORNetworkingSearchRequest sr) {
            object[] results = this.Invoke("SearchOBVINORNetworking", new object[] {
                        sr});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORNetworkingSearchResult[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SearchOBVINORRecipientGroups", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORNetworkingSearchResult[] SearchOBVINORRecipientGroups(Dorrezo.Evlerio.Security.OBVINORNetworkingSearchRequest sr) {
            object[] results = this.Invoke("SearchOBVINORRecipientGroups", new object[] {
                        sr});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORNetworkingSearchResult[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SendDocument", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument SendDocument(long ccId, long cpId, Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument cdaDocument, bool testRun) {
            object[] results = this.Invoke("SendDocument", new object[] {
                        ccId,
                        cpId,
                        cdaDocument,
                        testRun});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/UpdateOBVINORDocumentStates", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument[] UpdateOBVINORDocumentStates(long ccId, long cpId, bool testRun) {
            object[] results = this.Invoke("UpdateOBVINORDocumentStates", new object[] {
                        ccId,
                        cpId,
                        testRun});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetNewOBVINORDocuments", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument[] GetNewOBVINORDocuments(long ccId, long cpId, long patientId, string memberShipId, bool testRun, bool getAll) {
            object[] results = this.Invoke("GetNewOBVINORDocuments", new object[] {
                        ccId,
                        cpId,
                        patientId,
                        memberShipId,
                        testRun,
                        getAll});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CheckForNewOBVINORDocuments", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckForNewOBVINORDocuments(long ccId, long cpId, long patientId, string memberShipId, bool testRun) {
            object[] results = this.Invoke("CheckForNewOBVINORDocuments", new object[] {
                        ccId,
                        cpId,
                        patientId,
                        memberShipId,
                        testRun});
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetDocumentSignatureDetails", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificateInfo GetDocumentSignatureDetails(long ccId, long cpId, Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument obvinorDoc) {
            object[] results = this.Invoke("GetDocumentSignatureDetails", new object[] {
                        ccId,
                        cpId,
                        obvinorDoc});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificateInfo)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPdfFromCDAXML", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument GetPdfFromCDAXML(long ccId, long cpId, Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument cdaDocument) {
            object[] results = this.Invoke("GetPdfFromCDAXML", new object[] {
                        ccId,
                        cpId,
                        cdaDocument});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ValidateEinweisungsBrief", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument ValidateEinweisungsBrief(long ccId, long cpId, Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument cdaDocument) {
            object[] results = this.Invoke("ValidateEinweisungsBrief", new object[] {
                        ccId,
                        cpId,
                        cdaDocument});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/ValidateeAU", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument ValidateeAU(long ccId, long cpId, System.Xml.XmlDocument document) {
            object[] results = this.Invoke("ValidateeAU", new object[] {
                        ccId,
                        cpId,
                        document});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetProvidedPatientParticipantInfo", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantResponse GetProvidedPatientParticipantInfo(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantRequest ppr) {
            object[] results = this.Invoke("GetProvidedPatientParticipantInfo", new object[] {
                        ppr});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantResponse)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPatientParticipantInfo", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantResponse GetPatientParticipantInfo(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantRequest ppr) {
            object[] results = this.Invoke("GetPatientParticipantInfo", new object[] {
                        ppr});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantResponse)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/PTVHistoryToDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantResponse PTVHistoryToDB(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantResponse v) {
            object[] results = this.Invoke("PTVHistoryToDB", new object[] {
                        v});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantResponse)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/PTVHistoryFromDB", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantResponse PTVHistoryFromDB(long Id) {
            object[] results = this.Invoke("PTVHistoryFromDB", new object[] {
                        Id});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantResponse)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/PTVHistoryGetList", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantResponse> PTVHistoryGetList(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantRequest r) {
            object[] results = this.Invoke("PTVHistoryGetList", new object[] {
                        r});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipantResponse>)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/LiefereArzneimittelInformationen", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArzneimittelInformationenResult LiefereArzneimittelInformationen(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.MedicationInformationRequest req) {
            object[] results = this.Invoke("LiefereArzneimittelInformationen", new object[] {
                        req});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArzneimittelInformationenResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/LiefereArzneimittelListe", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArzneimittelListeResult LiefereArzneimittelListe(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.MedicationInformationRequest req) {
            object[] results = this.Invoke("LiefereArzneimittelListe", new object[] {
                        req});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.ArzneimittelListeResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/LiefereSubstitutionen", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.SubstitutionenResult LiefereSubstitutionen(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.MedicationInformationRequest req) {
            object[] results = this.Invoke("LiefereSubstitutionen", new object[] {
                        req});
            return ((Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.SubstitutionenResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DETEStartProcess", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation DETEStartProcess(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation pp) {
            object[] results = this.Invoke("DETEStartProcess", new object[] {
                        pp});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DETECancelProcess", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation DETECancelProcess(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation pp) {
            object[] results = this.Invoke("DETECancelProcess", new object[] {
                        pp});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DETEGetSpecimenCopy", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation DETEGetSpecimenCopy(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation pp) {
            object[] results = this.Invoke("DETEGetSpecimenCopy", new object[] {
                        pp});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DETESetSpecimenCopyPassword", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation DETESetSpecimenCopyPassword(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation pp) {
            object[] results = this.Invoke("DETESetSpecimenCopyPassword", new object[] {
                        pp});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DETEGetProcessState", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation DETEGetProcessState(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation pp) {
            object[] results = this.Invoke("DETEGetProcessState", new object[] {
                        pp});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DETEGetProcessResult", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation DETEGetProcessResult(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation pp) {
            object[] results = this.Invoke("DETEGetProcessResult", new object[] {
                        pp});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DETEProcessSendConfirmation", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation DETEProcessSendConfirmation(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation pp) {
            object[] results = this.Invoke("DETEProcessSendConfirmation", new object[] {
                        pp});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DETEProcessResultSendConfirmation", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation DETEProcessResultSendConfirmation(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation pp) {
            object[] results = this.Invoke("DETEProcessResultSendConfirmation", new object[] {
                        pp});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DETESendParticipation", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation DETESendParticipation(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation pp, string entryText) {
            object[] results = this.Invoke("DETESendParticipation", new object[] {
                        pp,
                        entryText});
            return ((Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/TestFunction", RequestNamespace="http://services.example/p4m", ResponseNamespace="http://services.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TestFunction() {
            this.Invoke("TestFunction", new object[0]);
        }
    }
}
