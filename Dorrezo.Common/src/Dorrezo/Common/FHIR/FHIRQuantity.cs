/*
 * Serializes a FHIR Quantity into XML, under an element named by BaseTagName or quantity.
 * Extensions come first, then value, comparator, unit, system and code, each only when set. The
 * numeric value comes from the integer Amount when it is positive, otherwise from the text
 * AmountAsString. GetComparatorString maps the comparator enum to its symbol.
 */
using Dorrezo.Common.Util;
using System;
using System.Text;
using System.Xml;
using System.IO;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// FHIR quantity util class
    /// </summary>
    public class FHIRQuantity : FHIRElement
    {
        /// <summary>
        /// base tag name for this FHIR quantity
        /// </summary>
        public string BaseTagName
        {
            get;
            set;
        }

        /// <summary>
        /// amount as integer
        /// </summary>
        public int Amount
        {
            get;
            set;
        }

        /// <summary>
        /// amount as more generic string
        /// </summary>
        public string AmountAsString
        {
            get;
            set;
        }

        /// <summary>
        /// if there is need to compare any values (>=,=<)
        /// </summary>
        public QuantityComparator Comparator
        {
            get;
            set;
        }

        /// <summary>
        /// visible unit
        /// </summary>
        public string Unit
        {
            get;
            set;
        }

        /// <summary>
        /// system for code
        /// </summary>
        public string SystemForCode
        {
            get;
            set;
        }

        /// <summary>
        /// code, should be ucum
        /// </summary>
        public string Code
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

                // BaseTagName lets the same quantity render as other elements. A null or empty
                // BaseTagName gives quantity.
                xmlWriter.WriteStartElement(string.IsNullOrEmpty(this.BaseTagName) ? "quantity" : this.BaseTagName);

                // Extensions are inherited from FHIRElement and written before any other child,
                // each as a raw fragment. A null list is skipped.
                if (!this.Extensions.IsNullOrEmpty())
                {
                    foreach (FHIRExtension exten in this.Extensions)
                    {
                        string one = exten.GetXmlFragment();
                        if (!string.IsNullOrEmpty(one))
                        {
                            xmlWriter.WriteRaw(one);
                        }
                    }
                }

                // Amount wins when it is above zero. A zero or negative Amount falls through to
                // AmountAsString, so a literal zero can only be sent as the string "0". With both
                // unset, no value element appears.
                if (this.Amount > 0)
                {
                    xmlWriter.WriteStartElement("value");
                    xmlWriter.WriteAttributeString("value", this.Amount.ToString());
                    xmlWriter.WriteEndElement();
                }
                else if (!string.IsNullOrEmpty(this.AmountAsString))
                {
                    xmlWriter.WriteStartElement("value");
                    // Commas become dots, so a German-style "2,5" is written as "2.5". The text is
                    // otherwise written unchanged and is not checked to be a number.
                    xmlWriter.WriteAttributeString("value", this.AmountAsString.Replace(",","."));
                    xmlWriter.WriteEndElement();
                }

                // Undefined means no comparator. Any other value produces a comparator element.
                if (this.Comparator != QuantityComparator.Undefined)
                {
                    xmlWriter.WriteStartElement("comparator");
                    xmlWriter.WriteAttributeString("value", GetComparatorString(Comparator));
                    xmlWriter.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(this.Unit))
                {
                    xmlWriter.WriteStartElement("unit");
                    xmlWriter.WriteAttributeString("value", this.Unit);
                    xmlWriter.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(this.SystemForCode))
                {
                    xmlWriter.WriteStartElement("system");
                    xmlWriter.WriteAttributeString("value", this.SystemForCode);
                    xmlWriter.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(this.Code))
                {
                    xmlWriter.WriteStartElement("code");
                    xmlWriter.WriteAttributeString("value", this.Code);
                    xmlWriter.WriteEndElement();
                }

                xmlWriter.WriteEndElement();

                xmlWriter.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Maps the four comparison values to their FHIR symbols. Every other value, including
        /// Undefined, returns an empty string.
        /// </summary>
        private string GetComparatorString(QuantityComparator comparator)
        {
            switch (comparator)
            {
                case QuantityComparator.LessThan:
                    {
                        return "<";
                    }
                case QuantityComparator.LessOrEqualTo:
                    {
                        return "<=";
                    }
                case QuantityComparator.GreaterOrEqualTo:
                    {
                        return ">=";
                    }
                case QuantityComparator.GreaterThan:
                    {
                        return ">";
                    }
                default:
                    {
                        // Reached for any value outside the four cases. FHIRQuantity calls this
                        // only when Comparator is not Undefined, so such a value would still
                        // produce a comparator element with an empty value.
                        return string.Empty;
                    }
            }
        }
    }
}
