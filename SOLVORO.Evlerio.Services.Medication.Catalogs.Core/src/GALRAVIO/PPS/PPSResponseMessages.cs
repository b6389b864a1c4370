namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAMRResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getAMRResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public amrResponse @return;

        public getAMRResponse() {
        }

        public getAMRResponse(amrResponse @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getARVIndicationTreesResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getARVIndicationTreesResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public arvIndicationTreeResponse @return;

        public getARVIndicationTreesResponse() {
        }

        public getARVIndicationTreesResponse(arvIndicationTreeResponse @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getArchivedProductsResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getArchivedProductsResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public archiveProductResponse @return;

        public getArchivedProductsResponse() {
        }

        public getArchivedProductsResponse(archiveProductResponse @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getBlaueHandBriefeResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getBlaueHandBriefeResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public blaueHandBriefeResponse @return;

        public getBlaueHandBriefeResponse() {
        }

        public getBlaueHandBriefeResponse(blaueHandBriefeResponse @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCatalogsResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getCatalogsResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public catalogResponse @return;

        public getCatalogsResponse() {
        }

        public getCatalogsResponse(catalogResponse @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getCompaniesResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getCompaniesResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public companyResponse @return;

        public getCompaniesResponse() {
        }

        public getCompaniesResponse(companyResponse @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getDigaResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getDigaResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public digaResponse @return;

        public getDigaResponse() {
        }

        public getDigaResponse(digaResponse @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getDrugSubstitutionProposalsResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getDrugSubstitutionProposalsResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public drugSubstitutionProposalsResponse @return;

        public getDrugSubstitutionProposalsResponse() {
        }

        public getDrugSubstitutionProposalsResponse(drugSubstitutionProposalsResponse @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getHMVProductsResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getHMVProductsResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public hmvProductResponse @return;

        public getHMVProductsResponse() {
        }

        public getHMVProductsResponse(hmvProductResponse @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getMetadataResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getMetadataResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public metadataResponse @return;

        public getMetadataResponse() {
        }

        public getMetadataResponse(metadataResponse @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRoteHandBriefeResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getRoteHandBriefeResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public roteHandBriefeResponse @return;

        public getRoteHandBriefeResponse() {
        }

        public getRoteHandBriefeResponse(roteHandBriefeResponse @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getSuggestionsResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getSuggestionsResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public suggestionResponse @return;

        public getSuggestionsResponse() {
        }

        public getSuggestionsResponse(suggestionResponse @return) {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="productSearchResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class productSearchResponse1 {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public productSearchResponse @return;

        public productSearchResponse1() {
        }

        public productSearchResponse1(productSearchResponse @return) {
            this.@return = @return;
        }
    }
}
