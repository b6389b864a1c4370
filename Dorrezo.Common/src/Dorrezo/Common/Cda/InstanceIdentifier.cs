using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// An HL7 instance identifier (II): an element, by default "id", with root and extension and
    /// any further attributes. Empty attributes are not written. Two identifiers are equal when
    /// root and extension are.
    /// </summary>
    public class InstanceIdentifier : IEquatable<InstanceIdentifier>
    {
        private readonly List<KeyValuePair<string, string>> _Attributes = new List<KeyValuePair<string, string>>();

        public InstanceIdentifier()
        {
        }

        public InstanceIdentifier(string extension, string root)
            : this(extension, root, null)
        {
        }

        public InstanceIdentifier(string extension, string root, string nodeName)
        {
            Extension = extension;
            Root = root;
            NodeName = nodeName;
        }

        public string NodeName { get; set; }

        public string Root { get; set; }

        public string Extension { get; set; }

        /// <summary>
        /// The root as object identifier.
        /// </summary>
        public ObjectIdentifier OID
        {
            get { return new ObjectIdentifier(Root); }
        }

        public void AddAtribute(string name, string value)
        {
            _Attributes.Add(new KeyValuePair<string, string>(name, value));
        }

        public string GetXmlFragment()
        {
            return GetXmlFragment(NodeName);
        }

        public string GetXmlFragment(string nodeName)
        {
            XmlDocument doc = new XmlDocument();
            return CreateXmlFragment(doc, nodeName).OuterXml;
        }

        public XmlNode CreateXmlFragment(XmlDocument doc)
        {
            return CreateXmlFragment(doc, NodeName);
        }

        public XmlNode CreateXmlFragment(XmlDocument doc, string nodeName)
        {
            XmlElement element = doc.CreateElement(string.IsNullOrEmpty(nodeName) ? "id" : nodeName, doc.DocumentElement == null ? null : doc.DocumentElement.NamespaceURI);
            SetAttribute(element, "root", Root);
            SetAttribute(element, "extension", Extension);
            foreach (KeyValuePair<string, string> attribute in _Attributes)
            {
                SetAttribute(element, attribute.Key, attribute.Value);
            }
            return element;
        }

        public XmlNode AppendXml(XmlDocument doc, XmlNode parent)
        {
            XmlNode node = CreateXmlFragment(doc);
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

        public bool Equals(InstanceIdentifier other)
        {
            return other != null && string.Equals(Root ?? string.Empty, other.Root ?? string.Empty)
                && string.Equals(Extension ?? string.Empty, other.Extension ?? string.Empty);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as InstanceIdentifier);
        }

        public override int GetHashCode()
        {
            return (Root ?? string.Empty).GetHashCode() ^ (Extension ?? string.Empty).GetHashCode();
        }

        /// <summary>
        /// "root:extension".
        /// </summary>
        public override string ToString()
        {
            return Root + ":" + Extension;
        }
    }

    /// <summary>
    /// An object identifier (OID), e.g. "1.2.276.0.76.4.16".
    /// </summary>
    public class ObjectIdentifier
    {
        private readonly string _Oid;

        public ObjectIdentifier(string oid)
        {
            _Oid = oid ?? string.Empty;
        }

        /// <summary>
        /// An OID given as its text, e.g. (ObjectIdentifier)"1.2.276.0.76.4.16".
        /// </summary>
        public static implicit operator ObjectIdentifier(string oid)
        {
            return new ObjectIdentifier(oid);
        }

        /// <summary>
        /// The OID extended by one more arc: "1.2.3" appended by "4" is "1.2.3.4".
        /// </summary>
        public ObjectIdentifier Append(string arc)
        {
            return new ObjectIdentifier(_Oid.Length == 0 ? arc : _Oid + "." + arc);
        }

        public override bool Equals(object obj)
        {
            ObjectIdentifier other = obj as ObjectIdentifier;
            return other != null && other._Oid == _Oid;
        }

        public override int GetHashCode()
        {
            return _Oid.GetHashCode();
        }

        public override string ToString()
        {
            return _Oid;
        }
    }
}
