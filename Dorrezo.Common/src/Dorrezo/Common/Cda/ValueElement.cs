using System.Collections.Generic;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// An HL7 "value" element: its xsi:type, value and unit, the attributes of a coded value
    /// (Code), two further attributes, embedded content (e.g. a Base64 document) and its
    /// qualifiers. Empty attributes are not written.
    /// </summary>
    public class ValueElement
    {
        private const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        private readonly List<Qualifier> _Qualifiers = new List<Qualifier>();

        public ValueElement()
        {
        }

        public ValueElement(string type, string unit)
        {
            Type = type;
            Unit = unit;
        }

        public string Type { get; set; }

        public string Value { get; set; }

        public string Unit { get; set; }

        /// <summary>
        /// The code of a coded value (CD/CE); its attributes are written on the value element.
        /// </summary>
        public CodeElement Code { get; set; }

        public KeyValuePair<string, string> Attribute1 { get; set; }

        public KeyValuePair<string, string> Attribute2 { get; set; }

        /// <summary>
        /// Text content of the element, e.g. a Base64 encoded attachment.
        /// </summary>
        public string ValueEmbedded { get; set; }

        public List<Qualifier> Qualifiers
        {
            get { return _Qualifiers; }
        }

        public string GetXmlFragment()
        {
            return GetXmlFragment("value");
        }

        public string GetXmlFragment(string nodeName)
        {
            return CreateXmlFragment(new XmlDocument(), nodeName).OuterXml;
        }

        public XmlNode AppendXml(XmlDocument doc, XmlNode parent)
        {
            XmlNode node = CreateXmlFragment(doc, "value");
            parent.AppendChild(node);
            return node;
        }

        private XmlElement CreateXmlFragment(XmlDocument doc, string nodeName)
        {
            string ns = doc.DocumentElement == null ? null : doc.DocumentElement.NamespaceURI;
            XmlElement element = doc.CreateElement(nodeName, ns);
            if (!string.IsNullOrEmpty(Type))
            {
                element.SetAttribute("type", XsiNamespace, Type);
            }
            SetAttribute(element, "value", Value);
            SetAttribute(element, "unit", Unit);
            if (Code != null)
            {
                Code.WriteAttributes(element);
            }
            SetAttribute(element, Attribute1.Key, Attribute1.Value);
            SetAttribute(element, Attribute2.Key, Attribute2.Value);
            if (!string.IsNullOrEmpty(ValueEmbedded))
            {
                element.AppendChild(doc.CreateTextNode(ValueEmbedded));
            }
            foreach (Qualifier qualifier in _Qualifiers)
            {
                XmlElement qualifierElement = doc.CreateElement("qualifier", ns);
                foreach (CodeElement item in qualifier.Items)
                {
                    qualifierElement.AppendChild(item.CreateXmlFragment(doc));
                }
                element.AppendChild(qualifierElement);
            }
            return element;
        }

        /// <summary>
        /// Reads type, value, unit and code attributes of a "value" element.
        /// </summary>
        public void ParseXMLElement(XmlElement ele)
        {
            if (ele == null)
            {
                return;
            }
            Type = NullIfEmpty(ele.GetAttribute("type", XsiNamespace));
            Value = NullIfEmpty(ele.GetAttribute("value"));
            Unit = NullIfEmpty(ele.GetAttribute("unit"));
            if (ele.HasAttribute("code"))
            {
                Code = new CodeElement(NullIfEmpty(ele.GetAttribute("code")), NullIfEmpty(ele.GetAttribute("codeSystem")),
                    NullIfEmpty(ele.GetAttribute("codeSystemName")), NullIfEmpty(ele.GetAttribute("displayName")));
            }
        }

        private static string NullIfEmpty(string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }

        private static void SetAttribute(XmlElement element, string name, string value)
        {
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
            {
                element.SetAttribute(name, value);
            }
        }
    }

    /// <summary>
    /// An HL7 "qualifier" of a coded value: its coded items, usually a "name" and a "value".
    /// </summary>
    public class Qualifier
    {
        private readonly List<CodeElement> _Items = new List<CodeElement>();

        public List<CodeElement> Items
        {
            get { return _Items; }
        }
    }

    /// <summary>
    /// An HL7 "text" element: its text and a reference to the narrative block.
    /// </summary>
    public class TextElement
    {
        public TextElement(string text, string reference)
        {
            Text = text;
            Reference = reference;
        }

        public string Text { get; set; }

        public string Reference { get; set; }

        public string GetXmlFragment()
        {
            return GetXmlFragment("text");
        }

        public string GetXmlFragment(string nodeName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement(nodeName);
            if (!string.IsNullOrEmpty(Text))
            {
                element.AppendChild(doc.CreateTextNode(Text));
            }
            if (!string.IsNullOrEmpty(Reference))
            {
                XmlElement reference = doc.CreateElement("reference");
                reference.SetAttribute("value", Reference);
                element.AppendChild(reference);
            }
            return element.OuterXml;
        }
    }

    /// <summary>
    /// Kind of a telecom address.
    /// </summary>
    public enum CdaTelecomType
    {
        Phone,
        Fax,
        Email,
        telephone,
        Telefon
    }

    /// <summary>
    /// An HL7 "telecom" element: the value with its URL scheme (tel:, fax:, mailto:).
    /// </summary>
    public class CdaTelecom
    {
        public CdaTelecomType TelecomType { get; set; }

        public string TelecomValue { get; set; }

        private string Url
        {
            get
            {
                switch (TelecomType)
                {
                    case CdaTelecomType.Fax:
                        return "fax:" + TelecomValue;
                    case CdaTelecomType.Email:
                        return "mailto:" + TelecomValue;
                    default:
                        return "tel:" + TelecomValue;
                }
            }
        }

        /// <summary>
        /// Empty for a telecom without value.
        /// </summary>
        public string GetXmlFragment()
        {
            XmlNode node = GetXmlFragment(new XmlDocument());
            return node == null ? string.Empty : node.OuterXml;
        }

        public XmlNode GetXmlFragment(XmlDocument doc)
        {
            if (string.IsNullOrEmpty(TelecomValue))
            {
                return null;
            }
            XmlElement element = doc.CreateElement("telecom", doc.DocumentElement == null ? null : doc.DocumentElement.NamespaceURI);
            element.SetAttribute("value", Url);
            return element;
        }
    }
}
