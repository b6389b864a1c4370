using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>The header of a contract's eHD documents (VD, AM, BQ): which document, its version, when it was made and the period it serves.</summary>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class ehd_header_typ
    {
        public document_type_cd_typ document_type_cd { get; set; }

        public version_nbr_typ version_nbr { get; set; }

        public origination_dttm_typ origination_dttm { get; set; }

        public service_tmr_typ service_tmr { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class document_type_cd_typ
    {
        [XmlAttribute]
        public string V { get; set; }

        /// <summary>The document type's display name.</summary>
        [XmlAttribute]
        public string DN { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class version_nbr_typ
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    /// <summary>A contract's VD document (the contract data); its header names the contract module's version.</summary>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/vd/001")]
    [XmlRoot("vd", Namespace = "urn:ehd/vd/001", IsNullable = false)]
    public partial class vd_root_typ
    {
        [XmlElement(Namespace = "urn:ehd/001")]
        public ehd_header_typ header { get; set; }

        public vd_root_typBody body { get; set; }
    }

    /// <summary>The VD document's body: the contract's document links and its deadlines.</summary>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/vd/001")]
    public partial class vd_root_typBody
    {
        [XmlArray(Namespace = "urn:ehd/001")]
        [XmlArrayItem("dokument_verweis", IsNullable = false)]
        public dokument_verweis_typ[] dokument_verweise { get; set; }

        [XmlArray(Namespace = "urn:ehd/001")]
        [XmlArrayItem("vertragsfrist", IsNullable = false)]
        public vertragsfrist_typ[] vertragsfristen { get; set; }
    }

    /// <summary>
    /// A deadline of the contract: for its kind (doctor registration, accounting, enrolment,
    /// cancellation, patient takeover) and, where named, one care-provider group, the period it
    /// holds in and the days before (negative) or after the day of the request that the step
    /// takes effect.
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public partial class vertragsfrist_typ
    {
        [XmlAttribute]
        public vertragFristen_listeV V { get; set; }

        [XmlAttribute]
        public string leistungserbringer_gruppe { get; set; }

        public service_tmr_typ service_tmr { get; set; }

        [XmlAttribute]
        public int tage { get; set; }
    }
}
