namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getARV", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public class getARVRequest {
        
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
        public string bsnr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=19)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lanr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=20)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int packageid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=21)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pzn;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=22)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string insuranceiknr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=23)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int insurancegroupid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=24)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int insurancediscountfilter;
        
        public getARVRequest() {
        }
        
        public getARVRequest(string licensekey, string username, string access, string partnerid, string language, int startindex, int maxresult, int page, int pagesize, int tolerance, int fulltextsearch, string[] disabledobjects, string assortment, string sortorder, bool onlycount, bool houselistorder, string houselistname, bool houselistfilter, string bsnr, string lanr, int packageid, string pzn, string insuranceiknr, int insurancegroupid, int insurancediscountfilter) {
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
            this.bsnr = bsnr;
            this.lanr = lanr;
            this.packageid = packageid;
            this.pzn = pzn;
            this.insuranceiknr = insuranceiknr;
            this.insurancegroupid = insurancegroupid;
            this.insurancediscountfilter = insurancediscountfilter;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getARVResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public class getARVResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public arvResponse @return;
        
        public getARVResponse() {
        }
        
        public getARVResponse(arvResponse @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getThinProducts", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public class getThinProductsRequest {
        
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
        public string insuranceiknr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=19)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int insurancegroupid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=20)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int patientage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=21)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bsnr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=22)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lanr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=23)]
        [System.Xml.Serialization.XmlElementAttribute("additionalparameter_list", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public additionalParameter[] additionalparameter_list;
        
        public getThinProductsRequest() {
        }
        
        public getThinProductsRequest(string licensekey, string username, string access, string partnerid, string language, int startindex, int maxresult, int page, int pagesize, int tolerance, int fulltextsearch, string[] disabledobjects, string assortment, string sortorder, bool onlycount, int[] productid_orlist, int[] packageid_orlist, string[] pzn_orlist, string insuranceiknr, int insurancegroupid, int patientage, string bsnr, string lanr, additionalParameter[] additionalparameter_list) {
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
            this.insuranceiknr = insuranceiknr;
            this.insurancegroupid = insurancegroupid;
            this.patientage = patientage;
            this.bsnr = bsnr;
            this.lanr = lanr;
            this.additionalparameter_list = additionalparameter_list;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getThinProductsResponse", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public class getThinProductsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public thinProductResponse @return;
        
        public getThinProductsResponse() {
        }
        
        public getThinProductsResponse(thinProductResponse @return) {
            this.@return = @return;
        }
    }
}
