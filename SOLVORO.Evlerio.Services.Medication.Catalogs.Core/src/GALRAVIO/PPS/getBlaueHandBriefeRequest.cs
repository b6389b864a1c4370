using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS
{

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName = "getBlaueHandBriefe", WrapperNamespace = "http://service.mpipro.galravio.de/", IsWrapped = true)]
    public partial class getBlaueHandBriefeRequest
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
        public string sortorder;

        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 10)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public bool onlycount;

        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 11)]
        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string name;

        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 12)]
        [XmlElementAttribute("id_orlist", Form = XmlSchemaForm.Unqualified)]
        public int[] id_orlist;

        [MessageBodyMemberAttribute(Namespace = "http://service.mpipro.galravio.de/", Order = 13)]
        [XmlElementAttribute("productid_orlist", Form = XmlSchemaForm.Unqualified)]
        public int[] productid_orlist;

        public getBlaueHandBriefeRequest()
        {
        }

        public getBlaueHandBriefeRequest(string licensekey, string username, string access, string partnerid, string language, int startindex, int maxresult, int page, int pagesize, string sortorder, bool onlycount, string name, int[] id_orlist, int[] productid_orlist)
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
            this.sortorder = sortorder;
            this.onlycount = onlycount;
            this.name = name;
            this.id_orlist = id_orlist;
            this.productid_orlist = productid_orlist;
        }
    }
}
