/*
 * Builds the XML for a FHIR CodeableConcept: an element named by Name that holds the XML of each
 * FHIRCoding in turn, followed by an optional text element. FHIRExtension uses it for
 * valueCodeableConcept and sets Name before the call when it is empty.
 */
using Dorrezo.Common.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// utility class for FHIR CodeableConcept
    /// </summary>
    public class FHIRCodeableConcept
    {
        /// <summary>
        /// Name for the codeable concept
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Optional text
        /// </summary>
        public string OptionalText
        {
            get;
            set;
        }

        /// <summary>
        /// List of codings
        /// </summary>
        public List<FHIRCoding> Codings
        {
            get
            {
                return _codings;
            }
            set
            {
                _codings = value;
            }
        }

        /// <summary>
        /// codings
        /// </summary>
        private List<FHIRCoding> _codings = new List<FHIRCoding>();

        /// <summary>
        /// Produce the XMl fragment for this FHIR Object
        /// </summary>
        /// <returns></returns>
        public virtual string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(ms, new UTF8Encoding(false));

                // Name lets the same object render under other element names. A null or empty Name
                // gives CodeableConcept.
                string nodename = string.IsNullOrEmpty(Name) ? "CodeableConcept" : Name;
                xmlWriter.WriteStartElement(nodename);

                // The null-or-empty guard lets Codings be set to null without failing. Codings are
                // emitted in list order, and any that return an empty fragment are skipped.
                if (!Codings.IsNullOrEmpty())
                {
                    foreach (FHIRCoding codeableConceptCoding in _codings)
                    {
                        string singleCoding = codeableConceptCoding.GetXmlFragment();
                        if (!string.IsNullOrEmpty(singleCoding))
                        {
                            // WriteRaw inserts the child's markup without escaping, so each coding
                            // fragment must be well-formed XML on its own.
                            xmlWriter.WriteRaw(singleCoding);
                        }
                    }
                }

                if (!string.IsNullOrEmpty(OptionalText))
                {
                    xmlWriter.WriteStartElement("text");
                    xmlWriter.WriteAttributeString("value", OptionalText);
                    xmlWriter.WriteEndElement();
                }

                xmlWriter.WriteEndElement();

                // Flush pushes buffered output into the stream before it is rewound and read back.
                // Without it the returned string could be incomplete.
                xmlWriter.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
    }
}
