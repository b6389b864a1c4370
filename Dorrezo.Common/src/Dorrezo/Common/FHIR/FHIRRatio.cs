/*
 * Holds a FHIR ratio as a serializable data contract and renders it as an XML fragment. The
 * fragment is a wrapper element containing the fragments that the extensions, numerator and
 * denominator produce themselves, in that order. It is built in an in-memory UTF-8 buffer and read
 * back as a string.
 */
using Dorrezo.Common.Util;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.IO;
using System.Text;

namespace Dorrezo.Common.FHIR
{
    [DataContract]
    public class FHIRRatio
    {
        [DataMember (IsRequired = false)]
        public string BaseTagName { get; set; }
        [DataMember(IsRequired = false)]
        public FHIRQuantity Numerator { get; set; }
        [DataMember(IsRequired = false)]
        public FHIRQuantity Denominator { get; set; }
        [DataMember(IsRequired = false)]
        public List<FHIRExtension> Extensions { get; set; }
        public string GetXmlFragment()
        {
            using (MemoryStream writeStream = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(writeStream, new UTF8Encoding(false));
                // Falls back to the element name "ratio" when BaseTagName is null or empty; a set
                // name such as "dose" becomes the wrapper instead.
                xmlWriter.WriteStartElement(String.IsNullOrEmpty(BaseTagName) ? "ratio" : BaseTagName);
                if (!Extensions.IsNullOrEmpty())
                {
                    foreach (FHIRExtension ex in Extensions)
                    {
                        var xmlstr = ex.GetXmlFragment();
                        // WriteRaw copies each child fragment unescaped, so it must already be
                        // well-formed XML; empty fragments are dropped rather than written.
                        if (!String.IsNullOrEmpty(xmlstr)) xmlWriter.WriteRaw(xmlstr);
                    }
                }
                if (Numerator != null)
                {
                    var xmlstr = Numerator.GetXmlFragment();
                    if (!String.IsNullOrEmpty(xmlstr)) xmlWriter.WriteRaw(xmlstr);
                }
                if (Denominator != null)
                {
                    var xmlstr = Denominator.GetXmlFragment();
                    if (!String.IsNullOrEmpty(xmlstr)) xmlWriter.WriteRaw(xmlstr);
                }
                xmlWriter.WriteEndElement();
                // Flushing before rewinding is required, otherwise buffered output would be
                // missing from the string that is read back.
                xmlWriter.Flush();
                writeStream.Seek(0, SeekOrigin.Begin);
                StreamReader reader = new StreamReader(writeStream);
                return reader.ReadToEnd();
            }
        }
    }
}
