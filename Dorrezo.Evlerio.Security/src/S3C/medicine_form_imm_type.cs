using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    [XmlInclude(typeof(atc5))]
    [XmlInclude(typeof(pzn))]
    public partial class medicine_form_imm_type
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    public partial class atc5
    {
        [XmlAttribute]
        public string bezeichnung { get; set; }

        [XmlAttribute]
        public string color { get; set; }

        [XmlAttribute]
        public string prioritaet { get; set; }
    }
}
