namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.mpipro.galravio.de/")]
    public enum sampleInclusion {
        
        NO,
        
        YES,
        
        ONLY,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://service.mpipro.galravio.de/", ConfigurationName="SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS.PharmindexProService")]
    public interface PharmindexProService {
        
        // CODEGEN: Generating message contract since the operation getSuggestions is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getSuggestionsRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getSuggestionsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getSuggestionsResponse getSuggestions(getSuggestionsRequest request);
        
        // CODEGEN: Generating message contract since the operation getDiga is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getDigaRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getDigaResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getDigaResponse getDiga(getDigaRequest request);
        
        // CODEGEN: Generating message contract since the operation getCatalogs is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getCatalogsRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getCatalogsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getCatalogsResponse getCatalogs(getCatalogsRequest request);
        
        // CODEGEN: Generating message contract since the operation getCompanies is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getCompaniesRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getCompaniesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getCompaniesResponse getCompanies(getCompaniesRequest request);
        
        // CODEGEN: Generating message contract since the operation houselistManage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/houselistManageRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/houselistManageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        houselistManageResponse houselistManage(houselistManageRequest request);
        
        // CODEGEN: Generating message contract since the operation getMetadata is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getMetadataRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getMetadataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getMetadataResponse getMetadata(getMetadataRequest request);
        
        // CODEGEN: Generating message contract since the operation getMolecules is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getMoleculesRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getMoleculesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getMoleculesResponse getMolecules(getMoleculesRequest request);
        
        // CODEGEN: Generating message contract since the operation getAMR is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getAMRRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getAMRResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getAMRResponse getAMR(getAMRRequest request);
        
        // CODEGEN: Generating message contract since the operation productSearch is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/productSearchRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/productSearchResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        productSearchResponse1 productSearch(productSearchRequest request);
        
        // CODEGEN: Generating message contract since the operation getDocuments is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getDocumentsRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getDocumentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getDocumentsResponse getDocuments(getDocumentsRequest request);
        
        // CODEGEN: Generating message contract since the operation getARV is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getARVRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getARVResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getARVResponse getARV(getARVRequest request);
        
        // CODEGEN: Generating message contract since the operation getThinProducts is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getThinProductsRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getThinProductsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getThinProductsResponse getThinProducts(getThinProductsRequest request);
        
        // CODEGEN: Generating message contract since the operation getProducts is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getProductsRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getProductsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getProductsResponse getProducts(getProductsRequest request);
        
        // CODEGEN: Generating message contract since the operation getLicenseInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getLicenseInfoRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getLicenseInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getLicenseInfoResponse getLicenseInfo(getLicenseInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation getVMPs is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getVMPsRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getVMPsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getVMPsResponse getVMPs(getVMPsRequest request);
        
        // CODEGEN: Generating message contract since the operation getHMVProducts is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getHMVProductsRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getHMVProductsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getHMVProductsResponse getHMVProducts(getHMVProductsRequest request);
        
        // CODEGEN: Generating message contract since the operation getRoteHandBriefe is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getRoteHandBriefeRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getRoteHandBriefeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getRoteHandBriefeResponse getRoteHandBriefe(getRoteHandBriefeRequest request);
        
        // CODEGEN: Generating message contract since the operation getCatalogEntries is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getCatalogEntriesRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getCatalogEntriesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getCatalogEntriesResponse getCatalogEntries(getCatalogEntriesRequest request);
        
        // CODEGEN: Generating message contract since the operation customEntryManage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/customEntryManageRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/customEntryManageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        customEntryManageResponse customEntryManage(customEntryManageRequest request);
        
        // CODEGEN: Generating message contract since the operation getInsuranceCompanyGroups is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getInsuranceCompanyGroupsRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getInsuranceCompanyGroupsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getInsuranceCompanyGroupsResponse getInsuranceCompanyGroups(getInsuranceCompanyGroupsRequest request);
        
        // CODEGEN: Generating message contract since the operation getWeldelorSubstitutionPackages is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getWeldelorSubstitutionPackagesRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getWeldelorSubstitutionPackagesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getWeldelorSubstitutionPackagesResponse getWeldelorSubstitutionPackages(getWeldelorSubstitutionPackagesRequest request);
        
        // CODEGEN: Generating message contract since the operation getHouselistChangeLogs is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getHouselistChangeLogsRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getHouselistChangeLogsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getHouselistChangeLogsResponse getHouselistChangeLogs(getHouselistChangeLogsRequest request);
        
        // CODEGEN: Generating message contract since the operation getDrugSubstitutionProposals is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getDrugSubstitutionProposalsRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getDrugSubstitutionProposalsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getDrugSubstitutionProposalsResponse getDrugSubstitutionProposals(getDrugSubstitutionProposalsRequest request);
        
        // CODEGEN: Generating message contract since the operation medicationplanManage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/medicationplanManageRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/medicationplanManageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        medicationplanManageResponse medicationplanManage(medicationplanManageRequest request);
        
        // CODEGEN: Generating message contract since the operation getARVIndicationTrees is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getARVIndicationTreesRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getARVIndicationTreesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getARVIndicationTreesResponse getARVIndicationTrees(getARVIndicationTreesRequest request);
        
        // CODEGEN: Generating message contract since the operation getWeldelorAuxiliaryTree is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getWeldelorAuxiliaryTreeRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getWeldelorAuxiliaryTreeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getWeldelorAuxiliaryTreeResponse getWeldelorAuxiliaryTree(getWeldelorAuxiliaryTreeRequest request);
        
        // CODEGEN: Generating message contract since the operation getBlaueHandBriefe is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getBlaueHandBriefeRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getBlaueHandBriefeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getBlaueHandBriefeResponse getBlaueHandBriefe(getBlaueHandBriefeRequest request);
        
        // CODEGEN: Generating message contract since the operation rmAlternatives is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/rmAlternativesRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/rmAlternativesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        rmAlternativesResponse rmAlternatives(rmAlternativesRequest request);
        
        // CODEGEN: Generating message contract since the operation getArchivedProducts is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getArchivedProductsRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getArchivedProductsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getArchivedProductsResponse getArchivedProducts(getArchivedProductsRequest request);
        
        // CODEGEN: Generating message contract since the operation getPackages is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://service.mpipro.galravio.de/PharmindexProService/getPackagesRequest", ReplyAction="http://service.mpipro.galravio.de/PharmindexProService/getPackagesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(pPackageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(nestedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(handBrief))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(baseResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(diga[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(drugSubstitutionProposal[]))]
        getPackagesResponse getPackages(getPackagesRequest request);
    }
}
