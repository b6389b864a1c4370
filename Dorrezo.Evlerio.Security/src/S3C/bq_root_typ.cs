using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/bq/001")]
    [XmlRoot("bq", Namespace = "urn:ehd/bq/001", IsNullable = false)]
    public partial class bq_root_typ
    {
        [XmlElement(Namespace = "urn:ehd/001")]
        public ehd_header_typ header { get; set; }

        public bq_root_typBody body { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/bq/001")]
    public partial class bq_root_typBody
    {
        public bq_root_typBodyBq_regelungen bq_regelungen { get; set; }
        public bq_root_typBodyBq_regelungen_interval bq_regelungen_interval { get; set; }
        public bq_root_typBodyBq_regelungen_ebm bq_regelungen_ebm { get; set; }
        public bq_root_typBodyBq_ebm_regelungen_interval bq_ebm_regelungen_interval { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/bq/001")]
    public partial class bq_root_typBodyBq_regelungen
    {
        [XmlElement("bq_regelung")]
        public bq_regelung_typ[] bq_regelung { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/bq/001")]
    public partial class bq_root_typBodyBq_regelungen_interval
    {
        [XmlElement("bq_regelung_intervall")]
        public bq_intervall_regel_typ[] bq_regelung_intervall { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/bq/001")]
    public partial class bq_root_typBodyBq_regelungen_ebm
    {
        [XmlElement("bq_regelung_ebm")]
        public bq_ebm_regel_typ[] bq_regelung_ebm { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/bq/001")]
    public partial class bq_root_typBodyBq_ebm_regelungen_interval
    {
        [XmlElement("bq_ebm_regelung_intervall")]
        public ebm_intervall_regel_typ[] bq_ebm_regelung_intervall { get; set; }
    }
}
