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

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=6)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string code;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=7)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string name;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=8)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int parents;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=9)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int children;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=10)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int fulltextsearch;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=11)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public bool onlycount;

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

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=5)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string sortorder;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=6)]
        [XmlElementAttribute("productid_orlist", Form=XmlSchemaForm.Unqualified)]
        public int[] productid_orlist;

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

        private DOCUMENT[] dOCUMENTField;

        [XmlElementAttribute("DOCUMENT", Form=XmlSchemaForm.Unqualified, Order=0)]
        public DOCUMENT[] DOCUMENT {
            get {
                return this.dOCUMENTField;
            }
            set {
                this.dOCUMENTField = value;
                this.RaisePropertyChanged("DOCUMENT");
            }
        }


    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class packageResponse : baseResponse {

        private PACKAGE[] pPACKAGEField;

        [XmlElementAttribute("PPACKAGE", Form=XmlSchemaForm.Unqualified, Order=0)]
        public PACKAGE[] PPACKAGE {
            get {
                return this.pPACKAGEField;
            }
            set {
                this.pPACKAGEField = value;
                this.RaisePropertyChanged("PPACKAGE");
            }
        }


    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class moleculeResponse : baseResponse {

        private MOLECULE[] mOLECULEField;

        [XmlElementAttribute("MOLECULE", Form=XmlSchemaForm.Unqualified, Order=0)]
        public MOLECULE[] MOLECULE {
            get {
                return this.mOLECULEField;
            }
            set {
                this.mOLECULEField = value;
                this.RaisePropertyChanged("MOLECULE");
            }
        }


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

        private CATALOGENTRY pARENTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public CATALOGENTRY PARENT {
            get {
                return this.pARENTField;
            }
            set {
                this.pARENTField = value;
                this.RaisePropertyChanged("PARENT");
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

        private int iDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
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

        private string nAME_SORTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string NAME_SORT {
            get {
                return this.nAME_SORTField;
            }
            set {
                this.nAME_SORTField = value;
                this.RaisePropertyChanged("NAME_SORT");
            }
        }

        private ADDRESS aDDRESSField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public ADDRESS ADDRESS {
            get {
                return this.aDDRESSField;
            }
            set {
                this.aDDRESSField = value;
                this.RaisePropertyChanged("ADDRESS");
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

        private int iDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        private bool iDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.iDFieldSpecified;
            }
            set {
                this.iDFieldSpecified = value;
                this.RaisePropertyChanged("IDSpecified");
            }
        }

        private int uPPERIDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int UPPERID {
            get {
                return this.uPPERIDField;
            }
            set {
                this.uPPERIDField = value;
                this.RaisePropertyChanged("UPPERID");
            }
        }

        private bool uPPERIDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool UPPERIDSpecified {
            get {
                return this.uPPERIDFieldSpecified;
            }
            set {
                this.uPPERIDFieldSpecified = value;
                this.RaisePropertyChanged("UPPERIDSpecified");
            }
        }

        private string nAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
                this.RaisePropertyChanged("NAME");
            }
        }

        private string sHORTNAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string SHORTNAME {
            get {
                return this.sHORTNAMEField;
            }
            set {
                this.sHORTNAMEField = value;
                this.RaisePropertyChanged("SHORTNAME");
            }
        }

        private string dESCRIPTIONField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=6)]
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
                this.RaisePropertyChanged("DESCRIPTION");
            }
        }

        private ARVIWWDOCUMENT[] dOCUMENT_LISTField;

        [XmlElementAttribute("DOCUMENT_LIST", Form=XmlSchemaForm.Unqualified, Order=7)]
        public ARVIWWDOCUMENT[] DOCUMENT_LIST {
            get {
                return this.dOCUMENT_LISTField;
            }
            set {
                this.dOCUMENT_LISTField = value;
                this.RaisePropertyChanged("DOCUMENT_LIST");
            }
        }

        private ARVIWWINDMOLECULE[] mOLECULESField;

        [XmlElementAttribute("MOLECULES", Form=XmlSchemaForm.Unqualified, Order=8)]
        public ARVIWWINDMOLECULE[] MOLECULES {
            get {
                return this.mOLECULESField;
            }
            set {
                this.mOLECULESField = value;
                this.RaisePropertyChanged("MOLECULES");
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

        private int iDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        private bool iDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.iDFieldSpecified;
            }
            set {
                this.iDFieldSpecified = value;
                this.RaisePropertyChanged("IDSpecified");
            }
        }

        private string dESCRIPTIONField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
                this.RaisePropertyChanged("DESCRIPTION");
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

        private int iDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        private bool iDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.iDFieldSpecified;
            }
            set {
                this.iDFieldSpecified = value;
                this.RaisePropertyChanged("IDSpecified");
            }
        }

        private string dESCRIPTIONField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
                this.RaisePropertyChanged("DESCRIPTION");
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
    public partial class ARVIWWDOCUMENT : object, INotifyPropertyChanged {

        private string fILENAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string FILENAME {
            get {
                return this.fILENAMEField;
            }
            set {
                this.fILENAMEField = value;
                this.RaisePropertyChanged("FILENAME");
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

        private int sEQUENCEIDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int SEQUENCEID {
            get {
                return this.sEQUENCEIDField;
            }
            set {
                this.sEQUENCEIDField = value;
                this.RaisePropertyChanged("SEQUENCEID");
            }
        }

        private bool sEQUENCEIDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool SEQUENCEIDSpecified {
            get {
                return this.sEQUENCEIDFieldSpecified;
            }
            set {
                this.sEQUENCEIDFieldSpecified = value;
                this.RaisePropertyChanged("SEQUENCEIDSpecified");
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
    public partial class ARVIWWCATEGORY : object, INotifyPropertyChanged {

        private int iDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        private bool iDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.iDFieldSpecified;
            }
            set {
                this.iDFieldSpecified = value;
                this.RaisePropertyChanged("IDSpecified");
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

        private string dESCRIPTIONField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
                this.RaisePropertyChanged("DESCRIPTION");
            }
        }

        private int fILEIDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int FILEID {
            get {
                return this.fILEIDField;
            }
            set {
                this.fILEIDField = value;
                this.RaisePropertyChanged("FILEID");
            }
        }

        private bool fILEIDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool FILEIDSpecified {
            get {
                return this.fILEIDFieldSpecified;
            }
            set {
                this.fILEIDFieldSpecified = value;
                this.RaisePropertyChanged("FILEIDSpecified");
            }
        }

        private COLOR cOLORField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public COLOR COLOR {
            get {
                return this.cOLORField;
            }
            set {
                this.cOLORField = value;
                this.RaisePropertyChanged("COLOR");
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
    public partial class ARVPACKAGE : object, INotifyPropertyChanged {

        private int pACKAGEIDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int PACKAGEID {
            get {
                return this.pACKAGEIDField;
            }
            set {
                this.pACKAGEIDField = value;
                this.RaisePropertyChanged("PACKAGEID");
            }
        }

        private bool pACKAGEIDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool PACKAGEIDSpecified {
            get {
                return this.pACKAGEIDFieldSpecified;
            }
            set {
                this.pACKAGEIDFieldSpecified = value;
                this.RaisePropertyChanged("PACKAGEIDSpecified");
            }
        }

        private string pZNField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string PZN {
            get {
                return this.pZNField;
            }
            set {
                this.pZNField = value;
                this.RaisePropertyChanged("PZN");
            }
        }

        private double dDDAMOUNTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double DDDAMOUNT {
            get {
                return this.dDDAMOUNTField;
            }
            set {
                this.dDDAMOUNTField = value;
                this.RaisePropertyChanged("DDDAMOUNT");
            }
        }

        private bool dDDAMOUNTFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool DDDAMOUNTSpecified {
            get {
                return this.dDDAMOUNTFieldSpecified;
            }
            set {
                this.dDDAMOUNTFieldSpecified = value;
                this.RaisePropertyChanged("DDDAMOUNTSpecified");
            }
        }

        private PACKAGE pACKAGEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public PACKAGE PACKAGE {
            get {
                return this.pACKAGEField;
            }
            set {
                this.pACKAGEField = value;
                this.RaisePropertyChanged("PACKAGE");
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
    public partial class BENIFITASSESSMENTPATIENTGROUP : object, INotifyPropertyChanged {

        private int iDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        private bool iDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.iDFieldSpecified;
            }
            set {
                this.iDFieldSpecified = value;
                this.RaisePropertyChanged("IDSpecified");
            }
        }

        private string nAME_PAT_GRField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string NAME_PAT_GR {
            get {
                return this.nAME_PAT_GRField;
            }
            set {
                this.nAME_PAT_GRField = value;
                this.RaisePropertyChanged("NAME_PAT_GR");
            }
        }

        private string bEGL_DAT_ERHField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string BEGL_DAT_ERH {
            get {
                return this.bEGL_DAT_ERHField;
            }
            set {
                this.bEGL_DAT_ERHField = value;
                this.RaisePropertyChanged("BEGL_DAT_ERH");
            }
        }

        private DateTime dATUM_BE_VOMField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public DateTime DATUM_BE_VOM {
            get {
                return this.dATUM_BE_VOMField;
            }
            set {
                this.dATUM_BE_VOMField = value;
                this.RaisePropertyChanged("DATUM_BE_VOM");
            }
        }

        private bool dATUM_BE_VOMFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool DATUM_BE_VOMSpecified {
            get {
                return this.dATUM_BE_VOMFieldSpecified;
            }
            set {
                this.dATUM_BE_VOMFieldSpecified = value;
                this.RaisePropertyChanged("DATUM_BE_VOMSpecified");
            }
        }

        private DateTime dATUM_BE_BISField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public DateTime DATUM_BE_BIS {
            get {
                return this.dATUM_BE_BISField;
            }
            set {
                this.dATUM_BE_BISField = value;
                this.RaisePropertyChanged("DATUM_BE_BIS");
            }
        }

        private bool dATUM_BE_BISFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool DATUM_BE_BISSpecified {
            get {
                return this.dATUM_BE_BISFieldSpecified;
            }
            set {
                this.dATUM_BE_BISFieldSpecified = value;
                this.RaisePropertyChanged("DATUM_BE_BISSpecified");
            }
        }

        private int dOCUMENT_IDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=5)]
        public int DOCUMENT_ID {
            get {
                return this.dOCUMENT_IDField;
            }
            set {
                this.dOCUMENT_IDField = value;
                this.RaisePropertyChanged("DOCUMENT_ID");
            }
        }

        private BENIFITASSESSMENTPATIENTGROUPICD[] bENIFIT_ASSESSMENT_PATIENT_GROUP_ICDS_LISTField;

        [XmlElementAttribute("BENIFIT_ASSESSMENT_PATIENT_GROUP_ICDS_LIST", Form=XmlSchemaForm.Unqualified, Order=6)]
        public BENIFITASSESSMENTPATIENTGROUPICD[] BENIFIT_ASSESSMENT_PATIENT_GROUP_ICDS_LIST {
            get {
                return this.bENIFIT_ASSESSMENT_PATIENT_GROUP_ICDS_LISTField;
            }
            set {
                this.bENIFIT_ASSESSMENT_PATIENT_GROUP_ICDS_LISTField = value;
                this.RaisePropertyChanged("BENIFIT_ASSESSMENT_PATIENT_GROUP_ICDS_LIST");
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
    public partial class COMPOSITIONELEMENT : object, INotifyPropertyChanged {

        private string mOLECULENAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string MOLECULENAME {
            get {
                return this.mOLECULENAMEField;
            }
            set {
                this.mOLECULENAMEField = value;
                this.RaisePropertyChanged("MOLECULENAME");
            }
        }

        private string mOLECULETYPECODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string MOLECULETYPECODE {
            get {
                return this.mOLECULETYPECODEField;
            }
            set {
                this.mOLECULETYPECODEField = value;
                this.RaisePropertyChanged("MOLECULETYPECODE");
            }
        }

        private double mASSFROMField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public double MASSFROM {
            get {
                return this.mASSFROMField;
            }
            set {
                this.mASSFROMField = value;
                this.RaisePropertyChanged("MASSFROM");
            }
        }

        private string mOLECULEUNITCODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string MOLECULEUNITCODE {
            get {
                return this.mOLECULEUNITCODEField;
            }
            set {
                this.mOLECULEUNITCODEField = value;
                this.RaisePropertyChanged("MOLECULEUNITCODE");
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
    public partial class THINPRODUCT : object, INotifyPropertyChanged {

        private int idField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }

        private int hasAmr1FlagField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int hasAmr1Flag {
            get {
                return this.hasAmr1FlagField;
            }
            set {
                this.hasAmr1FlagField = value;
                this.RaisePropertyChanged("hasAmr1Flag");
            }
        }

        private bool hasAmr1FlagFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool hasAmr1FlagSpecified {
            get {
                return this.hasAmr1FlagFieldSpecified;
            }
            set {
                this.hasAmr1FlagFieldSpecified = value;
                this.RaisePropertyChanged("hasAmr1FlagSpecified");
            }
        }

        private int hasAmr3ConstraintFlagField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public int hasAmr3ConstraintFlag {
            get {
                return this.hasAmr3ConstraintFlagField;
            }
            set {
                this.hasAmr3ConstraintFlagField = value;
                this.RaisePropertyChanged("hasAmr3ConstraintFlag");
            }
        }

        private bool hasAmr3ConstraintFlagFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool hasAmr3ConstraintFlagSpecified {
            get {
                return this.hasAmr3ConstraintFlagFieldSpecified;
            }
            set {
                this.hasAmr3ConstraintFlagFieldSpecified = value;
                this.RaisePropertyChanged("hasAmr3ConstraintFlagSpecified");
            }
        }

        private int hasAmr3ExclusionFlagField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int hasAmr3ExclusionFlag {
            get {
                return this.hasAmr3ExclusionFlagField;
            }
            set {
                this.hasAmr3ExclusionFlagField = value;
                this.RaisePropertyChanged("hasAmr3ExclusionFlag");
            }
        }

        private bool hasAmr3ExclusionFlagFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool hasAmr3ExclusionFlagSpecified {
            get {
                return this.hasAmr3ExclusionFlagFieldSpecified;
            }
            set {
                this.hasAmr3ExclusionFlagFieldSpecified = value;
                this.RaisePropertyChanged("hasAmr3ExclusionFlagSpecified");
            }
        }

        private int sampleProductFlagField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int sampleProductFlag {
            get {
                return this.sampleProductFlagField;
            }
            set {
                this.sampleProductFlagField = value;
                this.RaisePropertyChanged("sampleProductFlag");
            }
        }

        private bool sampleProductFlagFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool sampleProductFlagSpecified {
            get {
                return this.sampleProductFlagFieldSpecified;
            }
            set {
                this.sampleProductFlagFieldSpecified = value;
                this.RaisePropertyChanged("sampleProductFlagSpecified");
            }
        }

        private int lifeStyleFlagField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=5)]
        public int lifeStyleFlag {
            get {
                return this.lifeStyleFlagField;
            }
            set {
                this.lifeStyleFlagField = value;
                this.RaisePropertyChanged("lifeStyleFlag");
            }
        }

        private bool lifeStyleFlagFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool lifeStyleFlagSpecified {
            get {
                return this.lifeStyleFlagFieldSpecified;
            }
            set {
                this.lifeStyleFlagFieldSpecified = value;
                this.RaisePropertyChanged("lifeStyleFlagSpecified");
            }
        }

        private int medicineProductExceptionFlagField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int medicineProductExceptionFlag {
            get {
                return this.medicineProductExceptionFlagField;
            }
            set {
                this.medicineProductExceptionFlagField = value;
                this.RaisePropertyChanged("medicineProductExceptionFlag");
            }
        }

        private bool medicineProductExceptionFlagFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool medicineProductExceptionFlagSpecified {
            get {
                return this.medicineProductExceptionFlagFieldSpecified;
            }
            set {
                this.medicineProductExceptionFlagFieldSpecified = value;
                this.RaisePropertyChanged("medicineProductExceptionFlagSpecified");
            }
        }

        private THINPACKAGE[] packagesField;

        [XmlElementAttribute("packages", Form=XmlSchemaForm.Unqualified, Order=7)]
        public THINPACKAGE[] packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
                this.RaisePropertyChanged("packages");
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

        private int iDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        private bool iDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.iDFieldSpecified;
            }
            set {
                this.iDFieldSpecified = value;
                this.RaisePropertyChanged("IDSpecified");
            }
        }

        private string pZNField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string PZN {
            get {
                return this.pZNField;
            }
            set {
                this.pZNField = value;
                this.RaisePropertyChanged("PZN");
            }
        }

        private string pZN_ORIGINALField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string PZN_ORIGINAL {
            get {
                return this.pZN_ORIGINALField;
            }
            set {
                this.pZN_ORIGINALField = value;
                this.RaisePropertyChanged("PZN_ORIGINAL");
            }
        }

        private string nAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
                this.RaisePropertyChanged("NAME");
            }
        }

        private string nAME_IFAField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string NAME_IFA {
            get {
                return this.nAME_IFAField;
            }
            set {
                this.nAME_IFAField = value;
                this.RaisePropertyChanged("NAME_IFA");
            }
        }

        private string nAME_RECIPEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string NAME_RECIPE {
            get {
                return this.nAME_RECIPEField;
            }
            set {
                this.nAME_RECIPEField = value;
                this.RaisePropertyChanged("NAME_RECIPE");
            }
        }

        private int pRODUCTIDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int PRODUCTID {
            get {
                return this.pRODUCTIDField;
            }
            set {
                this.pRODUCTIDField = value;
                this.RaisePropertyChanged("PRODUCTID");
            }
        }

        private bool pRODUCTIDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool PRODUCTIDSpecified {
            get {
                return this.pRODUCTIDFieldSpecified;
            }
            set {
                this.pRODUCTIDFieldSpecified = value;
                this.RaisePropertyChanged("PRODUCTIDSpecified");
            }
        }

        private PRODUCT pRODUCTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=7)]
        public PRODUCT PRODUCT {
            get {
                return this.pRODUCTField;
            }
            set {
                this.pRODUCTField = value;
                this.RaisePropertyChanged("PRODUCT");
            }
        }

        private int cOMPANYIDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=8)]
        public int COMPANYID {
            get {
                return this.cOMPANYIDField;
            }
            set {
                this.cOMPANYIDField = value;
                this.RaisePropertyChanged("COMPANYID");
            }
        }

        private bool cOMPANYIDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool COMPANYIDSpecified {
            get {
                return this.cOMPANYIDFieldSpecified;
            }
            set {
                this.cOMPANYIDFieldSpecified = value;
                this.RaisePropertyChanged("COMPANYIDSpecified");
            }
        }

        private string cOMPANYNAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=9)]
        public string COMPANYNAME {
            get {
                return this.cOMPANYNAMEField;
            }
            set {
                this.cOMPANYNAMEField = value;
                this.RaisePropertyChanged("COMPANYNAME");
            }
        }

        private double sIZE_AMOUNTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=10)]
        public double SIZE_AMOUNT {
            get {
                return this.sIZE_AMOUNTField;
            }
            set {
                this.sIZE_AMOUNTField = value;
                this.RaisePropertyChanged("SIZE_AMOUNT");
            }
        }

        private string sIZE_UNITCODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=11)]
        public string SIZE_UNITCODE {
            get {
                return this.sIZE_UNITCODEField;
            }
            set {
                this.sIZE_UNITCODEField = value;
                this.RaisePropertyChanged("SIZE_UNITCODE");
            }
        }

        private string sIZE_NORMSIZECODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=12)]
        public string SIZE_NORMSIZECODE {
            get {
                return this.sIZE_NORMSIZECODEField;
            }
            set {
                this.sIZE_NORMSIZECODEField = value;
                this.RaisePropertyChanged("SIZE_NORMSIZECODE");
            }
        }

        private string pHARMFORMCODE_IFAField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=13)]
        public string PHARMFORMCODE_IFA {
            get {
                return this.pHARMFORMCODE_IFAField;
            }
            set {
                this.pHARMFORMCODE_IFAField = value;
                this.RaisePropertyChanged("PHARMFORMCODE_IFA");
            }
        }

        private string sALESSTATUSCODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=14)]
        public string SALESSTATUSCODE {
            get {
                return this.sALESSTATUSCODEField;
            }
            set {
                this.sALESSTATUSCODEField = value;
                this.RaisePropertyChanged("SALESSTATUSCODE");
            }
        }

        private DateTime oNMARKETDATEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=15)]
        public DateTime ONMARKETDATE {
            get {
                return this.oNMARKETDATEField;
            }
            set {
                this.oNMARKETDATEField = value;
                this.RaisePropertyChanged("ONMARKETDATE");
            }
        }

        private bool oNMARKETDATEFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool ONMARKETDATESpecified {
            get {
                return this.oNMARKETDATEFieldSpecified;
            }
            set {
                this.oNMARKETDATEFieldSpecified = value;
                this.RaisePropertyChanged("ONMARKETDATESpecified");
            }
        }

        private int sAMPLEPACKAGE_FLAGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=16)]
        public int SAMPLEPACKAGE_FLAG {
            get {
                return this.sAMPLEPACKAGE_FLAGField;
            }
            set {
                this.sAMPLEPACKAGE_FLAGField = value;
                this.RaisePropertyChanged("SAMPLEPACKAGE_FLAG");
            }
        }

        private bool sAMPLEPACKAGE_FLAGFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool SAMPLEPACKAGE_FLAGSpecified {
            get {
                return this.sAMPLEPACKAGE_FLAGFieldSpecified;
            }
            set {
                this.sAMPLEPACKAGE_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("SAMPLEPACKAGE_FLAGSpecified");
            }
        }

        private string dISAGR_TYPECODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=17)]
        public string DISAGR_TYPECODE {
            get {
                return this.dISAGR_TYPECODEField;
            }
            set {
                this.dISAGR_TYPECODEField = value;
                this.RaisePropertyChanged("DISAGR_TYPECODE");
            }
        }

        private int dISAGR_ALTERNATIVEEXIST_FLAGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=18)]
        public int DISAGR_ALTERNATIVEEXIST_FLAG {
            get {
                return this.dISAGR_ALTERNATIVEEXIST_FLAGField;
            }
            set {
                this.dISAGR_ALTERNATIVEEXIST_FLAGField = value;
                this.RaisePropertyChanged("DISAGR_ALTERNATIVEEXIST_FLAG");
            }
        }

        private bool dISAGR_ALTERNATIVEEXIST_FLAGFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool DISAGR_ALTERNATIVEEXIST_FLAGSpecified {
            get {
                return this.dISAGR_ALTERNATIVEEXIST_FLAGFieldSpecified;
            }
            set {
                this.dISAGR_ALTERNATIVEEXIST_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DISAGR_ALTERNATIVEEXIST_FLAGSpecified");
            }
        }

        private double pRICE_PHARMACYSALEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=19)]
        public double PRICE_PHARMACYSALE {
            get {
                return this.pRICE_PHARMACYSALEField;
            }
            set {
                this.pRICE_PHARMACYSALEField = value;
                this.RaisePropertyChanged("PRICE_PHARMACYSALE");
            }
        }

        private bool pRICE_PHARMACYSALEFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool PRICE_PHARMACYSALESpecified {
            get {
                return this.pRICE_PHARMACYSALEFieldSpecified;
            }
            set {
                this.pRICE_PHARMACYSALEFieldSpecified = value;
                this.RaisePropertyChanged("PRICE_PHARMACYSALESpecified");
            }
        }

        private double pRICE_FIXEDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=20)]
        public double PRICE_FIXED {
            get {
                return this.pRICE_FIXEDField;
            }
            set {
                this.pRICE_FIXEDField = value;
                this.RaisePropertyChanged("PRICE_FIXED");
            }
        }

        private bool pRICE_FIXEDFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool PRICE_FIXEDSpecified {
            get {
                return this.pRICE_FIXEDFieldSpecified;
            }
            set {
                this.pRICE_FIXEDFieldSpecified = value;
                this.RaisePropertyChanged("PRICE_FIXEDSpecified");
            }
        }

        private double pRICE_PATIENTPAYMENTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=21)]
        public double PRICE_PATIENTPAYMENT {
            get {
                return this.pRICE_PATIENTPAYMENTField;
            }
            set {
                this.pRICE_PATIENTPAYMENTField = value;
                this.RaisePropertyChanged("PRICE_PATIENTPAYMENT");
            }
        }

        private bool pRICE_PATIENTPAYMENTFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool PRICE_PATIENTPAYMENTSpecified {
            get {
                return this.pRICE_PATIENTPAYMENTFieldSpecified;
            }
            set {
                this.pRICE_PATIENTPAYMENTFieldSpecified = value;
                this.RaisePropertyChanged("PRICE_PATIENTPAYMENTSpecified");
            }
        }

        private string pATIENTPAYMENTHINTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=22)]
        public string PATIENTPAYMENTHINT {
            get {
                return this.pATIENTPAYMENTHINTField;
            }
            set {
                this.pATIENTPAYMENTHINTField = value;
                this.RaisePropertyChanged("PATIENTPAYMENTHINT");
            }
        }

        private int pRICE_COMPARISONGROUP2Field;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=23)]
        public int PRICE_COMPARISONGROUP2 {
            get {
                return this.pRICE_COMPARISONGROUP2Field;
            }
            set {
                this.pRICE_COMPARISONGROUP2Field = value;
                this.RaisePropertyChanged("PRICE_COMPARISONGROUP2");
            }
        }

        private bool pRICE_COMPARISONGROUP2FieldSpecified;

        [XmlIgnoreAttribute()]
        public bool PRICE_COMPARISONGROUP2Specified {
            get {
                return this.pRICE_COMPARISONGROUP2FieldSpecified;
            }
            set {
                this.pRICE_COMPARISONGROUP2FieldSpecified = value;
                this.RaisePropertyChanged("PRICE_COMPARISONGROUP2Specified");
            }
        }

        private PRICE[] pRICE_LISTField;

        [XmlElementAttribute("PRICE_LIST", Form=XmlSchemaForm.Unqualified, Order=24)]
        public PRICE[] PRICE_LIST {
            get {
                return this.pRICE_LISTField;
            }
            set {
                this.pRICE_LISTField = value;
                this.RaisePropertyChanged("PRICE_LIST");
            }
        }

        private PRICEHISTORY[] pRICEHISTORY_LISTField;

        [XmlElementAttribute("PRICEHISTORY_LIST", Form=XmlSchemaForm.Unqualified, Order=25)]
        public PRICEHISTORY[] PRICEHISTORY_LIST {
            get {
                return this.pRICEHISTORY_LISTField;
            }
            set {
                this.pRICEHISTORY_LISTField = value;
                this.RaisePropertyChanged("PRICEHISTORY_LIST");
            }
        }

        private CONTAINER[] cONTAINER_LISTField;

        [XmlElementAttribute("CONTAINER_LIST", Form=XmlSchemaForm.Unqualified, Order=26)]
        public CONTAINER[] CONTAINER_LIST {
            get {
                return this.cONTAINER_LISTField;
            }
            set {
                this.cONTAINER_LISTField = value;
                this.RaisePropertyChanged("CONTAINER_LIST");
            }
        }

        private BENIFITASSESSMENT[] bENIFIT_ASSESSMENT_LISTField;

        [XmlElementAttribute("BENIFIT_ASSESSMENT_LIST", Form=XmlSchemaForm.Unqualified, Order=27)]
        public BENIFITASSESSMENT[] BENIFIT_ASSESSMENT_LIST {
            get {
                return this.bENIFIT_ASSESSMENT_LISTField;
            }
            set {
                this.bENIFIT_ASSESSMENT_LISTField = value;
                this.RaisePropertyChanged("BENIFIT_ASSESSMENT_LIST");
            }
        }

        private PACKAGEEXTENDED pACKAGE_EXTENDEDField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=28)]
        public PACKAGEEXTENDED PACKAGE_EXTENDED {
            get {
                return this.pACKAGE_EXTENDEDField;
            }
            set {
                this.pACKAGE_EXTENDEDField = value;
                this.RaisePropertyChanged("PACKAGE_EXTENDED");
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
    public partial class METADATA : object, INotifyPropertyChanged {

        private string vERSIONField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string VERSION {
            get {
                return this.vERSIONField;
            }
            set {
                this.vERSIONField = value;
                this.RaisePropertyChanged("VERSION");
            }
        }

        private METADATAENTRY[] mETADATAENTRY_LISTField;

        [XmlElementAttribute("METADATAENTRY_LIST", Form=XmlSchemaForm.Unqualified, Order=1)]
        public METADATAENTRY[] METADATAENTRY_LIST {
            get {
                return this.mETADATAENTRY_LISTField;
            }
            set {
                this.mETADATAENTRY_LISTField = value;
                this.RaisePropertyChanged("METADATAENTRY_LIST");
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

        private string tAKINGHINTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string TAKINGHINT {
            get {
                return this.tAKINGHINTField;
            }
            set {
                this.tAKINGHINTField = value;
                this.RaisePropertyChanged("TAKINGHINT");
            }
        }

        private CATALOGENTRY[] aTCCODE_LISTField;

        [XmlElementAttribute("ATCCODE_LIST", Form=XmlSchemaForm.Unqualified, Order=1)]
        public CATALOGENTRY[] ATCCODE_LIST {
            get {
                return this.aTCCODE_LISTField;
            }
            set {
                this.aTCCODE_LISTField = value;
                this.RaisePropertyChanged("ATCCODE_LIST");
            }
        }

        private COMPOSITIONELEMENT[] cOMPOSITIONELEMENTS_LISTField;

        [XmlElementAttribute("COMPOSITIONELEMENTS_LIST", Form=XmlSchemaForm.Unqualified, Order=2)]
        public COMPOSITIONELEMENT[] COMPOSITIONELEMENTS_LIST {
            get {
                return this.cOMPOSITIONELEMENTS_LISTField;
            }
            set {
                this.cOMPOSITIONELEMENTS_LISTField = value;
                this.RaisePropertyChanged("COMPOSITIONELEMENTS_LIST");
            }
        }

        private int dIVISIBLE_FLAGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int DIVISIBLE_FLAG {
            get {
                return this.dIVISIBLE_FLAGField;
            }
            set {
                this.dIVISIBLE_FLAGField = value;
                this.RaisePropertyChanged("DIVISIBLE_FLAG");
            }
        }

        private bool dIVISIBLE_FLAGFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool DIVISIBLE_FLAGSpecified {
            get {
                return this.dIVISIBLE_FLAGFieldSpecified;
            }
            set {
                this.dIVISIBLE_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DIVISIBLE_FLAGSpecified");
            }
        }

        private int dIVISIBLE2_FLAGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public int DIVISIBLE2_FLAG {
            get {
                return this.dIVISIBLE2_FLAGField;
            }
            set {
                this.dIVISIBLE2_FLAGField = value;
                this.RaisePropertyChanged("DIVISIBLE2_FLAG");
            }
        }

        private bool dIVISIBLE2_FLAGFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool DIVISIBLE2_FLAGSpecified {
            get {
                return this.dIVISIBLE2_FLAGFieldSpecified;
            }
            set {
                this.dIVISIBLE2_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DIVISIBLE2_FLAGSpecified");
            }
        }

        private int dIVISIBLE3_FLAGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=5)]
        public int DIVISIBLE3_FLAG {
            get {
                return this.dIVISIBLE3_FLAGField;
            }
            set {
                this.dIVISIBLE3_FLAGField = value;
                this.RaisePropertyChanged("DIVISIBLE3_FLAG");
            }
        }

        private bool dIVISIBLE3_FLAGFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool DIVISIBLE3_FLAGSpecified {
            get {
                return this.dIVISIBLE3_FLAGFieldSpecified;
            }
            set {
                this.dIVISIBLE3_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DIVISIBLE3_FLAGSpecified");
            }
        }

        private int dIVISIBLE4_FLAGField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int DIVISIBLE4_FLAG {
            get {
                return this.dIVISIBLE4_FLAGField;
            }
            set {
                this.dIVISIBLE4_FLAGField = value;
                this.RaisePropertyChanged("DIVISIBLE4_FLAG");
            }
        }

        private bool dIVISIBLE4_FLAGFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool DIVISIBLE4_FLAGSpecified {
            get {
                return this.dIVISIBLE4_FLAGFieldSpecified;
            }
            set {
                this.dIVISIBLE4_FLAGFieldSpecified = value;
                this.RaisePropertyChanged("DIVISIBLE4_FLAGSpecified");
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

        private string nAME_SHORTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string NAME_SHORT {
            get {
                return this.nAME_SHORTField;
            }
            set {
                this.nAME_SHORTField = value;
                this.RaisePropertyChanged("NAME_SHORT");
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
    public partial class ARV : object, INotifyPropertyChanged {

        private DateTime cREATE_DATEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public DateTime CREATE_DATE {
            get {
                return this.cREATE_DATEField;
            }
            set {
                this.cREATE_DATEField = value;
                this.RaisePropertyChanged("CREATE_DATE");
            }
        }

        private bool cREATE_DATEFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool CREATE_DATESpecified {
            get {
                return this.cREATE_DATEFieldSpecified;
            }
            set {
                this.cREATE_DATEFieldSpecified = value;
                this.RaisePropertyChanged("CREATE_DATESpecified");
            }
        }

        private DateTime vALIDFROMField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public DateTime VALIDFROM {
            get {
                return this.vALIDFROMField;
            }
            set {
                this.vALIDFROMField = value;
                this.RaisePropertyChanged("VALIDFROM");
            }
        }

        private bool vALIDFROMFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool VALIDFROMSpecified {
            get {
                return this.vALIDFROMFieldSpecified;
            }
            set {
                this.vALIDFROMFieldSpecified = value;
                this.RaisePropertyChanged("VALIDFROMSpecified");
            }
        }

        private DateTime vALIDTOField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public DateTime VALIDTO {
            get {
                return this.vALIDTOField;
            }
            set {
                this.vALIDTOField = value;
                this.RaisePropertyChanged("VALIDTO");
            }
        }

        private bool vALIDTOFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool VALIDTOSpecified {
            get {
                return this.vALIDTOFieldSpecified;
            }
            set {
                this.vALIDTOFieldSpecified = value;
                this.RaisePropertyChanged("VALIDTOSpecified");
            }
        }

        private ARVTYPE aRVTYPEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public ARVTYPE ARVTYPE {
            get {
                return this.aRVTYPEField;
            }
            set {
                this.aRVTYPEField = value;
                this.RaisePropertyChanged("ARVTYPE");
            }
        }

        private ARVDETAIL dETAILField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public ARVDETAIL DETAIL {
            get {
                return this.dETAILField;
            }
            set {
                this.dETAILField = value;
                this.RaisePropertyChanged("DETAIL");
            }
        }

        private ARVHINT hINTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=5)]
        public ARVHINT HINT {
            get {
                return this.hINTField;
            }
            set {
                this.hINTField = value;
                this.RaisePropertyChanged("HINT");
            }
        }

        private ARVCONDITION[] cONDITION_LISTField;

        [XmlElementAttribute("CONDITION_LIST", Form=XmlSchemaForm.Unqualified, Order=6)]
        public ARVCONDITION[] CONDITION_LIST {
            get {
                return this.cONDITION_LISTField;
            }
            set {
                this.cONDITION_LISTField = value;
                this.RaisePropertyChanged("CONDITION_LIST");
            }
        }

        private ARVDOCUMENT[] dOCUMENT_LISTField;

        [XmlElementAttribute("DOCUMENT_LIST", Form=XmlSchemaForm.Unqualified, Order=7)]
        public ARVDOCUMENT[] DOCUMENT_LIST {
            get {
                return this.dOCUMENT_LISTField;
            }
            set {
                this.dOCUMENT_LISTField = value;
                this.RaisePropertyChanged("DOCUMENT_LIST");
            }
        }

        private ARVALTERNATIVEPACKAGEGROUP aLTERNATIVEPACKAGEGROUPField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=8)]
        public ARVALTERNATIVEPACKAGEGROUP ALTERNATIVEPACKAGEGROUP {
            get {
                return this.aLTERNATIVEPACKAGEGROUPField;
            }
            set {
                this.aLTERNATIVEPACKAGEGROUPField = value;
                this.RaisePropertyChanged("ALTERNATIVEPACKAGEGROUP");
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

        private string tITLEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string TITLE {
            get {
                return this.tITLEField;
            }
            set {
                this.tITLEField = value;
                this.RaisePropertyChanged("TITLE");
            }
        }

        private string tEXTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string TEXT {
            get {
                return this.tEXTField;
            }
            set {
                this.tEXTField = value;
                this.RaisePropertyChanged("TEXT");
            }
        }

        private string fILENAMEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string FILENAME {
            get {
                return this.fILENAMEField;
            }
            set {
                this.fILENAMEField = value;
                this.RaisePropertyChanged("FILENAME");
            }
        }

        private string nAME_SORTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string NAME_SORT {
            get {
                return this.nAME_SORTField;
            }
            set {
                this.nAME_SORTField = value;
                this.RaisePropertyChanged("NAME_SORT");
            }
        }

        private string rEGULATIONTYPECODEField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string REGULATIONTYPECODE {
            get {
                return this.rEGULATIONTYPECODEField;
            }
            set {
                this.rEGULATIONTYPECODEField = value;
                this.RaisePropertyChanged("REGULATIONTYPECODE");
            }
        }

        private int aGEFROMField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=5)]
        public int AGEFROM {
            get {
                return this.aGEFROMField;
            }
            set {
                this.aGEFROMField = value;
                this.RaisePropertyChanged("AGEFROM");
            }
        }

        private bool aGEFROMFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool AGEFROMSpecified {
            get {
                return this.aGEFROMFieldSpecified;
            }
            set {
                this.aGEFROMFieldSpecified = value;
                this.RaisePropertyChanged("AGEFROMSpecified");
            }
        }

        private int aGETOField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=6)]
        public int AGETO {
            get {
                return this.aGETOField;
            }
            set {
                this.aGETOField = value;
                this.RaisePropertyChanged("AGETO");
            }
        }

        private bool aGETOFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool AGETOSpecified {
            get {
                return this.aGETOFieldSpecified;
            }
            set {
                this.aGETOFieldSpecified = value;
                this.RaisePropertyChanged("AGETOSpecified");
            }
        }

        private DateTime lIMITATIONField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=7)]
        public DateTime LIMITATION {
            get {
                return this.lIMITATIONField;
            }
            set {
                this.lIMITATIONField = value;
                this.RaisePropertyChanged("LIMITATION");
            }
        }

        private bool lIMITATIONFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool LIMITATIONSpecified {
            get {
                return this.lIMITATIONFieldSpecified;
            }
            set {
                this.lIMITATIONFieldSpecified = value;
                this.RaisePropertyChanged("LIMITATIONSpecified");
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
