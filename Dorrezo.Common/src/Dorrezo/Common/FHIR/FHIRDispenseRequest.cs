using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// FHIR dispense request
    /// </summary>
    public class FHIRDispenseRequest
    {
        /// <summary>
        /// Omitted, forbidden or quantity of usual pack size
        /// </summary>
        public double Quantity
        {
            get;
            set;
        }

        /// <summary>
        /// Begin of time span betweenthis dispense and the previous one
        /// </summary>
        public DateTime? ValidFrom
        {
            get;
            set;
        }

        /// <summary>
        /// End of time span betweenthis dispense and the next one
        /// </summary>
        public DateTime? ValidUntil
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
                xmlWriter.WriteStartElement("dispenseRequest");

                // The validity period is written only when ValidFrom is set; ValidUntil alone is
                // dropped, even if it has a value.
                if (ValidFrom.HasValue)
                {
                    FHIRPeriod p = new FHIRPeriod("validityPeriod");
                    p.StartDate = ValidFrom;
                    p.EndDate = ValidUntil;
                    string validityPeriodFragment = p.GetXmlFragment();
                    if (!string.IsNullOrEmpty(validityPeriodFragment))
                    {
                        xmlWriter.WriteRaw(validityPeriodFragment);
                    }
                }

                // A zero or negative quantity leaves out the quantity element entirely.
                if (Quantity>0)
                {
                    xmlWriter.WriteStartElement("quantity");

                        xmlWriter.WriteStartElement("value");
                        // The quantity is written with the invariant culture, so 2.5 always
                        // comes out as "2.5" regardless of the system culture.
                        xmlWriter.WriteAttributeString("value", Quantity.ToString(CultureInfo.InvariantCulture));
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteStartElement("unit");
                        // The unit is fixed to the German word for pack and is never taken from
                        // input.
                        xmlWriter.WriteAttributeString("value", "Packung");
                        xmlWriter.WriteEndElement();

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
