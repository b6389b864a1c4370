/*
 * Builds a PractitionerRole resource that ties a practitioner, by reference, to an ASV team
 * identified by number, and serializes it to an XML fragment. The constructor assigns a new GUID
 * Id and the version 1.2 profile. GetXmlFragment writes the resource header, then the practitioner
 * reference and the team identifier, each only when its string is non-empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR.DiMus_Common
{
    public class FHIRPractitionerRole : FHIRResource
    {
        public FHIRPractitionerRole()
        {
            Id = Guid.NewGuid().ToString();
            Resourcename = "PractitionerRole";
            FHIRMeta m = new FHIRMeta();
            m.Profiles = new List<string>();
            string version = "1.2";
            m.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_FOR_PractitionerRole|" + version);
            Meta = m;
        }

        /// <summary>
        /// GUID aus dem Practitionerressourcen
        /// </summary>
        public string Practitioner_ref_GUID { get; set; }
        public string ASVTeamnummer { get; set; }

        #region Public Methods

        public override string GetXmlFragment()
        {
            //https://simplifier.net/eAU/personenbezogenebeziehungenundstammdatenfachinformation
            //https://build.fhir.org/practitionerrole.html

            using (MemoryStream memStream = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(memStream, new UTF8Encoding(false));

                WriteRessourceHeader(ref xmlWriter);

                if (!string.IsNullOrEmpty(Practitioner_ref_GUID))
                {
                    xmlWriter.WriteStartElement("practitioner");
                    xmlWriter.WriteStartElement("reference");
                    // The reference is the GUID prefixed with urn:uuid:, e.g. a
                    // Practitioner_ref_GUID of abc gives urn:uuid:abc, so it points at the
                    // resource whose Id is that GUID.
                    xmlWriter.WriteAttributeString("value", "urn:uuid:" + Practitioner_ref_GUID);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }


                if (!string.IsNullOrEmpty(ASVTeamnummer))
                {
                    // The organization is referenced logically by identifier, with system and
                    // value written inline rather than as a typed identifier, so no type coding is
                    // emitted.
                    xmlWriter.WriteStartElement("organization");
                    xmlWriter.WriteStartElement("identifier");

                    xmlWriter.WriteStartElement("system");
                    xmlWriter.WriteAttributeString("value", "http://fhir.de/NamingSystem/asv/teamnummer");
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("value");
                    xmlWriter.WriteAttributeString("value", ASVTeamnummer);
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }

                // These close the elements opened by WriteRessourceHeader; the blocks above closed
                // their own.
                xmlWriter.WriteEndElement(); //Resource
                xmlWriter.WriteEndElement(); //Entry

                xmlWriter.Flush();
                memStream.Seek(0, System.IO.SeekOrigin.Begin);
                StreamReader reader = new StreamReader(memStream);
                return reader.ReadToEnd();
            }
        }

        #endregion Public Methods
    }
}
