#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getArchivedProducts", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getArchivedProductsRequest {
        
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
        [System.Xml.Serialization.XmlElementAttribute("productid_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] productid_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=16)]
        [System.Xml.Serialization.XmlElementAttribute("packageid_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] packageid_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=17)]
        [System.Xml.Serialization.XmlElementAttribute("pzn_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] pzn_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=18)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string offmarketdate_from;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=19)]
        [System.Xml.Serialization.XmlElementAttribute("additionalparameter_list", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public additionalParameter[] additionalparameter_list;
        
        public getArchivedProductsRequest() {
        }
        
        public getArchivedProductsRequest(string licensekey, string username, string access, string partnerid, string language, int startindex, int maxresult, int page, int pagesize, int tolerance, int fulltextsearch, string[] disabledobjects, string assortment, string sortorder, bool onlycount, int[] productid_orlist, int[] packageid_orlist, string[] pzn_orlist, string offmarketdate_from, additionalParameter[] additionalparameter_list) {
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
            this.productid_orlist = productid_orlist;
            this.packageid_orlist = packageid_orlist;
            this.pzn_orlist = pzn_orlist;
            this.offmarketdate_from = offmarketdate_from;
            this.additionalparameter_list = additionalparameter_list;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPackages", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public partial class getPackagesRequest {
        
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
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=19)]
        [System.Xml.Serialization.XmlElementAttribute("packageid_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] packageid_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=20)]
        [System.Xml.Serialization.XmlElementAttribute("productid_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] productid_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=21)]
        [System.Xml.Serialization.XmlElementAttribute("pzn_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] pzn_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=22)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string moleculename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=23)]
        [System.Xml.Serialization.XmlElementAttribute("moleculeid_andlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] moleculeid_andlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=24)]
        [System.Xml.Serialization.XmlElementAttribute("moleculeid_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] moleculeid_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=25)]
        [System.Xml.Serialization.XmlElementAttribute("not_moleculeid_andlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] not_moleculeid_andlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=26)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string moleculetype;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=27)]
        [System.Xml.Serialization.XmlElementAttribute("atccode_andlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] atccode_andlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=28)]
        [System.Xml.Serialization.XmlElementAttribute("atccode_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] atccode_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=29)]
        [System.Xml.Serialization.XmlElementAttribute("icd_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] icd_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=30)]
        [System.Xml.Serialization.XmlElementAttribute("insuranceiknr_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] insuranceiknr_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=31)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string insuranceiknr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=32)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int insurancegroupid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=33)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int insurancediscountfilter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=34)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pricecomparisongroupid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=35)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pricecomparisonpzn;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=36)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string therapycostcomparisonpzn;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=37)]
        [System.Xml.Serialization.XmlElementAttribute("additionalparameter_list", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] additionalparameter_list;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=38)]
        [System.Xml.Serialization.XmlElementAttribute("companyid_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] companyid_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=39)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string companyname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=40)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public moleculemass[] moleculemass_andlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=41)]
        [System.Xml.Serialization.XmlElementAttribute("pharmformcode_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] pharmformcode_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=42)]
        [System.Xml.Serialization.XmlElementAttribute("normsizecode_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] normsizecode_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=43)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool exactactivemoleculematch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=44)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sampleInclusion includesample;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=45)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int benifitassessmentgba_flag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=46)]
        [System.Xml.Serialization.XmlElementAttribute("gtin_orlist", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] gtin_orlist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=47)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool has_registrationnumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=48)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public weldelorRequestParameter weldelor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=49)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool includeClinicalPackages;
        
        public getPackagesRequest() {
        }
        
        public getPackagesRequest(string licensekey, string username, string access, string partnerid, string language, int startindex, int maxresult, int page, int pagesize, int tolerance, int fulltextsearch, string[] disabledobjects, string assortment, string sortorder, bool onlycount, bool houselistorder, string houselistname, bool houselistfilter, string name, int[] packageid_orlist, int[] productid_orlist, string[] pzn_orlist, string moleculename, int[] moleculeid_andlist, int[] moleculeid_orlist, int[] not_moleculeid_andlist, string moleculetype, string[] atccode_andlist, string[] atccode_orlist, string[] icd_orlist, string[] insuranceiknr_orlist, string insuranceiknr, int insurancegroupid, int insurancediscountfilter, int pricecomparisongroupid, string pricecomparisonpzn, string therapycostcomparisonpzn, string[] additionalparameter_list, int[] companyid_orlist, string companyname, moleculemass[] moleculemass_andlist, string[] pharmformcode_orlist, string[] normsizecode_orlist, bool exactactivemoleculematch, sampleInclusion includesample, int benifitassessmentgba_flag, string[] gtin_orlist, bool has_registrationnumber, weldelorRequestParameter weldelor, bool includeClinicalPackages) {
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
            this.name = name;
            this.packageid_orlist = packageid_orlist;
            this.productid_orlist = productid_orlist;
            this.pzn_orlist = pzn_orlist;
            this.moleculename = moleculename;
            this.moleculeid_andlist = moleculeid_andlist;
            this.moleculeid_orlist = moleculeid_orlist;
            this.not_moleculeid_andlist = not_moleculeid_andlist;
            this.moleculetype = moleculetype;
            this.atccode_andlist = atccode_andlist;
            this.atccode_orlist = atccode_orlist;
            this.icd_orlist = icd_orlist;
            this.insuranceiknr_orlist = insuranceiknr_orlist;
            this.insuranceiknr = insuranceiknr;
            this.insurancegroupid = insurancegroupid;
            this.insurancediscountfilter = insurancediscountfilter;
            this.pricecomparisongroupid = pricecomparisongroupid;
            this.pricecomparisonpzn = pricecomparisonpzn;
            this.therapycostcomparisonpzn = therapycostcomparisonpzn;
            this.additionalparameter_list = additionalparameter_list;
            this.companyid_orlist = companyid_orlist;
            this.companyname = companyname;
            this.moleculemass_andlist = moleculemass_andlist;
            this.pharmformcode_orlist = pharmformcode_orlist;
            this.normsizecode_orlist = normsizecode_orlist;
            this.exactactivemoleculematch = exactactivemoleculematch;
            this.includesample = includesample;
            this.benifitassessmentgba_flag = benifitassessmentgba_flag;
            this.gtin_orlist = gtin_orlist;
            this.has_registrationnumber = has_registrationnumber;
            this.weldelor = weldelor;
            this.includeClinicalPackages = includeClinicalPackages;
        }
    }
}

#pragma warning restore 1591
