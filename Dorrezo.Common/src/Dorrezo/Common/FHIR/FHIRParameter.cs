/*
 * Writes one FHIR parameters entry as a parameter element: an optional name, then whichever of
 * coding, binary data, typed identifier, raw patient XML, practitioner and text are set, in that
 * fixed order. Nested objects supply their own fragments, which are inserted unescaped.
 * FHIRParameterCollection calls this once per parameter and wraps the results in a Parameters
 * root.
 */
using Dorrezo.Common.FHIR.DiMus_Common;
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// utility class for FHIR parameters
    /// </summary>
    public class FHIRParameter
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public FHIRParameter()
        {

        }

        /// <summary>
        /// name oh the parameter
        /// </summary>
        public string ParameterName
        {
            get;
            set;
        }

        /// <summary>
        /// coding parameter value
        /// </summary>
        public FHIRCoding ValueCoding
        {
            get;
            set;
        }

        /// <summary>
        /// identifier parameter value
        /// </summary>
        public FHIRTypedIdentifier ValueIdentifier
        {
            get;
            set;
        }

        /// <summary>
        /// binary parameter values
        /// </summary>
        public FHIRBinaryResource BinaryData
        {
            get;
            set;
        }

        /// <summary>
        /// string containig patient information
        /// </summary>
        public string FHIRPatient
        {
            get;
            set;
        }

        /// <summary>
        /// container for practitioner
        /// </summary>
        public FHIRPractitioner Practitioner
        {
            get;
            set;
        }

        /// <summary>
        /// all other parameters
        /// </summary>
        public string Text
        {
            get;
            set;
        }

        /// <summary>
        /// Produce the XMl fragment for this FHIR Object
        /// </summary>
        /// <returns></returns>
        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(ms, new UTF8Encoding(false));
                // No value is required: an object with nothing set yields an empty parameter
                // element.
                xmlWriter.WriteStartElement("parameter");

                if (!string.IsNullOrEmpty(this.ParameterName))
                {
                    xmlWriter.WriteStartElement("name");
                    xmlWriter.WriteAttributeString("value", this.ParameterName);
                    xmlWriter.WriteEndElement();
                }

                // The value slots are not exclusive. Setting several writes all of them, so the
                // caller decides which value a parameter carries.
                if (ValueCoding != null)
                {
                    // The coding's element name comes from its Name, which the base FHIRCoding
                    // renders as coding when empty.
                    string valueCoding = ValueCoding.GetXmlFragment();
                    if (!string.IsNullOrEmpty(valueCoding))
                    {
                        xmlWriter.WriteRaw(valueCoding);
                    }
                }

                if (BinaryData != null)
                {
                    // Binary data appears wrapped in resource and Binary elements, as built by
                    // FHIRBinaryResource.
                    string binaryData = BinaryData.GetXmlFragment();
                    if (!string.IsNullOrEmpty(binaryData))
                    {
                        xmlWriter.WriteRaw(binaryData);
                    }
                }

                if (ValueIdentifier != null)
                {
                    // FHIRTypedIdentifier and FHIRPractitioner come from the DiMus_Common
                    // namespace. Only their fragment strings are used here.
                    string valueIdentifier = ValueIdentifier.GetXmlFragment();
                    if (!string.IsNullOrEmpty(valueIdentifier))
                    {
                        xmlWriter.WriteRaw(valueIdentifier);
                    }
                }

                if (!string.IsNullOrEmpty(FHIRPatient))
                {
                    // FHIRPatient holds ready-made XML text, not a value. It is written raw, so it
                    // must already be a well-formed fragment, while Text below is escaped by the
                    // writer as an attribute value.
                    string fhirPatient = FHIRPatient;
                    if (!string.IsNullOrEmpty(fhirPatient))
                    {
                        xmlWriter.WriteRaw(fhirPatient);
                    }
                }

                if (Practitioner != null)
                {
                    string practitioner = Practitioner.GetXmlFragment();
                    if (!string.IsNullOrEmpty(practitioner))
                    {
                        xmlWriter.WriteRaw(practitioner);
                    }
                }

                if (!string.IsNullOrEmpty(Text))
                {
                    // Text goes into a value attribute, so characters such as < or & are escaped
                    // automatically.
                    xmlWriter.WriteStartElement("text");
                    xmlWriter.WriteAttributeString("value", Text);
                    xmlWriter.WriteEndElement();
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
