using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// utility class for FHIR extension
    /// </summary>
    public class FHIRExtension
    {
        /// <summary>
        /// valid extension url, a formal URL for that extension
        /// </summary>
        public Uri Url
        {
            get;
            set;
        }

        /// <summary>
        /// If there is no valid url used, you can store your pseudo-URI here
        /// </summary>
        public string PseudoURI
        {
            get;
            set;
        }

        /// <summary>
        /// "Simple" extensions like String/Dateime/or (KBV) hardcoded extension (like DosageFlag mostly boolean)
        /// </summary>
        public string ExtensionValue
        {
            get;
            set;
        }

        /// <summary>
        /// Inner type name for the embodied value like Boolean, String etc.
        /// </summary>
        public string ExtensionValueType
        {
            get;
            set;
        }

        /// <summary>
        /// coded extension type (coding)
        /// </summary>
        public FHIRCoding ValueCoding
        {
            get;
            set;
        }

        /// <summary>
        /// more complex extension type (codeable concept)
        /// </summary>
        public FHIRCodeableConcept ValueCodeableConcept
        {
            get;
            set;
        }

        /// <summary>
        /// coded extension type (identifier)
        /// </summary>
        public FHIRIdentifier ValueIdentifier
        {
            get;
            set;
        }

        /// <summary>
        /// FHIR conform XML fragment
        /// </summary>
        /// <returns>xml fragment as string</returns>
        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(ms, new UTF8Encoding(false));
                xmlWriter.WriteStartElement("extension");

                // Url wins over PseudoURI; with neither set the extension has no url attribute.
                if (Url != null)
                {
                    xmlWriter.WriteAttributeString("url", this.Url.ToString());
                }
                else if (!string.IsNullOrEmpty(PseudoURI))
                {
                    xmlWriter.WriteAttributeString("url", this.PseudoURI);
                }

                // Only the first filled value kind is written, in the order string value, coding,
                // codeable concept, identifier; any others are quietly ignored.
                if (!string.IsNullOrEmpty(ExtensionValue))
                {
                    // The element name is "value" plus the type name, for example
                    // ExtensionValueType "Boolean" gives "valueBoolean"; with no type it falls
                    // back to "valueString".
                    string valueSpecifier = string.IsNullOrEmpty(ExtensionValueType) ? "valueString" : "value" + ExtensionValueType;
                    xmlWriter.WriteStartElement(valueSpecifier);
                    xmlWriter.WriteAttributeString("value", this.ExtensionValue);
                    xmlWriter.WriteEndElement();
                }
                else if (ValueCoding != null)
                {
                    if (string.IsNullOrEmpty(ValueCoding.Name))
                    {
                        // This sets Name on the caller's object, so the renamed node stays on that
                        // coding after this call.
                        ValueCoding.Name = "valueCoding";
                    }

                    string valueCoding = ValueCoding.GetXmlFragment();
                    if (!string.IsNullOrEmpty(valueCoding))
                    {
                        xmlWriter.WriteRaw(valueCoding);
                    }
                }
                else if (ValueCodeableConcept != null)
                {
                    if (string.IsNullOrEmpty(ValueCodeableConcept.Name))
                    {
                        // Same lasting change as for the coding: the caller's codeable concept
                        // keeps the "valueCodeableConcept" name.
                        ValueCodeableConcept.Name = "valueCodeableConcept";
                    }

                    string valueCodeableConcept = ValueCodeableConcept.GetXmlFragment();
                    if (!string.IsNullOrEmpty(valueCodeableConcept))
                    {
                        xmlWriter.WriteRaw(valueCodeableConcept);
                    }
                }
                else if (ValueIdentifier != null)
                {
                    if (string.IsNullOrEmpty(ValueIdentifier.Name))
                    {
                        // Same lasting change: the identifier keeps the "valueIdentifier" name
                        // from now on.
                        ValueIdentifier.Name = "valueIdentifier";
                    }

                    string identifierNode = ValueIdentifier.GetXmlFragment();
                    if (!string.IsNullOrEmpty(identifierNode))
                    {
                        xmlWriter.WriteRaw(identifierNode);
                    }
                }

                xmlWriter.WriteEndElement();

                xmlWriter.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
    }
}
