using System.Xml;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// An HL7 "value" element: its xsi:type, value and unit. Empty attributes are not written.
    /// </summary>
    public class ValueElement
    {
        private const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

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

        public string Code { get; set; }

        public string CodeSystem { get; set; }

        public string DisplayName { get; set; }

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
            XmlElement element = doc.CreateElement(nodeName, doc.DocumentElement == null ? null : doc.DocumentElement.NamespaceURI);
            if (!string.IsNullOrEmpty(Type))
            {
                element.SetAttribute("type", XsiNamespace, Type);
            }
            SetAttribute(element, "value", Value);
            SetAttribute(element, "unit", Unit);
            SetAttribute(element, "code", Code);
            SetAttribute(element, "codeSystem", CodeSystem);
            SetAttribute(element, "displayName", DisplayName);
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
            Code = NullIfEmpty(ele.GetAttribute("code"));
            CodeSystem = NullIfEmpty(ele.GetAttribute("codeSystem"));
            DisplayName = NullIfEmpty(ele.GetAttribute("displayName"));
        }

        private static string NullIfEmpty(string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }

        private static void SetAttribute(XmlElement element, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                element.SetAttribute(name, value);
            }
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
