using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Security.S3C;

namespace Dorrezo.Evlerio.Client.ARV
{
    /// <summary>A regional drug agreement (ARV) document: its body holds the KV's agreement lists.</summary>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/arv/001")]
    [XmlRoot("arv", Namespace = "urn:ehd/arv/001", IsNullable = false)]
    public partial class arv_root_typ
    {
        [XmlElement(Namespace = "urn:ehd/001")]
        public ehd_header_typ header { get; set; }

        public arv_root_typBody body { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/arv/001")]
    public partial class arv_root_typBody
    {
        [XmlElement(Namespace = "urn:ehd/001")]
        public geltungsbereich_kv geltungsbereich_kv { get; set; }
    }
}
