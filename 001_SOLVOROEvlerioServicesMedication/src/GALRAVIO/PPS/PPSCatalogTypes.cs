using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS
{
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCatalogEntriesResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getCatalogEntriesResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public catalogEntryResponse @return;

        public getCatalogEntriesResponse() {
        }

        public getCatalogEntriesResponse(catalogEntryResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getDocumentsResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getDocumentsResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public documentResponse @return;

        public getDocumentsResponse() {
        }

        public getDocumentsResponse(documentResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPackagesResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getPackagesResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public packageResponse @return;

        public getPackagesResponse() {
        }

        public getPackagesResponse(packageResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getMoleculesResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getMoleculesResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public moleculeResponse @return;

        public getMoleculesResponse() {
        }

        public getMoleculesResponse(moleculeResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getVMPsResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getVMPsResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public baseResponse @return;

        public getVMPsResponse() {
        }

        public getVMPsResponse(baseResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getHouselistChangeLogsResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getHouselistChangeLogsResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public baseResponse @return;

        public getHouselistChangeLogsResponse() {
        }

        public getHouselistChangeLogsResponse(baseResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getInsuranceCompanyGroupsResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getInsuranceCompanyGroupsResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public baseResponse @return;

        public getInsuranceCompanyGroupsResponse() {
        }

        public getInsuranceCompanyGroupsResponse(baseResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getWeldelorSubstitutionPackagesResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getWeldelorSubstitutionPackagesResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public baseResponse @return;

        public getWeldelorSubstitutionPackagesResponse() {
        }

        public getWeldelorSubstitutionPackagesResponse(baseResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getWeldelorAuxiliaryTreeResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getWeldelorAuxiliaryTreeResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public baseResponse @return;

        public getWeldelorAuxiliaryTreeResponse() {
        }

        public getWeldelorAuxiliaryTreeResponse(baseResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="rmAlternativesResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class rmAlternativesResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public rmAlternativesPackageResponse @return;

        public rmAlternativesResponse() {
        }

        public rmAlternativesResponse(rmAlternativesPackageResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="customEntryManageResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class customEntryManageResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public baseResponse @return;

        public customEntryManageResponse() {
        }

        public customEntryManageResponse(baseResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="medicationplanManageResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class medicationplanManageResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public baseResponse @return;

        public medicationplanManageResponse() {
        }

        public medicationplanManageResponse(baseResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="houselistManageResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class houselistManageResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public baseResponse @return;

        public houselistManageResponse() {
        }

        public houselistManageResponse(baseResponse @return) {
            this.@return = @return;
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCatalogEntries", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getCatalogEntriesRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string language;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=5)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string catalogshortname;

        public getCatalogEntriesRequest() {
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getDiga", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getDigaRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string language;

        public getDigaRequest() {
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getHMVProducts", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getHMVProductsRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string language;

        public getHMVProductsRequest() {
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getHouselistChangeLogs", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getHouselistChangeLogsRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string language;

        public getHouselistChangeLogsRequest() {
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getInsuranceCompanyGroups", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getInsuranceCompanyGroupsRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string language;

        public getInsuranceCompanyGroupsRequest() {
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getMetadata", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getMetadataRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string language;

        public getMetadataRequest() {
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRoteHandBriefe", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getRoteHandBriefeRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string language;

        public getRoteHandBriefeRequest() {
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getVMPs", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getVMPsRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string language;

        public getVMPsRequest() {
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getWeldelorSubstitutionPackages", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getWeldelorSubstitutionPackagesRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string language;

        public getWeldelorSubstitutionPackagesRequest() {
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="customEntryManage", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class customEntryManageRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string language;

        public customEntryManageRequest() {
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="medicationplanManage", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class medicationplanManageRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string language;

        public medicationplanManageRequest() {
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="rmAlternatives", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class rmAlternativesRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string language;

        public rmAlternativesRequest() {
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class catalogEntryResponse : baseResponse {

        private CATALOGENTRY[] cATALOGENTRYField;

        [XmlElementAttribute("CATALOGENTRY", Form=XmlSchemaForm.Unqualified, Order=0)]
        public CATALOGENTRY[] CATALOGENTRY {
            get {
                return this.cATALOGENTRYField;
            }
            set {
                this.cATALOGENTRYField = value;
                this.RaisePropertyChanged("CATALOGENTRY");
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class documentResponse : baseResponse {

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class packageResponse : baseResponse {

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class moleculeResponse : baseResponse {

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class thinProductResponse : baseResponse {

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class CATALOGENTRY : object, INotifyPropertyChanged {

        private string cODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string CODE {
            get {
                return this.cODEField;
            }
            set {
                this.cODEField = value;
                this.RaisePropertyChanged("CODE");
            }
        }

        private string nAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
                this.RaisePropertyChanged("NAME");
            }
        }

        private string uPPERCODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string UPPERCODE {
            get {
                return this.uPPERCODEField;
            }
            set {
                this.uPPERCODEField = value;
                this.RaisePropertyChanged("UPPERCODE");
            }
        }

        private CATALOGENTRY[] cHILD_LISTField;

        [XmlElementAttribute("CHILD_LIST", Form=XmlSchemaForm.Unqualified, Order=3)]
        public CATALOGENTRY[] CHILD_LIST {
            get {
                return this.cHILD_LISTField;
            }
            set {
                this.cHILD_LISTField = value;
                this.RaisePropertyChanged("CHILD_LIST");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class COMPANY : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVIWWINDICATION : object, INotifyPropertyChanged {

        private ARVIWWINDICATION[] cHILDRENField;

        [XmlElementAttribute("CHILDREN", Form=XmlSchemaForm.Unqualified, Order=0)]
        public ARVIWWINDICATION[] CHILDREN {
            get {
                return this.cHILDRENField;
            }
            set {
                this.cHILDRENField = value;
                this.RaisePropertyChanged("CHILDREN");
            }
        }

        private ARVIWWINDICATIONREFERENCEGROUP[] rEFERENCEGROUPSField;

        [XmlElementAttribute("REFERENCEGROUPS", Form=XmlSchemaForm.Unqualified, Order=1)]
        public ARVIWWINDICATIONREFERENCEGROUP[] REFERENCEGROUPS {
            get {
                return this.rEFERENCEGROUPSField;
            }
            set {
                this.rEFERENCEGROUPSField = value;
                this.RaisePropertyChanged("REFERENCEGROUPS");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVIWWINDICATIONREFERENCEGROUP : object, INotifyPropertyChanged {

        private ARVIWWINDICATIONREFERENCE[] rEFERENCESField;

        [XmlElementAttribute("REFERENCES", Form=XmlSchemaForm.Unqualified, Order=0)]
        public ARVIWWINDICATIONREFERENCE[] REFERENCES {
            get {
                return this.rEFERENCESField;
            }
            set {
                this.rEFERENCESField = value;
                this.RaisePropertyChanged("REFERENCES");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVIWWINDICATIONREFERENCE : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVIWWDOCUMENT : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVIWWCATEGORY : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARVPACKAGE : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class BENIFITASSESSMENTPATIENTGROUP : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class COMPOSITIONELEMENT : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class THINPRODUCT : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class SUGGESTION : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ROUTEOFADMINISTRATION : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class PRESCRIPTIONUNIT : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class PPACKAGE : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class PACKAGE : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class METADATA : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class LICENSE : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ITEM : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class HMVPRODUCT : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class CATALOG : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARV : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class ARCHIVEPRODUCT : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class AMR : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class moleculemass : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class additionalParameter : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class weldelorRequestParameter : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class roteHandBrief : handBrief {

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class blaueHandBrief : handBrief {

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class productSearchResponseFilter : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class productSearchProduct : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class productSearchMolecule : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class productSearchFilter : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class flag : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class companySale : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class houselist : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

}
