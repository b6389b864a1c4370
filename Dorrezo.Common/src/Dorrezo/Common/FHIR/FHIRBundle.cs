using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// Class containing a FIHR resource bundle
    /// Ref: http://www.hl7.org/fhir/2015Sep/bundle.html
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "Bundle", Namespace = "http://hl7.org/fhir")]
    public class FHIRBundle : FHIRResource
    {
        /// <summary>
        /// Describes the type of the bundle
        /// Ref: http://www.hl7.org/fhir/2015Sep/valueset-bundle-type.html
        /// </summary>
        [XmlElement(ElementName = "type")]
        public BundleType TypeOfBundle { get; set; }

        /// <summary>
        /// Timestamp passed to from the sender of the bundle
        /// </summary>
        public DateTime? TimeStamp { get; set; }

        /// <summary>
        /// Number of results contained within this bundle
        /// </summary>
        [XmlElement(ElementName = "total")]
        public int? Total { get; set; }

        /// <summary>
        /// Optional list of links to further information
        /// Ref: http://www.hl7.org/fhir/2015Sep/bundle.html#3.2.0.4
        /// </summary>
        [XmlElement(ElementName = "link")]
        public List<FHIRLink> Links { get; set; }

        /// <summary>
        /// List of entries in bundle
        /// </summary>
        [XmlElement(ElementName = "entry")]
        public List<FHIREntry> Entries { get; set; }

        /// <summary>
        /// Signature of the entire bundle
        /// Ref: http://www.hl7.org/fhir/2015Sep/bundle.html#3.2.0.5
        /// </summary>
        public FHIRSignature Signature { get; set; }

        /// <summary>
        /// Bundle serialisation does not go through this method: it always returns an empty string,
        /// and FHIREntry skips empty fragments, so a bundle nested in an entry adds nothing.
        /// </summary>
        public override string GetXmlFragment()
        {
            return string.Empty;
        }
    }
}
