using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    [XmlRoot(Namespace = "urn:ehd/001", IsNullable = false)]
    public partial class pzn : medicine_form_imm_type
    {
        [XmlAttribute]
        public bool autidem { get; set; }

        [XmlIgnore]
        public bool autidemSpecified { get; set; }

        [XmlAttribute]
        public string color { get; set; }

        [XmlAttribute]
        public string prioritaet { get; set; }

        [XmlAttribute]
        public string vertragspreis { get; set; }
    }
}
