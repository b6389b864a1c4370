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
    /// A FHIR address; the lines, city, postal code and country written when set.
    /// </summary>
    public class FHIRAddress
    {
        public string Line { get; set; }

        public string City { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }

        public string GetXmlFragment()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("<address>");
            Append(sb, "line", Line);
            Append(sb, "city", City);
            Append(sb, "postalCode", PostalCode);
            Append(sb, "country", Country);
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
