using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Schema;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS
{
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName = "getSuggestions", WrapperNamespace = "http://service.mpipro.galravio.de/", IsWrapped = true)]
    public class getSuggestionsRequest
    {
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 0)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string licensekey;

        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 1)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string username;

        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 2)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string access;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 3)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string partnerid;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 4)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string language;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 5)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int startindex;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 6)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int maxresult;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 7)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int page;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 8)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int pagesize;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 9)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int tolerance;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 10)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int fulltextsearch;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 11)]
        [XmlElementAttribute("disabledobjects", Form = XmlSchemaForm.Unqualified)]
        public string[] disabledobjects;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 12)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string assortment;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 13)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string sortorder;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 14)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public bool onlycount;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 15)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public bool houselistorder;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 16)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string houselistname;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 17)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public bool houselistfilter;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 18)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string searchname;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 19)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string resulttype;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 20)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int toplistsize;
        
        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 21)]
        [XmlElementAttribute("resulttypefilter_orlist", Form = XmlSchemaForm.Unqualified)]
        public string[] resulttypefilter_orlist;
        
        public getSuggestionsRequest()
        {
        }
        
        public getSuggestionsRequest(string licensekey, string username, string access, string partnerid, string language, int startindex, int maxresult, int page, int pagesize, int tolerance, int fulltextsearch, string[] disabledobjects, string assortment, string sortorder, bool onlycount, bool houselistorder, string houselistname, bool houselistfilter, string searchname, string resulttype, int toplistsize, string[] resulttypefilter_orlist)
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
            this.searchname = searchname;
            this.resulttype = resulttype;
            this.toplistsize = toplistsize;
            this.resulttypefilter_orlist = resulttypefilter_orlist;
        }
    }
}
