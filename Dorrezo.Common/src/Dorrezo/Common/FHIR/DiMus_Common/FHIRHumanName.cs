/*
 * Turns a person's name parts into a FHIR name XML fragment. BuildFamilyNameString joins the
 * family parts into one string for the family value. GetXmlFragment then attaches each part again
 * as an extension inside the family element, followed by given, an optional title prefix with a
 * qualifier extension, and an optional suffix. Extensions come from FHIRExtension.GetXmlFragment
 * and are spliced in raw.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;


namespace Dorrezo.Common.FHIR.DiMus_Common
{
    public class FHIRHumanName
    {
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public string Namenszusatz { get; set; }
        public string Vorsatzwort { get; set; }
        public string Suffix { get; set; }
        public string Titel_Prefix { get; set; }

        /// <summary>
        /// Starts as Unknown; only Undefined keeps the qualifier extension off a title prefix.
        /// </summary>
        private PrefixQualifier _prefixType = PrefixQualifier.Unknown;
        public PrefixQualifier PrefixType
        {
            get
            {
                return _prefixType;
            }

            set
            {
                _prefixType = value;
            }
        }

        /// <summary>
        /// Defaults to official, so a new name writes a use element unless NameUsage is set to
        /// Undefined.
        /// </summary>
        private NameUse _nameUsage = NameUse.official;
        public NameUse NameUsage
        {
            get
            {
                return _nameUsage;
            }

            set
            {
                _nameUsage = value;
            }
        }

        /// <summary>
        /// Joins Namenszusatz, Vorsatzwort and Nachname in that order with single spaces, skipping
        /// empty parts. For example, "Graf", "von", "Stein" gives "Graf von Stein", and only
        /// "Stein" gives "Stein". All empty yields an empty string.
        /// </summary>
        private string BuildFamilyNameString()
        {
            StringBuilder familyNameString = new StringBuilder();
            if (!string.IsNullOrEmpty(Namenszusatz))
            {
                familyNameString.Append(Namenszusatz);
            }
            if (!string.IsNullOrEmpty(Vorsatzwort))
            {
                // A space is added only once something is already in the builder, so no leading or
                // doubled spaces appear.
                if (familyNameString.Length > 0) { familyNameString.Append(" "); }
                familyNameString.Append(Vorsatzwort);
            }
            if (!string.IsNullOrEmpty(Nachname))
            {
                if (familyNameString.Length > 0) { familyNameString.Append(" "); }
                familyNameString.Append(Nachname);
            }

            return familyNameString.ToString();
        }

        public string GetXmlFragment()
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                // Uses UTF-8 without a byte order mark and never calls WriteStartDocument, so the
                // result carries no XML declaration and can be embedded in another document.
                XmlTextWriter xmlWriter = new XmlTextWriter(memStream, new UTF8Encoding(false));

                xmlWriter.WriteStartElement("name");

                //NameUsage
                if (NameUsage != NameUse.Undefined)
                {
                    xmlWriter.WriteStartElement("use");
                    xmlWriter.WriteAttributeString("value", NameUsage.ToString());
                    xmlWriter.WriteEndElement();
                }

                //FamilyName
                xmlWriter.WriteStartElement("family");
                // The value attribute must be written before any raw child content, because the
                // writer accepts no more attributes once the element has content.
                xmlWriter.WriteAttributeString("value", BuildFamilyNameString());

                //Extensions
                if (!string.IsNullOrEmpty(Namenszusatz))
                {
                    // These extensions go into the still-open family element, so they become its
                    // children and repeat the individual parts of the combined family value.
                    FHIRExtension e = new FHIRExtension() { Url = new Uri("http://fhir.de/StructureDefinition/humanname-namenszusatz"), ExtensionValue = Namenszusatz };
                    string extentionStr = e.GetXmlFragment();
                    if (!string.IsNullOrEmpty(extentionStr))
                    {
                        xmlWriter.WriteRaw(extentionStr);
                    }
                }

                if (!string.IsNullOrEmpty(Nachname))
                {
                    FHIRExtension e = new FHIRExtension() { Url = new Uri("http://hl7.org/fhir/StructureDefinition/humanname-own-name"), ExtensionValue = Nachname };
                    string extentionStr = e.GetXmlFragment();
                    if (!string.IsNullOrEmpty(extentionStr))
                    {
                        xmlWriter.WriteRaw(extentionStr);
                    }
                }

                if (!string.IsNullOrEmpty(Vorsatzwort))
                {
                    FHIRExtension e = new FHIRExtension() { Url = new Uri("http://hl7.org/fhir/StructureDefinition/humanname-own-prefix"), ExtensionValue = Vorsatzwort };
                    string extentionStr = e.GetXmlFragment();
                    if (!string.IsNullOrEmpty(extentionStr))
                    {
                        xmlWriter.WriteRaw(extentionStr);
                    }
                }

                xmlWriter.WriteEndElement();

                //Firstname
                xmlWriter.WriteStartElement("given");
                xmlWriter.WriteAttributeString("value", Vorname);
                xmlWriter.WriteEndElement();

                //Title
                if (!string.IsNullOrEmpty(Titel_Prefix))
                {
                    xmlWriter.WriteStartElement("prefix");
                    xmlWriter.WriteAttributeString("value", Titel_Prefix);

                    // The qualifier goes inside the prefix element after its value attribute;
                    // PrefixType is written by its enum name with value type Code.
                    if (PrefixType != PrefixQualifier.Undefined)
                    {
                        FHIRExtension e = new FHIRExtension() { Url = new Uri("http://hl7.org/fhir/StructureDefinition/iso21090-EN-qualifier"), ExtensionValue = PrefixType.ToString(), ExtensionValueType = "Code" };
                        string extentionStr = e.GetXmlFragment();
                        if (!string.IsNullOrEmpty(extentionStr))
                        {
                            xmlWriter.WriteRaw(extentionStr);
                        }
                    }

                    xmlWriter.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(Suffix))
                {
                    xmlWriter.WriteStartElement("suffix");
                    xmlWriter.WriteAttributeString("value", Suffix);
                    xmlWriter.WriteEndElement();
                }

                // Closes the outer name element; Flush and the rewind make the buffered output
                // readable through the StreamReader.
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                memStream.Seek(0, SeekOrigin.Begin);
                StreamReader reader = new StreamReader(memStream);
                return reader.ReadToEnd();
            }
        }
    }
}
