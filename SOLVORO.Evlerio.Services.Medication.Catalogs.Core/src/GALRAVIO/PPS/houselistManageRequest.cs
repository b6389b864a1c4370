namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="houselistManage", WrapperNamespace="http://service.mpipro.galravio.de/", IsWrapped=true)]
    public class houselistManageRequest
    {
        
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
        public string action;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string houselistname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string newhouselistname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string houselistdescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute("productid_list", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] productid_list;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute("packageid_list", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] packageid_list;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=11)]
        [System.Xml.Serialization.XmlElementAttribute("pzn_list", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] pzn_list;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.mpipro.galravio.de/", Order=12)]
        [System.Xml.Serialization.XmlElementAttribute("houselist_list", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS.houselist[] houselist_list;
        
        public houselistManageRequest()
        {
        }
        
        public houselistManageRequest(string licensekey, string username, string access, string partnerid, string language, string action, string houselistname, string newhouselistname, string houselistdescription, int[] productid_list, int[] packageid_list, string[] pzn_list, SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS.houselist[] houselist_list)
        {
            this.licensekey = licensekey;
            this.username = username;
            this.access = access;
            this.partnerid = partnerid;
            this.language = language;
            this.action = action;
            this.houselistname = houselistname;
            this.newhouselistname = newhouselistname;
            this.houselistdescription = houselistdescription;
            this.productid_list = productid_list;
            this.packageid_list = packageid_list;
            this.pzn_list = pzn_list;
            this.houselist_list = houselist_list;
        }
    }
}
