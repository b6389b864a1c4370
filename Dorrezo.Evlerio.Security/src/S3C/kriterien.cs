using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    [XmlRoot(Namespace = "urn:ehd/001", IsNullable = false)]
    public partial class kriterien
    {
        public bedingung_typ formel { get; set; }

        public kassen_ik_zuordnung_typ kassen_ik_zuordung { get; set; }
    }
}
