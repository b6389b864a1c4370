using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// Base of the FHIR resources built here: the resource name (also used in references) and the
    /// XML fragment each resource writes.
    /// </summary>
    public abstract class FHIRResource : FHIRElement
    {
        /// <summary>
        /// The FHIR resource type, e.g. "Patient".
        /// </summary>
        public string Resourcename { get; set; }

        public FHIRMeta Meta { get; set; }

        /// <summary>
        /// Rules the resource was made under (implicitRules); written after meta when set.
        /// </summary>
        public string ImplicitRules { get; set; }

        /// <summary>
        /// Language of the resource (language); written after implicitRules when set.
        /// </summary>
        public string Language { get; set; }

        public abstract string GetXmlFragment();

        /// <summary>
        /// Opens the resource wrapper and the resource element (in the FHIR namespace) and writes
        /// its id, meta, implicitRules and language; the resource closes both elements after its content.
        /// </summary>
        protected void WriteRessourceHeader(ref XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("resource");
            xmlWriter.WriteStartElement(Resourcename, "http://hl7.org/fhir");
            if (!string.IsNullOrEmpty(Id))
            {
                xmlWriter.WriteStartElement("id");
                xmlWriter.WriteAttributeString("value", Id);
                xmlWriter.WriteEndElement();
            }
            if (Meta != null)
            {
                xmlWriter.WriteRaw(Meta.GetXmlFragment());
            }
            if (!string.IsNullOrEmpty(ImplicitRules))
            {
                xmlWriter.WriteStartElement("implicitRules");
                xmlWriter.WriteAttributeString("value", ImplicitRules);
                xmlWriter.WriteEndElement();
            }
            if (!string.IsNullOrEmpty(Language))
            {
                xmlWriter.WriteStartElement("language");
                xmlWriter.WriteAttributeString("value", Language);
                xmlWriter.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// A FHIR identifier with its type coding (identifier.type.coding).
    /// </summary>
    public class FHIRTypedIdentifier : FHIRIdentifier
    {
        public FHIRCoding IdentifierType { get; set; }

        public IdentifierUse IdentifierUsage { get; set; }

        /// <summary>
        /// The identifier with use and type first, before system and value, as FHIR orders the
        /// children.
        /// </summary>
        public override string GetXmlFragment()
        {
            string fragment = base.GetXmlFragment();
            string head = string.Empty;
            if (IdentifierUsage != IdentifierUse.Undefined)
            {
                head += "<use value=\"" + IdentifierUsage + "\" />";
            }
            if (IdentifierType != null)
            {
                head += "<type>" + IdentifierType.GetXmlFragment() + "</type>";
            }
            if (head.Length == 0)
            {
                return fragment;
            }
            int typeAt = fragment.IndexOf('>') + 1;
            if (fragment[typeAt - 2] == '/')
            {
                // An empty element "<identifier />" is opened up to take the children.
                string name = fragment.Substring(1, typeAt - 3).Trim();
                fragment = "<" + name + "></" + name + ">";
                typeAt = name.Length + 2;
            }
            return fragment.Insert(typeAt, head);
        }
    }

    /// <summary>
    /// A FHIR address: its use or type, the address line with its parts (street name, house
    /// number as extensions), city, postal code and country, each written when set.
    /// </summary>
    public class FHIRAddress
    {
        /// <summary>
        /// Extension url of the street name part of an address line.
        /// </summary>
        public static readonly System.Uri UriForStreetname = new System.Uri("http://hl7.org/fhir/StructureDefinition/iso21090-ADXP-streetName");

        /// <summary>
        /// Extension url of the house number part of an address line.
        /// </summary>
        public static readonly System.Uri UriForHousenumber = new System.Uri("http://hl7.org/fhir/StructureDefinition/iso21090-ADXP-houseNumber");

        private readonly System.Collections.Generic.List<FHIRExtension> _AdressLine1 = new System.Collections.Generic.List<FHIRExtension>();

        /// <summary>
        /// Work is written as the address use; postal, physical and both as its type.
        /// </summary>
        public AddressType AdressTyp { get; set; }

        /// <summary>
        /// The parts of the (first) address line; the line's value is their values in order.
        /// </summary>
        public System.Collections.Generic.List<FHIRExtension> AdressLine1
        {
            get { return _AdressLine1; }
        }

        public string City { get; set; }

        public string ZipCode { get; set; }

        public System.Globalization.RegionInfo CountryCode { get; set; }

        public string GetXmlFragment()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("<address>");
            if (AdressTyp == AddressType.Work)
            {
                Append(sb, "use", "work");
            }
            else if (AdressTyp != AddressType.Undefined)
            {
                Append(sb, "type", AdressTyp.ToString());
            }
            System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
            foreach (FHIRExtension part in _AdressLine1)
            {
                if (!string.IsNullOrEmpty(part.ExtensionValue))
                {
                    parts.Add(part.ExtensionValue);
                }
            }
            if (parts.Count > 0)
            {
                sb.Append("<line value=\"").Append(System.Security.SecurityElement.Escape(string.Join(" ", parts))).Append("\">");
                foreach (FHIRExtension part in _AdressLine1)
                {
                    if (!string.IsNullOrEmpty(part.ExtensionValue))
                    {
                        sb.Append(part.GetXmlFragment());
                    }
                }
                sb.Append("</line>");
            }
            Append(sb, "city", City);
            Append(sb, "postalCode", ZipCode);
            Append(sb, "country", CountryCode == null ? null : CountryCode.TwoLetterISORegionName);
            return sb.Append("</address>").ToString();
        }

        private static void Append(System.Text.StringBuilder sb, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                sb.Append('<').Append(name).Append(" value=\"").Append(System.Security.SecurityElement.Escape(value)).Append("\"/>");
            }
        }
    }

    /// <summary>
    /// The signature of a bundle, kept as given.
    /// </summary>
    public class FHIRSignature
    {
    }
}
