namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "getProducts", WrapperNamespace = "http://service.mpipro.galravio.de/", IsWrapped = true)]
    public class getProductsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string username;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 2)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string access;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 3)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string partnerid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 4)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string language;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 5)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int startindex;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 6)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int maxresult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 7)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int page;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 8)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pagesize;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 9)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tolerance;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 10)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fulltextsearch;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 11)]
        [System.Xml.Serialization.XmlElementAttribute("disabledobjects", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] disabledobjects;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 12)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string assortment;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 13)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sortorder;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 14)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool onlycount;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 15)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool houselistorder;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 16)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string houselistname;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 17)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool houselistfilter;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 18)]
        [System.Xml.Serialization.XmlElementAttribute("productid_orlist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] productid_orlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 19)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 20)]
        [System.Xml.Serialization.XmlElementAttribute("pzn_orlist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] pzn_orlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 21)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string moleculename;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 22)]
        [System.Xml.Serialization.XmlElementAttribute("moleculeid_andlist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] moleculeid_andlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 23)]
        [System.Xml.Serialization.XmlElementAttribute("moleculeid_orlist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] moleculeid_orlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 24)]
        [System.Xml.Serialization.XmlElementAttribute("not_moleculeid_andlist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] not_moleculeid_andlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 25)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string moleculetype;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 26)]
        [System.Xml.Serialization.XmlElementAttribute("atccode_orlist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] atccode_orlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 27)]
        [System.Xml.Serialization.XmlElementAttribute("icd_orlist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] icd_orlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 28)]
        [System.Xml.Serialization.XmlElementAttribute("companyid_orlist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] companyid_orlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 29)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string companyname;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 30)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string insuranceiknr;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 31)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int insurancegroupid;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 32)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int insurancediscountfilter;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 33)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string divisibletypecode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 34)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int divisiblepartcount;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 35)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pharmformcode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 36)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pharmformcode_ifa;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 37)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dispensingtypecode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 38)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int otc_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 39)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pharmaceutical_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 40)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int medicineproduct_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 41)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int homoeopathic_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 42)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int dietetics_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 43)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bandage_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 44)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int dipstic_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 45)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int generic_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 46)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int import_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 47)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int diagnostic_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 48)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int herbal_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 49)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int phytopharmaceutical_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 50)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int adjuvant_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 51)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int crushable_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 52)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int watersoluble_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 53)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string itemformcode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 54)]
        [System.Xml.Serialization.XmlElementAttribute("itemformcode_orlist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] itemformcode_orlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 55)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double diameter_min;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 56)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double diameter_max;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 57)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double length_min;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 58)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double length_max;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 59)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double height_min;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 60)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double height_max;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 61)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double width_min;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 62)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double width_max;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 63)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double weight_min;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 64)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double weight_max;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 65)]
        [System.Xml.Serialization.XmlElementAttribute("additionalparameter_list", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public additionalParameter[] additionalparameter_list;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 66)]
        [System.Xml.Serialization.XmlElementAttribute("dispensingtypecode_orlist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] dispensingtypecode_orlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 67)]
        [System.Xml.Serialization.XmlElementAttribute("pharmformcode_orlist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] pharmformcode_orlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 68)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int identapicture_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 69)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int otx_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 70)]
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public moleculemass[] moleculemass_orlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 71)]
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public moleculemass[] moleculemass_andlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 72)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int spcavailable_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 73)]
        [System.Xml.Serialization.XmlElementAttribute("itemcolor_andlist", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] itemcolor_andlist;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 74)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sampleInclusion includesample;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 75)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sampleInclusion includepackagesample;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 76)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int benifitassessmentgba_flag;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 77)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool has_registrationnumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 78)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public weldelorRequestParameter weldelor;

        public getProductsRequest()
        {
        }

        public getProductsRequest(
                    string licensekey,
                    string username,
                    string access,
                    string partnerid,
                    string language,
                    int startindex,
                    int maxresult,
                    int page,
                    int pagesize,
                    int tolerance,
                    int fulltextsearch,
                    string[] disabledobjects,
                    string assortment,
                    string sortorder,
                    bool onlycount,
                    bool houselistorder,
                    string houselistname,
                    bool houselistfilter,
                    int[] productid_orlist,
                    string name,
                    string[] pzn_orlist,
                    string moleculename,
                    int[] moleculeid_andlist,
                    int[] moleculeid_orlist,
                    int[] not_moleculeid_andlist,
                    string moleculetype,
                    string[] atccode_orlist,
                    string[] icd_orlist,
                    int[] companyid_orlist,
                    string companyname,
                    string insuranceiknr,
                    int insurancegroupid,
                    int insurancediscountfilter,
                    string divisibletypecode,
                    int divisiblepartcount,
                    string pharmformcode,
                    string pharmformcode_ifa,
                    string dispensingtypecode,
                    int otc_flag,
                    int pharmaceutical_flag,
                    int medicineproduct_flag,
                    int homoeopathic_flag,
                    int dietetics_flag,
                    int bandage_flag,
                    int dipstic_flag,
                    int generic_flag,
                    int import_flag,
                    int diagnostic_flag,
                    int herbal_flag,
                    int phytopharmaceutical_flag,
                    int adjuvant_flag,
                    int crushable_flag,
                    int watersoluble_flag,
                    string itemformcode,
                    string[] itemformcode_orlist,
                    double diameter_min,
                    double diameter_max,
                    double length_min,
                    double length_max,
                    double height_min,
                    double height_max,
                    double width_min,
                    double width_max,
                    double weight_min,
                    double weight_max,
                    additionalParameter[] additionalparameter_list,
                    string[] dispensingtypecode_orlist,
                    string[] pharmformcode_orlist,
                    int identapicture_flag,
                    int otx_flag,
                    moleculemass[] moleculemass_orlist,
                    moleculemass[] moleculemass_andlist,
                    int spcavailable_flag,
                    string[] itemcolor_andlist,
                    sampleInclusion includesample,
                    sampleInclusion includepackagesample,
                    int benifitassessmentgba_flag,
                    bool has_registrationnumber,
                    weldelorRequestParameter weldelor)
        {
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
            this.productid_orlist = productid_orlist;
            this.name = name;
            this.pzn_orlist = pzn_orlist;
            this.moleculename = moleculename;
            this.moleculeid_andlist = moleculeid_andlist;
            this.moleculeid_orlist = moleculeid_orlist;
            this.not_moleculeid_andlist = not_moleculeid_andlist;
            this.moleculetype = moleculetype;
            this.atccode_orlist = atccode_orlist;
            this.icd_orlist = icd_orlist;
            this.companyid_orlist = companyid_orlist;
            this.companyname = companyname;
            this.insuranceiknr = insuranceiknr;
            this.insurancegroupid = insurancegroupid;
            this.insurancediscountfilter = insurancediscountfilter;
            this.divisibletypecode = divisibletypecode;
            this.divisiblepartcount = divisiblepartcount;
            this.pharmformcode = pharmformcode;
            this.pharmformcode_ifa = pharmformcode_ifa;
            this.dispensingtypecode = dispensingtypecode;
            this.otc_flag = otc_flag;
            this.pharmaceutical_flag = pharmaceutical_flag;
            this.medicineproduct_flag = medicineproduct_flag;
            this.homoeopathic_flag = homoeopathic_flag;
            this.dietetics_flag = dietetics_flag;
            this.bandage_flag = bandage_flag;
            this.dipstic_flag = dipstic_flag;
            this.generic_flag = generic_flag;
            this.import_flag = import_flag;
            this.diagnostic_flag = diagnostic_flag;
            this.herbal_flag = herbal_flag;
            this.phytopharmaceutical_flag = phytopharmaceutical_flag;
            this.adjuvant_flag = adjuvant_flag;
            this.crushable_flag = crushable_flag;
            this.watersoluble_flag = watersoluble_flag;
            this.itemformcode = itemformcode;
            this.itemformcode_orlist = itemformcode_orlist;
            this.diameter_min = diameter_min;
            this.diameter_max = diameter_max;
            this.length_min = length_min;
            this.length_max = length_max;
            this.height_min = height_min;
            this.height_max = height_max;
            this.width_min = width_min;
            this.width_max = width_max;
            this.weight_min = weight_min;
            this.weight_max = weight_max;
            this.additionalparameter_list = additionalparameter_list;
            this.dispensingtypecode_orlist = dispensingtypecode_orlist;
            this.pharmformcode_orlist = pharmformcode_orlist;
            this.identapicture_flag = identapicture_flag;
            this.otx_flag = otx_flag;
            this.moleculemass_orlist = moleculemass_orlist;
            this.moleculemass_andlist = moleculemass_andlist;
            this.spcavailable_flag = spcavailable_flag;
            this.itemcolor_andlist = itemcolor_andlist;
            this.includesample = includesample;
            this.includepackagesample = includepackagesample;
            this.benifitassessmentgba_flag = benifitassessmentgba_flag;
            this.has_registrationnumber = has_registrationnumber;
            this.weldelor = weldelor;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "getProductsResponse", WrapperNamespace = "http://service.mpipro.galravio.de/", IsWrapped = true)]
    public class getProductsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public productResponse @return;

        public getProductsResponse()
        {
        }

        public getProductsResponse(productResponse @return)
        {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "getLicenseInfo", WrapperNamespace = "http://service.mpipro.galravio.de/", IsWrapped = true)]
    public class getLicenseInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string licensekey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string username;

        public getLicenseInfoRequest()
        {
        }

        public getLicenseInfoRequest(string licensekey, string username)
        {
            this.licensekey = licensekey;
            this.username = username;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "getLicenseInfoResponse", WrapperNamespace = "http://service.mpipro.galravio.de/", IsWrapped = true)]
    public class getLicenseInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public licenseResponse @return;

        public getLicenseInfoResponse()
        {
        }

        public getLicenseInfoResponse(licenseResponse @return)
        {
            this.@return = @return;
        }
    }
}
