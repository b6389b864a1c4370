/*
 * Assembles a complete FHIR Parameters document as a string: a root element declaring the FHIR
 * namespace, containing the fragment of each FHIRParameter in list order.
 */
using Dorrezo.Common.Util;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using Dorrezo.Common.FHIR.DiMus_Common;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// utility class for FHIR parameters
    /// </summary>
    public class FHIRParameterCollection
    {
        /// <summary>
        /// FHIR parameters container
        /// </summary>
        private List<FHIRParameter> _fHIRParameters = new List<FHIRParameter>();

        /// <summary>
        /// default constructor
        /// </summary>
        public FHIRParameterCollection()
        {

        }

        /// <summary>
        /// access method to the container
        /// </summary>
        public List<FHIRParameter> Parameters
        {
            get
            {
                return _fHIRParameters;
            }
            set
            {
                // Assigning a new list replaces the backing field, so GetXmlFragment uses whatever
                // list was assigned last, including null.
                _fHIRParameters = value;
            }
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

                xmlWriter.WriteStartElement("Parameters");
                // Writing xmlns this way declares the default namespace. The raw child fragments
                // carry no namespace of their own, so they fall under it once the text is parsed.
                xmlWriter.WriteAttributeString("xmlns","http://hl7.org/fhir");

                // The check reads the property but the loop iterates the field; both refer to the
                // same list. A null or empty list gives an empty Parameters element.
                if (!this.Parameters.IsNullOrEmpty())
                {
                    foreach (FHIRParameter entry in _fHIRParameters)
                    {
                        string singleEntry = entry.GetXmlFragment();
                        if (!string.IsNullOrEmpty(singleEntry))
                        {
                            xmlWriter.WriteRaw(singleEntry);
                        }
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
