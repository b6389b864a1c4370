/*
 * Holds the state shared by CDA entry types: the outer wrapper name and type code, the inner
 * element's name and codes, identifiers, coded values, times and text. Rendering is left to
 * subclasses. The four virtual methods here throw, so every entry type placed in a document, or in
 * another entry's nested list, must override the overloads that get called on it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Dorrezo.Common.Cda
{
    public abstract class CdaEntryBase
    {

        public string EntryNodeName
        {
            get
            {
                return _EntryNodeName;
            }
            set
            {
                _EntryNodeName = value;
            }
        }
        /// <summary>
        /// With these defaults, the wrapper is an entry element with typeCode COMP unless a caller
        /// or subclass changes them.
        /// </summary>
        private string _EntryNodeName = "entry";

        public string EntryTypeCode
        {
            get
            {
                return _EntryTypeCode;
            }
            set
            {
                _EntryTypeCode = value;
            }
        }
        private string _EntryTypeCode = "COMP";

        public string EntryTypeSubElementName
        {
            get
            {
                return _EntryTypeSubElementName;
            }
            set
            {
                _EntryTypeSubElementName = value;
            }
        }
        /// <summary>
        /// Empty until a subclass constructor sets it; only subclasses that read these properties
        /// depend on the value.
        /// </summary>
        private string _EntryTypeSubElementName = string.Empty;

        public string EntryTypeSubElementClassCode
        {
            get
            {
                return _EntryTypeSubElementClassCode;
            }
            set
            {
                _EntryTypeSubElementClassCode = value;
            }
        }
        private string _EntryTypeSubElementClassCode = string.Empty;

        public string EntryTypeSubElementmoodCode
        {
            get
            {
                return _EntryTypeSubElementmoodCode;
            }
            set
            {
                _EntryTypeSubElementmoodCode = value;
            }
        }
        private string _EntryTypeSubElementmoodCode = string.Empty;

        public InstanceIdentifier TemplateId { get; set; }

        public string Title { get; set; }

        public InstanceIdentifier Id { get; set; }

        public CodeElement Code { get; set; }
        public CodeElement StatusCode { get; set; }
        public DateTime? EffectiveDateLow { get; set; }
        /// <summary>
        /// A high of DateTime.MinValue is treated by the entry renderers as an unknown end and
        /// written as a null flavour.
        /// </summary>
        public DateTime? EffectiveDateHigh { get; set; }
        public DateTime? EffectiveTime { get; set; }
        public string Text { get; set; }
        public TextElement TextElement { get; set; }
        /// <summary>
        /// Not set here. If it is left null, DateTime.ToString falls back to its general format, so
        /// subclasses set it in their constructors.
        /// </summary>
        public string TimeFormat { get; set; }

        public List<InstanceIdentifier> IDs
        {
            get
            {
                return _ids;
            }
            set
            {
                _ids = value;
            }
        }
        /// <summary>
        /// Initialised here and again in the constructor; a caller may still assign null, which the
        /// renderers check for.
        /// </summary>
        private List<InstanceIdentifier> _ids = new List<InstanceIdentifier>();


        public CdaEntryBase()
        {
            _ids = new List<InstanceIdentifier>();
            this.TextElement = null;
        }

        /// <summary>
        /// Entry wrapper node name and type code must be set before call this method.
        /// </summary>
        public virtual string GetXmlFragment()
        {
            // Throws rather than returning empty text, so rendering an entry type that does not
            // override this raises an exception instead of producing empty output.
            throw new Exception("not implemented");
        }

        public virtual string GetXmlFragment(string nodeName, string typeCode)
        {
            throw new Exception("not implemented");
        }

        public virtual XmlNode CreateXmlFragment(XmlDocument doc)
        {
            throw new Exception("not implemented");
        }

        public virtual XmlNode CreateXmlFragment(XmlDocument doc, string nodeName, string typeCode)
        {
            throw new Exception("not implemented");
        }



    }
}
