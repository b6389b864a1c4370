/*
 * XML-serializable coding-like element in the FHIR namespace that holds system, code and display
 * as generic values. XmlSerializer names the elements after the lowercase properties and omits any
 * that are null, so setting only code yields a single code child.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;



namespace Dorrezo.Common.FHIRSerializable
{
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRFormat : FHIRElement
    {
        private FHIRGenericValue _system;
        public FHIRGenericValue system
        {
            get { return _system; }
            set { _system = value; }
        }

        private FHIRGenericValue _code;
        public FHIRGenericValue code
        {
            get { return _code; }
            set { _code = value; }
        }

        private FHIRGenericValue _display;
        public FHIRGenericValue display
        {
            get { return _display; }
            set { _display = value; }
        }
    }
}
