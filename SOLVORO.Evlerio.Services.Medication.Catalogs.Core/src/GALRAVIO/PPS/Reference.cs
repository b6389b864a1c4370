namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PharmindexProServiceClient : System.ServiceModel.ClientBase<PharmindexProService>, PharmindexProService {
        public PharmindexProServiceClient() {
        }
        
        public PharmindexProServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PharmindexProServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PharmindexProServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PharmindexProServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public getSuggestionsResponse getSuggestions(getSuggestionsRequest request) {
            return base.Channel.getSuggestions(request);
        }
        
        public getDigaResponse getDiga(getDigaRequest request) {
            return base.Channel.getDiga(request);
        }
        
        public getCatalogsResponse getCatalogs(getCatalogsRequest request) {
            return base.Channel.getCatalogs(request);
        }
        
        public getCompaniesResponse getCompanies(getCompaniesRequest request) {
            return base.Channel.getCompanies(request);
        }
        
        public houselistManageResponse houselistManage(houselistManageRequest request) {
            return base.Channel.houselistManage(request);
        }
        
        public getMetadataResponse getMetadata(getMetadataRequest request) {
            return base.Channel.getMetadata(request);
        }
        
        public getMoleculesResponse getMolecules(getMoleculesRequest request) {
            return base.Channel.getMolecules(request);
        }
        
        public getAMRResponse getAMR(getAMRRequest request) {
            return base.Channel.getAMR(request);
        }
        
        public productSearchResponse1 productSearch(productSearchRequest request) {
            return base.Channel.productSearch(request);
        }
        
        public getDocumentsResponse getDocuments(getDocumentsRequest request) {
            return base.Channel.getDocuments(request);
        }
        
        public getARVResponse getARV(getARVRequest request) {
            return base.Channel.getARV(request);
        }
        
        public getThinProductsResponse getThinProducts(getThinProductsRequest request) {
            return base.Channel.getThinProducts(request);
        }
        
        public getProductsResponse getProducts(getProductsRequest request) {
            return base.Channel.getProducts(request);
        }
        
        public getLicenseInfoResponse getLicenseInfo(getLicenseInfoRequest request) {
            return base.Channel.getLicenseInfo(request);
        }
        
        public getVMPsResponse getVMPs(getVMPsRequest request) {
            return base.Channel.getVMPs(request);
        }
        
        public getHMVProductsResponse getHMVProducts(getHMVProductsRequest request) {
            return base.Channel.getHMVProducts(request);
        }
        
        public getRoteHandBriefeResponse getRoteHandBriefe(getRoteHandBriefeRequest request) {
            return base.Channel.getRoteHandBriefe(request);
        }
        
        public getCatalogEntriesResponse getCatalogEntries(getCatalogEntriesRequest request) {
            return base.Channel.getCatalogEntries(request);
        }
        
        public customEntryManageResponse customEntryManage(customEntryManageRequest request) {
            return base.Channel.customEntryManage(request);
        }
        
        public getInsuranceCompanyGroupsResponse getInsuranceCompanyGroups(getInsuranceCompanyGroupsRequest request) {
            return base.Channel.getInsuranceCompanyGroups(request);
        }
        
        public getWeldelorSubstitutionPackagesResponse getWeldelorSubstitutionPackages(getWeldelorSubstitutionPackagesRequest request) {
            return base.Channel.getWeldelorSubstitutionPackages(request);
        }
        
        public getHouselistChangeLogsResponse getHouselistChangeLogs(getHouselistChangeLogsRequest request) {
            return base.Channel.getHouselistChangeLogs(request);
        }
        
        public getDrugSubstitutionProposalsResponse getDrugSubstitutionProposals(getDrugSubstitutionProposalsRequest request) {
            return base.Channel.getDrugSubstitutionProposals(request);
        }
        
        public medicationplanManageResponse medicationplanManage(medicationplanManageRequest request) {
            return base.Channel.medicationplanManage(request);
        }
        
        public getARVIndicationTreesResponse getARVIndicationTrees(getARVIndicationTreesRequest request) {
            return base.Channel.getARVIndicationTrees(request);
        }
        
        public getWeldelorAuxiliaryTreeResponse getWeldelorAuxiliaryTree(getWeldelorAuxiliaryTreeRequest request) {
            return base.Channel.getWeldelorAuxiliaryTree(request);
        }
        
        public getBlaueHandBriefeResponse getBlaueHandBriefe(getBlaueHandBriefeRequest request) {
            return base.Channel.getBlaueHandBriefe(request);
        }
        
        public rmAlternativesResponse rmAlternatives(rmAlternativesRequest request) {
            return base.Channel.rmAlternatives(request);
        }
        
        public getArchivedProductsResponse getArchivedProducts(getArchivedProductsRequest request) {
            return base.Channel.getArchivedProducts(request);
        }
        
        public getPackagesResponse getPackages(getPackagesRequest request) {
            return base.Channel.getPackages(request);
        }
    }
}

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.AMTS {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.galravio.de/amts/")]
    public partial class metaDataResult : baseResponse {
        
        private metaDataEntry[] metaDataEntriesField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public metaDataEntry[] metaDataEntries {
            get {
                return this.metaDataEntriesField;
            }
            set {
                this.metaDataEntriesField = value;
                this.RaisePropertyChanged("metaDataEntries");
            }
        }
    }


    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.galravio.de/amts/")]
    public partial class drugSafetyCheckRequest : baseRequest 
    {
        private string checkToPerformField;

        private string parametersField;

        private patient patientField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string checkToPerform 
        {
            get 
            {
                return this.checkToPerformField;
            }
            set 
            {
                this.checkToPerformField = value;
                this.RaisePropertyChanged("checkToPerform");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string parameters 
        {
            get 
            {
                return this.parametersField;
            }
            set 
            {
                this.parametersField = value;
                this.RaisePropertyChanged("parameters");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public patient patient 
        {
            get 
            {
                return this.patientField;
            }
            set 
            {
                this.patientField = value;
                this.RaisePropertyChanged("patient");
            }
        }
    }


    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.galravio.de/amts/")]
    public partial class vmpDetailsRequest : baseRequest
    {
        private code codeField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public code code 
        {
            get 
            {
                return this.codeField;
            }
            set 
            {
                this.codeField = value;
                this.RaisePropertyChanged("code");
            }
        }
    }
}
