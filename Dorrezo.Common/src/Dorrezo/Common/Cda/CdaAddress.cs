/*
 * Holds the parts of a postal address and turns them into an addr element in two ways: as a text
 * fragment built with XmlTextWriter over a MemoryStream for raw insertion, and as an
 * XmlDocumentFragment built from a given XmlDocument. ParseXMLElement does the reverse, mapping
 * the use attribute to AddressType and copying each known child's text into its property. No state
 * is shared beyond the public properties, so the writers and the parser can be called in any order
 * and as often as needed.
 */
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// A postal addr element. AddressType sets the use attribute. HomePrimary, and any type that is
    /// not mapped, is written as HP.
    /// </summary>
    public class CdaAddress
    {
        /// <summary>
        /// Reading back maps WP to WorkPlace only, so Business, office and Arbeitsplatzadresse come
        /// back as WorkPlace after a write-and-parse round trip.
        /// </summary>
        public CdaAddressType AddressType { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string StreetAddressLine { get; set; }
        /// <summary>
        /// StreetName and HouseNumber are written only as a pair, so either one alone has no effect
        /// on output.
        /// </summary>
        public string StreetName { get; set; }
        public string HouseNumber { get; set; }
        public string AdditionalLocator { get; set; }
        /// <summary>
        /// Writes the children in this order: additionalLocator, street, postalCode, city, country.
        /// Empty fields are omitted.
        /// </summary>
        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // WriteStartDocument is not called, so the text carries no XML declaration and can
                // be inserted into another writer with WriteRaw.
                XmlTextWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
                xw.WriteStartElement("addr");
                // Each enum value gets exactly one use attribute, so addr always has a use value,
                // even when every other field is empty and addr has no children.
                switch (AddressType)
                {
                    case CdaAddressType.HomeVacation:
                        xw.WriteAttributeString("use", "HV");
                        break;
                    case CdaAddressType.WorkPlace:
                    case CdaAddressType.Business:
                    case CdaAddressType.office:
                    case CdaAddressType.Arbeitsplatzadresse:
                        xw.WriteAttributeString("use", "WP");
                        break;
                    case CdaAddressType.Temporary:
                        xw.WriteAttributeString("use", "TMP");
                        break;
                    default:
                        xw.WriteAttributeString("use", "HP");
                        break;
                }
                if (!string.IsNullOrEmpty(AdditionalLocator))
                {
                    xw.WriteElementString("additionalLocator", AdditionalLocator);
                }
                // The streetName/houseNumber pair is written only when both are set, and it then
                // takes precedence over StreetAddressLine. With only StreetName set and no address
                // line, no street element is written at all.
                if (!string.IsNullOrEmpty(StreetName) && !string.IsNullOrEmpty(HouseNumber))
                {
                    xw.WriteElementString("streetName", StreetName);
                    xw.WriteElementString("houseNumber", HouseNumber);
                }
                else if (!string.IsNullOrEmpty(StreetAddressLine))
                {
                    xw.WriteElementString("streetAddressLine", StreetAddressLine);
                }
                if (!string.IsNullOrEmpty(PostalCode))
                {
                    xw.WriteElementString("postalCode", PostalCode);
                }
                if (!string.IsNullOrEmpty(City))
                {
                    xw.WriteElementString("city", City);
                }
                if (!string.IsNullOrEmpty(Country))
                {
                    xw.WriteElementString("country", Country);
                }
                // Flush pushes the writer's buffered output into the stream, and Seek rewinds it,
                // because writing leaves the position at the end and ReadToEnd would otherwise
                // read nothing.
                xw.WriteEndElement();
                xw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Writes the same elements as the text version, but in reverse order: country, city,
        /// postalCode, street parts, additionalLocator.
        /// </summary>
        public XmlNode GetXmlFragment(XmlDocument doc)
        {
            // The fragment is returned rather than the element, so a caller's AppendChild moves
            // addr into its own tree and leaves the fragment empty.
            XmlDocumentFragment df = doc.CreateDocumentFragment();
            XmlElement add = doc.CreateElement("addr");
            switch (AddressType)
            {
                case CdaAddressType.HomeVacation:
                    add.SetAttribute("use", "HV");
                    break;
                case CdaAddressType.WorkPlace:
                case CdaAddressType.Business:
                case CdaAddressType.office:
                case CdaAddressType.Arbeitsplatzadresse:
                    add.SetAttribute("use", "WP");
                    break;
                case CdaAddressType.Temporary:
                    add.SetAttribute("use", "TMP");
                    break;
                default:
                    add.SetAttribute("use", "HP");
                    break;
            }
            // Children are appended to add, not to df, so attaching add to the fragment before
            // filling it does not change the result.
            df.AppendChild(add);

            // One variable is reused for every child, and each element is appended right after it
            // is created, before x is overwritten.
            XmlNode x;

            if (!string.IsNullOrEmpty(Country))
            {
                x = doc.CreateElement("country");
                x.InnerText = Country;
                add.AppendChild(x);
            }

            if (!string.IsNullOrEmpty(City))
            {
                x = doc.CreateElement("city");
                x.InnerText = City;
                add.AppendChild(x);
            }

            if (!string.IsNullOrEmpty(PostalCode))
            {
                x = doc.CreateElement("postalCode");
                x.InnerText = PostalCode;
                add.AppendChild(x);
            }

            // Same street rule as the text writer. For example, StreetName "Hauptstr", HouseNumber
            // empty and StreetAddressLine "Hauptstr 5" give only streetAddressLine with "Hauptstr
            // 5".
            if (!string.IsNullOrEmpty(StreetName) && !string.IsNullOrEmpty(HouseNumber))
            {
                x = doc.CreateElement("streetName");
                x.InnerText = StreetName;
                add.AppendChild(x);
                x = doc.CreateElement("houseNumber");
                x.InnerText = HouseNumber;
                add.AppendChild(x);
            }
            else if (!string.IsNullOrEmpty(StreetAddressLine))
            {
                x = doc.CreateElement("streetAddressLine");
                x.InnerText = StreetAddressLine;
                add.AppendChild(x);
            }

            if (!string.IsNullOrEmpty(AdditionalLocator))
            {
                x = doc.CreateElement("additionalLocator");
                x.InnerText = AdditionalLocator;
                add.AppendChild(x);
            }
            return df;

        }

        /// <summary>
        /// Reads only an element named "addr". Each child is cast to XmlElement, so the element
        /// must hold element children only. Properties whose element is absent keep their previous
        /// value.
        /// </summary>
        public void ParseXMLElement(XmlElement ele)
        {
            // Name is compared exactly and includes any prefix, so elements named "Addr" or
            // "hl7:addr" are ignored and the object is left unchanged.
            if (ele.Name.Equals("addr"))
            {
                // A missing or unknown use becomes HomePrimary, which is written back as HP.
                switch (XmlUtil.GetAttribute(ele, "use"))
                {
                    // Matching is case-sensitive: "hp" or "wp" fall through to the default and
                    // become HomePrimary.
                    case "HP":
                        this.AddressType =CdaAddressType.HomePrimary;
                        break;
                    case "HV":
                        this.AddressType = CdaAddressType.HomeVacation;
                        break;
                    case "WP":
                        this.AddressType = CdaAddressType.WorkPlace;
                        break;
                    case "TMP":
                        this.AddressType = CdaAddressType.Temporary;
                        break;
                    default :
                        this.AddressType = CdaAddressType.HomePrimary;
                        break;
                }

                // If both the street pair and streetAddressLine are read, writing the address back
                // emits only the pair.
                foreach (XmlNode addressChild in ele.ChildNodes)
                {
                    XmlElement node = addressChild as XmlElement;
                    if (node == null) continue;
                    // Unknown child names are skipped. If a name repeats, each occurrence
                    // overwrites the last, so the final one wins.
                    switch (node.Name)
                    {
                        case "streetAddressLine":
                            // InnerText joins the text of all descendants and keeps surrounding
                            // whitespace, so the value is not trimmed.
                            this.StreetAddressLine = node.InnerText;
                            break;
                        case "postalCode":
                            this.PostalCode = node.InnerText;
                            break;
                        case "city":
                            this.City = node.InnerText;
                            break;
                        case "country":
                            this.Country = node.InnerText;
                            break;
                        case "streetName" :
                            this.StreetName = node.InnerText;
                            break;
                        case "houseNumber":
                            this.HouseNumber = node.InnerText;
                            break;
                        case "additionalLocator":
                            this.AdditionalLocator = node.InnerText;
                            break;
                    }
                }
            }
        }
    }
}
