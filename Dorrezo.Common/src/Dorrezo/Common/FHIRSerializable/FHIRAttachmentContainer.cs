/*
 * XML-serializable container pairing an attachment with its format in the FHIR namespace; the
 * lowercase property names become the element names attachment and format, and a null member is
 * left out.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;



namespace Dorrezo.Common.FHIRSerializable
{
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRAttachmentContainer : FHIRElement
    {
        private FHIRAttachment _attachment;
        public FHIRAttachment attachment
        {
            get { return _attachment; }
            set { _attachment = value; }
        }

        private FHIRFormat _format;
        public FHIRFormat format
        {
            get { return _format; }
            set { _format = value; }
        }
    }
}
