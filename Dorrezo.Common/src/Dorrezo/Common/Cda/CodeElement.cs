using System.Collections.Generic;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// An HL7 coded element (CD/CE), by default "code" (or NodeName where set), with code,
    /// codeSystem, codeSystemName and displayName. Empty attributes are not written.
    /// </summary>
    public class CodeElement
    {
        public CodeElement(string code)
            : this(code, null, null, null)
        {
        }

        public CodeElement(string code, string codeSystem)
            : this(code, codeSystem, null, null)
        {
        }

        public CodeElement(string code, string codeSystem, string displayName)
            : this(code, codeSystem, null, displayName)
        {
        }

        public CodeElement(string code, string codeSystem, string codeSystemName, string displayName)
        {
            Code = code;
            CodeSystem = codeSystem;
            CodeSystemName = codeSystemName;
            DisplayName = displayName;
        }

        public string Code { get; set; }

        public string CodeSystem { get; set; }

        public string CodeSystemName { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// Name of the element when none is given, e.g. "name" and "value" in a qualifier.
        /// </summary>
        public string NodeName { get; set; }

        /// <summary>
        /// Qualifiers, written as "qualifier" child elements holding their items.
        /// </summary>
        public List<Qualifier> Qualifiers { get; } = new List<Qualifier>();

        private string DefaultNodeName
        {
            get { return string.IsNullOrEmpty(NodeName) ? "code" : NodeName; }
        }

        public string GetXmlFragment()
        {
            return GetXmlFragment(DefaultNodeName);
        }

        public string GetXmlFragment(string nodeName)
        {
            return CreateXmlFragment(new XmlDocument(), nodeName).OuterXml;
        }

        public XmlNode CreateXmlFragment(XmlDocument doc)
        {
            return CreateXmlFragment(doc, DefaultNodeName);
        }

        public XmlNode CreateXmlFragment(XmlDocument doc, string nodeName)
        {
            XmlElement element = doc.CreateElement(nodeName, doc.DocumentElement == null ? null : doc.DocumentElement.NamespaceURI);
            WriteAttributes(element);
            foreach (Qualifier qualifier in Qualifiers)
            {
                XmlElement qualifierElement = doc.CreateElement("qualifier", element.NamespaceURI);
                foreach (CodeElement item in qualifier.Items)
                {
                    item.AppendXml(doc, qualifierElement);
                }
                element.AppendChild(qualifierElement);
            }
            return element;
        }

        /// <summary>
        /// Writes the code attributes onto an element, e.g. a "value" of type CD.
        /// </summary>
        internal void WriteAttributes(XmlElement element)
        {
            SetAttribute(element, "code", Code);
            SetAttribute(element, "codeSystem", CodeSystem);
            SetAttribute(element, "codeSystemName", CodeSystemName);
            SetAttribute(element, "displayName", DisplayName);
        }

        public XmlNode AppendXml(XmlDocument doc, XmlNode parent)
        {
            return AppendXml(DefaultNodeName, doc, parent);
        }

        public XmlNode AppendXml(string nodeName, XmlDocument doc, XmlNode parent)
        {
            XmlNode node = CreateXmlFragment(doc, nodeName);
            parent.AppendChild(node);
            return node;
        }

        private static void SetAttribute(XmlElement element, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                element.SetAttribute(name, value);
            }
        }
    }
}
