using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// utility class for FHIR periods
    /// </summary>
    public class FHIRPeriod
    {
        /// <summary>
        /// default constructor with a base name
        /// e.g. somefool, somefool/start, somefool/end
        /// </summary>
        /// <param name="baseTagName"></param>
        public FHIRPeriod(string baseTagName)
        {
            this.BaseTagName = baseTagName;
        }

        /// <summary>
        /// base element name
        /// </summary>
        public string BaseTagName
        {
            get;
            set;
        }

        /// <summary>
        /// beginning date of this period
        /// </summary>
        public DateTime? StartDate
        {
            get;
            set;
        }

        /// <summary>
        /// ending date of this period
        /// </summary>
        public DateTime? EndDate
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
            // Null comes back only when there is no base name and no date at all; a base name with
            // no dates still gives an empty element.
            if (string.IsNullOrEmpty(this.BaseTagName) && !this.StartDate.HasValue && !this.EndDate.HasValue)
            {
                return null;
            }

            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(ms, new UTF8Encoding(false));

                // With no base name but at least one date, the element is called "period".
                xmlWriter.WriteStartElement(string.IsNullOrEmpty(this.BaseTagName)?"period":this.BaseTagName);

                if (StartDate != null)
                {
                    xmlWriter.WriteStartElement("start");
                    // Only the date part is written, for example 2021-03-05 10:30 gives
                    // "2021-03-05"; the time and zone are dropped.
                    xmlWriter.WriteAttributeString("value", this.StartDate.Value.ToString("yyyy-MM-dd"));
                    xmlWriter.WriteEndElement();
                }

                if (EndDate != null)
                {
                    xmlWriter.WriteStartElement("end");
                    xmlWriter.WriteAttributeString("value", this.EndDate.Value.ToString("yyyy-MM-dd"));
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
