/*
 * Builds an Organization resource and serializes it to an XML fragment. The constructor gives each
 * instance a fresh GUID Id and a meta profile with version 1.2. GetXmlFragment writes the shared
 * resource header, then one typed identifier per filled-in number, then the name, telecom entries
 * for phone, fax and e-mail, and the address. Sub-elements are produced by their own classes'
 * GetXmlFragment and spliced in with WriteRaw, so each must be a complete fragment without an XML
 * declaration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR.DiMus_Common
{
    public class FHIROrganization : FHIRResource
    {
        public FHIROrganization()
        {
            Id = Guid.NewGuid().ToString();
            Resourcename = "Organization";
            FHIRMeta m = new FHIRMeta();
            m.Profiles = new List<string>();
            string version = "1.2";
            // The profile is the canonical URL and the version joined by a pipe, giving
            // ...KBV_PR_FOR_Organization|1.2.
            m.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_FOR_Organization|" + version);
            Meta = m;
        }

        public string InstitutionsKennzeichen { get; set; }
        public string BSNR { get; set; }
        public string KZVAbrechnungsnummer { get; set; }
        public string Telematik_ID { get; set; }
        public string Standortnummer { get; set; }
        public string OrganizationName { get; set; }
        public string PhoneNumber { get; set; }
        public string FaxNumber { get; set; }
        public string eMail { get; set; }
        public FHIRAddress Adresse { get; set; }

        public override string GetXmlFragment()
        {
            //https://simplifier.net/eAU/eaufachinformation_organization1
            //https://build.fhir.org/organization.html

            using (MemoryStream memStream = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(memStream, new UTF8Encoding(false));

                // WriteRessourceHeader leaves elements open, and the two closing WriteEndElement
                // calls at the end balance them, so every write in between lands inside the
                // resource.
                WriteRessourceHeader(ref xmlWriter);

                // FHIR XML requires a resource's elements in the order its definition lists them,
                // so identifiers come first, then name, telecom and address; reordering these
                // blocks breaks that order.
                if (!string.IsNullOrEmpty(InstitutionsKennzeichen))
                {
                    // The institution number uses the v2-0203 type code XX and the arge-ik naming
                    // system; an empty InstitutionsKennzeichen writes no identifier.
                    FHIRTypedIdentifier identifier = new FHIRTypedIdentifier()
                    {
                        IdentifierType = new FHIRCoding() { System = "http://terminology.hl7.org/CodeSystem/v2-0203", Code = "XX" },
                        IdentifierUsage = IdentifierUse.official,
                        System = "http://fhir.de/sid/arge-ik/iknr", //http://fhir.de/sid/arge-ik/iknr
                        Value = InstitutionsKennzeichen
                    };

                    string identifierStr = identifier.GetXmlFragment();
                    if (!string.IsNullOrEmpty(identifierStr))
                    {
                        xmlWriter.WriteRaw(identifierStr);
                    }
                }

                // BSNR, KZV billing number, Telematik-ID and location number follow the same
                // pattern, each with its own type coding and system and each skipped when empty,
                // so an organization can carry any subset of them.
                if (!string.IsNullOrEmpty(BSNR))
                {
                    FHIRTypedIdentifier identifier = new FHIRTypedIdentifier()
                    {
                        IdentifierType = new FHIRCoding() { System = "http://terminology.hl7.org/CodeSystem/v2-0203", Code = "BSNR" },
                        IdentifierUsage = IdentifierUse.official,
                        System = "https://fhir.kbv.de/NamingSystem/KBV_NS_Base_BSNR", //http://fhir.de/sid/kbv/bsnr
                        Value = BSNR
                    };

                    string identifierStr = identifier.GetXmlFragment();
                    if (!string.IsNullOrEmpty(identifierStr))
                    {
                        xmlWriter.WriteRaw(identifierStr);
                    }
                }

                if (!string.IsNullOrEmpty(KZVAbrechnungsnummer))
                {
                    FHIRTypedIdentifier identifier = new FHIRTypedIdentifier()
                    {
                        IdentifierType = new FHIRCoding() { System = "http://fhir.de/CodeSystem/identifier-type-de-basis", Code = "KZVA" },
                        IdentifierUsage = IdentifierUse.official,
                        System = "http://fhir.de/sid/kzbv/kzvabrechnungsnummer", //kein Connectathon-Beispiel vorhanden, sollte aber http://fhir.de/sid/kzbv/kzvabrechnungsnummer sein
                        Value = KZVAbrechnungsnummer
                    };

                    string identifierStr = identifier.GetXmlFragment();
                    if (!string.IsNullOrEmpty(identifierStr))
                    {
                        xmlWriter.WriteRaw(identifierStr);
                    }
                }

                if (!string.IsNullOrEmpty(Telematik_ID))
                {
                    FHIRTypedIdentifier identifier = new FHIRTypedIdentifier()
                    {
                        IdentifierType = new FHIRCoding() { System = "http://terminology.hl7.org/CodeSystem/v2-0203", Code = "PRN" },
                        IdentifierUsage = IdentifierUse.official,
                        System = "https://solralin.de/fhir/sid/telematik-id",
                        Value = Telematik_ID
                    };

                    string identifierStr = identifier.GetXmlFragment();
                    if (!string.IsNullOrEmpty(identifierStr))
                    {
                        xmlWriter.WriteRaw(identifierStr);
                    }
                }

                // The location number is coded KSN from the KBV identifier-type code system rather
                // than v2-0203.
                if (!string.IsNullOrEmpty(Standortnummer))
                {
                    FHIRTypedIdentifier identifier = new FHIRTypedIdentifier()
                    {
                        IdentifierType = new FHIRCoding() { System = "https://fhir.kbv.de/CodeSystem/KBV_CS_Base_identifier_type", Code = "KSN" },
                        IdentifierUsage = IdentifierUse.official,
                        System = "http://fhir.de/sid/dkgev/standortnummer",
                        Value = Standortnummer
                    };

                    string identifierStr = identifier.GetXmlFragment();
                    if (!string.IsNullOrEmpty(identifierStr))
                    {
                        xmlWriter.WriteRaw(identifierStr);
                    }
                }


                if (!string.IsNullOrEmpty(OrganizationName))
                {
                    // The name is a plain value element; an empty OrganizationName omits it.
                    xmlWriter.WriteStartElement("name");
                    xmlWriter.WriteAttributeString("value", OrganizationName);
                    xmlWriter.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(PhoneNumber))
                {
                    // Setting Name to telecom renames the ContactPoint wrapper to the FHIR telecom
                    // element. Only System and Value are set, so Rank stays 0 and no rank is
                    // written.
                    FHIRContactPoint phone = new FHIRContactPoint() { Name = "telecom", System = ContactPointSystem.phone, Value = PhoneNumber };
                    string phoneStr = phone.GetXmlFragment();
                    if (!string.IsNullOrEmpty(phoneStr))
                    {
                        xmlWriter.WriteRaw(phoneStr);
                    }
                }

                // Fax and e-mail reuse the same telecom shape with a different ContactPointSystem
                // and are written after the phone entry.
                if (!string.IsNullOrEmpty(FaxNumber))
                {
                    FHIRContactPoint fax = new FHIRContactPoint() { Name = "telecom", System = ContactPointSystem.fax, Value = FaxNumber };
                    string faxStr = fax.GetXmlFragment();
                    if (!string.IsNullOrEmpty(faxStr))
                    {
                        xmlWriter.WriteRaw(faxStr);
                    }
                }

                if (!string.IsNullOrEmpty(eMail))
                {
                    FHIRContactPoint email = new FHIRContactPoint() { Name = "telecom", System = ContactPointSystem.email, Value = eMail };
                    string emailStr = email.GetXmlFragment();
                    if (!string.IsNullOrEmpty(emailStr))
                    {
                        xmlWriter.WriteRaw(emailStr);
                    }
                }

                // A null Adresse writes nothing; otherwise FHIRAddress produces its own element,
                // which is embedded as is.
                if (Adresse != null)
                {
                    string adresseStr = Adresse.GetXmlFragment();
                    if (!string.IsNullOrEmpty(adresseStr))
                    {
                        xmlWriter.WriteRaw(adresseStr);
                    }
                }


                xmlWriter.WriteEndElement(); //Resource
                xmlWriter.WriteEndElement(); //Entry

                xmlWriter.Flush();
                // Without the rewind, ReadToEnd would start at the stream's end and return an
                // empty string; the using block disposes the stream after the read.
                memStream.Seek(0, System.IO.SeekOrigin.Begin);
                StreamReader reader = new StreamReader(memStream);
                return reader.ReadToEnd();
            }
        }
    }
}
