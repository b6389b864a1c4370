namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAMR", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public class getAMRRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string licensekey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string access;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string partnerid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int startindex;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int maxresult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pagesize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tolerance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fulltextsearch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=11)]
        [System.Xml.Serialization.XmlElementAttribute("disabledobjects", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] disabledobjects;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=12)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string assortment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=13)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sortorder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=14)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool onlycount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=15)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool houselistorder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=16)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string houselistname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=17)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool houselistfilter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=18)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int productid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=19)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int packageid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=20)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pzn;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=21)]
        [System.Xml.Serialization.XmlElementAttribute("regulationtypecode_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] regulationtypecode_orlist;
        
        public getAMRRequest() {
        }
        
        public getAMRRequest(string licensekey, string username, string access, string partnerid, string language, int startindex, int maxresult, int page, int pagesize, int tolerance, int fulltextsearch, string[] disabledobjects, string assortment, string sortorder, bool onlycount, bool houselistorder, string houselistname, bool houselistfilter, int productid, int packageid, string pzn, string[] regulationtypecode_orlist) {
            this.licensekey = licensekey;
            this.username = username;
            this.access = access;
            this.partnerid = partnerid;
            this.language = language;
            this.startindex = startindex;
            this.maxresult = maxresult;
            this.page = page;
            this.pagesize = pagesize;
            this.tolerance = tolerance;
            this.fulltextsearch = fulltextsearch;
            this.disabledobjects = disabledobjects;
            this.assortment = assortment;
            this.sortorder = sortorder;
            this.onlycount = onlycount;
            this.houselistorder = houselistorder;
            this.houselistname = houselistname;
            this.houselistfilter = houselistfilter;
            this.productid = productid;
            this.packageid = packageid;
            this.pzn = pzn;
            this.regulationtypecode_orlist = regulationtypecode_orlist;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="productSearch", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public class productSearchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string licensekey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string access;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string partnerid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int startindex;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int maxresult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pagesize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tolerance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fulltextsearch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=11)]
        [System.Xml.Serialization.XmlElementAttribute("disabledobjects", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] disabledobjects;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=12)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string assortment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=13)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sortorder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=14)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool onlycount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=15)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool houselistorder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=16)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string houselistname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=17)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool houselistfilter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=18)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string searchText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=19)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("searchMode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] searchModes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=20)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includeProductsOnlyContainingClinicalPackages;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=21)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includeProductsOnlyContainingSamplePackages;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=22)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("molecule", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public productSearchMolecule[] molecules;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=23)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("icdCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] icdCodes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=24)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("atcCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] atcCodes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=25)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("filter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public productSearchFilter[] filters;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=26)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int filterDependencyLevel;
        
        public productSearchRequest() {
        }
        
        public productSearchRequest(string licensekey, string username, string access, string partnerid, string language, int startindex, int maxresult, int page, int pagesize, int tolerance, int fulltextsearch, string[] disabledobjects, string assortment, string sortorder, bool onlycount, bool houselistorder, string houselistname, bool houselistfilter, string searchText, string[] searchModes, string includeProductsOnlyContainingClinicalPackages, string includeProductsOnlyContainingSamplePackages, productSearchMolecule[] molecules, string[] icdCodes, string[] atcCodes, productSearchFilter[] filters, int filterDependencyLevel) {
            this.licensekey = licensekey;
            this.username = username;
            this.access = access;
            this.partnerid = partnerid;
            this.language = language;
            this.startindex = startindex;
            this.maxresult = maxresult;
            this.page = page;
            this.pagesize = pagesize;
            this.tolerance = tolerance;
            this.fulltextsearch = fulltextsearch;
            this.disabledobjects = disabledobjects;
            this.assortment = assortment;
            this.sortorder = sortorder;
            this.onlycount = onlycount;
            this.houselistorder = houselistorder;
            this.houselistname = houselistname;
            this.houselistfilter = houselistfilter;
            this.searchText = searchText;
            this.searchModes = searchModes;
            this.includeProductsOnlyContainingClinicalPackages = includeProductsOnlyContainingClinicalPackages;
            this.includeProductsOnlyContainingSamplePackages = includeProductsOnlyContainingSamplePackages;
            this.molecules = molecules;
            this.icdCodes = icdCodes;
            this.atcCodes = atcCodes;
            this.filters = filters;
            this.filterDependencyLevel = filterDependencyLevel;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getDocuments", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public class getDocumentsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string licensekey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string username;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string access;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string partnerid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int startindex;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int maxresult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int page;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pagesize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tolerance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fulltextsearch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=11)]
        [System.Xml.Serialization.XmlElementAttribute("disabledobjects", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] disabledobjects;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=12)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string assortment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=13)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sortorder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=14)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool onlycount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=15)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool houselistorder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=16)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string houselistname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=17)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool houselistfilter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=18)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string documenttypecode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=19)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string code;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=20)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int documentid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=21)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int moleculeid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=22)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int productid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=23)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pzn;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=24)]
        [System.Xml.Serialization.XmlElementAttribute("documentcategorycode_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] documentcategorycode_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=25)]
        [System.Xml.Serialization.XmlElementAttribute("documentcategorygroupcode_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] documentcategorygroupcode_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=26)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int contentfilter;
        
        public getDocumentsRequest() {
        }
        
        public getDocumentsRequest(string licensekey, string username, string access, string partnerid, string language, int startindex, int maxresult, int page, int pagesize, int tolerance, int fulltextsearch, string[] disabledobjects, string assortment, string sortorder, bool onlycount, bool houselistorder, string houselistname, bool houselistfilter, string documenttypecode, string code, int documentid, int moleculeid, int productid, string pzn, string[] documentcategorycode_orlist, string[] documentcategorygroupcode_orlist, int contentfilter) {
            this.licensekey = licensekey;
            this.username = username;
            this.access = access;
            this.partnerid = partnerid;
            this.language = language;
            this.startindex = startindex;
            this.maxresult = maxresult;
            this.page = page;
            this.pagesize = pagesize;
            this.tolerance = tolerance;
            this.fulltextsearch = fulltextsearch;
            this.disabledobjects = disabledobjects;
            this.assortment = assortment;
            this.sortorder = sortorder;
            this.onlycount = onlycount;
            this.houselistorder = houselistorder;
            this.houselistname = houselistname;
            this.houselistfilter = houselistfilter;
            this.documenttypecode = documenttypecode;
            this.code = code;
            this.documentid = documentid;
            this.moleculeid = moleculeid;
            this.productid = productid;
            this.pzn = pzn;
            this.documentcategorycode_orlist = documentcategorycode_orlist;
            this.documentcategorygroupcode_orlist = documentcategorygroupcode_orlist;
            this.contentfilter = contentfilter;
        }
    }
}
